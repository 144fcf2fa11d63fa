// Stand-in for the messenger's own client library, which can't be had here; the messenger itself
// is not rebuilt. Only the members the add-in and the example call: what goes out to a contact
// is handed to the Sent event, and Receive and Type deliver what the contact and the user write.
using System;

namespace Microsoft.Messenger
{
    public interface IMessengerAddIn
    {
        void Initialize(MessengerClient messenger);
    }

    public class User
    {
        public string SigninName { get; set; }
        public string FriendlyName { get; set; }
    }

    public class IncomingTextMessageEventArgs : EventArgs
    {
        public User UserFrom { get; set; }
        public string TextMessage { get; set; }
    }

    public class OutgoingTextMessageEventArgs : EventArgs
    {
        public User UserTo { get; set; }
        public string TextMessage { get; set; }
        public bool Cancel { get; set; }
    }

    public class MessengerClient
    {
        public event EventHandler<IncomingTextMessageEventArgs> IncomingTextMessage;
        public event EventHandler<OutgoingTextMessageEventArgs> OutgoingTextMessage;
        public event EventHandler<OutgoingTextMessageEventArgs> Sent;

        public void SendTextMessage(string text, User user)
        {
            if (Sent != null) Sent(this, new OutgoingTextMessageEventArgs { UserTo = user, TextMessage = text });
        }

        // a message from the contact arrives
        public void Receive(User from, string text)
        {
            if (IncomingTextMessage != null) IncomingTextMessage(this, new IncomingTextMessageEventArgs { UserFrom = from, TextMessage = text });
        }

        // the user sends a message, unless an add-in cancels it
        public void Type(User to, string text)
        {
            OutgoingTextMessageEventArgs e = new OutgoingTextMessageEventArgs { UserTo = to, TextMessage = text };
            if (OutgoingTextMessage != null) OutgoingTextMessage(this, e);
            if (!e.Cancel) SendTextMessage(text, to);
        }
    }
}
