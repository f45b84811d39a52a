/*
 * Writes the HTML name index pages, the numbered family pages and the author credit page for the
 * current output language, all through the shared HTMLOpen, SendToOutputFile and HTMLClose
 * helpers. Each page has to be opened before content is sent to it and closed before the next one
 * is opened, and the methods keep that order themselves. MakePagesFamily walks familyPageArray in
 * fixed-size groups and calls MakeIndividual once per slot; MakeIndividual writes one person with
 * their spouses and children. MakeIndex walks a name-sorted individual list and starts a new page
 * whenever the index letter changes or a page fills. In MakeIndex, MakePagesFamily and
 * MakeIndividual every caught exception goes to ProcessException and turns the result into false.
 */
namespace NORLADOR
{
    using System;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;

    public partial class ProcessingThreadClass
    {
        /// <summary>
        /// Writes one index page set for a directory kind, using either the first-name or the
        /// surname list. Pages are split first by the letter GetAlpha returns and then into chunks
        /// of settings.namesPerIndexPage names. It returns true only after the last page is closed.
        /// If namesPerIndexPage is zero, the modulo in the loop throws; the outer catch reports
        /// that and returns false.
        /// </summary>
        private bool MakeIndex(int directory, bool firstNameIndex)
        {
            // These three prefixes differ only in their trailing letter. Every file name, and
            // every status text below, picks one of them by the same test: DIRECTORY_MAIN, else
            // DIRECTORY_DESC, else pedigree.
            string familyIndexPrefix = string.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "b");
            string descendancyIndexPrefix = string.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "h");
            string pedigreeIndexPrefix = string.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "l");
            int i = 0;
            // This holds the name of the last listed individual across all pages, so the first
            // entry on a new page can still count as a repeat of the last entry on the page
            // before.
            string previousName = "";
            char currentLetter = ' ';
            char nextLetter = ' ';
            bool newName = false;
            string title = "";
            string filePath = "";
            string anchor = "";

            try
            {
                // The first list entry sets the letter of the page opened before the loop. Reading
                // element 0 means the list must be non-empty; if that read throws, the outer catch
                // returns false.
                individual_s firstIndividual = (!firstNameIndex) ? ((individual_s)individualList_LastName.GetByIndex(0)) : ((individual_s)individualList_FirstName.GetByIndex(0));
                // This stays a space when the name is empty, because the loop body then never
                // runs.
                char firstChar = ' ';
                // This looks for the first character that is not an apostrophe or hyphen, so names
                // such as "'t Hooft" file under the following letter. If every character is an
                // apostrophe or hyphen, firstChar keeps the last one.
                for (int position = 0; position < (firstNameIndex ? firstIndividual.FirstName.Length : firstIndividual.SurName.Length); position++)
                {
                    firstChar = !firstNameIndex ? Convert.ToChar(firstIndividual.SurName.Substring(position, 1)) : Convert.ToChar(firstIndividual.FirstName.Substring(position, 1));
                    if (firstChar != '\'' && firstChar != '-')
                    {
                        break;
                    }
                }
                int letterIndex = 0;
                // The character is first mapped to an alphabet slot and then back to a letter.
                // Different characters that share a slot therefore file under the same page
                // letter.
                letterIndex = GetAlphaIndex(firstChar.ToString());
                currentLetter = GetAlpha(letterIndex);
                try
                {
                    // For the '0' bucket the title uses a separate label and leaves out the letter
                    // itself.
                    if (currentLetter == '0')
                    {
                        string titleFormat = "{0} {1}({2})";
                        string indexText = LoadLanguageString(firstNameIndex ? 12645 : 12373);
                        // For Portuguese output only, a line break is placed before the
                        // parenthesised directory label.
                        string lineBreak = (parentThread.currentOutputLanguage == PORTUGUESE) ? "<br/>" : "";
                        string directoryText = (directory == GEDCOMConstants.DIRECTORY_MAIN) ? LoadLanguageString((int)StringFlags.LABEL_INDEX) : ((directory == GEDCOMConstants.DIRECTORY_DESC) ? LoadLanguageString((int)StringFlags.LABEL_ANCESTOR) : LoadLanguageString((int)StringFlags.LABEL_PEDIGREE));
                        title = string.Format(titleFormat, indexText, lineBreak, directoryText);
                    }
                    else
                    {
                        string titleFormat = "{0} {1} {2} {3}({4})";
                        var titleArgs = new object[] { LoadLanguageString(!firstNameIndex ? 12372 : 12644), currentLetter.ToString().ToUpper(), LoadLanguageString(12364), (parentThread.currentOutputLanguage == PORTUGUESE) ? "<br/>" : "", (directory == GEDCOMConstants.DIRECTORY_MAIN) ? LoadLanguageString((int)StringFlags.LABEL_INDEX) : ((directory == GEDCOMConstants.DIRECTORY_DESC) ? LoadLanguageString((int)StringFlags.LABEL_ANCESTOR) : LoadLanguageString((int)StringFlags.LABEL_PEDIGREE)) };
                        title = string.Format(titleFormat, titleArgs);
                    }
                    // Example: with output folder text "out/", the main-directory prefix P, a
                    // first-name index and letter 'M', the path is "out/Pf_m." plus the extension.
                    // A surname index leaves the "f" out.
                    filePath = string.Format("{0}{1}{2}_{3}.{4}", new object[] { parentThread._textBoxOutputFile.Text, (directory == GEDCOMConstants.DIRECTORY_MAIN) ? familyIndexPrefix : ((directory == GEDCOMConstants.DIRECTORY_DESC) ? descendancyIndexPrefix : pedigreeIndexPrefix), firstNameIndex ? "f" : "", currentLetter.ToString().ToLower(), parentThread.fileExentionString });
                }
                catch (Exception ex)
                {
                    // Each setup step has its own try so ProcessException can name the step that
                    // failed. A failure ends the whole index at once.
                    ProcessException("MakeIndex() building file info", ex);
                    return false;
                }
                try
                {
                    // The two true flags and the directory value are passed on to HTMLOpen
                    // unchanged. The same call is repeated inside the loop for every later page.
                    HTMLOpen(filePath, title, true, true, directory);
                }
                catch (Exception ex)
                {
                    ProcessException("MakeIndex() HTMLOpen(str1, str2, true, true, directory)", ex);
                    return false;
                }
                try
                {
                    // The letter navigation row is written with the same firstNameIndex choice, so
                    // its links point into the same index family as this page.
                    HTMLAlphabet(directory, false, firstNameIndex);
                }
                catch (Exception ex)
                {
                    ProcessException("MakeIndex() HTMLAlphabet(directory, false, firstNameIndex)", ex);
                    return false;
                }
                try
                {
                    HTMLLinkToTop();
                    HTMLLinkToBase();
                }
                catch (Exception ex)
                {
                    ProcessException("MakeIndex() HTMLLinkToBase()", ex);
                    return false;
                }
                // The header of the first page ends here. The loop adds the anchor and entries
                // after it, or closes it and reopens the page at once.
                HTMLBreak();
                // This counts names written under the current letter, not names on the current
                // page. Dividing it by namesPerIndexPage gives the chunk number.
                int namesOnPage = 0;
                // This is the list position where the current letter's names begin.
                // InsertSubIndexTitle, InsertSubIndexLinks and PedigreeCount all start from it.
                // Skipped individuals are counted in this position too, because it is the raw loop
                // index i.
                int letterStartIndex = 0;
                i = 0;
                // The bound is re-read from the chosen list on each pass, so the loop covers every
                // entry, including ones the filter below skips.
                while (i < (firstNameIndex ? individualList_FirstName.Count : individualList_LastName.Count))
                {
                    individual_s individual = firstNameIndex ? ((individual_s)individualList_FirstName.GetByIndex(i)) : ((individual_s)individualList_LastName.GetByIndex(i));
                    // Pedigree indexes list only people with a pedigree page bookmark, and
                    // descendancy indexes list only people with at least one descendancy bookmark.
                    // The main index lists everyone. Skipped people neither advance namesOnPage
                    // nor update previousName.
                    if (((directory != GEDCOMConstants.DIRECTORY_PEDIGREE) || (individual.PedigreePageBookmark != null)) && ((directory != GEDCOMConstants.DIRECTORY_DESC) || (individual.DescendancyBookmarks.Count >= 1)))
                    {
                        // This repeats the apostrophe/hyphen skip used before the loop. With an
                        // empty name, firstChar keeps its value from the previous individual.
                        for (int position = 0; position < (firstNameIndex ? individual.FirstName.Length : individual.SurName.Length); position++)
                        {
                            firstChar = firstNameIndex ? Convert.ToChar(individual.FirstName.Substring(position, 1)) : Convert.ToChar(individual.SurName.Substring(position, 1));
                            if (firstChar != '\'' && firstChar != '-')
                            {
                                break;
                            }
                        }
                        letterIndex = GetAlphaIndex(firstChar.ToString());
                        nextLetter = GetAlpha(letterIndex);
                        // A new page starts on a letter change or when namesOnPage is a multiple
                        // of namesPerIndexPage. Because namesOnPage starts at 0, the first listed
                        // name always enters here: the page opened before the loop is closed and
                        // opened again under the same path.
                        if ((currentLetter != nextLetter) || ((namesOnPage % parentThread.settings.namesPerIndexPage) == 0))
                        {
                            // On a letter change the chunk count restarts. The first page of each
                            // letter therefore has no numeric suffix.
                            if (currentLetter != nextLetter)
                            {
                                namesOnPage = 0;
                                letterStartIndex = i;
                            }
                            string pageSuffix = "";
                            // Example: with namesPerIndexPage 50, names 0 to 49 of a letter go to
                            // the unsuffixed page. At namesOnPage 50 the suffix is "1", at 100 it
                            // is "2", and so on.
                            if (namesOnPage > 0)
                            {
                                pageSuffix = string.Format("{0}", namesOnPage / parentThread.settings.namesPerIndexPage);
                            }
                            int alphaIndex = 0;
                            alphaIndex = GetAlphaIndex(nextLetter.ToString());
                            currentLetter = nextLetter;
                            string letter = currentLetter.ToString().ToLower();
                            // This is the same path pattern as before the loop, plus the chunk
                            // suffix between the letter and the dot.
                            filePath = string.Format("{0}{1}{2}_{3}{4}.{5}", new object[] { parentThread._textBoxOutputFile.Text, (directory == GEDCOMConstants.DIRECTORY_MAIN) ? familyIndexPrefix : ((directory == GEDCOMConstants.DIRECTORY_DESC) ? descendancyIndexPrefix : pedigreeIndexPrefix), firstNameIndex ? "f" : "", letter, pageSuffix, parentThread.fileExentionString });
                            string subIndexTitle = "";
                            // A sub-index title is added only when the letter's total count in
                            // characterUsageArray is larger than one page. The surname count is
                            // used for a surname index and characterCountFirstName for a
                            // first-name index.
                            if (!firstNameIndex)
                            {
                                if (characterUsageArray[alphaIndex].characterCount > parentThread.settings.namesPerIndexPage)
                                {
                                    subIndexTitle = InsertSubIndexTitle(alphaIndex, namesOnPage / parentThread.settings.namesPerIndexPage, firstNameIndex, letterStartIndex);
                                }
                            }
                            else if (characterUsageArray[alphaIndex].characterCountFirstName > parentThread.settings.namesPerIndexPage)
                            {
                                subIndexTitle = InsertSubIndexTitle(alphaIndex, namesOnPage / parentThread.settings.namesPerIndexPage, firstNameIndex, letterStartIndex);
                            }
                            // The '0' bucket title has no slot for subIndexTitle, so a split '0'
                            // bucket gets the same title on every chunk.
                            if (currentLetter == '0')
                            {
                                string titleFormat = "{0} {1}({2})";
                                string indexText = LoadLanguageString(!firstNameIndex ? 12373 : 12645);
                                string lineBreak = (parentThread.currentOutputLanguage == PORTUGUESE) ? "<br/>" : "";
                                string directoryText = (directory == GEDCOMConstants.DIRECTORY_MAIN) ? LoadLanguageString((int)StringFlags.LABEL_INDEX) : ((directory == GEDCOMConstants.DIRECTORY_DESC) ? LoadLanguageString((int)StringFlags.LABEL_ANCESTOR) : LoadLanguageString((int)StringFlags.LABEL_PEDIGREE));
                                title = string.Format(titleFormat, indexText, lineBreak, directoryText);
                            }
                            else
                            {
                                // This is the same as the pre-loop title with the sub-index text
                                // appended after the closing parenthesis.
                                string titleFormat = "{0} {1} {2} {3}({4}){5}";
                                var titleArgs = new object[] { LoadLanguageString(!firstNameIndex ? 12372 : 12644), currentLetter.ToString().ToUpper(), LoadLanguageString(12364), (parentThread.currentOutputLanguage == PORTUGUESE) ? "<br/>" : "", (directory == GEDCOMConstants.DIRECTORY_MAIN) ? LoadLanguageString((int)StringFlags.LABEL_INDEX) : ((directory == GEDCOMConstants.DIRECTORY_DESC) ? LoadLanguageString((int)StringFlags.LABEL_ANCESTOR) : LoadLanguageString((int)StringFlags.LABEL_PEDIGREE)), subIndexTitle };
                                title = string.Format(titleFormat, titleArgs);
                            }
                            // The current page has to be closed before the next HTMLOpen, because
                            // both go through the same output helpers.
                            HTMLClose(directory);
                            HTMLOpen(filePath, title, true, true, directory);
                            // The status text always shows the unsuffixed file name of the letter,
                            // even while a later chunk is being written.
                            string statusText = string.Format("{0} {1}{2}_{3}.{4}", new object[] { LoadDialogLanguageString(GEDCOMConstants.TXT_2345_Doing_index), (directory == GEDCOMConstants.DIRECTORY_MAIN) ? familyIndexPrefix : ((directory == GEDCOMConstants.DIRECTORY_DESC) ? descendancyIndexPrefix : pedigreeIndexPrefix), firstNameIndex ? "f" : "", currentLetter.ToString().ToLower(), parentThread.fileExentionString });
                            // A different first argument is passed to UpdateStatusBar for each
                            // directory kind; the text is the same.
                            if (directory == GEDCOMConstants.DIRECTORY_MAIN)
                            {
                                parentThread.UpdateStatusBar(7, statusText, true);
                            }
                            else if (directory == GEDCOMConstants.DIRECTORY_DESC)
                            {
                                parentThread.UpdateStatusBar(60, statusText, true);
                            }
                            else
                            {
                                parentThread.UpdateStatusBar(20, statusText, true);
                            }
                            HTMLAlphabet(directory, false, firstNameIndex);
                            try
                            {
                                // Sub-index links are written only for letters that need more than
                                // one page. The count check here mirrors the title check above.
                                if (!firstNameIndex)
                                {
                                    int characterCount = characterUsageArray[alphaIndex].characterCount;
                                    // In a pedigree surname index, the raw letter count also
                                    // includes people without pedigree pages. So when it exceeds a
                                    // page, PedigreeCount is asked for a replacement count
                                    // starting at letterStartIndex.
                                    if (directory == GEDCOMConstants.DIRECTORY_PEDIGREE)
                                    {
                                        int highWaterMark = 0;
                                        if (characterCount > parentThread.settings.namesPerIndexPage)
                                        {
                                            // The call returns the replacement count and may also
                                            // set highWaterMark through ref. Only the returned
                                            // count is used afterwards.
                                            characterCount = PedigreeCount(alphaIndex, firstNameIndex, letterStartIndex, -1, ref highWaterMark);
                                        }
                                    }
                                    if (characterCount > parentThread.settings.namesPerIndexPage)
                                    {
                                        try
                                        {
                                            // The current chunk number, namesOnPage /
                                            // namesPerIndexPage, is passed in with the letter's
                                            // start position and the directory.
                                            InsertSubIndexLinks(alphaIndex, namesOnPage / parentThread.settings.namesPerIndexPage, firstNameIndex, letterStartIndex, directory);
                                        }
                                        catch (Exception ex)
                                        {
                                            ProcessException("MakeIndex() InsertSubIndexLinks()", ex);
                                            return false;
                                        }
                                        // After the sub-index links come a link to the base page
                                        // and a break, and then the names. Pages of letters that
                                        // fit on one page get none of these.
                                        HTMLLinkToBase();
                                        HTMLBreak();
                                    }
                                }
                                else if (characterUsageArray[alphaIndex].characterCountFirstName > parentThread.settings.namesPerIndexPage)
                                {
                                    try
                                    {
                                        InsertSubIndexLinks(alphaIndex, namesOnPage / parentThread.settings.namesPerIndexPage, firstNameIndex, letterStartIndex, directory);
                                    }
                                    catch (Exception ex)
                                    {
                                        ProcessException("MakeIndex() InsertSubIndexLinks()", ex);
                                        return false;
                                    }
                                    HTMLLinkToBase();
                                    HTMLBreak();
                                }
                            }
                            catch (Exception ex)
                            {
                                ProcessException("MakeIndex() InsertSubIndexLinks()", ex);
                                return false;
                            }
                        }
                        // An anchor named "first" starts the name list of every page. This test is
                        // true right after each page is opened, because the counter is then 0 or
                        // an exact multiple of the page size.
                        if ((namesOnPage % parentThread.settings.namesPerIndexPage) == 0)
                        {
                            anchor = "<a name=\"first\"/>";
                            SendToOutputFile(anchor);
                        }
                        // The counter goes up before the link is written, so the next modulo test
                        // sees the number of names already placed.
                        namesOnPage++;
                        string currentName = !firstNameIndex ? individual.SurName : individual.FirstName;
                        // newName is false only when this name equals the previous listed one,
                        // which tells the link helpers that the surname (or first name) repeats.
                        // The first listed individual always gets true, because previousName
                        // starts empty only if no name is empty.
                        newName = previousName == currentName ? false : true;
                        try
                        {
                            if (parentThread.settings.includeBirthAndDeathOnIndexPages)
                            {
                                // With birth and death shown, HTMLIndiDateLink writes the entry.
                                // Otherwise HTMLIndiLink is called with fixed flags and a trailing
                                // 0.
                                HTMLIndiDateLink(directory, individual, newName, firstNameIndex);
                            }
                            else
                            {
                                HTMLIndiLink(directory, individual, false, newName, false, firstNameIndex, 0);
                            }
                        }
                        catch (Exception ex)
                        {
                            ProcessException("MakeIndex() HTMLLinkToBase()", ex);
                            return false;
                        }
                        // This is updated only for listed individuals, so names that the directory
                        // filter skips do not break a run of repeats.
                        previousName = currentName;
                    }
                    i++;
                }
                // Closes the last page opened in the loop, or the one opened before it if the loop
                // never opened a new one.
                HTMLClose(directory);
                return true;
            }
            catch (Exception ex)
            {
                // This catch also receives exceptions from steps without their own try, such as
                // HTMLClose, HTMLOpen and HTMLAlphabet inside the loop.
                ProcessException("MakeIndex()", ex);
                return false;
            }
        }

        /// <summary>
        /// Writes the numbered family pages, putting settings.groupsPerPageFamily entries from
        /// familyPageArray on each page. With zero entries no page is opened and the result is
        /// true. With groupsPerPageFamily zero, the first modulo throws and the method returns
        /// false.
        /// </summary>
        private bool MakePagesFamily()
        {
            int i;
            // This counts pages opened so far and is one-based: entries on file "_0" get 1,
            // entries on "_1" get 2. MakeIndividual receives this value, not the file number.
            int familyPageNumber = 0;
            try
            {
                for (i = 0; i < numberOfFamiliesInArray; i++)
                {
                    // The cancel check runs before every entry, so cancelling stops between
                    // entries and returns false.
                    if (CancelButtonPressed())
                    {
                        return false;
                    }
                    try
                    {
                        string prefixText;
                        // Example with groupsPerPageFamily 10: entries 0 to 9 go to file "..f_0"
                        // titled page 1. At entry 10 that page is closed and "..f_1", titled page
                        // 2, is opened.
                        if ((i % parentThread.settings.groupsPerPageFamily) == 0)
                        {
                            // For the first entry nothing is open yet, so the status update and
                            // close are skipped. Later page starts close the previous page first.
                            if (i != 0)
                            {
                                prefixText = string.Format("{0} : {1}", LoadDialogLanguageString(GEDCOMConstants.TXT_2348_Doing_surname_lists), i / parentThread.settings.groupsPerPageFamily);
                                parentThread.UpdateStatusBar(40, prefixText, true);
                                HTMLClose((int)OutputType.FAMILY_TYPE);
                            }
                            // The file number is the zero-based group number i /
                            // groupsPerPageFamily, placed after the language preface and "f".
                            string filePath = string.Format("{0}{1}{2}_{3}.{4}", new object[] { parentThread._textBoxOutputFile.Text, parentThread.languagePreface[parentThread.currentOutputLanguage], "f", i / parentThread.settings.groupsPerPageFamily, parentThread.fileExentionString });
                            // The title shows the one-based page number between the customised
                            // text before and after, both taken for the current output language.
                            string title = string.Format("{0} {1} {2}", parentThread.customizePageSettings[parentThread.currentOutputLanguage].textBeforePageNumberFamily, (i / parentThread.settings.groupsPerPageFamily) + 1, parentThread.customizePageSettings[parentThread.currentOutputLanguage].textAfterPageNumberFamily);
                            HTMLOpen(filePath, title, true, false, (int)OutputType.FAMILY_TYPE);
                            familyPageNumber++;
                        }
                    }
                    catch (Exception exception)
                    {
                        ProcessException("MakePagesFamily() groupsPerPageFamily", exception);
                        return false;
                    }
                    try
                    {
                        // This is the entry's slot on its page, 0 to groupsPerPageFamily-1.
                        // MakeIndividual uses the same modulo for the anchor name, so bookmarks
                        // and anchors match.
                        int bookmarkNumber = i % parentThread.settings.groupsPerPageFamily;
                        MakeIndividual(i, familyPageNumber, bookmarkNumber);
                        // A break separates entries on a page. The last slot of a full page gets
                        // none, because the page is closed next.
                        if ((i % parentThread.settings.groupsPerPageFamily) != (parentThread.settings.groupsPerPageFamily - 1))
                        {
                            HTMLBreak();
                        }
                    }
                    catch (Exception exception)
                    {
                        ProcessException("MakePagesFamily() MakeIndividual", exception);
                        return false;
                    }
                }
                // After at least one entry a page is still open, so it is closed here. When the
                // array is empty, i stays 0 and nothing is closed.
                if (i > 0)
                {
                    HTMLClose((int)OutputType.FAMILY_TYPE);
                }
            }
            catch (Exception exception)
            {
                ProcessException("MakePagesFamily()", exception);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one family-page entry. index is a position in familyPageArray, and
        /// familyPageNumber and bookmarkNumber are stored on the individual it maps to. The entry
        /// is the person's name block, birth and death, and parents, followed by one section for
        /// each family the person is a spouse in.
        /// </summary>
        private bool MakeIndividual(int index, int familyPageNumber, int bookmarkNumber)
        {
            // familyPageArray turns the page position into an individual index. The index is used
            // for lookups, and the position is compared with Page_index below.
            int individualIndex = this.familyPageArray[index];
            individual_s individual = GetIndividual(individualIndex);
            // The page number and bookmark are stored on the individual before any output, so they
            // are set even if writing fails later.
            individual.familyPageIndex = familyPageNumber;
            individual.familyBoookmarkNumber = bookmarkNumber;
            try
            {
                HTMLLinkToBase();
                string str = "";
                // The anchor name is the slot number, which equals the bookmarkNumber
                // MakePagesFamily passes for the same index.
                str = string.Format("<a name=\"{0}\"/>", index % parentThread.settings.groupsPerPageFamily);
                SendToOutputFile(str, false);
                // The ancestor mark comes before the coloured span and the name.
                if (parentThread.settings.markAllAncestors && individual.IsAncestor)
                {
                    InsertAncestorMark();
                }
                if (!parentThread.settings.dontUseFamilyColors)
                {
                    SendToOutputFile("<span class=\"FColor1\">", false);
                }
                // In first-name-first order the first name and a space come first, then an extra
                // space is always written. In last-name-first order the surname is followed by ",
                // " and the first name, and the comma is written even when the first name is
                // empty.
                if (!parentThread.settings.LastNameFirst)
                {
                    if (individual.FirstName.Length > 0)
                    {
                        SendToOutputFile(WebUtility.HtmlEncode(individual.FirstName) + " ");
                    }
                    SendToOutputFile(" ", false);
                }
                if (individual.SurName.Length > 0)
                {
                    SendToOutputFile(WebUtility.HtmlEncode(individual.SurName), false);
                }
                if (parentThread.settings.LastNameFirst)
                {
                    SendToOutputFile(", ", false);
                    if (individual.FirstName.Length > 0)
                    {
                        SendToOutputFile(WebUtility.HtmlEncode(individual.FirstName) + " ", false);
                    }
                }
                if (individual.Title.Length > 0)
                {
                    SendToOutputFile(WebUtility.HtmlEncode(individual.Title) + " ", false);
                }
                if (individual.Aka.Length > 0)
                {
                    str = string.Format("<span class=\"AKA\"> [aka: {0}] </span>", WebUtility.HtmlEncode(individual.Aka));
                    SendToOutputFile(str, false);
                }
                if (parentThread.settings.showGEDCOMIDs)
                {
                    SendToOutputFile(InsertGEDCOMID(individualIndex), false);
                }
                // A notes link is written when notes pages are enabled for this language, unless
                // living people are suppressed and this person has no death record. The same rule
                // is used for spouses and children below.
                if (parentThread.settings.createNoatesPages[parentThread.currentOutputLanguage] && (!parentThread.privacySettings.supressLiving || individual.Death.Flag))
                {
                    InsertNoteLink(individualIndex, true);
                }
                if (parentThread.settings.createPedigreePages)
                {
                    InsertPedigreeLink(individualIndex);
                }
                SendToOutputFile("<br/>", false);
                // The trailing 0 here matches the children's call below, while spouses shown
                // inline use 1.
                HTMLBirthDeath(individual, GEDCOMConstants.DIRECTORY_MAIN, 0);
                if (!parentThread.settings.dontUseFamilyColors)
                {
                    SendToOutputFile("</span>");
                }
                // Parents are written after the name block closes, indented one level. An inline
                // spouse's parents use Indent2.
                HTMLParents(individualIndex, "Indent1");
                try
                {
                    // One section is written per entry in SpouseOfFamily, in list order, and each
                    // entry is looked up as a family key.
                    for (int i = 0; i < individual.SpouseOfFamily.Count; i++)
                    {
                        individual_s wife;
                        individual_s spouse;
                        int listIndex;
                        int husbandIndex;
                        int wifeIndex;
                        string familyKey = individual.SpouseOfFamily[i].ToString();
                        family_s theFamily = GetFamily(familyKey);
                        individual_s husband = null;
                        // Both spouses are looked up by GEDCOM key through individualList_GEDCOM,
                        // whose values are individual indexes. A key that is not found gives -1
                        // from IndexOfKey; the outer catch of this loop reports that case.
                        if ((theFamily != null) && (theFamily.Husband != null))
                        {
                            listIndex = individualList_GEDCOM.IndexOfKey(theFamily.Husband);
                            husbandIndex = (int)individualList_GEDCOM.GetByIndex(listIndex);
                            husband = GetIndividual(husbandIndex);
                        }
                        wife = null;
                        if ((theFamily != null) && (theFamily.Wife != null))
                        {
                            listIndex = individualList_GEDCOM.IndexOfKey(theFamily.Wife);
                            wifeIndex = (int)individualList_GEDCOM.GetByIndex(listIndex);
                            wife = GetIndividual(wifeIndex);
                        }
                        // The spouse is the wife when the husband is this individual, and the
                        // husband otherwise. A family without a husband therefore shows no spouse,
                        // even when a wife is recorded.
                        spouse = null;
                        if ((husband != null) && (husband.Index == individualIndex))
                        {
                            if (wife != null)
                            {
                                spouse = wife;
                            }
                        }
                        else if (husband != null)
                        {
                            spouse = husband;
                        }
                        str = string.Format("<span class=\"FColor1\">{0}:</span><br/>", LoadLanguageString(12374));
                        SendToOutputFile(str);
                        try
                        {
                            if (theFamily != null)
                            {
                                // The marriage line is written only when the event flag is set and
                                // either a place or a date is present. Divorce below uses the same
                                // rule.
                                if (theFamily.Married.Flag && ((theFamily.Married.Place.Length > 0) || (theFamily.Married.Date.Length > 0)))
                                {
                                    str = string.Format("<span class=\"Indent1 FColor1\">{0}:</span>", LoadLanguageString(12375));
                                    SendToOutputFile(str, false);
                                    if (!parentThread.settings.dontUseFamilyColors)
                                    {
                                        SendToOutputFile("<span class=\"FColor1\">", false);
                                    }
                                    if (theFamily.Married.Date.Length > 0)
                                    {
                                        // With living people suppressed, the date is replaced by a
                                        // language string when either spouse has no death record.
                                        // The place is still written after it.
                                        if (parentThread.privacySettings.supressLiving)
                                        {
                                            if (((husband != null) && !husband.Death.Flag) || ((wife != null) && !wife.Death.Flag))
                                            {
                                                str = string.Format("{0}", LoadLanguageString(12424));
                                                SendToOutputFile(str, false);
                                            }
                                            else
                                            {
                                                str = string.Format(" {0}", WebUtility.HtmlEncode(theFamily.Married.Date));
                                                SendToOutputFile(str, false);
                                            }
                                        }
                                        else
                                        {
                                            str = string.Format("{0} ", WebUtility.HtmlEncode(theFamily.Married.Date));
                                            SendToOutputFile(str, false);
                                        }
                                    }
                                    // The place follows the date or the replacement text on the
                                    // same line, with a leading space.
                                    if (theFamily.Married.Place.Length > 0)
                                    {
                                        str = string.Format(" {0}", WebUtility.HtmlEncode(theFamily.Married.Place));
                                        SendToOutputFile(str, false);
                                    }
                                    // A family notes link is added inside the marriage line only
                                    // when notes pages are on and the family has a notes bookmark.
                                    if (parentThread.settings.createNoatesPages[parentThread.currentOutputLanguage] && (theFamily.NotesPageBookmark != null))
                                    {
                                        InsertNoteLink(theFamily.Index, false);
                                    }
                                    SendToOutputFile("</span><br/>");
                                }
                                // Divorce uses the same layout and privacy rule as marriage, but
                                // has no notes link.
                                if (theFamily.Divorse.Flag && ((theFamily.Divorse.Place.Length > 0) || (theFamily.Divorse.Date.Length > 0)))
                                {
                                    str = string.Format("<span class=\"Indent1 FColor1\">{0}:</span>", LoadLanguageString(12671));
                                    SendToOutputFile(str, false);
                                    if (!parentThread.settings.dontUseFamilyColors)
                                    {
                                        SendToOutputFile("<span class=\"FColor1\">", false);
                                    }
                                    if (theFamily.Divorse.Date.Length > 0)
                                    {
                                        if (parentThread.privacySettings.supressLiving)
                                        {
                                            if (((husband != null) && !husband.Death.Flag) || ((wife != null) && !wife.Death.Flag))
                                            {
                                                str = string.Format("{0}", LoadLanguageString(12424));
                                                SendToOutputFile(str, false);
                                            }
                                            else
                                            {
                                                str = string.Format(" {0}", WebUtility.HtmlEncode(theFamily.Divorse.Date));
                                                SendToOutputFile(str, false);
                                            }
                                        }
                                        else
                                        {
                                            str = string.Format("{0} ", WebUtility.HtmlEncode(theFamily.Divorse.Date));
                                            SendToOutputFile(str, false);
                                        }
                                    }
                                    if (theFamily.Divorse.Place.Length > 0)
                                    {
                                        str = string.Format(" {0}", WebUtility.HtmlEncode(theFamily.Divorse.Place));
                                        SendToOutputFile(str, false);
                                    }
                                    SendToOutputFile("</span><br/>");
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            ProcessException("MakeIndividual() MARIAGE info", exception);
                            return false;
                        }
                        try
                        {
                            // Spouses not marked InUse are left out completely, including the
                            // label.
                            if ((spouse != null) && spouse.InUse)
                            {
                                str = string.Format("<span class=\"Indent1 FColor1\">{0}:</span>", LoadLanguageString(12376));
                                SendToOutputFile(str);
                                // When the spouse belongs to this same family-page entry, their
                                // details are written inline. Otherwise only a link to their own
                                // entry is written.
                                if (spouse.Page_index == index)
                                {
                                    if (parentThread.settings.markAllAncestors && spouse.IsAncestor)
                                    {
                                        InsertAncestorMark();
                                    }
                                    if (parentThread.settings.LastNameFirst)
                                    {
                                        str = string.Format("<span class=\"FColor1\">{0}, {1} {2}</span>", WebUtility.HtmlEncode(spouse.SurName), WebUtility.HtmlEncode(spouse.FirstName), WebUtility.HtmlEncode(spouse.Title));
                                    }
                                    else
                                    {
                                        str = string.Format("<span class=\"FColor1\">{0} {1} {2}</span>", WebUtility.HtmlEncode(spouse.FirstName), WebUtility.HtmlEncode(spouse.SurName), WebUtility.HtmlEncode(spouse.Title));
                                    }
                                    SendToOutputFile(str);
                                    if (spouse.Aka.Length > 0)
                                    {
                                        str = string.Format("<span class=\"AKA\"> [aka: {0}] </span>", WebUtility.HtmlEncode(spouse.Aka));
                                        SendToOutputFile(str);
                                    }
                                    if (parentThread.settings.showGEDCOMIDs)
                                    {
                                        SendToOutputFile(InsertGEDCOMID(spouse.Index));
                                    }
                                    if (parentThread.settings.createNoatesPages[parentThread.currentOutputLanguage] && (!parentThread.privacySettings.supressLiving || spouse.Death.Flag))
                                    {
                                        InsertNoteLink(spouse.Index, true);
                                    }
                                    if (parentThread.settings.createPedigreePages)
                                    {
                                        InsertPedigreeLink(spouse.Index);
                                    }
                                    SendToOutputFile("<br/>");
                                    HTMLBirthDeath(spouse, GEDCOMConstants.DIRECTORY_MAIN, 1);
                                    HTMLParents(spouse.Index, "Indent2");
                                }
                                else
                                {
                                    // The link flag is the inverse of LastNameFirst, and the final
                                    // argument is 2. Children's links below pass 3 and an extra
                                    // true.
                                    HTMLIndiLink((int)DirectoryURLs.INDIVIDUALS_URL, spouse, true, false, false, !parentThread.settings.LastNameFirst, 2);
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            ProcessException("MakeIndividual() spouse info", exception);
                            return false;
                        }
                        try
                        {
                            if (theFamily != null)
                            {
                                // Children are listed only for a resolved family with at least one
                                // child key.
                                if (theFamily.Children.Count > 0)
                                {
                                    str = string.Format("<span class=\"Indent1 FColor3\">{0}:</span><br/>", LoadLanguageString(12377));
                                    SendToOutputFile(str);
                                    for (int childNumber = 0; childNumber < theFamily.Children.Count; childNumber++)
                                    {
                                        try
                                        {
                                            // For unregistered use, listing stops at
                                            // UNREGISTERD_VERSION_CHILDREN_LIMIT and a note is
                                            // written instead. Example: with a limit of 5 and 8
                                            // children, the sixth child triggers the note, which
                                            // reports 3 hidden children using the plural word.
                                            if (!parentThread.IsRegistered() && (childNumber >= this.UNREGISTERD_VERSION_CHILDREN_LIMIT))
                                            {
                                                SendToOutputFile("<font color=\"#FF0000\">");
                                                // The loaded string is the format; its placeholders
                                                // take the hidden count, the singular or plural
                                                // word, the program name and the limit, in that
                                                // order.
                                                int hiddenChildren = theFamily.Children.Count - this.UNREGISTERD_VERSION_CHILDREN_LIMIT;
                                                string limitFormat = LoadLanguageString(12380);
                                                var limitArgs = new object[] { hiddenChildren, (hiddenChildren == 1) ? LoadLanguageString(12378) : LoadLanguageString(12379), "NORLADOR", this.UNREGISTERD_VERSION_CHILDREN_LIMIT };
                                                str = string.Format(limitFormat, limitArgs);
                                                SendToOutputFile(str);
                                                SendToOutputFile("</font><br>");
                                                break;
                                            }
                                        }
                                        catch (Exception exception)
                                        {
                                            ProcessException("MakeIndividual() Not registered ", exception);
                                            return false;
                                        }
                                        try
                                        {
                                            // A child key that is missing from
                                            // individualList_GEDCOM is written to the log file,
                                            // and the method returns false without finishing this
                                            // entry.
                                            string childKey = theFamily.Children[childNumber].ToString();
                                            listIndex = individualList_GEDCOM.IndexOfKey(childKey);
                                            if (listIndex == -1)
                                            {
                                                str = string.Format("Error:  Child {0} Referenced by Family {1} not found in GEDCOM File.", childKey, theFamily.GedcomID);
                                                parentThread.WriteToLogFile(str);
                                                return false;
                                            }
                                            int childIndex = (int)individualList_GEDCOM.GetByIndex(listIndex);
                                            individual_s theChild = GetIndividual(childIndex);
                                            // As with spouses, a child whose Page_index is this
                                            // entry is written in full in bold. Any other child is
                                            // shown as an indented link.
                                            if (theChild.Page_index == index)
                                            {
                                                try
                                                {
                                                    if (parentThread.settings.markAllAncestors && theChild.IsAncestor)
                                                    {
                                                        InsertAncestorMark();
                                                    }
                                                    if (parentThread.settings.LastNameFirst)
                                                    {
                                                        str = string.Format("<b>{0}, {1} {2}</b>", WebUtility.HtmlEncode(theChild.SurName), WebUtility.HtmlEncode(theChild.FirstName), WebUtility.HtmlEncode(theChild.Title));
                                                    }
                                                    else
                                                    {
                                                        str = string.Format("<b>{0} {1} {2}</b>", WebUtility.HtmlEncode(theChild.FirstName), WebUtility.HtmlEncode(theChild.SurName), WebUtility.HtmlEncode(theChild.Title));
                                                    }
                                                    SendToOutputFile(str);
                                                    if (parentThread.settings.showGEDCOMIDs)
                                                    {
                                                        SendToOutputFile(InsertGEDCOMID(theChild.Index));
                                                    }
                                                    if (parentThread.settings.createNoatesPages[parentThread.currentOutputLanguage] && (!parentThread.privacySettings.supressLiving || theChild.Death.Flag))
                                                    {
                                                        InsertNoteLink(theChild.Index, true);
                                                    }
                                                    if (parentThread.settings.createPedigreePages)
                                                    {
                                                        InsertPedigreeLink(theChild.Index);
                                                    }
                                                    SendToOutputFile("<br/>");
                                                    HTMLBirthDeath(theChild, GEDCOMConstants.DIRECTORY_MAIN, 0);
                                                }
                                                catch (Exception exception)
                                                {
                                                    ProcessException("MakeIndividual() theChild.Page_index != index", exception);
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    SendToOutputFile("<span class=\"Indent2\"/>");
                                                    HTMLIndiLink((int)DirectoryURLs.INDIVIDUALS_URL, theChild, true, false, true, !parentThread.settings.LastNameFirst, 3);
                                                }
                                                catch (Exception exception)
                                                {
                                                    ProcessException("MakeIndividual() theChild.Page_index == index", exception);
                                                    return false;
                                                }
                                            }
                                        }
                                        catch (Exception exception)
                                        {
                                            ProcessException("MakeIndividual() child info", exception);
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            ProcessException("MakeIndividual() family.Children.Count > 0", exception);
                            return false;
                        }
                    }
                }
                catch (Exception exception)
                {
                    ProcessException("MakeIndividual() FAMILIES info", exception);
                    return false;
                }
            }
            catch (Exception exception)
            {
                ProcessException("MakeIndividual() ", exception);
                return false;
            }
            return true;
        }

        private bool MakeGendexTxt()
        {
            return false;
        }

        /// <summary>
        /// Writes the about/credit page in the output folder. It lists the limits for unregistered
        /// use, a disclaimer, the user's name and email, program credits with the generation time,
        /// a translator credit for non-English output, and support and website links. It has no
        /// exception handling of its own.
        /// </summary>
        private bool MakeAuthorCreditPage()
        {
            string pageName = string.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], this.softwareAuthorPageName);
            // Unlike the other page paths, this one puts a "/" between the output folder text and
            // the file name.
            string filePath = string.Format(@"{0}/{1}.{2}", parentThread._textBoxOutputFile.Text, pageName, parentThread.fileExentionString);
            string pageTitle = "NORLADOR";
            string html;
            // The -1 directory value passed here is also passed to HTMLClose at the end, so open
            // and close match.
            HTMLOpen(filePath, pageTitle, false, true, -1);
            // The limits list appears only when IsRegistered returns false.
            if (!parentThread.IsRegistered())
            {
                html = string.Format("{0}<ul>", LoadLanguageString(12383));
                SendToOutputFile(html);
                html = string.Format("<li>{0} {1}</li>", this.UNREGISTERD_VERSION_CHILDREN_LIMIT, LoadLanguageString(12384));
                SendToOutputFile(html);
                html = string.Format("<li>{0} {1}</li>", this.UNREGISTERD_VERSION_CHILDREN_LIMIT, LoadLanguageString(12385));
                SendToOutputFile(html);
                html = string.Format("<li>{0} {1}</li>", this.UNREGISTERD_VERSION_PEDIGREE_LIMIT, LoadLanguageString(12386));
                SendToOutputFile(html);
            }
            html = string.Format("<p class=\"AboutDisclamer\">{0}<p/>", LoadLanguageString(12447));
            SendToOutputFile(html);
            // An empty user name or email is replaced by a bracketed placeholder text.
            if (parentThread.userInfoStructure.username.Length > 0)
            {
                html = string.Format("<p class=\"Centered\">{0}", parentThread.userInfoStructure.username);
            }
            else
            {
                html = string.Format("<p class=\"Centered\">[{0}]", LoadLanguageString(12448));
            }
            SendToOutputFile(html);
            if (parentThread.userInfoStructure.email.Length > 0)
            {
                InsertAntiSpamEmailLink(parentThread.userInfoStructure.email, "span");
            }
            else
            {
                html = string.Format("<p class=\"Centered\">[{0}]</p>", LoadLanguageString(12449));
                SendToOutputFile(html);
            }
            HTMLBreak();
            // The credit string chosen depends on registration, and it is itself a format string.
            html = string.Format("<p class=\"Credit\">{0}", parentThread.IsRegistered() ? LoadLanguageString(12388) : LoadLanguageString(12389));
            // This second Format fills the placeholders of the loaded string with the program name
            // and a version text.
            html = string.Format(html, "NORLADOR", "4.39");
            SendToOutputFile(html, false);
            // The generation time is DateTime.Now written with the current culture's default
            // format.
            html = string.Format(" {0} {1}.<br/>", LoadLanguageString(12429), DateTime.Now);
            SendToOutputFile(html, false);
            string copyrightFormat = "{0} {1} {2} {3} {4}.</p>";
            var args = new object[] { "NORLADOR", LoadLanguageString(12486), DateTime.Now.ToString("yyyy"), "Morgan Hale", LoadLanguageString(12392) };
            html = string.Format(copyrightFormat, args);
            SendToOutputFile(html, false);
            // The translator credit is written for every output language except English. The
            // translator's email is built from the per-language account and server arrays.
            if (!CheckOutputType(ENGLISH))
            {
                html = string.Format("<p class=\"Centered\">{0} {1} ", LoadLanguageString(12428), translatorName[parentThread.currentOutputLanguage]);
                SendToOutputFile(html, false);
                InsertAntiSpamEmailLink(translatorEmailAccount[parentThread.currentOutputLanguage] + "@" + translatorEmailServer[parentThread.currentOutputLanguage], "div");
                SendToOutputFile("</p>", false);
            }
            string supportFormat = "<p class=\"Centered\">{0} {1}, {2} {3} {4} \n";
            args = new object[] { LoadLanguageString(12393), "NORLADOR", LoadLanguageString(12394), "Morgan Hale", LoadLanguageString(12396) };
            html = string.Format(supportFormat, args);
            SendToOutputFile(html, false);
            // The support address is passed to InsertAntiSpamEmailLink as a quoted "name at host"
            // text rather than a plain address.
            html = string.Format("\"{0} at {1}\"", "supporthelp", "family-tree.example");
            InsertAntiSpamEmailLink(html, "div");
            string websiteFormat = " <br/>{0} {1} {2} {3} {4} ";
            // Only French output gets the extra language string in the last placeholder; other
            // languages get an empty string there.
            args = new object[] { LoadLanguageString(12395), "NORLADOR", LoadLanguageString(12432), LoadLanguageString(12396), CheckOutputType(FRENCH) ? LoadLanguageString(12430) : "" };
            html = string.Format(websiteFormat, args);
            SendToOutputFile(html, false);
            html = string.Format("<a href=\"{0}\">", "http://www.family-tree.example");
            SendToOutputFile(html, false);
            html = string.Format("{0}</a>", "http://www.family-tree.example");
            SendToOutputFile(html, false);
            // A link back to the base page is written before the page is closed with the same -1
            // value used to open it.
            HTMLLinkToBase();
            HTMLClose(-1);
            return true;
        }
    }
}
