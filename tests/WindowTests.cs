/*
 * Drives the main window's buttons and the dialogs they open, as a user would, and checks the
 * results in three places: main-window fields, the registry-backed settings and the pages a run
 * writes. Each test body runs inside Gui.Run and starts from a window returned by StartAccepted. A
 * dialog is answered by a Gui.When handler registered before the click that opens it, and a dialog
 * opened from inside another is answered by a handler nested in the outer one. Display language,
 * registry values and the BROWSER variable outlive a single window, so one test can set them for a
 * later window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NORLADOR.Tests
{
    /// <summary>
    /// The other windows and buttons of the main window, as a user reaches them.
    /// </summary>
    public class WindowTests
    {
        /// <summary>
        /// Casts whatever Gui.Control finds under that name. A wrong T throws InvalidCastException,
        /// which fails the test at the call site.
        /// </summary>
        static T Get<T>(Form form, string name) where T : Control
        {
            return (T)Gui.Control(form, name);
        }

        [Fact]
        public void TheLanguageCheckBoxesEnableTheirBoxesAndCreate()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                // Create tracks the language boxes: it is expected to be off after English is
                // cleared and back on once French is checked. Each box also switches its own name
                // box and button.
                Get<CheckBox>(main, "_englishCheckBox").Checked = false;
                Assert.False(Get<TextBox>(main, "_englishTextBox").Enabled);
                Assert.False(Get<Button>(main, "_englishButton").Enabled);
                Assert.False(Get<Button>(main, "_buttonCreateHTMLFiles").Enabled);

                Get<CheckBox>(main, "_frenchCheckBox").Checked = true;
                Assert.True(Get<TextBox>(main, "_frenchTextBox").Enabled);
                Assert.True(Get<Button>(main, "_frenchButton").Enabled);
                Assert.True(Get<Button>(main, "_buttonCreateHTMLFiles").Enabled);
            });
        }

        [Fact]
        public void TheLanguagesWindowNamesAndTitlesTheBasePagesOfARun()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string site = Gui.NewFolder();
                Gui.ChooseFiles(main, Gui.Gedcom, site);
                // The title handler sits inside the languages handler because the title window is
                // opened by the German button of the languages window, not by the main window.
                Gui.When<LanguageDialog>(dialog =>
                {
                    // At the default debug flags the French Canadian choice is hidden. The
                    // duplicate-name test below sets debugFlags to 32 first and finds it visible.
                    Assert.False(Get<CheckBox>(dialog, "_CanadianCheckBox").Visible);
                    Get<CheckBox>(dialog, "_germanCheckBox").Checked = true;
                    Get<TextBox>(dialog, "_germanTextBox").Text = "deutsch";
                    Get<CheckBox>(dialog, "_SwedishCheckBox").Checked = true;
                    Get<TextBox>(dialog, "_SwedishTextBox").Text = "svenska";
                    Gui.When<BasePageTitleDialog>(title =>
                    {
                        Get<TextBox>(title, "_textBoxTitle").Text = "Unsere Familie";
                        Gui.Click(title, "_buttonSave");
                    });
                    Gui.Click(dialog, "_germanButton");
                    Gui.Click(dialog, "_buttonSave");
                });
                Gui.Click(main, "_buttonLanguages");

                // basePageTitle is indexed by the ProcessingThreadClass language constants, so the
                // German slot holds the title typed into the nested dialog.
                Assert.Equal("Unsere Familie", main.basePageTitle[ProcessingThreadClass.GERMAN]);
                Gui.CreateHTMLFiles(main);

                // The German base page uses the saved title, and its language link uses the name
                // chosen for the Swedish page, which is also written.
                Assert.Contains("<title>Unsere Familie</title>", Gui.Page(site, "deutsch.htm"));
                Assert.Contains("<a href=\"svenska.htm\">", Gui.Page(site, "deutsch.htm"));
                Assert.True(File.Exists(Path.Combine(site, "svenska.htm")));
                Gui.AssertLinksResolve(site);
            });
        }

        [Fact]
        public void TheLanguagesWindowRefusesOneNameForTwoLanguages()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                // Set before the languages window opens, so the dialog is built with the French
                // Canadian box showing, as the first assert inside the handler expects.
                main.debugFlags = 32;
                string message = null;
                Gui.When<LanguageDialog>(dialog =>
                {
                    Assert.True(Get<CheckBox>(dialog, "_CanadianCheckBox").Visible);
                    Get<CheckBox>(dialog, "_dutchCheckBox").Checked = true;
                    Get<TextBox>(dialog, "_dutchTextBox").Text = "same";
                    Get<CheckBox>(dialog, "_CanadianCheckBox").Checked = true;
                    Get<TextBox>(dialog, "_CanadianTextBox").Text = "same";
                    // The handler is installed just before Save so the text of the warning lands
                    // in message for the assert after the window closes.
                    Gui.WhenMessage(text => message = text);
                    Gui.Click(dialog, "_buttonSave");
                    // A refused Save leaves the dialog open. Cancel is then needed to close it and
                    // let the outer click on _buttonLanguages return.
                    Assert.True(dialog.Visible);
                    Gui.Click(dialog, "_buttonCancel");
                });
                Gui.Click(main, "_buttonLanguages");

                Assert.Contains("the Dutch pages and the French Canadian pages are the same 'same'", message);
                // Cancel drops the Dutch choice, so the main window's Dutch slot in
                // createLanguagePages stays false.
                Assert.False(main.createLanguagePages[ProcessingThreadClass.DUTCH]);
            });
        }

        [Fact]
        public void FrenchLabelsReachEveryWindowAndSurviveARestart()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                Gui.When<DisplayLanguage>(dialog =>
                {
                    Get<RadioButton>(dialog, "_radioButtonFrench").Checked = true;
                    Gui.Click(dialog, "_buttonSave");
                });
                Gui.Click(main, "_buttonDisplayLanguage");

                // The first label is compared with the loaded resource string rather than a
                // literal, while the second label and the privacy title below are checked as fixed
                // French text.
                Assert.Equal(NORLADOR.LoadLanguageString(3110), Gui.Control(main, "_labelGEDCOMInputFile").Text);
                Assert.Equal("Nom de la première page", Gui.Control(main, "_labelNameForBasePage").Text);
                string privacyTitle = null;
                Gui.When<PrivacyDialog>(dialog =>
                {
                    // The dialog title is copied out inside the handler, because it can only be
                    // read while the window is open; it is asserted after the click returns.
                    privacyTitle = dialog.Text;
                    Gui.Click(dialog, "_buttonCancel");
                });
                Gui.Click(main, "_buttonPrivacy");
                Assert.Equal("Paramêtres confidentiels", privacyTitle);

                // Close stores the display language. Clearing the static labelsInFrench before the
                // restart shows the new window reads the choice back rather than keeping the old
                // static value.
                Gui.Click(main, "_buttonClose");
                Assert.True(main.IsDisposed);
                NORLADOR.labelsInFrench = false;
                main = Gui.StartAccepted();
                Assert.True(NORLADOR.labelsInFrench);
                Assert.Equal(NORLADOR.LoadLanguageString(3127), Gui.Control(main, "_buttonCreateHTMLFiles").Text);

                // Switching back to English takes effect on the open window at once, with no
                // restart needed.
                Gui.When<DisplayLanguage>(dialog =>
                {
                    Get<RadioButton>(dialog, "_radioButtonEnglish").Checked = true;
                    Gui.Click(dialog, "_buttonSave");
                });
                Gui.Click(main, "_buttonDisplayLanguage");
                Assert.Equal("Create &HTML files", Gui.Control(main, "_buttonCreateHTMLFiles").Text);
            });
        }

        [Fact]
        public void GeneralSettingsReachTheRegistryAndTheSite()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string site = Gui.NewFolder();
                // The style sheet and background are kept in their own folder, so finding them in
                // the site afterwards shows the run copied them.
                string css = Path.Combine(Gui.NewFolder(), "mine.css");
                File.WriteAllText(css, "body { color: #010203; }");
                string background = Path.Combine(Path.GetDirectoryName(css), "paper.gif");
                // Only the GIF signature is written; the copy in the site is compared as text, so
                // the file need not be a full image.
                File.WriteAllText(background, "GIF89a");
                Gui.ChooseFiles(main, Gui.Gedcom, site);
                Gui.When<settingsDialog>(dialog =>
                {
                    Get<CheckBox>(dialog, "_checkBoxGender").Checked = false;
                    Get<CheckBox>(dialog, "_checkBoxFirstNameIndex").Checked = false;
                    Get<CheckBox>(dialog, "_checkBoxShowGEDCOMIDs").Checked = true;
                    Get<RadioButton>(dialog, "_radioButtonFirstName").Checked = true;
                    Get<RadioButton>(dialog, "_radioButtonCustomeCSS").Checked = true;
                    // The file-dialog answer is queued before each Browse click, so the path
                    // chosen is the file created above.
                    Gui.WhenFileDialog(css);
                    Gui.Click(dialog, "_buttonBrowseForCSSFile");
                    Get<RadioButton>(dialog, "_radioButtonCustomBackground").Checked = true;
                    Gui.WhenFileDialog(background);
                    Gui.Click(dialog, "_buttonBrowseBackground");
                    // The owner-details window opens from the general settings window, so its
                    // handler is nested inside the settings handler.
                    Gui.When<UserInfoDialog>(owner =>
                    {
                        Get<TextBox>(owner, "_textBoxName").Text = "Ada Keeper";
                        Get<TextBox>(owner, "_textBoxAddress1").Text = "1 Elm Road";
                        Get<TextBox>(owner, "_textBoxHomepage1").Text = "http://keeper.example";
                        Get<CheckBox>(owner, "_checkBoxTargerTop").Checked = false;
                        Gui.Click(owner, "_buttonSave");
                    });
                    Gui.Click(dialog, "_buttonUserInfo");
                    Get<CheckBox>(dialog, "_checkBoxMarkAncestors").Checked = true;
                    Gui.When<AncestorDialog>(ancestor =>
                    {
                        Get<TextBox>(ancestor, "_textBoxGEDCOMID").Text = "I7";
                        Gui.Click(ancestor, "_buttonSave");
                    });
                    Gui.Click(dialog, "_buttonSelectIndividual");
                    Gui.Click(dialog, "_buttonSave");
                });
                Gui.Click(main, "_buttonOtherSetting");

                // Fresh Settings and UserInfo objects are put in place before ReadRegistry. Each
                // assert below can then pass only if Save wrote the value to the registry and
                // ReadRegistry read it back.
                main.settings = new NORLADOR.Settings();
                main.userInfoStructure = new NORLADOR.UserInfo();
                main.ReadRegistry();
                Assert.False(main.settings.includeGenderOnIndexPages);
                Assert.False(main.settings.createFirstNameIndex);
                Assert.True(main.settings.showGEDCOMIDs);
                // Choosing the first-name radio button is expected to store LastNameFirst as
                // false.
                Assert.False(main.settings.LastNameFirst);
                Assert.True(main.settings.useCustomCSSFile);
                Assert.Equal(css, main.settings.useCustomCSSFileName);
                Assert.True(main.settings.useCustomBackground);
                Assert.Equal(background, main.settings.customerBackgroundPath);
                Assert.True(main.settings.markAllAncestors);
                Assert.Equal("I7", main.settings.gedcomID);
                Assert.Equal("Ada Keeper", main.userInfoStructure.username);

                // An empty list means the run reported nothing, so the settings above produced no
                // warning or error.
                List<string> messages = Gui.CreateHTMLFiles(main);

                Assert.Empty(messages);
                // The custom style sheet is copied unchanged under the name norlador.css.
                Assert.Equal("body { color: #010203; }", Gui.Page(site, "norlador.css"));
                Assert.Equal("GIF89a", Gui.Page(site, "paper.gif"));
                string basePage = Gui.Page(site, "index.htm");
                Assert.Contains("Ada Keeper<br/>", basePage);
                Assert.Contains("1 Elm Road<br/>", basePage);
                // The link opens in the top frame only when the owner chose so.
                Assert.Contains("<a href=\"http://keeper.example\">", basePage);
                Assert.Contains("<p class=\"RedDot\">", basePage);
                // With the first-name index turned off, this page is expected to be absent.
                Assert.False(File.Exists(Path.Combine(site, "ebf_j.htm")));
                string family = Gui.Page(site, "ef_0.htm");
                Assert.Contains("Mary Brown", family);
                // The GEDCOM ID in brackets appears because showing GEDCOM IDs was switched on.
                Assert.Contains("(I1)", family);
                Assert.Contains("<img alt=\"\" src=\"q5.gif\"/>", family);
            });
        }

        [Fact]
        public void CancelInGeneralSettingsKeepsTheOldValues()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                Gui.When<settingsDialog>(dialog =>
                {
                    Get<CheckBox>(dialog, "_checkBoxIncludeCopyright").Checked = false;
                    Get<RadioButton>(dialog, "_radioButtonFirstName").Checked = true;
                    Gui.Click(dialog, "_buttonCancel");
                });
                Gui.Click(main, "_buttonOtherSetting");

                // Cancel leaves main.settings as it was. Both values are expected at true, the
                // state the window had before the dialog changed them.
                Assert.True(main.settings.includeCopyRight);
                Assert.True(main.settings.LastNameFirst);
            });
        }

        [Fact]
        public void CustomColorsReachTheStyleSheetOfARun()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string site = Gui.NewFolder();
                Gui.ChooseFiles(main, Gui.Gedcom, site);
                string shown = null;
                Gui.When<OptionalPagesDialog>(pages =>
                {
                    Gui.When<CustomColors>(colors =>
                    {
                        // The text box is read before any colour changes, so shown holds the value
                        // the dialog opened with.
                        shown = Gui.Control(colors, "_textBox1").Text;
                        // The colour-dialog answer is queued before _button3. The assert below
                        // finds that colour in descendencyColors[2], so this button edits the
                        // third entry.
                        Gui.WhenColorDialog(Color.FromArgb(0x12, 0x34, 0x56));
                        Gui.Click(colors, "_button3");
                        Gui.Click(colors, "_buttonSave");
                    });
                    Gui.Click(pages, "_buttonCustomColors");
                    Gui.Click(pages, "_buttonOK");
                });
                Gui.Click(main, "_buttonOptionalPages");

                Assert.Equal("6883FF", shown);
                // Compared through ToArgb because Color equality also weighs how a colour was
                // made, not only its channels.
                Assert.Equal(Color.FromArgb(0x12, 0x34, 0x56).ToArgb(), main.settings.descendencyColors[2].ToArgb());
                Gui.CreateHTMLFiles(main);
                // The run writes the chosen colour into the style sheet as six hex digits, 0x12,
                // 0x34 and 0x56 giving #123456.
                Assert.Contains("background-color: #123456;", Gui.Page(site, "norlador.css"));
            });
        }

        [Fact]
        public void TheDebugWindowLogsARunAndResetsTheSettings()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                // The flag value is set, then the window is closed and restarted, so the value has
                // to come back through the saved state. The nonzero width of _buttonDebug after
                // the restart is what lets the test reach that button.
                main.debugFlags = 16;
                Gui.Click(main, "_buttonClose");
                main = Gui.StartAccepted();
                string site = Gui.NewFolder();
                Gui.ChooseFiles(main, Gui.Gedcom, site);
                Assert.NotEqual(0, Gui.Control(main, "_buttonDebug").Width);
                Gui.When<DebugDialog>(dialog =>
                {
                    Get<CheckBox>(dialog, "_checkBoxCreateLogFile").Checked = true;
                    Gui.Click(dialog, "_buttonSave");
                });
                Gui.Click(main, "_buttonDebug");
                // Saving with the log-file box checked is expected to turn the 16 set earlier into
                // 18.
                Assert.Equal(18, main.debugFlags);

                List<string> messages = Gui.CreateHTMLFiles(main);
                // Exactly one message is expected; the join puts all of them in the failure text
                // if the count differs.
                Assert.True(messages.Count == 1, string.Join(" | ", messages));
                Assert.Contains("Log File Started", Gui.Page(site, "norlador.log"));
                Assert.Contains("Done", Gui.Page(site, "norlador.log"));

                Gui.When<DebugDialog>(dialog =>
                {
                    // button1 resets the settings even though Cancel follows. The asserts show the
                    // user name and input file cleared and the output folder back to
                    // C:\MyHTMLFiles\.
                    Gui.Click(dialog, "button1");
                    Gui.Click(dialog, "_buttonCancel");
                });
                Gui.Click(main, "_buttonDebug");
                Assert.Equal("", main.userInfoStructure.username);
                Assert.Equal("", Gui.Control(main, "_textBoxGEDCOMInputFile").Text);
                Assert.Equal("C:\\MyHTMLFiles\\", Gui.Control(main, "_textBoxOutputFile").Text);
            });
        }

        [Fact]
        public void CancelStopsARunAndReadiesTheWindow()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string site = Gui.NewFolder();
                // 3000 people and 3000 families make the run last long enough for Cancel to be
                // clicked while the thread works. i % 400 gives 400 surnames; for example, person
                // 401 gets /Name1/.
                string input = Path.Combine(Gui.NewFolder(), "many.ged");
                List<string> lines = new List<string> { "0 HEAD" };
                for (int i = 0; i < 3000; i++)
                    lines.AddRange(new[] { "0 @I" + i + "@ INDI", "1 NAME Person" + i + " /Name" + (i % 400) + "/", "1 FAMS @F" + i + "@" });
                for (int i = 0; i < 3000; i++)
                    lines.AddRange(new[] { "0 @F" + i + "@ FAM", "1 HUSB @I" + i + "@" });
                lines.Add("0 TRLR");
                File.WriteAllLines(input, lines);
                Gui.ChooseFiles(main, input, site);
                main.userInfoStructure.username = "Ada Keeper";

                // The button is clicked directly instead of through Gui.CreateHTMLFiles, so the
                // test can act while the run is still going.
                Gui.Click(main, "_buttonCreateHTMLFiles");
                Gui.WaitFor(() => Gui.Control(main, "_buttonCancel").Visible);
                Gui.Click(main, "_buttonCancel");
                // Waits until the window's private processingThread has ended before checking the
                // aborted state.
                Gui.WaitFor(() => !((Thread)Gui.Field(main, "processingThread")).IsAlive);
                // Lets the window handle any messages queued while the thread was ending, so the
                // status label and buttons are up to date for the asserts.
                Application.DoEvents();

                Assert.Equal("Conversion Aborted", Gui.Control(main, "_labelStatus").Text);
                Assert.False(Gui.Control(main, "_buttonCancel").Visible);
                Assert.True(Gui.Control(main, "_buttonCreateHTMLFiles").Enabled);
                // An aborted run is expected to leave no base page in the site.
                Assert.False(File.Exists(Path.Combine(site, "index.htm")));
            });
        }

        /// <summary>
        /// Points $BROWSER at a script that writes what it is handed to the file returned.
        /// </summary>
        static string Browser()
        {
            // Separate folders keep the script apart from the file it writes, so the file's
            // existence marks one browser call.
            string opened = Path.Combine(Gui.NewFolder(), "opened");
            string browser = Path.Combine(Gui.NewFolder(), "browser");
            // The script echoes its first argument into the result file. The path is single-quoted
            // so spaces in it survive.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > '" + opened + "'\n");
            // WaitForExit makes sure the script is executable before BROWSER points at it.
            System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
            // The variable is set for the whole test process, not just this test, so it stays
            // until changed.
            Environment.SetEnvironmentVariable("BROWSER", browser);
            return opened;
        }

        [Fact]
        public void ViewHTMLFilesOpensTheBasePageInTheBrowser()
        {
            Gui.Run(() =>
            {
                string opened = Browser();
                NORLADOR main = Gui.StartAccepted();
                string site = Gui.NewFolder();
                Gui.ChooseFiles(main, Gui.Gedcom, site);
                // Before any run, View is expected to be disabled.
                Assert.False(Gui.Control(main, "_buttonViewFiles").Enabled);

                Gui.CreateHTMLFiles(main);
                Gui.Click(main, "_buttonViewFiles");

                Gui.WaitFor(() => File.Exists(opened), 30);
                // Trim removes the newline echo adds. The program is expected to hand the browser
                // the full path of the base page.
                Assert.Equal(Path.Combine(site, "index.htm"), File.ReadAllText(opened).Trim());
            });
        }

        [Fact]
        public void TheLicenceWindowSendsTheUserToTheWebsiteAndStaysOpen()
        {
            Gui.Run(() =>
            {
                string opened = Browser();
                Gui.When<UnregisteredDialog>(dialog =>
                {
                    Gui.Click(dialog, "_buttonWebsite");
                    // Waiting inside the handler keeps the licence window open until the browser
                    // script has run. Accept is then needed to continue the start-up.
                    Gui.WaitFor(() => File.Exists(opened), 30);
                    Gui.Click(dialog, "_buttonAccept");
                });
                NORLADOR main = new NORLADOR();
                main.Show();

                // The main window is visible after Accept, so pressing Website did not close the
                // licence window or end the program.
                Assert.True(main.Visible);
                Assert.Equal("http://www.family-webpages.example", File.ReadAllText(opened).Trim());
            });
        }

        [Fact]
        public void CloseSavesTheWindowAndTheNextStartShowsIt()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                // These paths need not exist, because no run happens; only their round trip
                // through Close and restart is checked.
                Gui.ChooseFiles(main, "/data/family.ged", "/data/site/");
                Get<CheckBox>(main, "_frenchCheckBox").Checked = true;
                Get<TextBox>(main, "_frenchTextBox").Text = "accueil";
                Get<RadioButton>(main, "_radioButtonOther").Checked = true;
                Get<TextBox>(main, "_textBoxOtherExtention").Text = "xhtml";
                // Close saves the input and output paths, the French page choice and name, and the
                // extension choice. The restarted window is expected to show all of them again.
                Gui.Click(main, "_buttonClose");
                Assert.True(main.IsDisposed);

                main = Gui.StartAccepted();
                Assert.Equal("/data/family.ged", Gui.Control(main, "_textBoxGEDCOMInputFile").Text);
                Assert.Equal("/data/site/", Gui.Control(main, "_textBoxOutputFile").Text);
                Assert.True(Get<CheckBox>(main, "_frenchCheckBox").Checked);
                Assert.Equal("accueil", Gui.Control(main, "_frenchTextBox").Text);
                Assert.True(Get<RadioButton>(main, "_radioButtonOther").Checked);
                Assert.Equal("xhtml", Gui.Control(main, "_textBoxOtherExtention").Text);
            });
        }

        [Fact]
        public void TheExtensionChoiceNamesTheWrittenPages()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string site = Gui.NewFolder();
                Gui.ChooseFiles(main, Gui.Gedcom, site);
                // The extension choice applies both to the file names and to the links between
                // pages, so index.html links to ec.html.
                Get<RadioButton>(main, "_radioButtonHTML").Checked = true;
                Gui.CreateHTMLFiles(main);
                Assert.True(File.Exists(Path.Combine(site, "index.html")));
                Assert.Contains("href=\"ec.html\"", Gui.Page(site, "index.html"));

                // A second run with a custom extension is expected to leave no index.html in the
                // same folder, only the .shtml pages with matching links.
                Get<RadioButton>(main, "_radioButtonOther").Checked = true;
                Get<TextBox>(main, "_textBoxOtherExtention").Text = "shtml";
                Gui.CreateHTMLFiles(main);
                Assert.True(File.Exists(Path.Combine(site, "index.shtml")));
                Assert.False(File.Exists(Path.Combine(site, "index.html")));
                Assert.Contains("href=\"ec.shtml\"", Gui.Page(site, "index.shtml"));
            });
        }
    }
}
