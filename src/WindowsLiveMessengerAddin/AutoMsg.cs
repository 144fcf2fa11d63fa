/*
 * Defines one automatic reply entry (an active flag, a user and a message text) and a typed list
 * of such entries built on CollectionBase. ToStrings returns a three-cell row and ToString returns
 * only the message. The collection accepts nothing but AutoMsg objects.
 */
using System;
using System.Collections.Generic;

namespace WindowsLiveMessengerAddin
{
    [Serializable]
    public class AutoMsg
    {
        private bool c_active = false;
        private string c_user = string.Empty;
        private string c_message = string.Empty;

        public AutoMsg() { }
        #region proprietà

        public bool Active
        {
            get { return c_active; }
            set { c_active = value; }
        }

        public string User
        {
            get { return c_user; }
            set { c_user = value; }
        }

        public string Message
        {
            get { return c_message; }
            set { c_message = value; }
        }

        public string[] ToStrings()
        {
            // Cell 0 is always left empty. For example, User "bob" and Message "away" give { "",
            // "bob", "away" }.
            string[] vls = new string[3];

            vls[0] = string.Empty;
            vls[1] = this.User;
            vls[2] = this.Message;

            return vls;
        }

        public override string ToString()
        {
            return this.Message;
        }
        #endregion
    }

    [Serializable]
    public class AutoMsgCollection : System.Collections.CollectionBase
    {

        // add
        public void Add(AutoMsg link)
        {
            this.List.Add(link);
        }

        public void Remove(AutoMsg link)
        {
            this.List.Remove(link);
        }

        // Indexer
        public AutoMsg this[int index]
        {
            get
            {
                return (AutoMsg)this.List[index];
            }

            set
            {
                this.List[index] = value;
            }
        }

        /// <summary>
        /// CollectionBase runs this check before Add, Remove and index assignment. A null fails the
        /// is test as well, so it throws ArgumentException too.
        /// </summary>
        protected override void OnValidate(Object obj)
        {
            if (!(obj is AutoMsg))
            {
                throw new ArgumentException("AutoMsg type needed!");
            }
        }
    }
}
