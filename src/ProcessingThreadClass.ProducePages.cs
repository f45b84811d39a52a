using System;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Globalization;
using System.Net;

namespace NORLADOR
{
    public partial class ProcessingThreadClass
    {
        /// <summary>
        /// Writes the closing cell of an individual's row and reports whether the individual has
        /// parents. With no parents, the caller's shortEmptyCell is written as given and false is
        /// returned. Otherwise the cell is an image link. When IsRegistered returns false, the link
        /// points to the page made by CreateWooduvPage, whose file name uses the same language
        /// prefix plus "j", so the two names must change together. When it returns true, the link
        /// points into the individual's pedigree page. Each link is prefixed with pagePath only
        /// when usingPagePath is set.
        /// </summary>
        private bool FormatLastColumn(individual_s individual, string shortEmptyCell)
        {
            if (!HasParents(individual))
            {
                SendToOutputFile(shortEmptyCell);
                return false;
            }

            string lastCell = "";

            if (!parentThread.IsRegistered())
            {
                string baseDescStr = parentThread.languagePreface[this.parentThread.currentOutputLanguage] + "j";
                lastCell = "<TD >" +
                    "<A HREF=\"" + (usingPagePath ? pagePath : "") + baseDescStr + "." + parentThread.fileExentionString + "\">" +
                    "<img alt=\"\" src=\"" + "q9.gif" + "\"/></A></TD>";
                SendToOutputFile(lastCell);
            }
            else
            {
                HTMLPageBookmark pageBookmark = individual.PedigreePageBookmark;

                // The bookmark supplies the page number and the anchor. The prefix letter is "k"
                // when the bookmark is flagged isOverflow and "p" otherwise, so pageNumber 3 and
                // cellNumber 12 without overflow give the prefix plus "p_3.", the extension and
                // "#12". If the bookmark is null, no cell is written and the method still returns
                // true.
                if (pageBookmark != null)
                {
                    String baseDescStr = parentThread.languagePreface[this.parentThread.currentOutputLanguage] + (individual.PedigreePageBookmark.isOverflow ? "k" : "p");
                    lastCell = "<TD >" +
                                    "<A HREF=\"" + (usingPagePath ? pagePath : "") + baseDescStr + "_" + pageBookmark.pageNumber + "." + parentThread.fileExentionString + "#" + pageBookmark.cellNumber + "\">" +
                                    "<img alt=\"\" src=\"" + "q9.gif" + "\"/></A></TD>";
                    SendToOutputFile(lastCell);
                }
                else
                {
                    string baseDescStr = parentThread.languagePreface[this.parentThread.currentOutputLanguage] + "k";
                    Debug.Assert(false);
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the standalone page that FormatLastColumn links to when IsRegistered returns
        /// false, named with the language prefix plus "j" in the output folder. The body is one
        /// paragraph made from two language strings and the program name, followed by a link back
        /// to the base page. The end tags are written before HTMLClose. It always returns true, so
        /// ProducePages only sees a failure here as an exception.
        /// </summary>
        private bool CreateWooduvPage()
        {
            string baseDescStr = parentThread.languagePreface[this.parentThread.currentOutputLanguage] + "j";
            string htmlFilename;
            string title;
            htmlFilename = parentThread._textBoxOutputFile.Text + "/" + baseDescStr + "." + parentThread.fileExentionString;
            title = "NORLADOR";
            HTMLOpen(htmlFilename, title, false, true, -1);
            HTMLBreak();

            // The message ends with ", " because the next language string continues the same
            // paragraph.
            string msg = "<p>" + LoadLanguageString(12398)
                + " " + "NORLADOR"
                + " " + "4.39" + ", ";
            SendToOutputFile(msg);

            msg = LoadLanguageString(12399) + ".";
            SendToOutputFile(msg);
            HTMLBreak();
            HTMLLinkToBase();
            SendToOutputFile("</body></html>");
            HTMLClose(parentThread.currentOutputLanguage);
            return true;
        }

        /// <summary>
        /// Returns the GEDCOM ID of the individual at index as small parenthesised text with a
        /// trailing space. The ID is HTML-encoded so characters such as "&lt;" or "&amp;" in it
        /// cannot break the surrounding markup.
        /// </summary>
        private string InsertGEDCOMID(int index)
        {
            return "<small>(" + WebUtility.HtmlEncode(GetIndividual(index).GedcomID) + ")</small> ";
        }

        /// <summary>
        /// Reports whether the individual is husband or wife in at least one family that has
        /// children. Each family ID in SpouseOfFamily is looked up, and a family that cannot be
        /// found is skipped. Husband and wife IDs become individuals in three steps: find the ID's
        /// position in individualList_GEDCOM, read the index stored there, and pass it to
        /// GetIndividual. Those IDs are therefore expected to be keys of that list. The loop
        /// condition also tests found, so the search stops after the first matching family.
        /// </summary>
        private bool HasKids(individual_s currentIndividual)
        {
            bool found = false;
            for (int spouseOf = 0; spouseOf < currentIndividual.SpouseOfFamily.Count && !found; spouseOf++)
            {
                individual_s husband = null;
                individual_s wife = null;
                family_s theFamily = null;
                string tempFamilyID = (string)currentIndividual.SpouseOfFamily.GetByIndex(spouseOf);
                theFamily = GetFamily(tempFamilyID);

                if (theFamily != null && theFamily.Husband != null)
                {
                    int tempIndexHusband = individualList_GEDCOM.IndexOfKey(theFamily.Husband);
                    int II_index = (int)individualList_GEDCOM.GetByIndex(tempIndexHusband);
                    husband = GetIndividual(II_index);
                }
                if (theFamily != null && theFamily.Wife != null)
                {
                    int tempIndexWife = individualList_GEDCOM.IndexOfKey(theFamily.Wife);
                    int II_index = (int)individualList_GEDCOM.GetByIndex(tempIndexWife);
                    wife = GetIndividual(II_index);
                }

                // The comparison is by reference, so it matches only when GetIndividual returns
                // the same object the caller passed in.
                if (husband != null && husband == currentIndividual)
                {
                    if (theFamily.Children.Count > 0)
                        found = true;
                }
                if (wife != null && wife == currentIndividual)
                {
                    if (theFamily.Children.Count > 0)
                        found = true;
                }
            }
            return found;
        }
        /// <summary>
        /// Reports whether any family listed in ChildrenOfFamily exists and names a husband or a
        /// wife; one known parent is enough. An individual with no such families, or whose families
        /// cannot be found or name neither parent, gets false.
        /// </summary>
        private bool HasParents(individual_s currentIndividual)
        {
            bool found = false;
            if (currentIndividual.ChildrenOfFamily.Count == 0)
                return false;

            for (int childOf = 0; childOf < currentIndividual.ChildrenOfFamily.Count; childOf++)
            {
                string tempFamilyID = (string)currentIndividual.ChildrenOfFamily.GetByIndex(childOf);
                family_s theFamily = GetFamily(tempFamilyID);

                if (theFamily != null)
                {
                    if (theFamily.Husband != null)
                        return true;
                    if (theFamily.Wife != null)
                        return true;
                }
            }
            return found;
        }

        /// <summary>
        /// Runs the whole page generation for parentThread.currentOutputLanguage and returns true
        /// only when every step finished and the base page was closed. The order matters. The
        /// generators run before the base page, which links to their surname list pages.
        /// num_surnames is reset before MakeSurname(DIRECTORY_MAIN) fills it and before the totals
        /// print it. The status bar value passed rises through 6, 10, 25, 35, 45, 65, 70 and 75 as
        /// the steps proceed.
        /// </summary>
        public bool ProducePages()
        {
            string htmlString;
            // These file name stems combine the language prefix with one letter and must match the
            // names the generators write. The "c" and "i" stems are the same ones MakeSurname uses
            // for the main and descendancy surname list pages, and "m" matches its pedigree list
            // page.
            string familySurnameListPage = parentThread.languagePreface[this.parentThread.currentOutputLanguage] + "c";
            string pageDescendancyBaseStr = parentThread.languagePreface[this.parentThread.currentOutputLanguage] + "l";
            string pagePedigreeBaseStr = parentThread.languagePreface[this.parentThread.currentOutputLanguage] + "m";
            string pageNotesBaseStr = parentThread.languagePreface[this.parentThread.currentOutputLanguage] + "s";
            string descendancySurnameListPage = parentThread.languagePreface[this.parentThread.currentOutputLanguage] + "i";
            // The bit with value 2 in debugFlags turns on logging of the thread's current culture
            // names.
            if ((parentThread.debugFlags & 2) > 0)
            {
                CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;
                htmlString = String.Format("currentCulture.DisplayName = {0}", cultureInfo.DisplayName);
                parentThread.WriteToLogFile(htmlString);
                htmlString = String.Format("currentCulture.EnglishName = {0}", cultureInfo.EnglishName);
                parentThread.WriteToLogFile(htmlString);
                htmlString = String.Format("currentCulture.IetfLanguageTag = {0}", cultureInfo.IetfLanguageTag);
                parentThread.WriteToLogFile(htmlString);
            }

            // Each language gets its own multiple of 1000 in theLanguageStringOffset, from 0 for
            // English to 13000 for Canadian, plus the status text naming the pages being produced.
            // A language not listed falls to default and leaves both fields unchanged.
            switch (parentThread.currentOutputLanguage)
            {
                case ENGLISH:
                    theLanguageStringOffset = 0;
                    parentThread.thePagesBeingDoneNow = LoadDialogLanguageString(GEDCOMConstants.TXT_2606_DOING_ENGLISH_PAGES);
                    break;
                case FRENCH:
                    theLanguageStringOffset = 1000;
                    parentThread.thePagesBeingDoneNow = LoadDialogLanguageString(GEDCOMConstants.TXT_2607_DOING_FRENCH_PAGES);
                    break;
                case GERMAN:
                    theLanguageStringOffset = 2000;
                    parentThread.thePagesBeingDoneNow = LoadDialogLanguageString(GEDCOMConstants.TXT_2608_DOING_GERMAN_PAGES);
                    break;
                case DUTCH:
                    theLanguageStringOffset = 3000;
                    parentThread.thePagesBeingDoneNow = LoadDialogLanguageString(GEDCOMConstants.TXT_2618_DOING_DUTCH_PAGES);
                    break;
                case SPANISH:
                    theLanguageStringOffset = 4000;
                    parentThread.thePagesBeingDoneNow = LoadDialogLanguageString(GEDCOMConstants.TXT_2617_DOING_SPANISH_PAGES);
                    break;
                case DANISH:
                    theLanguageStringOffset = 5000;
                    parentThread.thePagesBeingDoneNow = LoadDialogLanguageString(GEDCOMConstants.TXT_2619_DOING_DANISH_PAGES);
                    break;
                case NORWEGIAN:
                    theLanguageStringOffset = 6000;
                    parentThread.thePagesBeingDoneNow = LoadDialogLanguageString(GEDCOMConstants.TXT_2625_DOING_NORWEGIAN_PAGES);
                    break;
                case ITALIAN:
                    theLanguageStringOffset = 7000;
                    parentThread.thePagesBeingDoneNow = LoadDialogLanguageString(GEDCOMConstants.TXT_2629_DOING_ITALIAN_PAGES);
                    break;
                case PORTUGUESE:
                    theLanguageStringOffset = 8000;
                    parentThread.thePagesBeingDoneNow = LoadDialogLanguageString(GEDCOMConstants.TXT_2632_DOING_PORTUGUESE_PAGES);
                    break;
                case POLISH:
                    theLanguageStringOffset = 9000;
                    parentThread.thePagesBeingDoneNow = LoadDialogLanguageString(GEDCOMConstants.TXT_2636_DOING_POLISH_PAGES);
                    break;
                case SLOVENIAN:
                    theLanguageStringOffset = 10000;
                    parentThread.thePagesBeingDoneNow = LoadDialogLanguageString(GEDCOMConstants.TXT_2641_DOING_SLOVENIAN_PAGES);
                    break;
                case AFRIKAANS:
                    theLanguageStringOffset = 11000;
                    parentThread.thePagesBeingDoneNow = LoadDialogLanguageString(12663);
                    break;
                case SWEDISH:
                    theLanguageStringOffset = 12000;
                    parentThread.thePagesBeingDoneNow = LoadDialogLanguageString(12669);
                    break;
                case CANADIAN:
                    theLanguageStringOffset = 13000;
                    parentThread.thePagesBeingDoneNow = LoadDialogLanguageString(12670);
                    break;
                default:
                    break;
            }

            // Each cancel check returns false at once, so no later pages, including the base page,
            // are written in this call.
            if (CancelButtonPressed())
                return false;

            // Family pages start with the main index and, when createFirstNameIndex is set, a
            // second index built with the flag true.
            if (parentThread.settings.createFamilyPages)
            {
                parentThread.UpdateStatusBar(6, LoadDialogLanguageString(GEDCOMConstants.TXT_2345_Doing_index), true);
                try
                {
                    MakeIndex(GEDCOMConstants.DIRECTORY_MAIN, false);
                }
                catch (Exception e)
                {
                    // The text passed to ProcessException names the failing call, so the report
                    // shows which step stopped the run.
                    ProcessException("MakeIndex(NORLADORConstants.DIRECTORY_MAIN, false)", e);
                    return false;
                }
                try
                {
                    if (parentThread.settings.createFirstNameIndex)
                        MakeIndex(GEDCOMConstants.DIRECTORY_MAIN, true);
                }
                catch (Exception e)
                {
                    ProcessException("MakeIndex(NORLADORConstants.DIRECTORY_MAIN, true)", e);
                    return false;
                }
            }
            if (CancelButtonPressed())
                return false;

            // When IsRegistered returns false, the page from CreateWooduvPage is written before
            // the pedigree pages whose cells point to it. MakePagesPedigree and the pedigree index
            // then stop the run when they return false as well as on an exception.
            if (parentThread.settings.createPedigreePages)
            {
                try
                {
                    if (!parentThread.IsRegistered())
                        CreateWooduvPage();
                }
                catch (Exception e)
                {
                    ProcessException("CreateWooduvPage()", e);
                    return false;
                }
                if (CancelButtonPressed())
                    return false;

                parentThread.UpdateStatusBar(10, LoadDialogLanguageString(GEDCOMConstants.TXT_2346_Doing_ancestersA), true);
                try
                {
                    if (!MakePagesPedigree(false))
                        return false;
                }
                catch (Exception e)
                {
                    ProcessException("MakePagesPedigree(false)", e);
                    return false;
                }

                if (CancelButtonPressed())
                    return false;

                // MakeSurname(DIRECTORY_PEDIGREE) lists only individuals that have a
                // PedigreePageBookmark, so its list reflects the bookmarks present after
                // MakePagesPedigree has run.
                try
                {
                    MakeSurname(GEDCOMConstants.DIRECTORY_PEDIGREE);
                }
                catch (Exception e)
                {
                    ProcessException("MakeSurname(NORLADORConstants.DIRECTORY_PEDIGREE)", e);
                    return false;
                }

                if (CancelButtonPressed())
                    return false;

                try
                {
                    if (!MakeIndex(GEDCOMConstants.DIRECTORY_PEDIGREE, false))
                        return false;
                }
                catch (Exception e)
                {
                    ProcessException("MakeIndex(NORLADORConstants.DIRECTORY_PEDIGREE, false)", e);
                    return false;
                }
            }
            // Notes pages are switched on per language through the createNoatesPages array,
            // indexed by the current output language.
            if (parentThread.settings.createNoatesPages[parentThread.currentOutputLanguage])
            {
                parentThread.UpdateStatusBar(25, LoadDialogLanguageString(GEDCOMConstants.TXT_2347_Doing_notes), true);

                if (CancelButtonPressed())
                    return false;
                try
                {
                    if (!MakeNotesPages())
                        return false;
                }
                catch (Exception e)
                {
                    ProcessException("MakeNotesPages()", e);
                    return false;
                }
                if (CancelButtonPressed())
                    return false;
                try
                {
                    MakeNotesSurname();
                }
                catch (Exception e)
                {
                    ProcessException("MakeNotesSurname()", e);
                    return false;
                }
                if (CancelButtonPressed())
                    return false;
                try
                {
                    if (!MakeNotesIndex())
                        return false;
                }
                catch (Exception e)
                {
                    ProcessException("MakeNotesIndex()", e);
                    return false;
                }
            }
            // The counter is cleared here because MakeSurname adds to it only for the main
            // directory. That call runs next in either branch below, and the base page prints the
            // count as the surname total.
            num_surnames = 0;

            if (parentThread.settings.createFamilyPages)
            {
                if (CancelButtonPressed())
                    return false;

                parentThread.UpdateStatusBar(35, LoadDialogLanguageString(GEDCOMConstants.TXT_2348_Doing_surname_lists), true);
                try
                {
                    MakeSurname(GEDCOMConstants.DIRECTORY_MAIN);
                }
                catch (Exception e)
                {
                    ProcessException("MakeSurname(NORLADORConstants.DIRECTORY_MAIN)", e);
                    return false;
                }

                if (CancelButtonPressed())
                    return false;

                try
                {
                    MakePagesFamily();
                }
                catch (Exception e)
                {
                    ProcessException("MakePagesFamily()", e);
                    return false;
                }
            }
            else
            {
                // Even without family pages the main surname list is written, so num_surnames
                // still gets its count for the totals.
                try
                {
                    MakeSurname(GEDCOMConstants.DIRECTORY_MAIN);
                }
                catch (Exception e)
                {
                    ProcessException("MakeSurname(NORLADORConstants.DIRECTORY_MAIN)", e);
                    return false;
                }
            }

            // Descendancy output follows the same pattern as pedigree: pages, then the surname
            // list, then the index, with a cancel check between each.
            if (parentThread.settings.createDescendancyPages)
            {
                if (CancelButtonPressed())
                    return false;

                parentThread.UpdateStatusBar(45, LoadDialogLanguageString(GEDCOMConstants.TXT_2349_Doing_descendanciesA), true);

                try
                {
                    if (!MakePagesDescendancy())
                        return false;
                }
                catch (Exception e)
                {
                    ProcessException("MakePagesDescendancy()", e);
                    return false;
                }

                if (CancelButtonPressed())
                    return false;

                try
                {
                    MakeSurname(GEDCOMConstants.DIRECTORY_DESC);
                }
                catch (Exception e)
                {
                    ProcessException("MakeSurname(NORLADORConstants.DIRECTORY_DESC)", e);
                    return false;
                }

                if (CancelButtonPressed())
                    return false;

                try
                {
                    if (!MakeIndex(GEDCOMConstants.DIRECTORY_DESC, false))
                        return false;
                }
                catch (Exception e)
                {
                    ProcessException("MakeIndex(NORLADORConstants.DIRECTORY_DESC)", e);
                    return false;
                }
            }
            // The author credit page is written whatever the settings.
            parentThread.UpdateStatusBar(65, LoadDialogLanguageString(GEDCOMConstants.TXT_2350_Doing_authorcredit), true);
            try
            {
                MakeAuthorCreditPage();
            }
            catch (Exception e)
            {
                ProcessException("MakeAuthorCreditPage()", e);
                return false;
            }

            if (CancelButtonPressed())
                return false;

            parentThread.UpdateStatusBar(70, LoadDialogLanguageString(GEDCOMConstants.TXT_2351_Doing_base_page), true);
            string htmlFilename;
            // The base page name comes from basePageNamesForLanguages for the current language and
            // is appended directly to the output folder text.
            htmlFilename = parentThread._textBoxOutputFile.Text + parentThread.basePageNamesForLanguages[parentThread.currentOutputLanguage] + "." + parentThread.fileExentionString;
            try
            {
                HTMLOpen(htmlFilename, parentThread.basePageTitle[parentThread.currentOutputLanguage], false, true, -1);
            }
            catch (Exception e)
            {
                ProcessException("HTMLOpen", e);
                return false;
            }

            // Links to the base pages of other languages appear only when at least two output
            // formats are being created. A language is linked when createLanguagePages marks it
            // and CheckOutputType returns false for it. The flag first turns true once a link is
            // written and from then on puts ", " before each link, so two qualifying languages
            // read "link A, link B".
            if (parentThread.totalOuputFormatsBeingCreated >= 2)
            {
                SendToOutputFile("<p class=\"Centered\">");
                bool first = false;
                for (int jj = 0; jj < NUMBER_OF_LANGUAGES; jj++)
                {
                    if (parentThread.createLanguagePages[jj])
                    {
                        if (CheckOutputType(jj) == false)
                        {
                            htmlString = (first ? ", " : "") +
                                "<a href=\"" + (usingPagePath ? pagePath : "") + parentThread.basePageNamesForLanguages[jj] + "." + parentThread.fileExentionString + "\">" +
                                NORLADOR.LoadLanguageString(nameLinkArray[jj]) + "</a>";
                            SendToOutputFile(htmlString);
                            first = true;
                        }
                    }
                }
                SendToOutputFile("</P>");
            }

            // The totals use the list counts of individuals and families, and num_surnames as left
            // by MakeSurname(DIRECTORY_MAIN).
            htmlString = String.Format("<p class=\"Totals\">{0}<br/>", NORLADOR.LoadLanguageString(12352));
            SendToOutputFile(htmlString);
            htmlString = String.Format("{0} {1}<br/>", individualList.Count, NORLADOR.LoadLanguageString(12353));
            SendToOutputFile(htmlString);
            htmlString = String.Format("{0} {1}<br/>", familyList.Count, NORLADOR.LoadLanguageString(12354));
            SendToOutputFile(htmlString);
            htmlString = String.Format("{0} {1}<p/>", num_surnames, NORLADOR.LoadLanguageString(12355));
            SendToOutputFile(htmlString);

            // With markAllAncestors set, the base page explains the marking through
            // InsertRedDotExplanation.
            if (parentThread.settings.markAllAncestors)
            {
                try
                {
                    InsertRedDotExplanation();
                }
                catch (Exception e)
                {
                    ProcessException("InsertRedDotExplanation()", e);
                    return false;
                }
            }
            HTMLBreak();

            // Each enabled section gets an alphabet bar from HTMLAlphabet for its directory,
            // followed by a heading link to that section's surname list page. The link text is the
            // same language string MakeSurname puts at the start of those pages' titles.
            if (parentThread.settings.createFamilyPages)
            {
                HTMLAlphabet(GEDCOMConstants.DIRECTORY_MAIN, true, false);
                htmlString = "<h3><a href=\"" + (usingPagePath ? pagePath : "") + familySurnameListPage + "." + parentThread.fileExentionString + "\">" + NORLADOR.LoadLanguageString(12363) + "</a></h3>";
                SendToOutputFile(htmlString);

                if (CancelButtonPressed())
                    return false;

                // The first-name alphabet is an extra bar under the family section and only
                // appears with createFirstNameIndex.
                if (parentThread.settings.createFirstNameIndex)
                {
                    htmlString = String.Format("<P class=\"Centered\">{0}<br/>", NORLADOR.LoadLanguageString(12646));
                    SendToOutputFile(htmlString);
                    try
                    {
                        HTMLAlphabet(GEDCOMConstants.DIRECTORY_MAIN, false, true);
                    }
                    catch (Exception e)
                    {
                        ProcessException("HTMLAlphabet(NORLADORConstants.DIRECTORY_MAIN, false, true)", e);
                        return false;
                    }
                }
                HTMLBreak();
            }
            if (CancelButtonPressed())
                return false;

            if (parentThread.settings.createPedigreePages)
            {
                try
                {
                    HTMLAlphabet(GEDCOMConstants.DIRECTORY_PEDIGREE, true, false);
                }
                catch (Exception e)
                {
                    ProcessException("HTMLAlphabet(NORLADORConstants.DIRECTORY_PEDIGREE, true, false)", e);
                    return false;
                }
                htmlString = "<h3><a href=\"" + (usingPagePath ? pagePath : "") + pagePedigreeBaseStr + "." + parentThread.fileExentionString + "\">" + NORLADOR.LoadLanguageString(12363) + "</a></h3>";
                SendToOutputFile(htmlString);
                HTMLBreak();
            }
            if (CancelButtonPressed())
                return false;

            if (parentThread.settings.createNoatesPages[parentThread.currentOutputLanguage])
            {
                try
                {
                    HTMLAlphabet(GEDCOMConstants.DIRECTORY_NOTES, true, false);
                }
                catch (Exception e)
                {
                    ProcessException("HTMLAlphabet(NORLADORConstants.DIRECTORY_NOTES, true, false)", e);
                    return false;
                }
                htmlString = "<h3><a href=\"" + (usingPagePath ? pagePath : "") + pageNotesBaseStr + "." + parentThread.fileExentionString + "\">" + NORLADOR.LoadLanguageString(12363) + "</a></h3>";
                SendToOutputFile(htmlString);
                HTMLBreak();
            }
            if (CancelButtonPressed())
                return false;

            if (parentThread.settings.createDescendancyPages)
            {
                try
                {
                    HTMLAlphabet(GEDCOMConstants.DIRECTORY_DESC, true, false);
                }
                catch (Exception e)
                {
                    ProcessException("HTMLAlphabet(NORLADORConstants.DIRECTORY_DESC, true, false)", e);
                    return false;
                }
                htmlString = "<h3><a href=\"" + (usingPagePath ? pagePath : "") + descendancySurnameListPage + "." + parentThread.fileExentionString + "\">" + NORLADOR.LoadLanguageString(12363) + "</a></h3>";
                SendToOutputFile(htmlString);
                HTMLBreak();
            }
            // The contact block appears only when a user name is set. Address lines are nested, so
            // each later line shows only when all earlier ones are non-empty. With address1 and
            // address3 set but address2 empty, only address1 is shown.
            if (parentThread.userInfoStructure.username.Length > 0)
            {
                htmlString = String.Format("<h3>{0}</h3>", LoadLanguageString(12365));
                SendToOutputFile(htmlString);
                htmlString = String.Format("<p class=\"Centered\">{0}: ", LoadLanguageString(12366));
                SendToOutputFile(htmlString);
                htmlString = String.Format("{0}<br/>", parentThread.userInfoStructure.username);
                SendToOutputFile(htmlString);
                if (parentThread.userInfoStructure.address1.Length > 0)
                {
                    htmlString = String.Format("{0}: ", LoadLanguageString(12367));
                    SendToOutputFile(htmlString);
                    htmlString = String.Format("{0}<br/>", parentThread.userInfoStructure.address1);
                    SendToOutputFile(htmlString);

                    if (parentThread.userInfoStructure.address2.Length > 0)
                    {
                        htmlString = String.Format("{0}<br/>", parentThread.userInfoStructure.address2);
                        SendToOutputFile(htmlString);
                        if (parentThread.userInfoStructure.address3.Length > 0)
                        {
                            htmlString = String.Format("{0}<br/>", parentThread.userInfoStructure.address3);
                            SendToOutputFile(htmlString);
                            if (parentThread.userInfoStructure.address4.Length > 0)
                            {
                                htmlString = String.Format("{0}", parentThread.userInfoStructure.address4);
                                SendToOutputFile(htmlString);
                            }
                        }
                    }
                }
                if (parentThread.userInfoStructure.email.Length > 0)
                {
                    htmlString = String.Format("{0}: ", LoadLanguageString(12368));
                    SendToOutputFile(htmlString);
                    // The email is written through InsertAntiSpamEmailLink with "span" rather than
                    // as a plain link.
                    InsertAntiSpamEmailLink(parentThread.userInfoStructure.email, "span");
                }
                // The label is written once when any of the five home pages is set. Each non-empty
                // one then becomes a link whose text is its own URL, and target_top adds
                // target="_top" to every one.
                if (parentThread.userInfoStructure.homepage1.Length > 0 ||
                    parentThread.userInfoStructure.homepage2.Length > 0 ||
                    parentThread.userInfoStructure.homepage3.Length > 0 ||
                    parentThread.userInfoStructure.homepage4.Length > 0 ||
                    parentThread.userInfoStructure.homepage5.Length > 0)
                {
                    htmlString = String.Format("{0}: ", LoadLanguageString(12369));
                    SendToOutputFile(htmlString);
                    if (parentThread.userInfoStructure.homepage1.Length > 0)
                    {
                        htmlString = String.Format("<a href=\"{0}\"{1}>{2}</a><br/>",
                            parentThread.userInfoStructure.homepage1,
                            (parentThread.userInfoStructure.target_top ? " target=\"_top\"" : ""),
                            parentThread.userInfoStructure.homepage1);
                        SendToOutputFile(htmlString);
                    }
                    if (parentThread.userInfoStructure.homepage2.Length > 0)
                    {
                        htmlString = String.Format("<a href=\"{0}\"{1}>{2}</a><br/>",
                            parentThread.userInfoStructure.homepage2,
                            (parentThread.userInfoStructure.target_top ? " target=\"_top\"" : ""),
                            parentThread.userInfoStructure.homepage2);
                        SendToOutputFile(htmlString);
                    }
                    if (parentThread.userInfoStructure.homepage3.Length > 0)
                    {
                        htmlString = String.Format("<a href=\"{0}\"{1}>{2}</a><br/>",
                            parentThread.userInfoStructure.homepage3,
                            (parentThread.userInfoStructure.target_top ? " target=\"_top\"" : ""),
                            parentThread.userInfoStructure.homepage3);
                        SendToOutputFile(htmlString);
                    }
                    if (parentThread.userInfoStructure.homepage4.Length > 0)
                    {
                        htmlString = String.Format("<a href=\"{0}\"{1}>{2}</a><br/>",
                            parentThread.userInfoStructure.homepage4,
                            (parentThread.userInfoStructure.target_top ? " target=\"_top\"" : ""),
                            parentThread.userInfoStructure.homepage4);
                        SendToOutputFile(htmlString);
                    }
                    if (parentThread.userInfoStructure.homepage5.Length > 0)
                    {
                        htmlString = String.Format("<a href=\"{0}\"{1}>{2}</a><br/>",
                            parentThread.userInfoStructure.homepage5,
                            (parentThread.userInfoStructure.target_top ? " target=\"_top\"" : ""),
                            parentThread.userInfoStructure.homepage5);
                        SendToOutputFile(htmlString);
                    }
                }
                SendToOutputFile("<p/>");
            }
            try
            {
                HTMLInsertAuthorCredit(false);
            }
            catch (Exception e)
            {
                ProcessException("HTMLInsertAuthorCredit(false)", e);
                return false;
            }
            SendToOutputFile("<p class=\"Centered\">");
            // The generation time uses the "U" format, the universal full date and time pattern,
            // in the culture named by dateString for the current language. It fills the language
            // string that serves as the format.
            htmlString = String.Format(LoadLanguageString(12356), DateTime.Now.ToString("U",
                CultureInfo.CreateSpecificCulture(dateString[this.parentThread.currentOutputLanguage])));
            SendToOutputFile(htmlString);
            try
            {
                HTMLInsertCopyright();
            }
            catch (Exception e)
            {
                ProcessException("HTMLInsertCopyright()", e);
                return false;
            }
            if (parentThread.customizePageSettings[parentThread.currentOutputLanguage].textAfterContentFamily.Length > 0)
                SendToOutputFile(parentThread.customizePageSettings[parentThread.currentOutputLanguage].textAfterContentFamily);

            SendToOutputFile("</body></html>");
            // The base page is finished by closing streamWriterOutput directly instead of through
            // HTMLClose, and the field is set to null afterwards.
            streamWriterOutput.Close();
            streamWriterOutput = null;
            parentThread.UpdateStatusBar(75, LoadDialogLanguageString(GEDCOMConstants.TXT_2371_Finished_base_page), true);
            return true;
        }

        /// <summary>
        /// Writes the surname list page for one directory kind. DIRECTORY_MAIN, DIRECTORY_DESC or
        /// DIRECTORY_PEDIGREE picks the file name, the title and the prefix of the index pages
        /// linked to. It walks individualList_LastName in order and treats consecutive entries with
        /// equal upper-cased surnames as one group, so equal surnames must be adjacent in that
        /// list. A group's link, with the group size, is written only when the next different
        /// surname begins, and the last group is written after the loop. Only the main directory
        /// increments num_surnames, at each change of surname.
        /// </summary>
        private bool MakeSurname(int outputFormat)
        {
            int alpha1 = 0;
            int II_index;

            // output main
            string familyIndexPrefix = parentThread.languagePreface[this.parentThread.currentOutputLanguage] + "b";
            // output desc
            string descendancyIndexPrefix = parentThread.languagePreface[this.parentThread.currentOutputLanguage] + "h";
            string familySurnameListPage = parentThread.languagePreface[this.parentThread.currentOutputLanguage] + "c";
            // output desc
            string descendancySurnameListPage = parentThread.languagePreface[this.parentThread.currentOutputLanguage] + "i";
            // output pedigree
            string pedigreeSurnameListPage = parentThread.languagePreface[this.parentThread.currentOutputLanguage] + "m";

            string pedigreeIndexPrefix = parentThread.languagePreface[this.parentThread.currentOutputLanguage] + "l";
            string lastSurname = " ", surname;
            char alpha = ' ', lastAlpha = 'X';
            int sameSurnameOrFirstname = 0;
            string tempStr1 = "";
            int tempFamilyIndex = 0;
            int tempFamilyIndex1 = -1;
            string htmlFilename = "";
            string title = "";
            // For Portuguese, a line break is put inside the main title before the parenthesised
            // label.
            if (outputFormat == GEDCOMConstants.DIRECTORY_MAIN)
            {
                htmlFilename = parentThread._textBoxOutputFile.Text + familySurnameListPage + "." + parentThread.fileExentionString;
                title = LoadLanguageString(12363) + " " +
                    ((parentThread.currentOutputLanguage == PORTUGUESE) ? "<br/>" : "") +
                    "(" + LoadLanguageString((int)StringFlags.LABEL_INDEX) + ")";
            }
            // output desc
            else if (outputFormat == GEDCOMConstants.DIRECTORY_DESC)
            {
                htmlFilename = parentThread._textBoxOutputFile.Text + descendancySurnameListPage + "." + parentThread.fileExentionString;
                title = LoadLanguageString(12363) + " (" +
                    LoadLanguageString((int)StringFlags.LABEL_ANCESTOR) + ")";
            }
            // output pedigree
            else if (outputFormat == GEDCOMConstants.DIRECTORY_PEDIGREE)
            {
                htmlFilename = parentThread._textBoxOutputFile.Text + pedigreeSurnameListPage + "." + parentThread.fileExentionString;
                title = LoadLanguageString(12363) + " (" +
                    LoadLanguageString((int)StringFlags.LABEL_PEDIGREE) + ")";
            }

            StreamWriter streamWriterFile;
            streamWriterFile = HTMLOpen(htmlFilename, title, false, true, outputFormat);

            HTMLLinkToBase();
            HTMLBreak();

            // ALPHABET
            sameSurnameOrFirstname = 0;
            lastSurname = " ";
            tempStr1 = "";
            tempFamilyIndex = -1;
            string surnameBaseDesc;

            // A trace for the main directory with ADAMS, ADAMS, BAKER. The first ADAMS starts a
            // group and writes the heading for A; the link built for the initial " " is
            // suppressed. The second ADAMS raises the count to 2. BAKER writes the ADAMS link with
            // (2), then the heading for B. After the loop, the BAKER link is written with (1).
            // Without a sub-index, the ADAMS link is the prefix plus "b_", the lower-cased bucket
            // letter, the extension and "#ADAMS".
            for (II_index = 0; II_index < individualList_LastName.Count; II_index++)
            {
                // do pedigree pages a little differently
                individual_s currentIndividual = (individual_s)individualList_LastName.GetByIndex((II_index));
                // Pedigree lists skip individuals without a PedigreePageBookmark, so only people
                // placed on pedigree pages are counted.
                if (outputFormat == GEDCOMConstants.DIRECTORY_PEDIGREE)
                {
                    if (currentIndividual.PedigreePageBookmark == null)
                        continue;
                }

                surname = currentIndividual.SurName.ToUpper();

                tempFamilyIndex = currentIndividual.familyPageSubIndex;

                // lastSurname is stored upper-cased, so surnames differing only by case fall into
                // one group.
                if (lastSurname.ToUpper() == surname)
                {
                    sameSurnameOrFirstname += 1;
                }
                else
                {
                    // Only the main directory uses familyPageSubIndex. Other directories keep
                    // tempFamilyIndex1 at -1, so their links get no sub-index suffix. For the main
                    // directory, the sub-index of the group's first individual is used, and a
                    // value below 1 is left out; a sub-index of 2 turns "b_a." into "b_a2.".
                    if (outputFormat != GEDCOMConstants.DIRECTORY_MAIN)
                    {
                        tempFamilyIndex1 = -1;
                    }
                    else
                    {
                        if (sameSurnameOrFirstname == 0)
                        {
                            tempFamilyIndex1 = tempFamilyIndex;
                        }
                    }

                    if (outputFormat == GEDCOMConstants.DIRECTORY_MAIN)
                        num_surnames++;

                    alpha = ' ';
                    // Leading apostrophes and hyphens are skipped to find the heading letter.
                    for (int jj = 0; jj < surname.Length; jj++)
                    {
                        // alpha ends as the first character that is neither an apostrophe nor a
                        // hyphen, so "'T HART" yields 'T'. If every character is one of those, the
                        // last one is kept, and an empty surname leaves ' '.
                        alpha = System.Convert.ToChar(surname.Substring(jj, 1));
                        if (alpha != '\'' && alpha != '-')
                        {
                            break;
                        }
                    }
                    // The letter is mapped through GetAlphaIndex and GetAlpha. The resulting
                    // bucket character, not the raw letter, is what gets compared with lastAlpha
                    // and shown in headings.
                    alpha1 = GetAlphaIndex(alpha.ToString());
                    alpha = GetAlpha(alpha1);
                    if (lastAlpha != alpha)
                    {
                        // The '0' bucket gets its own heading: one label for Polish, and two
                        // labels joined by "/" for every other language.
                        if (alpha == '0')
                        {
                            if (parentThread.currentOutputLanguage == POLISH)
                                tempStr1 = string.Format("<p><b>{0}</b><br/>", LoadLanguageString((int)StringFlags.LABEL_reportText_CYRILLIC_WITHHELD));
                            else
                                tempStr1 = string.Format("<p><b>{0}/{1}</b><br/>", LoadLanguageString((int)StringFlags.LABEL_reportText_NON_ENGLISH_LETTERS_WITHHELD), LoadLanguageString((int)StringFlags.LABEL_reportText_CYRILLIC_WITHHELD));
                            SendToOutputFile(tempStr1);
                            // Entering the '0' bucket writes only its heading. The counters are
                            // reset with a group size of 0, and the loop continues without writing
                            // a link for this surname.
                            lastSurname = surname;
                            // reset count
                            if (outputFormat == GEDCOMConstants.DIRECTORY_MAIN)
                                tempFamilyIndex1 = tempFamilyIndex;
                            sameSurnameOrFirstname = 0;
                            lastAlpha = alpha;
                            continue;
                        }
                    }
                    // A surname whose first character is '\0' gets a link to page "_0" of the
                    // selected index prefix. The link is labelled with the withheld text (the
                    // Cyrillic label alone for Polish) and the current count.
                    if (surname[0] == '\0')
                    {
                        tempStr1 = string.Format("<a href=\"{0}{1}_0.{2}\">({3})</a>({4}) ",
                                (usingPagePath ? pagePath : ""),
                                (outputFormat == GEDCOMConstants.DIRECTORY_MAIN ? familyIndexPrefix : outputFormat == GEDCOMConstants.DIRECTORY_DESC ? descendancyIndexPrefix : pedigreeIndexPrefix),
                                parentThread.fileExentionString,
                                parentThread.currentOutputLanguage == POLISH ? LoadLanguageString((int)StringFlags.LABEL_reportText_CYRILLIC_WITHHELD) : LoadLanguageString((int)StringFlags.LABEL_reportText_NON_ENGLISH_LETTERS_WITHHELD),
                                sameSurnameOrFirstname);

                        SendToOutputFile(tempStr1);
                    }
                    else
                    {
                        // The link built here describes the previous group, so the file letter
                        // comes from lastAlpha, not from the current surname.
                        surnameBaseDesc = lastAlpha.ToString().ToUpper();
                        alpha1 = GetAlphaIndex(surnameBaseDesc);
                        surnameBaseDesc = GetAlpha(alpha1).ToString();
                        tempStr1 = string.Format("<a href=\"{0}{1}_{2}{7}.{3}#{4}\">{5}</a>({6}) ",
                                (usingPagePath ? pagePath : ""),
                                (outputFormat == GEDCOMConstants.DIRECTORY_MAIN ? familyIndexPrefix : outputFormat == GEDCOMConstants.DIRECTORY_DESC ? descendancyIndexPrefix : pedigreeIndexPrefix),
                                surnameBaseDesc.ToLower(),
                                parentThread.fileExentionString,
                                WebUtility.HtmlEncode(lastSurname),
                                WebUtility.HtmlEncode(lastSurname),
                                sameSurnameOrFirstname,
                                ((tempFamilyIndex1 < 1) ? "" : tempFamilyIndex1.ToString()));
                        // The first surname has no group before it.
                        if (lastSurname != " ")
                            SendToOutputFile(tempStr1);

                        if (lastAlpha != alpha)  // normal list
                        {
                            tempStr1 = String.Format("<p><b>{0}</b><br/>", alpha.ToString().ToUpper());
                            SendToOutputFile(tempStr1);
                            tempFamilyIndex = -1;
                        }
                        lastSurname = surname;
                        if (outputFormat == GEDCOMConstants.DIRECTORY_MAIN)
                            tempFamilyIndex1 = tempFamilyIndex;
                        // The new group starts with a count of 1 and remembers its bucket
                        // character for the next heading check.
                        sameSurnameOrFirstname = 1;
                        lastAlpha = alpha;
                    }
                }
            }
            // After the loop, the last group is still pending. It is written only if its count is
            // above zero, so an empty list, or one that ends right after entering the '0' bucket,
            // adds nothing here.
            if (sameSurnameOrFirstname > 0)
            {
                surnameBaseDesc = lastAlpha.ToString().ToUpper();
                alpha1 = GetAlphaIndex(surnameBaseDesc);
                surnameBaseDesc = GetAlpha(alpha1).ToString();
                tempStr1 = string.Format("<a href=\"{0}{1}_{2}{7}.{3}#{4}\">{5}</a>({6}) ",
                        (usingPagePath ? pagePath : ""),
                        (outputFormat == GEDCOMConstants.DIRECTORY_MAIN ? familyIndexPrefix : outputFormat == GEDCOMConstants.DIRECTORY_DESC ? descendancyIndexPrefix : pedigreeIndexPrefix),
                        surnameBaseDesc.ToLower(),
                        parentThread.fileExentionString,
                        WebUtility.HtmlEncode(lastSurname),
                        WebUtility.HtmlEncode(lastSurname),
                        sameSurnameOrFirstname,
                        ((tempFamilyIndex1 < 1) ? "" : tempFamilyIndex1.ToString()));
                SendToOutputFile(tempStr1);
            }
            // Closes the page opened by HTMLOpen above for this outputFormat; the method returns
            // true whenever it does not throw.
            HTMLClose(outputFormat);
            return true;
        }
    }
}
