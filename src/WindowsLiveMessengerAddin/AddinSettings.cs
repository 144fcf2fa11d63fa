/*
 * Holds the addin's persisted settings: five on/off feature switches, two macro strings and three
 * collections of entries. It has a public parameterless constructor and read/write properties, so
 * XmlSerializer, as used by LoadSave, can rebuild it. The constructor creates only the
 * auto-message and link collections.
 */
using System;

namespace WindowsLiveMessengerAddin
{
    [Serializable]
    public class AddinSettings
    {
        /// <summary>
        /// Every feature flag starts false, so a freshly constructed settings object has all
        /// features switched off.
        /// </summary>
        private bool c_isactiveam = false;
        private bool c_isactivelk = false;
        private bool c_isactiveas = false;
        private bool c_isactivear = false;
        private bool c_isactiveen = false;

        private AutoMsgCollection c_messages;
        /// <summary>
        /// This is never created in the constructor, so EncDecSettings is null on new settings
        /// until a caller assigns it or deserialization fills it.
        /// </summary>
        private EncSetCollection c_encdecset;
        private LinksCollection c_linklist;

        /// <summary>
        /// These are the defaults only; the setters accept any string, including empty or null.
        /// </summary>
        private string c_lnkmacro = "!lnk";
        private string c_stsmacro = "!cfg";
        
        public AddinSettings()
        {
            c_messages = new AutoMsgCollection();
            c_linklist = new LinksCollection();
        }

        #region proprietà

        public bool IsAutoMsgActive
        {
            get { return c_isactiveam; }
            set { c_isactiveam = value; }
        }

        public bool IsEncryptionActive
        {
            get { return c_isactiveen; }
            set { c_isactiveen = value; }
        }

        public bool IsLinksharvestActive
        {
            get { return c_isactivelk; }
            set { c_isactivelk = value; }
        }

        public bool IsAutosaveActive
        {
            get { return c_isactiveas; }
            set { c_isactiveas = value; }
        }

        public bool IsActionreplayActive
        {
            get { return c_isactivear; }
            set { c_isactivear = value; }
        }

        public string MacroLinkPopup
        {
            get { return c_lnkmacro; }
            set { c_lnkmacro = value; }
        }

        public string MacroStatus
        {
            get { return c_stsmacro; }
            set { c_stsmacro = value; }
        }

        public EncSetCollection EncDecSettings
        {
            get { return c_encdecset; }
            set { c_encdecset = value; }
        }

        public AutoMsgCollection AutoMessages
        {
            get { return c_messages; }
            set { c_messages = value; }
        }

        public LinksCollection LinksList
        {
            get { return c_linklist; }
            set { c_linklist = value; }
        }
        #endregion
    }
}
