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
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string site = Gui.NewFolder();
                Gui.ChooseFiles(main, Gui.Gedcom, site);

                List<string> messages = Gui.CreateHTMLFiles(main);

                // Only the question for the owner's name was asked.
                Assert.True(messages.Count == 1, string.Join(" | ", messages));
                foreach (string page in new[] { "index.htm", "ec.htm", "eb_s.htm", "ef_0.htm", "ed_0.htm", "ep_0.htm", "en_0.htm", "er.htm", "q1.gif" })
                    Assert.True(File.Exists(Path.Combine(site, page)), page);
                Gui.AssertLinksResolve(site);

                string names = Gui.Page(site, "eb_s.htm");
                Assert.Contains("Smith, John </a>(b. 12 MAR 1850 -  d. 4 JUN 1921)", names);
                // Robert, born 1935, is living; Henry, the last individual of the file, is not.
                Assert.Contains("Smith, Robert </a>(b. --Not Shown--)", names);
                Assert.Contains("Smith, Henry </a>(b. 21 JAN 1882)", names);
                foreach (string page in Directory.GetFiles(site, "*.htm"))
                    Assert.DoesNotContain("9 SEP 1935", File.ReadAllText(page));

                string family = Gui.Page(site, "ef_0.htm");
                Assert.Contains("Montr&#233;al, Qu&#233;bec", family);
                Assert.Contains("This family has 1 more child.<br/>Unregistered versions of NORLADOR will only output 2 children", family);

                Assert.Contains("<title>Genealogy Data Page  1 (Pedigree Pages)</title>", Gui.Page(site, "ep_0.htm"));
                Assert.Contains("<title>Genealogy Data Page  1 (Descendancy Pages)</title>", Gui.Page(site, "ed_0.htm"));

                string surnames = Gui.Page(site, "ec.htm");
                Assert.Contains(">BROWN</a>(1)", surnames);
                Assert.Contains(">JONES</a>(1)", surnames);
                Assert.Contains("<a href=\"eb_s.htm#SMITH\">SMITH</a>(5)", surnames);
                Assert.Contains("3 Surnames", Gui.Page(site, "index.htm"));
                string notes = Gui.Page(site, "es.htm");
                Assert.Contains(">Jones</a>(1)", notes);
                Assert.Contains(">Smith</a>(1)", notes);
                Assert.Contains("John kept the forge on Hanover Street.", Gui.Page(site, "en_0.htm"));
                Assert.Contains("Clara kept the family bible.", Gui.Page(site, "en_0.htm"));
                Assert.Contains("Title: Parish register of Boston", Gui.Page(site, "en_0.htm"));

                Assert.True(Gui.Control(main, "_buttonViewFiles").Enabled);
                Assert.True(Gui.Control(main, "_buttonCreateHTMLFiles").Enabled);
                Assert.EndsWith("index.htm", (string)Gui.Field(main, "viewFilesPath"));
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
                Assert.Contains("<a href=\"indexF.htm\">Pages Français</a>", english);
                Assert.Contains("<a href=\"indexG.htm\">Deutschsprachige Seiten</a>", english);
                Assert.Contains("<a href=\"index.htm\">English Pages</a>", french);
                Assert.Contains("<a href=\"indexG.htm\">Deutschsprachige Seiten</a>", french);
                Assert.Contains("<a href=\"index.htm\">English Pages </a>", german);
                Assert.Contains("3 noms de famille", french);
                Assert.Contains("unregistrierten Version von NORLADOR Version 4.39", Gui.Page(site, "gr.htm"));
                Assert.Contains("Marc Delorme", Gui.Page(site, "fr.htm"));
            });
        }

        [Fact]
        public void FiveGenerationsWhereOnlyTheLivingHaveNotes()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string site = Gui.NewFolder();
                string input = Path.Combine(Gui.NewFolder(), "line.ged");
                List<string> lines = new List<string> { "0 HEAD", "1 CHAR UTF-8" };
                for (int generation = 1; generation <= 5; generation++)
                {
                    lines.Add(string.Format("0 @I{0}@ INDI", generation));
                    lines.Add(string.Format("1 NAME Son{0} /Miller/", generation));
                    lines.Add("1 BIRT");
                    lines.Add(string.Format("2 DATE {0}", 1850 + 30 * generation));
                    if (generation == 5)
                        lines.Add("1 NOTE Still living.");
                    if (generation > 1)
                        lines.Add(string.Format("1 FAMC @F{0}@", generation - 1));
                    if (generation < 5)
                        lines.Add(string.Format("1 FAMS @F{0}@", generation));
                }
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

        [Fact]
        public void ABasePageNameTypedInTheWindowNamesTheBasePage()
        {
            Gui.Run(() =>
            {
                NORLADOR main = Gui.StartAccepted();
                string site = Gui.NewFolder();
                Gui.ChooseFiles(main, Gui.Gedcom, site);
                Gui.Control(main, "_englishTextBox").Text = "family";

                Gui.CreateHTMLFiles(main);

                Assert.True(File.Exists(Path.Combine(site, "family.htm")));
                Assert.False(File.Exists(Path.Combine(site, "index.htm")));
                Assert.Contains("href=\"family.htm\"", Gui.Page(site, "ec.htm"));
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
                Assert.Single(messages, m => m.StartsWith("Please specify the GEDCOM file to convert to HTML."));
                Assert.False(((System.Threading.Thread)Gui.Field(main, "processingThread")).IsAlive);

                Gui.ChooseFiles(main, Path.Combine(Gui.NewFolder(), "missing.ged"), site);
                messages = Gui.CreateHTMLFiles(main);
                Assert.Contains(messages, m => m.Contains("Error Processing file") && m.Contains("missing.ged"));
                Assert.True(Gui.Control(main, "_buttonCreateHTMLFiles").Enabled);
                Assert.True(Gui.Control(main, "_textBoxGEDCOMInputFile").Enabled);
                Assert.Empty(Directory.GetFiles(site, "*.htm"));
            });
        }
    }
}
