using System;
using Microsoft.Messenger;
using WindowsLiveMessengerAddin;

/// <summary>
/// Does the host's part: loads the add-in into the stand-in client and chats with one contact on
/// standard input; "in:" lines come from the contact, the others are the user's.
/// </summary>
class Example
{
    [STAThread]
    static void Main()
    {
        MessengerClient client = new MessengerClient();
        User friend = new User { SigninName = "friend@example.com", FriendlyName = "Friend" };
        client.Sent += (s, e) => Console.WriteLine("to " + e.UserTo.SigninName + ": " + e.TextMessage);
        new AddIn().Initialize(client);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.StartsWith("in:"))
            {
                client.Receive(friend, line.Substring(3).Trim());
            }
            else
            {
                client.Type(friend, line);
            }
        }
    }
}
