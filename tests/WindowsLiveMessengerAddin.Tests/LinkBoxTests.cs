/*
 * Fills a LinkBox with three links, one of them inactive. Through controls found by name, it
 * checks that only the active links are listed, that sending is disabled until a link is selected,
 * that the selection shows its timestamp and friendly name, and that clicking send closes the box
 * with OK and the chosen link.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WindowsLiveMessengerAddin;
using Xunit;

public class LinkBoxTests
{
    [Fact]
    public void ListsActiveLinksAndSendsTheChosenOne()
    {
        LinksCollection links = new LinksCollection();
        links.Add(new Links { Link = "http://example.com/a", FriendlyName = "A" });
        links.Add(new Links { Link = "http://example.com/off", Active = false });
        links.Add(new Links { Link = "https://example.com/b", FriendlyName = "B", TimeStamp = new DateTime(2020, 1, 2) });

        using (LinkBox box = new LinkBox())
        {
            box.ListaLinks = links;
            // Show is non-modal, so the test can drive the form; ShowDialog would block here.
            box.Show();
            ListBox list = (ListBox)box.Controls.Find("lbLinks", true)[0];
            Button send = (Button)box.Controls.Find("bOk", true)[0];

            // The inactive link is skipped, so list index 1 is links[2].
            Assert.Equal(new object[] { links[0], links[2] }, list.Items.Cast<object>());
            Assert.False(send.Enabled);

            list.SelectedIndex = 1;
            Assert.True(send.Enabled);
            Assert.Equal(links[2].TimeStamp.ToString(), box.Controls.Find("tbData", true)[0].Text);
            Assert.Equal("B", box.Controls.Find("tbFirendly", true)[0].Text);

            send.PerformClick();
            Assert.Equal(DialogResult.OK, box.DialogResult);
            Assert.Equal("https://example.com/b", box.SelectedLink);
        }
    }
}
