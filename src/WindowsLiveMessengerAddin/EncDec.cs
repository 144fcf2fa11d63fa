/*
 * Defines a per-user encryption entry (an active flag, a user and a password) and a typed
 * CollectionBase list of such entries. ToString returns the user, so anything that shows an entry
 * through ToString displays the user name and not the password.
 */
using System;
using System.Collections.Generic;

namespace WindowsLiveMessengerAddin
{
    [Serializable]
    public class EncSet
    {
        private bool c_active = false;
        private string c_user = string.Empty;
        private string c_password = string.Empty;

        public EncSet() { }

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

        public string Password
        {
            get { return c_password; }
            set { c_password = value; }
        }

        public string[] ToStrings()
        {
            // Cell 0 is always empty, then the user and the password. For example, User "ann" and
            // Password "k1" give { "", "ann", "k1" }.
            string[] vls = new string[3];

            vls[0] = string.Empty;
            vls[1] = this.User;
            vls[2] = this.Password;

            return vls;
        }

        public override string ToString()
        {
            return this.User;
        }
		
        #endregion
    }

    [Serializable]
    public class EncSetCollection : System.Collections.CollectionBase
    {

        // add
        public void Add(EncSet encs)
        {
            this.List.Add(encs);
        }

        public void Remove(EncSet encs)
        {
            this.List.Remove(encs);
        }

        // Indexer
        public EncSet this[int index]
        {
            get
            {
                return (EncSet)this.List[index];
            }

            set
            {
                this.List[index] = value;
            }
        }

        /// <summary>
        /// This check runs before Add, Remove and index assignment. Any non-EncSet value, null
        /// included, throws ArgumentException.
        /// </summary>
        protected override void OnValidate(Object obj)
        {
            if (!(obj is EncSet))
            {
                throw new ArgumentException("EncSet type needed!");
            }
        }
    }
}
