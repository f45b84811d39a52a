/*
 * Builds a registration information dialog whose captions come from
 * NORLADOR.LoadDialogLanguageString by numeric id, with price and contact values filled into those
 * strings as format arguments. Each link label's click handler builds a web or mail URL and passes
 * it to NORLADOR.OpenWithDesktop, and the Close button just closes the form.
 */
using System;
using System.Windows.Forms;

namespace NORLADOR
{
    public partial class HowToRegister : Form
    {
        private NORLADOR parentDialog = null;
        public HowToRegister(NORLADOR theParentDialog)
        {
            parentDialog = theParentDialog;

            // Runs before any caption is set, since the labels and the button exist only after
            // InitializeComponent creates them.
            InitializeComponent();
            this.Text = NORLADOR.LoadDialogLanguageString(2214);
            _labelVersion.Text = string.Format(NORLADOR.LoadDialogLanguageString(2147),
                                    "NORLADOR",
                                    "4.39"
                                 );
            // The year comes from the system clock when the form is constructed, so the caption
            // always shows the current year.
            _labelCopyright.Text = string.Format(NORLADOR.LoadDialogLanguageString(2148),
                                    DateTime.Now.Year,
                                    "Jordan Fairweather"
                                );
            _labelThreeWays.Text = NORLADOR.LoadDialogLanguageString(2215);

            // The loaded strings act as format templates: each price goes in at placeholder {0},
            // so the language string decides where it appears in the sentence.
            string tempText = string.Format(NORLADOR.LoadDialogLanguageString(2220), "$20.95");
            _linkLabelPayPal.Text = tempText;

            tempText = string.Format(NORLADOR.LoadDialogLanguageString(2219), "$22.95");
            _linkLabelCredit.Text = tempText;

            tempText = string.Format(NORLADOR.LoadDialogLanguageString(2216), "$19.95");
            _labelcheck.Text = tempText;
            _labelAddress.Text = NORLADOR.LoadDialogLanguageString(2217);
            // The address is built from two parts joined by an at sign, and the mail link handler
            // below reuses the same two parts.
            tempText = string.Format("{0}@{1}", "supporthelp",
                                            "genealogy-site.example"
                                 );
            _labelEmailData1.Text = tempText;
            
            _labelWebsite.Text = "http://www.genealogy-site.example";
            
            _buttonClose.Text = NORLADOR.LoadDialogLanguageString(2126);
        }

        private void _buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void _linkLabelPayPal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = @"https://www.paypal.com/xclick/business=register@genealogy-site.example&item_name=NORLADOR&amount=20.95&return=http://www.genealogy-site.example";
            // OpenWithDesktop hands the URL to the default browser or mail program.
            NORLADOR.OpenWithDesktop(url);
        }

        private void _linkLabelCredit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = @"http://order.kagi.com/?YOUR_STORE_ID";
            NORLADOR.OpenWithDesktop(url);

        }

        private void _labelEmailData1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Builds a mailto URL whose query supplies a subject line, with the program version
            // added after a space.
            string url = string.Format(@"mailto:{0}@{1}{2} {3}",
                                "supporthelp",
                                "genealogy-site.example",
                                @"?subject=Using Unregistered copy of NORLADOR© Version",
                                "4.39");
            NORLADOR.OpenWithDesktop(url);

        }

        private void _labelWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NORLADOR.OpenWithDesktop("http://www.genealogy-site.example");

        }
    }
}
