/*
 * Loads the add-in settings from AddinSettings.xml beside the assembly, or saves a fresh default
 * file when none exists, and then hooks the client's incoming and outgoing text events. Incoming
 * messages are scanned word by word. Words that LinkBox accepts as web links are stored with the
 * sender's names, and the file is rewritten only when something was added. Each active automatic
 * reply whose User matches the sender's sign-in name is sent back. An outgoing message equal to
 * the link macro is cancelled and opens a modal LinkBox, and the chosen link goes to the same
 * contact.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DrameLix.Utility;
using Microsoft.Messenger;

namespace WindowsLiveMessengerAddin
{
    /// <summary>
    /// The class the messenger loads: it reads the settings, harvests received links, sends the
    /// automatic replies and opens LinkBox on the link macro.
    /// </summary>
    public class AddIn : IMessengerAddIn
    {
        private MessengerClient c_messenger;
        private AddinSettings c_settings;
        private string c_file;

        public AddIn() { }

        #region metodi

        public void Initialize(MessengerClient messenger)
        {
            c_messenger = messenger;
            // The tests build the same path, so they and the add-in share one file.
            c_file = Path.Combine(Path.GetDirectoryName(typeof(AddIn).Assembly.Location), "AddinSettings.xml");

            // Without a file a new one is saved, so the user has the switches to edit.
            if (File.Exists(c_file))
            {
                // A failed load throws, so Initialize stops before any event is hooked.
                c_settings = (AddinSettings)LoadSave.CaricaClasse(c_file, typeof(AddinSettings));
            }
            else
            {
                c_settings = new AddinSettings();
                LoadSave.SalvaClasse(c_file, c_settings, typeof(AddinSettings));
            }

            // The handlers are hooked only after c_settings and c_file are set, because both
            // handlers read them.
            c_messenger.IncomingTextMessage += new EventHandler<IncomingTextMessageEventArgs>(messenger_IncomingTextMessage);
            c_messenger.OutgoingTextMessage += new EventHandler<OutgoingTextMessageEventArgs>(messenger_OutgoingTextMessage);
        }

        private void messenger_IncomingTextMessage(object sender, IncomingTextMessageEventArgs e)
        {
            if (c_settings.IsLinksharvestActive)
            {
                Uri uri;
                int before = c_settings.LinksList.Count;
                foreach (string word in e.TextMessage.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (LinkBox.IsWebLink(word, out uri))
                    {
                        Links l = new Links();
                        l.Link = word;
                        l.FriendlyName = e.UserFrom.FriendlyName;
                        l.UniqueId = e.UserFrom.SigninName;
                        c_settings.LinksList.Add(l);
                    }
                }
                // If no word was a link, the count is unchanged and the file is not rewritten for
                // that message.
                if (c_settings.LinksList.Count > before)
                {
                    LoadSave.SalvaClasse(c_file, c_settings, typeof(AddinSettings));
                }
            }

            if (c_settings.IsAutoMsgActive)
            {
                foreach (AutoMsg am in c_settings.AutoMessages)
                {
                    // This is an exact, case-sensitive match on the sign-in name. Every matching
                    // active entry sends its own reply.
                    if (am.Active && am.User == e.UserFrom.SigninName)
                    {
                        c_messenger.SendTextMessage(am.Message, e.UserFrom);
                    }
                }
            }
        }

        private void messenger_OutgoingTextMessage(object sender, OutgoingTextMessageEventArgs e)
        {
            // Only a message that is exactly the macro matches. Text before or after it, or even a
            // trailing space, sends the message normally.
            if (e.TextMessage == c_settings.MacroLinkPopup)
            {
                // The macro itself is not sent: the chosen link goes to the same contact.
                e.Cancel = true;

                // ShowDialog blocks the handler, and with it the client's Type call, until the box
                // is closed. The using block then disposes it.
                using (LinkBox lb = new LinkBox())
                {
                    lb.ListaLinks = c_settings.LinksList;
                    if (lb.ShowDialog() == DialogResult.OK)
                    {
                        c_messenger.SendTextMessage(lb.SelectedLink, e.UserTo);
                    }
                }
            }
        }
        #endregion
    }
}
