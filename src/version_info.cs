/*
 * About box that fills the version label from Application.ProductVersion. It shows registered or
 * unregistered text depending on whether the TM setting is "OFF", the value license_touroku stores
 * on a correct code.
 */
using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TanaKanri2014
{
    public partial class version_info : Form
    {
        public version_info()
        {
            this.InitializeComponent();
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void version_info_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Txt_Version.Text = "Version " + Application.ProductVersion;
            // Any other TM value, including empty, counts as unregistered.
            if (TanaKanri2014.Properties.Settings.Default.TM == "OFF")
            {
                this.Lbl_License.Text = "ご利用中のシステムは、ライセンス登録済です。";
            }
            else
            {
                this.Lbl_License.Text = "ご利用中のシステムは、ライセンスが未登録です。";
            }
            Cursor.Current = Cursors.Default;
        }

        private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the address the link label shows, using the system's default handler for it.
            Process.Start("http://evnenia.example/");
        }

        internal Label Lbl_License;

        internal Button Btn_OK;

        internal LinkLabel LinkLabel1;

        internal Label Label3;

        internal Label Txt_Version;

        internal Label Label1;

        internal PictureBox PictureBox1;
    }
}
