/*
 * The tests drive the program's main window the way a user would, and check the site it writes.
 * Each test body runs inside Gui.Run: it starts the program with the licence accepted, picks a
 * GEDCOM input and a new output folder, presses Create HTML files through Gui.CreateHTMLFiles, and
 * then reads the written pages back. CreateFrom covers the tests that build their own GEDCOM
 * lines, and collects the message-box texts into the caller's list. The assertions check file
 * names, page text, whether links resolve, and the state of the window's controls once a run has
 * ended.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace NORLADOR.Tests
{
    /// <summary>
    /// Create HTML files: runs on the test GEDCOM file, started from the main window.
    /// </summary>
    public class GenerationTests
    {
        [Fact]
        public void AnEnglishRunWritesTheWholeSite()
        {
            // Gui.Run clears the saved settings first and runs the body on a fresh STA thread.
            // Anything the body throws is rethrown here, so a failed Assert inside the lambda
            // fails the test.
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string site = Gui.NewFolder();
                // Gui.Gedcom is family.ged, found in the folder the test assembly runs from.
                Gui.ChooseFiles(main, Gui.Gedcom, site);

                // Each message box is answered No while the run goes on, and its text is
                // collected. The call returns only once processingThread is null or no longer
                // alive.
                List<string> messages = Gui.CreateHTMLFiles(main);

                // Only the question for the owner's name was asked.
                Assert.True(messages.Count == 1, string.Join(" | ", messages));
                // English pages carry an e prefix. The three-language test below reads fr.htm,
                // gr.htm and gp_0.htm for the French and German pages.
                foreach (string page in new[] { "index.htm", "ec.htm", "eb_s.htm", "ef_0.htm", "ed_0.htm", "ep_0.htm", "en_0.htm", "er.htm", "q1.gif" })
                    Assert.True(File.Exists(Path.Combine(site, page)), page);
                // Every href, src and style-sheet url target that contains no colon must exist in
                // the folder. A target ending in a #fragment is checked without the fragment.
                Gui.AssertLinksResolve(site);

                string names = Gui.Page(site, "eb_s.htm");
                Assert.Contains("Smith, John </a>(b. 12 MAR 1850 -  d. 4 JUN 1921)", names);
                // Robert, born 1935, is living; Henry, the last individual of the file, is not.
                Assert.Contains("Smith, Robert </a>(b. --Not Shown--)", names);
                Assert.Contains("Smith, Henry </a>(b. 21 JAN 1882)", names);
                // The date must be absent from every .htm file, so hiding the living holds across
                // the whole site and not only on eb_s.htm.
                foreach (string page in Directory.GetFiles(site, "*.htm"))
                    Assert.DoesNotContain("9 SEP 1935", File.ReadAllText(page));

                string family = Gui.Page(site, "ef_0.htm");
                // Accented letters are written as numeric character references; 233 is the code
                // point of é.
                Assert.Contains("Montr&#233;al, Qu&#233;bec", family);
                // Anna, who never married, is shown in full in her parents' group.
                Assert.Contains("<b>Smith, Anna </b>", family);
                // With the unregistered limit of two children, "1 more child" means this family
                // has three: two written plus one counted.
                Assert.Contains("This family has 1 more child.<br/>Unregistered versions of NORLADOR will only output 2 children", family);

                // The expected title keeps the two spaces before the page number.
                Assert.Contains("<title>Genealogy Data Page  1 (Pedigree Pages)</title>", Gui.Page(site, "ep_0.htm"));
                Assert.Contains("<title>Genealogy Data Page  1 (Descendancy Pages)</title>", Gui.Page(site, "ed_0.htm"));

                string surnames = Gui.Page(site, "ec.htm");
                Assert.Contains(">BROWN</a>(1)", surnames);
                Assert.Contains(">JONES</a>(1)", surnames);
                // Each surname in ec.htm links to its anchor on the names page, followed by the
                // count of people who carry it.
                Assert.Contains("<a href=\"eb_s.htm#SMITH\">SMITH</a>(5)", surnames);
                // BROWN, JONES and SMITH make the three surnames counted on the base page.
                Assert.Contains("3 Surnames", Gui.Page(site, "index.htm"));
                // es.htm lists the surnames in mixed case, unlike the upper-case list in ec.htm.
                string notes = Gui.Page(site, "es.htm");
                Assert.Contains(">Jones</a>(1)", notes);
                Assert.Contains(">Smith</a>(1)", notes);
                Assert.Contains("John kept the forge on Hanover Street.", Gui.Page(site, "en_0.htm"));
                Assert.Contains("Clara kept the family bible.", Gui.Page(site, "en_0.htm"));
                // The notes page also carries the titles of the sources.
                Assert.Contains("Title: Parish register of Boston", Gui.Page(site, "en_0.htm"));

                // After a finished run, both buttons are enabled again and viewFilesPath points at
                // the base page.
                Assert.True(Gui.Control(main, "_buttonViewFiles").Enabled);
                Assert.True(Gui.Control(main, "_buttonCreateHTMLFiles").Enabled);
                Assert.EndsWith("index.htm", (string)Gui.Field(main, "viewFilesPath"));

                // A run refused for want of an input file leaves the written site viewable.
                Gui.ChooseFiles(main, "", site);
                // The refusal message is collected and answered like any other; its text is not
                // checked here.
                Gui.CreateHTMLFiles(main);
                Assert.True(Gui.Control(main, "_buttonViewFiles").Enabled);
            });
        }

        [Fact]
        public void ARunInThreeLanguagesWritesEachSiteLinkedToTheOthers()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string site = Gui.NewFolder();
                Gui.ChooseFiles(main, Gui.Gedcom, site);
                ((CheckBox)Gui.Control(main, "_frenchCheckBox")).Checked = true;
                // The answer is registered before the click below, because the modal dialog pumps
                // its own messages. The timer then finds and answers it while the click is still
                // blocking.
                Gui.When<LanguageDialog>(dialog =>
                {
                    ((CheckBox)Gui.Control(dialog, "_germanCheckBox")).Checked = true;
                    Gui.Click(dialog, "_buttonSave");
                });
                Gui.Click(main, "_buttonLanguages");

                Gui.CreateHTMLFiles(main);

                Gui.AssertLinksResolve(site);
                string english = Gui.Page(site, "index.htm");
                string french = Gui.Page(site, "indexF.htm");
                string german = Gui.Page(site, "indexG.htm");
                // Each language's base page links to the other two. The English link on the German
                // page has a space before </a>.
                Assert.Contains("<a href=\"indexF.htm\">Pages Français</a>", english);
                Assert.Contains("<a href=\"indexG.htm\">Deutschsprachige Seiten</a>", english);
                Assert.Contains("<a href=\"index.htm\">English Pages</a>", french);
                Assert.Contains("<a href=\"indexG.htm\">Deutschsprachige Seiten</a>", french);
                Assert.Contains("<a href=\"index.htm\">English Pages </a>", german);
                Assert.Contains("3 noms de famille", french);
                // gr.htm and fr.htm are the German and French pages that correspond to er.htm.
                Assert.Contains("unregistrierten Version von NORLADOR Version 4.39", Gui.Page(site, "gr.htm"));
                Assert.Contains("Marc Delorme", Gui.Page(site, "fr.htm"));
                Assert.Contains("<title>Genealogie-Daten Seite 1 (Seiten Stammbaum)</title>", Gui.Page(site, "gp_0.htm"));
                Assert.Contains("<title>Genealogie-Daten Seite 1 (Seiten Nachkommen)</title>", Gui.Page(site, "gd_0.htm"));
            });
        }

        [Fact]
        public void FiveGenerationsWhereOnlyTheLivingHaveNotes()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string site = Gui.NewFolder();
                // The input goes into a folder of its own, so it never shows up among the site's
                // files.
                string input = Path.Combine(Gui.NewFolder(), "line.ged");
                List<string> lines = new List<string> { "0 HEAD", "1 CHAR UTF-8" };
                for (int generation = 1; generation <= 5; generation++)
                {
                    lines.Add(string.Format("0 @I{0}@ INDI", generation));
                    lines.Add(string.Format("1 NAME Son{0} /Miller/", generation));
                    lines.Add("1 BIRT");
                    // Births fall 30 years apart: 1880, 1910, 1940, 1970 and 2000 for generations
                    // one to five.
                    lines.Add(string.Format("2 DATE {0}", 1850 + 30 * generation));
                    // Only Son5, born in 2000, has a note.
                    if (generation == 5)
                        lines.Add("1 NOTE Still living.");
                    // Son g is the child in family g−1 and the husband in family g. This chains
                    // the five men through F1 to F4.
                    if (generation > 1)
                        lines.Add(string.Format("1 FAMC @F{0}@", generation - 1));
                    if (generation < 5)
                        lines.Add(string.Format("1 FAMS @F{0}@", generation));
                }
                // Families F1 to F4 each hold husband Ig and child Ig+1, matching the FAMC and
                // FAMS links written above.
                for (int family = 1; family < 5; family++)
                {
                    lines.Add(string.Format("0 @F{0}@ FAM", family));
                    lines.Add(string.Format("1 HUSB @I{0}@", family));
                    lines.Add(string.Format("1 CHIL @I{0}@", family + 1));
                }
                lines.Add("0 TRLR");
                File.WriteAllLines(input, lines);
                Gui.ChooseFiles(main, input, site);

                List<string> messages = Gui.CreateHTMLFiles(main);

                Assert.True(messages.Count == 1, string.Join(" | ", messages));
                Assert.True(File.Exists(Path.Combine(site, "index.htm")));
                // Unregistered, the oldest column of a chart links to the page about the limit.
                Assert.Contains(Directory.GetFiles(site, "ep_*.htm"), page => File.ReadAllText(page).Contains("<A HREF=\"ej.htm\">"));
                // Links that would lead to the overflow charts, which only registered copies write, lead there too.
                Gui.AssertLinksResolve(site);
            });
        }

        /// <summary>
        /// Writes the lines as a GEDCOM file, chooses it and a new output folder, and runs Create
        /// HTML files. Returns the site's folder.
        /// </summary>
        private static string CreateFrom(NORLADOR main, List<string> messages, params string[] lines)
        {
            string site = Gui.NewFolder();
            // The file is always named records.ged, in a new folder, apart from the site's folder.
            string input = Path.Combine(Gui.NewFolder(), "records.ged");
            File.WriteAllLines(input, lines);
            Gui.ChooseFiles(main, input, site);
            // AddRange lets the caller keep every message of the run in its own list.
            messages.AddRange(Gui.CreateHTMLFiles(main));
            return site;
        }

        [Fact]
        public void EachRecordsTextReachesItsOwnNotes()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                // Source records are left out of the notes; their change dates still are read.
                main.notesArray[113].isIncludeNote = false;
                List<string> messages = new List<string>();

                // The lines give an ABBR tag, an event with a TYPE, a note split across CONT
                // lines, and two records that share the id @N2@.
                string site = CreateFrom(main, messages, "0 HEAD", "1 CHAR UTF-8",
                    "0 @I1@ INDI", "1 NAME John /Smith/", "1 ABBR Johnny", "1 NOTE @N1@", "1 NOTE @N2@", "1 FAMS @F1@",
                    "0 @I2@ INDI", "1 NAME Mary /Brown/", "1 NOTE Mary kept bees.", "1 FAMS @F1@",
                    "0 @F1@ FAM", "1 HUSB @I1@", "1 WIFE @I2@", "1 EVEN Picnic", "2 TYPE Reunion",
                    "0 @N1@ NOTE", "1 CONT Letters from Ohio", "1 CONT and from Maine",
                    "0 @N2@ NOTE First part", "0 @N2@ NOTE Second part",
                    "0 @S1@ SOUR", "1 TITL Parish register", "1 CHAN", "2 DATE 1 JAN 2000",
                    "0 TRLR");

                Assert.True(messages.Count == 1, string.Join(" | ", messages));
                string notes = Gui.Page(site, "en_0.htm");
                Assert.Contains("Abbreviation: Johnny", notes);
                Assert.Contains("Event - Reunion: Picnic", notes);
                // The TYPE value appears only in the event's label, never as a line of its own.
                Assert.DoesNotContain(": Reunion", notes);
                Assert.Contains("Letters from Ohio<br/>and from Maine", notes);
                // Both @N2@ records reach the notes, each once and in file order, each ending in
                // <br/>.
                Assert.Contains("First part<br/> Second part<br/>", notes);
                Assert.DoesNotContain("Second part Second part", notes);
            });
        }

        [Fact]
        public void ABirthWithoutADateAndAMissingFamilyStillMakeTheWholeSite()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                // With two names to an index page, the S names spill onto a second page.
                main.settings.namesPerIndexPage = 2;
                List<string> messages = new List<string>();

                // John's BIRT has an empty DATE, Ann's FAMS points at F9 (which has no record),
                // and Carl belongs to no family.
                string site = CreateFrom(main, messages, "0 HEAD", "1 CHAR UTF-8",
                    "0 @I1@ INDI", "1 NAME John /Smith/", "1 SEX M", "1 BIRT", "2 DATE ", "1 BAPM", "2 DATE 5 APR 1850",
                    "1 DEAT", "2 DATE 4 JUN 1921", "1 FAMC @F1@", "1 FAMS @F2@",
                    "0 @I2@ INDI", "1 NAME Peter /Adams/", "1 SEX M", "1 FAMS @F1@",
                    "0 @I3@ INDI", "1 NAME Ann /Smith/", "1 SEX F", "1 FAMC @F2@", "1 FAMS @F9@",
                    "0 @I4@ INDI", "1 NAME Carl /Stone/", "1 SEX M",
                    "0 @F1@ FAM", "1 HUSB @I2@", "1 CHIL @I1@",
                    "0 @F2@ FAM", "1 HUSB @I1@", "1 CHIL @I3@",
                    "0 TRLR");

                // Several messages may appear here; the test only requires that none reports an
                // internal error.
                Assert.DoesNotContain(messages, m => m.Contains("Internal Error"));
                Assert.True(File.Exists(Path.Combine(site, "index.htm")));
                Assert.True(File.Exists(Path.Combine(site, "ei.htm")));
                // A birth with no date gives way to the baptism.
                Assert.Contains("Smith, John </a>(b. 5 APR 1850 -  d. 4 JUN 1921)", Gui.Page(site, "eb_s.htm"));
                // The descendancy page writes the name without a comma.
                Assert.Contains("Smith John </a> [Male]  b.  5 APR 1850", Gui.Page(site, "ed_0.htm"));
                // Two names to a page: Carl Stone is on the second S page.
                Assert.Contains("<a href=\"eb_s1.htm#STONE\">STONE</a>(1)", Gui.Page(site, "ec.htm"));
            });
        }

        [Fact]
        public void ABasePageNameTypedInTheWindowNamesTheBasePage()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string site = Gui.NewFolder();
                Gui.ChooseFiles(main, Gui.Gedcom, site);
                // The English text box sets the base page's name, which replaces index.
                Gui.Control(main, "_englishTextBox").Text = "family";

                Gui.CreateHTMLFiles(main);

                Assert.True(File.Exists(Path.Combine(site, "family.htm")));
                Assert.False(File.Exists(Path.Combine(site, "index.htm")));
                Assert.Contains("href=\"family.htm\"", Gui.Page(site, "ec.htm"));
                // ReadRegistry reloads the saved settings, showing that the run stored the typed
                // name as entry 0, the English one.
                main.ReadRegistry();
                Assert.Equal("family", main.basePageNamesForLanguages[0]);
            });
        }

        [Fact]
        public void BadInputIsRefusedAndLeavesTheWindowReady()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string site = Gui.NewFolder();

                Gui.ChooseFiles(main, "", site);
                List<string> messages = Gui.CreateHTMLFiles(main);
                // An empty input is refused before any work starts, so processingThread is not
                // alive afterwards.
                Assert.Single(messages, m => m.StartsWith("Please specify the GEDCOM file to convert to HTML."));
                Assert.False(((System.Threading.Thread)Gui.Field(main, "processingThread")).IsAlive);

                // The path lies in a new, empty folder, so the file does not exist.
                Gui.ChooseFiles(main, Path.Combine(Gui.NewFolder(), "missing.ged"), site);
                messages = Gui.CreateHTMLFiles(main);
                Assert.Contains(messages, m => m.Contains("Error Processing file") && m.Contains("missing.ged"));
                Assert.True(Gui.Control(main, "_buttonCreateHTMLFiles").Enabled);
                Assert.True(Gui.Control(main, "_textBoxGEDCOMInputFile").Enabled);
                // A failed read writes no pages.
                Assert.Empty(Directory.GetFiles(site, "*.htm"));

                // A person given twice stops the run, and the file is free to be corrected.
                string input = Path.Combine(Gui.NewFolder(), "twice.ged");
                // The id @I1@ is given twice.
                File.WriteAllLines(input, new[] { "0 HEAD", "0 @I1@ INDI", "1 NAME Ann /Smith/", "0 @I1@ INDI", "0 TRLR" });
                Gui.ChooseFiles(main, input, site);
                messages = Gui.CreateHTMLFiles(main);
                Assert.Contains(messages, m => m.StartsWith("Internal Error"));
                // The file is rewritten as valid, so the next run gets past the input and stops on
                // the base page instead.
                File.WriteAllLines(input, new[] { "0 HEAD", "0 @I1@ INDI", "1 NAME Ann /Smith/", "0 TRLR" });

                // A base page that cannot be written stops the run and leaves the window ready.
                Gui.Control(main, "_englishTextBox").Text = "nofolder/home";
                // The typed name points into a subfolder that does not exist in the site's folder,
                // so the base page cannot be written.
                messages = Gui.CreateHTMLFiles(main);
                Assert.Contains(messages, m => m.StartsWith("Internal Error"));
                Assert.True(Gui.Control(main, "_buttonCreateHTMLFiles").Enabled);
                // Once the run has stopped, Cancel is hidden again.
                Assert.False(Gui.Control(main, "_buttonCancel").Visible);
            });
        }
    }
}
