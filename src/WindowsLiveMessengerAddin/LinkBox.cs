/*
 * A dialog that lets the user pick one received link. The caller sets ListaLinks before showing
 * it; on load only active entries fill the list box. Selecting an entry shows its timestamp and
 * friendly name, records its URL and enables Send. Send returns OK, and the caller then reads
 * SelectedLink. A double-click passes the link to Process.Start when IsWebLink accepts it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace WindowsLiveMessengerAddin
{
    public partial class LinkBox : Form
    {
        private LinksCollection c_lista;
        private string c_selectedlink = string.Empty;
        public LinkBox()
        {
            InitializeComponent();
        }

        #region proprietà

        public LinksCollection ListaLinks
        {
            get { return c_lista; }
            set { c_lista = value; }
        }

        public string SelectedLink
        {
            get { return c_selectedlink; }
        }
        #endregion

        #region metodi

        private void LinkBox_Load(object sender, EventArgs e)
        {
            // ListaLinks must be set before the form loads, because a null list makes this foreach
            // throw.
            foreach (Links l in c_lista)
            {
                if (l.Active)
                {
                    lbLinks.Items.Add(l);
                }
            }
        }

        private void lbLinks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbLinks.SelectedItems.Count > 0)
            {
                Links l = (Links)lbLinks.SelectedItem;

                // The link is stored on selection, so SelectedLink keeps the last selection even
                // when the dialog is cancelled.
                c_selectedlink = l.Link;

                tbData.Text = l.TimeStamp.ToString();
                tbFirendly.Text = l.FriendlyName;

                bOk.Enabled = true;
            }
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            if (lbLinks.SelectedItems.Count > 0)
            {
                // Setting DialogResult on a modal form closes it, so this single line ends the
                // dialog.
                this.DialogResult = DialogResult.OK;

                c_selectedlink = (lbLinks.SelectedItem as Links).Link;
            }
        }

        private void lbLinks_DoubleClick(object sender, EventArgs e)
        {
            Links l = lbLinks.SelectedItem as Links;
            Uri uri;
            // SelectedItem is null when nothing is selected, so the as-cast and null check skip
            // double-clicks on empty space.
            if (l != null && IsWebLink(l.Link, out uri))
            {
                Process.Start(uri.AbsoluteUri);
            }

        }

        /// <summary>
        /// Only absolute http or https links count, so other schemes in received text are not
        /// launched or harvested.
        /// </summary>
        public static bool IsWebLink(string text, out Uri uri)
        {
            return Uri.TryCreate(text, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
        #endregion
    }
}
