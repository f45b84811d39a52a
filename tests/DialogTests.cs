/*
 * xUnit tests that drive the main window and its dialogs inside Gui.Run. Each test registers what
 * to do in a dialog with Gui.When before clicking the main window's button that opens it, presses
 * named controls with Gui.Click, and captures message-box text through Gui.WhenMessage set before
 * the click that shows it. Saved values are checked by replacing the in-memory settings object and
 * calling ReadRegistry, so a pass shows the values went through the registry rather than staying
 * in memory. Refusal tests also check that the dialog stays visible after OK and that the old
 * values survive.
 */
using System.Windows.Forms;
using Xunit;

namespace NORLADOR.Tests
{
    /// <summary>
    /// The four windows the main window opens for its privacy, optional pages, about and manual
    /// registration buttons.
    /// </summary>
    public class DialogTests
    {
        [Fact]
        public void PrivacyOkSavesEveryFieldAndTheyReadBack()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                // The handler is set up before the button click at the end, and its work is done
                // by the time that click returns, as the asserts after it rely on.
                Gui.When<PrivacyDialog>(dialog =>
                {
                    ((CheckBox)Gui.Control(dialog, "_checkBoxSupressLiving")).Checked = false;
                    ((CheckBox)Gui.Control(dialog, "_checkBoxSupressLDSLiving")).Checked = false;
                    ((CheckBox)Gui.Control(dialog, "_checkBoxSupressLDSDeath")).Checked = false;
                    // Years are typed as text; the asserts below expect them read back as the
                    // integers 1901 and 1925.
                    Gui.Control(dialog, "_textBoxBornBefore").Text = "1901";
                    Gui.Control(dialog, "_textBoxMarriedBefore").Text = "1925";
                    Gui.Control(dialog, "_textBoxSupressNotes").Text = "secret";
                    Gui.Click(dialog, "_buttonOK");
                });
                Gui.Click(main, "_buttonPrivacy");

                // A fresh privacy object drops whatever OK left in memory, so the asserted values
                // can only come from ReadRegistry.
                main.privacySettings = new NORLADOR.privacy();
                main.ReadRegistry();

