/*
 * Each test calls Start, which resets the settings file beside the add-in assembly, optionally
 * writes given settings into it, and initializes a new AddIn on a fresh client. Every message the
 * client sends is recorded as "signin: text" in sent. Saved reads the file back to show what the
 * add-in persisted.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrameLix.Utility;
using Microsoft.Messenger;
using WindowsLiveMessengerAddin;
using Xunit;

public class AddInTests
{
    static readonly string SettingsFile = Path.Combine(Path.GetDirectoryName(typeof(AddIn).Assembly.Location), "AddinSettings.xml");
    readonly User friend = new User { SigninName = "friend@example.com", FriendlyName = "Friend" };
    readonly List<string> sent = new List<string>();

    MessengerClient Start(AddinSettings settings)
    {
        // File.Delete does not throw for a missing file. With null settings the add-in then
        // creates and saves its defaults.
        File.Delete(SettingsFile);
        if (settings != null) LoadSave.SalvaClasse(SettingsFile, settings, typeof(AddinSettings));
        MessengerClient client = new MessengerClient();
        client.Sent += (o, e) => sent.Add(e.UserTo.SigninName + ": " + e.TextMessage);
        new AddIn().Initialize(client);
        return client;
    }

    static AddinSettings Saved()
    {
        return (AddinSettings)LoadSave.CaricaClasse(SettingsFile, typeof(AddinSettings));
    }

    [Fact]
    public void ReceivedLinksAreHarvestedOnlyWhenSwitchedOn()
    {
        const string text = "see http://example.com/a and https://example.com/b ftp://example.com/c";
        Start(null).Receive(friend, text);
        // The defaults leave harvesting off, so the file the add-in wrote at start still has no
        // links.
        Assert.Empty(Saved().LinksList);

        Start(new AddinSettings { IsLinksharvestActive = true }).Receive(friend, text);
        LinksCollection links = Saved().LinksList;
        // The ftp word is expected to be rejected, and the harvested links keep their order in the
        // message.
        Assert.Equal(new[] { "http://example.com/a", "https://example.com/b" }, links.Cast<Links>().Select(l => l.Link));
        Assert.All(links.Cast<Links>(), l => Assert.Equal("Friend", l.FriendlyName));
    }

    [Fact]
    public void OnlyTheSendersActiveReplyIsSent()
    {
        // The first entry is left inactive and the second belongs to another contact, so only
        // "away" qualifies.
        AddinSettings s = new AddinSettings { IsAutoMsgActive = true };
        s.AutoMessages.Add(new AutoMsg { User = "friend@example.com", Message = "busy" });
        s.AutoMessages.Add(new AutoMsg { Active = true, User = "other@example.com", Message = "out" });
        s.AutoMessages.Add(new AutoMsg { Active = true, User = "friend@example.com", Message = "away" });

        Start(s).Receive(friend, "hi");

        Assert.Equal(new[] { "friend@example.com: away" }, sent);
    }

    [Fact]
    public void LinkMacroSendsTheChosenLinkOrNothing()
    {
        AddinSettings s = new AddinSettings();
        s.LinksList.Add(new Links { Link = "http://example.com/a" });
        MessengerClient client = Start(s);

        Choose(client, "bOk");
        // Cancel sends nothing, and the macro text itself was cancelled, so sent holds only the OK
        // pick.
        Choose(client, "bCancel");

        Assert.Equal(new[] { "friend@example.com: http://example.com/a" }, sent);
    }

    // types the macro and, once LinkBox is open, picks the first link and clicks the button
    void Choose(MessengerClient client, string button)
    {
        // A Windows Forms timer ticks through the message loop that ShowDialog runs. It is started
        // before Type, because Type does not return while the box is open.
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (o, e) =>
            {
                Form box = Application.OpenForms.OfType<LinkBox>().FirstOrDefault();
                // Ticks arrive every 100 ms until LinkBox appears. Stopping the timer then keeps
                // it from clicking twice.
                if (box == null) return;
                timer.Stop();
                ((ListBox)box.Controls.Find("lbLinks", true)[0]).SelectedIndex = 0;
                ((Button)box.Controls.Find(button, true)[0]).PerformClick();
            };
            timer.Start();
            // This relies on "!lnk" being the default settings' link macro.
            client.Type(friend, "!lnk");
        }
    }
}
