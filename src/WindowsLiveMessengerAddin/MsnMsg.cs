/*
 * Describes one chat message (text, sender name, sender id and time) and a typed CollectionBase
 * list of messages. MsnMessage overrides neither ToString nor Equals. The collection accepts only
 * MsnMessage instances.
 */
using System;
using System.Collections.Generic;

namespace WindowsLiveMessengerAddin
{
    [Serializable]
    public class MsnMessage
    {
        private string c_userid = string.Empty;
        private string c_message = string.Empty;
        private string c_user = string.Empty;
        /// <summary>
        /// The time stays DateTime.MinValue until a caller sets MessageTime, because the
        /// constructor does not stamp it.
        /// </summary>
        private DateTime c_when = DateTime.MinValue;

        public MsnMessage() { }

        #region proprietà

        public string MessageText
        {
            get { return c_message; }
            set { c_message = value; }
        }

        public string MessageUser
        {
            get { return c_user; }
            set { c_user = value; }
        }

        public string MessageUserID
        {
            get { return c_userid; }
            set { c_userid = value; }
        }

        public DateTime MessageTime
        {
            get { return c_when; }
            set { c_when = value; }
        }

        #endregion
    }

    [Serializable]
    public class MsnMessageCollection : System.Collections.CollectionBase
    {

        // add
        public void Add(MsnMessage msg)
        {
            this.List.Add(msg);
        }

        // remove
        public void Remove(MsnMessage msg)
        {
            // Matching uses reference equality, since Equals is not overridden. A message that is
            // not in the list makes CollectionBase throw ArgumentException.
            this.List.Remove(msg);
        }

        // Indexer
        public MsnMessage this[int index]
        {
            get
            {
                return (MsnMessage)this.List[index];
            }

            set
            {
                this.List[index] = value;
            }
        }

        /// <summary>
        /// CollectionBase calls this before Add, Remove and index assignment. Anything but an
        /// MsnMessage, including null, throws ArgumentException.
        /// </summary>
        protected override void OnValidate(Object obj)
        {
            if (!(obj is MsnMessage))
            {
                throw new ArgumentException("Si aspettava un formato MsnMessage");
            }
        }      
    }
}