                Assert.False(main.privacySettings.supressLiving);
                Assert.False(main.privacySettings.supressLDSLiving);
                Assert.False(main.privacySettings.supressLDSDesth);
                Assert.Equal(1901, main.privacySettings.bornBeforeYear);
                Assert.Equal(1925, main.privacySettings.marriedBeforYear);
                Assert.Equal("secret", main.privacySettings.supressNotesContaining);
            });
        }

        [Fact]
        public void PrivacyRefusesAYearThatIsNotAPositiveWholeNumber()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string message = null;
                Gui.When<PrivacyDialog>(dialog =>
                {
                    // "-5" is a whole number but not above zero, so the privacy window refuses it
                    // with a message naming the field.
                    Gui.Control(dialog, "_textBoxMarriedBefore").Text = "-5";
                    Gui.WhenMessage(text => message = text);
                    Gui.Click(dialog, "_buttonOK");
                    // A refused OK must leave the window open; Cancel then closes it without
                    // writing.
                    Assert.True(dialog.Visible);
                    Gui.Click(dialog, "_buttonCancel");
                });
                Gui.Click(main, "_buttonPrivacy");

                Assert.Contains("Married After must be greater than zero", message);
                // The year still holds 1930, so neither the refused OK nor Cancel stored -5.
                Assert.Equal(1930, main.privacySettings.marriedBeforYear);
            });
        }

        [Fact]
        public void OptionalPagesOkSavesTheSwitchesAndSizesAndTheyReadBack()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                Gui.When<OptionalPagesDialog>(dialog =>
                {
                    ((CheckBox)Gui.Control(dialog, "_checkBoxPedigreePages")).Checked = false;
                    ((CheckedListBox)Gui.Control(dialog, "_checkedListBoxNotesPages")).SetItemChecked(ProcessingThreadClass.FRENCH, true);
                    ((RadioButton)Gui.Control(dialog, "_radioButtonEveryParent")).Checked = true;
                    // Every count gets a distinct number so each assert below can only match its
                    // own setting.
                    Gui.Control(dialog, "_textBoxGroupsFamily").Text = "3";
                    Gui.Control(dialog, "_textBoxGroupsDescendancy").Text = "4";
                    Gui.Control(dialog, "_textBoxGroupsPedigree").Text = "6";
                    Gui.Control(dialog, "_textBoxGroupsNotes").Text = "7";
                    Gui.Control(dialog, "_textBoxNamesPerIndexPage").Text = "50";
                    Gui.Click(dialog, "_buttonOK");
                });
                Gui.Click(main, "_buttonOptionalPages");

                main.settings = new NORLADOR.Settings();
                main.ReadRegistry();

                Assert.True(main.settings.createFamilyPages);
                Assert.False(main.settings.createPedigreePages);
                // English is never checked in the handler, so this expects it already on when the
                // dialog opened and kept by OK; French shows that a newly checked item is saved by
                // its language index.
                Assert.True(main.settings.createNoatesPages[ProcessingThreadClass.ENGLISH]);
                Assert.True(main.settings.createNoatesPages[ProcessingThreadClass.FRENCH]);
                Assert.False(main.settings.createNoatesPages[ProcessingThreadClass.GERMAN]);
                // The every-parent button was checked, so the topmost-parent flag must read back
                // false.
                Assert.False(main.settings.groupPerTopmistPerent);
                Assert.Equal(3, main.settings.groupsPerPageFamily);
                Assert.Equal(4, main.settings.groupsPerPageDescendancy);
                Assert.Equal(6, main.settings.groupsPerPagePedigree);
                Assert.Equal(7, main.settings.groupsPerPageNotes);
                Assert.Equal(50, main.settings.namesPerIndexPage);
            });
        }

        [Fact]
        public void OptionalPagesRefusesAPageSizeBelowOneAndAllPagesOff()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string sizeMessage = null, noPagesMessage = null;
                Gui.When<OptionalPagesDialog>(dialog =>
                {
                    // "0" passes parsing but fails the above-zero rule, so this OK is refused by
                    // ReadCount with the notes label named in the message.
                    Gui.Control(dialog, "_textBoxGroupsNotes").Text = "0";
                    Gui.WhenMessage(text => sizeMessage = text);
                    Gui.Click(dialog, "_buttonOK");

                    // With the count valid again, switching off the three page kinds and the
                    // English notes item leaves no page kind on, taking English as the only
                    // checked language, and the second OK refuses that.
                    Gui.Control(dialog, "_textBoxGroupsNotes").Text = "5";
                    ((CheckBox)Gui.Control(dialog, "_checkBoxFamilyPages")).Checked = false;
                    ((CheckBox)Gui.Control(dialog, "_checkBoxDescendancyPages")).Checked = false;
                    ((CheckBox)Gui.Control(dialog, "_checkBoxPedigreePages")).Checked = false;
                    ((CheckedListBox)Gui.Control(dialog, "_checkedListBoxNotesPages")).SetItemChecked(ProcessingThreadClass.ENGLISH, false);
                    Gui.WhenMessage(text => noPagesMessage = text);
                    Gui.Click(dialog, "_buttonOK");
                    Assert.True(dialog.Visible);
                    Gui.Click(dialog, "_buttonCancel");
                });
                Gui.Click(main, "_buttonOptionalPages");

                Assert.Contains("Create Notes Pages must be greater than zero", sizeMessage);
                Assert.Contains("no output files", noPagesMessage);
                // Both refusals wrote nothing, so the notes count and the family switch keep their
                // earlier values.
                Assert.Equal(20, main.settings.groupsPerPageNotes);
                Assert.True(main.settings.createFamilyPages);
            });
        }

        [Fact]
        public void AboutShowsTheVersionAndCloses()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string version = null, email = null;
                AboutDialog about = null;
                Gui.When<AboutDialog>(dialog =>
                {
                    about = dialog;
                    // Both labels are read inside the handler, while the window is still open; the
                    // close button is then expected to hide it, as the Visible check after the
                    // click asserts.
                    version = Gui.Control(dialog, "_labelVersion").Text;
                    email = Gui.Control(dialog, "_labelEmailData").Text;
                    Gui.Click(dialog, "_buttonClose");
                });
                Gui.Click(main, "_buttonAbout");

                Assert.Equal("NORLADOR Version 4.39", version);
                Assert.Equal("supporthelp@genealogy-site.example", email);
                Assert.False(about.Visible);
            });
        }

        [Fact]
        public void ManualRegistrationAcceptsNoPassword()
        {
            Gui.Run(() =>
            {
                bool asked = false;
                // No main window exists yet: the licence window opens while the NORLADOR
                // constructor runs, so its handler, and the nested one for the manual registration
                // window, are set up before the constructor call.
                Gui.When<UnregisteredDialog>(licence =>
                {
                    Gui.When<ManualRegistration>(dialog =>
                    {
                        asked = true;
                        Gui.Control(dialog, "_textBoxPassword").Text = "letmein";
                        // The message that OK shows is taken and ignored so the test can go on to
                        // Cancel.
                        Gui.WhenMessage(text => { });
                        Gui.Click(dialog, "_buttonOK");
                        Gui.Click(dialog, "_buttonCancel");
                    });
                    Gui.Click(licence, "buttonManuallyRegister");
                    Gui.Click(licence, "_buttonAccept");
                });
                NORLADOR main = new NORLADOR();

                Assert.True(asked);
                // Typing a password and pressing OK, then accepting the licence, still leaves the
                // program unregistered.
                Assert.False(main.IsRegistered());
            });
        }
    }
}
