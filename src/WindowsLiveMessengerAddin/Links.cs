/*
 * Represents one received link with a display name, an id, an active flag and a timestamp, plus a
 * typed CollectionBase list of links. ToString returns the URL, and LinkBox uses that as the list
 * text.
 */
using System;
using System.Collections.Generic;

namespace WindowsLiveMessengerAddin
{
    [Serializable]
    public class Links
    {
        /// <summary>
        /// Unlike the other entry types, a link starts active, so LinkBox shows new entries by
        /// default.
        /// </summary>
        private bool c_active = true;
        private string c_url = string.Empty;
        private string c_friendly = string.Empty;
        private string c_unique = string.Empty;
        private DateTime c_time = DateTime.MinValue;

        /// <summary>
        /// Stamps the local time of construction. XmlSerializer then replaces this value when the
        /// data contains TimeStamp.
        /// </summary>
        public Links() { c_time = DateTime.Now; }

        #region proprietà
        
        public bool Active
        {
            get { return c_active; }
            set { c_active = value; }
        }

        public DateTime TimeStamp
        {
            get { return c_time; }
            set { c_time = value; }
        }

        public string Link
        {
            get { return c_url; }
            set { c_url = value; }
        }

        public string FriendlyName
        {
            get { return c_friendly; }
            set { c_friendly = value; }
        }

        public string UniqueId
        {
            get { return c_unique; }
            set { c_unique = value; }
        }


        public string[] ToStrings()
        {
            string[] vls = new string[3];

            vls[0] = string.Empty;
            vls[1] = this.Link;
            vls[2] = this.FriendlyName;

            return vls;
        }

        public override string ToString()
        {
            return this.Link;
        }
        #endregion



    }

    [Serializable]
    public class LinksCollection : System.Collections.CollectionBase
    {

        // add
        public void Add(Links link)
        {
            this.List.Add(link);
        }

        /// <summary>
        /// CollectionBase matches by Equals, which Links does not override, so only the same
        /// instance is removed. An item that is not present makes CollectionBase throw
        /// ArgumentException.
        /// </summary>
        public void Remove(Links link)
        {
            this.List.Remove(link);
        }

        // Indexer
        public Links this[int index]
        {
            get
            {
                return (Links)this.List[index];
            }

            set
            {
                this.List[index] = value;
            }
        }

        /// <summary>
        /// Runs before Add, Remove and index assignment. A non-Links value, or null, throws
        /// ArgumentException.
        /// </summary>
        protected override void OnValidate(Object obj)
        {
            if (!(obj is Links))
            {
                throw new ArgumentException("Si aspettava un formato Links");
            }
        }
    }
}
