/*
 * Builds the navigation parts of the index pages: the letter bar that links to one page per
 * initial letter, the per-letter sub-index of page ranges, and small image links from a person or
 * family to pedigree and notes pages. Letter buckets come from characterUsageArray, whose counts
 * tell how many sorted entries of individualList_LastName or individualList_FirstName belong to a
 * letter, starting at a position the caller passes in. For pedigree indexes only people with a
 * PedigreePageBookmark are counted, so PedigreeCount rescans the bucket to find each page
 * boundary. InsertSubIndexTitle also stores each last-name index entry's page in
 * familyPageSubIndex.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace NORLADOR
{
    partial class ProcessingThreadClass
    {
        /// <summary>
        /// Writes a small image link from a person to their cell on a pedigree page and returns
        /// true. A person with no PedigreePageBookmark gets nothing written and the method returns
        /// false. Overflow bookmarks point to the k-prefixed page set and all others to the
        /// p-prefixed set, each with the bookmark's page number and a cell anchor.
        /// </summary>
        private bool InsertPedigreeLink(int index)
        {
            string outputAddress;
            string overflowPedigreeFileAddress = String.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "k");
            string pedigreeFileAddress = String.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "p");

            individual_s currentIndvidual = GetIndividual(index);

            if (currentIndvidual.PedigreePageBookmark != null)
            {
                string htmlString = " <a href=\"{0}{1}_{2}.{3}#{4}\"><img alt=\"\" src=\"{5}\" class=\"PImage\"/></a>";
                // Unregistered copies write no overflow charts; the link leads to the "j" page instead.
                if (currentIndvidual.PedigreePageBookmark.isOverflow && !parentThread.IsRegistered())
                    htmlString = " <a href=\"{0}" + parentThread.languagePreface[parentThread.currentOutputLanguage] + "j.{3}\"><img alt=\"\" src=\"{5}\" class=\"PImage\"/></a>";
                // Example: a non-overflow bookmark with page 3 and cell 7 gives href
                // "<path><preface>p_3.<ext>#7" around the q3.gif image. The unregistered overflow
                // string has no placeholders for arguments 1, 2 and 4, so String.Format leaves
                // them out.
                outputAddress = String.Format(htmlString,
                                              ((usingPagePath) ? pagePath : ""),
                                              (currentIndvidual.PedigreePageBookmark.isOverflow) ? overflowPedigreeFileAddress : pedigreeFileAddress,
                                              currentIndvidual.PedigreePageBookmark.pageNumber,
                                              parentThread.fileExentionString,
                                              currentIndvidual.PedigreePageBookmark.cellNumber,
                                              "q3.gif");
                SendToOutputFile(outputAddress, false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes a notes image link to the n-prefixed page and cell named by NotesPageBookmark.
        /// The link is for a person when forIndividual is true and for a family otherwise.
        /// </summary>
        private bool InsertNoteLink(int index, bool forIndividual)
        {
            string noteFileAddress = String.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "n");
            string htmlString = "";
            individual_s currentIndvidual = null;
            family_s currentFamily = null;
            if (forIndividual == true)
            {
                currentIndvidual = GetIndividual(index);
                if (currentIndvidual.NotesPageBookmark != null)
                {
                    // A person who has a bookmark but nothing to show returns false, and this is
                    // the only false result. A missing bookmark returns true with nothing written.
                    if (currentIndvidual.HasNotesToShow() == false) return false;
                    htmlString = " <a href=\"{0}{1}_{2}.{3}#{4}\"><img alt=\"\" src=\"{5}\"/></a>";
                    htmlString = String.Format(htmlString,
                                               ((usingPagePath) ? pagePath : ""),
                                               noteFileAddress,
                                               currentIndvidual.NotesPageBookmark.pageNumber,
                                               parentThread.fileExentionString,
                                               currentIndvidual.NotesPageBookmark.cellNumber,
                                               "q4.gif");
                    SendToOutputFile(htmlString);
                }
            }
            else
            {
                // Families need only a bookmark; unlike people, they get no notes-to-show check.
                currentFamily = GetFamily(index);
                if (currentFamily.NotesPageBookmark != null)
                {
                    htmlString = " <a href=\"{0}{1}_{2}.{3}#{4}\"><img alt=\"\" src=\"{5}\"/></a>";
                    htmlString = String.Format(htmlString,
                                              ((usingPagePath) ? pagePath : ""),
                                              noteFileAddress,
                                              currentFamily.NotesPageBookmark.pageNumber,
                                              parentThread.fileExentionString,
                                              currentFamily.NotesPageBookmark.cellNumber,
                                              "q4.gif");
                    SendToOutputFile(htmlString);

                }
            }
            return true;
        }


        /// <summary>
        /// Sets the thread culture to nb-NO and compares the sort keys of z and å under it, then
        /// repeats the comparison under en-US. SortKey.Compare is negative when z sorts first. The
        /// method then reads one individualList_LastName entry by a fixed key.
        /// </summary>
        private void RunDebugOption()
        {
            const string letterZ = "z";
            const string Aring = "å";
            System.Globalization.CultureInfo cinfo = new System.Globalization.CultureInfo("nb-NO");
            // CurrentCulture stays changed for every later culture-sensitive call on this thread,
            // and the en-US setting below is the one that remains.
            System.Threading.Thread.CurrentThread.CurrentCulture = cinfo;
            System.Globalization.SortKey zKey = cinfo.CompareInfo.GetSortKey(letterZ);
            System.Globalization.SortKey ARingKey = cinfo.CompareInfo.GetSortKey(Aring);
            int norwegianOrder = System.Globalization.SortKey.Compare(zKey, ARingKey);



            System.Globalization.CultureInfo cinfo2 = new System.Globalization.CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentCulture = cinfo2;
            System.Globalization.SortKey zKey2 = cinfo2.CompareInfo.GetSortKey(letterZ);
            System.Globalization.SortKey ARingKey2 = cinfo2.CompareInfo.GetSortKey(Aring);
            int englishOrder = System.Globalization.SortKey.Compare(zKey2, ARingKey2);

            int i = individualList_LastName.IndexOfKey("ŒSample,John Doe 01 JAN 1900  0");
            individual_s sampleIndividual = (individual_s)individualList_LastName.GetByIndex(i);
        }



        /// <summary>
        /// Writes the letter bar for one index type: an optional localized heading, then one entry
        /// per characterUsageArray slot inside &lt;p class="Alphabet"&gt;. directory selects both
        /// the heading and the file prefix the links use. firstNameIndex switches to the first-name
        /// usage flags and adds f to each file name. Returns true on success and false after
        /// reporting any exception.
        /// </summary>
        private bool HTMLAlphabet(int directory, bool printHeadder, bool firstNameIndex)
        {
            try
            {
                string notesIndexPrefix = String.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "o");

                string familyIndexPrefix = String.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "b");
                string descendancyIndexPrefix = String.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "h");
                string pedigreeIndexPrefix = String.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "l");


                string htmlString1 = "";
                string outputfilename = "";
                string htmlString2 = "";
                char currentAlpha;
                string lower_string = null;

                if (printHeadder)
                {
                    htmlString1 = "";
                    switch (directory)
                    {
                        case GEDCOMConstants.DIRECTORY_MAIN: htmlString1 = "<h3>" + LoadLanguageString((int)StringFlags.LABEL_INDEX) + "</h3>"; break;
                        case GEDCOMConstants.DIRECTORY_DESC: htmlString1 = "<h3>" + LoadLanguageString((int)StringFlags.LABEL_ANCESTOR) + "</h3>"; break;
                        case GEDCOMConstants.DIRECTORY_PEDIGREE: htmlString1 = "<h3>" + LoadLanguageString((int)StringFlags.LABEL_PEDIGREE) + "</h3>"; break;
                        case GEDCOMConstants.DIRECTORY_NOTES: htmlString1 = "<h3>" + LoadLanguageString((int)StringFlags.LABEL_NOTES) + "</h3>"; break;
                    }
                    SendToOutputFile(htmlString1);
                }

                // Directories other than the four listed leave both the heading and the file
                // prefix empty.
                switch (directory)
                {
                    case GEDCOMConstants.DIRECTORY_MAIN: outputfilename = familyIndexPrefix; break;
                    case GEDCOMConstants.DIRECTORY_DESC: outputfilename = descendancyIndexPrefix; break;
                    case GEDCOMConstants.DIRECTORY_PEDIGREE: outputfilename = pedigreeIndexPrefix; break;
                    case GEDCOMConstants.DIRECTORY_NOTES: outputfilename = notesIndexPrefix; break;
                }

                SendToOutputFile("<p class=\"Alphabet\">", false);

                // Walks every entry of characterUsageArray. Entry 26 is the shared bucket for
                // letters shown as withheld. Unused entries above 26 produce no output.
                for (int i = 0; i < characterUsageArray.Length; i++)
                {
                    try
                    {
                        // Notes indexes use the notes flag whatever firstNameIndex says.
                        bool characterInUse = (directory == GEDCOMConstants.DIRECTORY_NOTES) ? characterUsageArray[i].characterUsedNotes : (firstNameIndex ? characterUsageArray[i].characterUsedFirstName : characterUsageArray[i].characterUsed);
                        if (!characterInUse)
                        {
                            // An unused letter appears as plain upper-case text, and an unused
                            // slot 26 appears as the withheld label in parentheses, so the bar
                            // keeps its full sequence.
                            if (i == 26)
                            {
                                htmlString2 = String.Format(" ({0})", (parentThread.currentOutputLanguage == (int)LabelFlags.RUSSION_SELECTED) ? NORLADOR.LoadLanguageString((int)StringFlags.LABEL_reportText_CYRILLIC_WITHHELD) : NORLADOR.LoadLanguageString((int)StringFlags.LABEL_reportText_NON_ENGLISH_LETTERS_WITHHELD));
                                SendToOutputFile(htmlString2, false);
                            }
                            else if (i < 27)
                            {
                                currentAlpha = ' ';
                                currentAlpha = GetAlpha(i);
                                htmlString2 = String.Format(" {0} ", currentAlpha.ToString().ToUpper());
                                SendToOutputFile(htmlString2, false);
                            }
                            continue;
                        }

                        // Slot 26 links to page _0 of the prefix. Russian output labels it with
                        // the Cyrillic text alone, and other languages show both labels separated
                        // by a slash.
                        if (i == 26)
                        {
                            if (parentThread.currentOutputLanguage == (int)LabelFlags.RUSSION_SELECTED)
                            {
                                string htmlString = " <a href=\"{0}{1}{2}_0.{3}\">({4})</a>";
                                htmlString2 = String.Format(htmlString,
                                                (usingPagePath) ? pagePath : "",
                                                outputfilename,
                                                (firstNameIndex) ? "f" : "",
                                                parentThread.fileExentionString,
                                                NORLADOR.LoadLanguageString((int)StringFlags.LABEL_reportText_CYRILLIC_WITHHELD));
                            }
                            else
                            {
                                string htmlString = " <a href=\"{0}{1}{2}_0.{3}\">({4}/{5})</a>";
                                htmlString2 = String.Format(htmlString,
                                                (usingPagePath) ? pagePath : "",
                                                outputfilename,
                                                (firstNameIndex) ? "f" : "",
                                                parentThread.fileExentionString,
                                                NORLADOR.LoadLanguageString((int)StringFlags.LABEL_reportText_NON_ENGLISH_LETTERS_WITHHELD),
                                                NORLADOR.LoadLanguageString((int)StringFlags.LABEL_reportText_CYRILLIC_WITHHELD));
                            }
                            SendToOutputFile(htmlString2, false);
                        }
                        else if (i < 27)
                        {
                            currentAlpha = ' ';
                            currentAlpha = GetAlpha(i);
                            // Example: first-name index, letter m gives href
                            // "<path><prefix>f_m.<ext>" with the link text M.
                            htmlString2 = String.Format(" <a href=\"{0}{1}{2}_{3}.{4}\">{5}</a>",
                                                        (usingPagePath) ? pagePath : "",
                                                        outputfilename,
                                                        (firstNameIndex) ? "f" : "",
                                                        currentAlpha.ToString().ToLower(),
                                                        parentThread.fileExentionString,
                                                        currentAlpha.ToString().ToUpper());
                            SendToOutputFile(htmlString2, false);
                        }
                        else
                        {
                            // Slots above 26 use GetAlpha's character as the link text without
                            // changing its case, and the lower-case form in the file name.
                            currentAlpha = GetAlpha(i);
                            lower_string = currentAlpha.ToString().ToLower();
                            htmlString2 = String.Format(" <a href=\"{0}{1}{2}_{3}.{4}\">{5}</a>",
                                                        (usingPagePath) ? pagePath : "",
                                                        outputfilename,
                                                        (firstNameIndex) ? "f" : "",
                                                        lower_string,
                                                        parentThread.fileExentionString,
                                                        currentAlpha);
                            SendToOutputFile(htmlString2, false);
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure on any one letter stops the whole bar and returns false
                        // without writing the closing </p>.
                        ProcessException("HTMLAlphabet( Loop )", e);
                        return false;
                    }
                }
                SendToOutputFile("</p>");
            }
            catch (Exception e)
            {
                string currentLocationString = String.Format("HTMLAlphabet(directory={0},printHeadder={1}, firstNameIndex={2}))", directory, printHeadder, firstNameIndex);
                ProcessException(currentLocationString, e);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Builds the range caption "[Surname, First] - [Surname, First]" for page extraPageNumber
        /// of letter bucket rowNumber, whose first sorted entry is at currentSortIndex. For
        /// last-name indexes it also stores that page number on each person in the range. Returns
        /// an empty string after reporting any exception.
        /// </summary>
        private string InsertSubIndexTitle(int rowNumber, int extraPageNumber, bool firstNameIndex, int currentSortIndex)
        {
            try
            {
                string titleString;
                int tempCount = (firstNameIndex) ? characterUsageArray[rowNumber].characterCountFirstName : characterUsageArray[rowNumber].characterCount;
                int numberOfPages = tempCount / parentThread.settings.namesPerIndexPage;
                if ((tempCount % parentThread.settings.namesPerIndexPage) > 0) numberOfPages++;
                // Example: namesPerIndexPage 50, a bucket of 120 and extraPageNumber 2 start at
                // currentSortIndex+100. The numberOfEntries calculation below then gives 120-100 = 20 entries.
                int firstIndex = currentSortIndex + extraPageNumber * parentThread.settings.namesPerIndexPage;
                int numberOfEntries;
                string startSurname = "[";

                individual_s currentIndvidual = (firstNameIndex) ? (individual_s)individualList_FirstName.GetByIndex(firstIndex) : (individual_s)individualList_LastName.GetByIndex(firstIndex);

                startSurname += WebUtility.HtmlEncode(currentIndvidual.SurName);
                startSurname += ", ";
                startSurname += WebUtility.HtmlEncode(currentIndvidual.FirstName);
                startSurname += "]";

                int tempNumber = (extraPageNumber + 1) * parentThread.settings.namesPerIndexPage;

                if (tempNumber < tempCount) numberOfEntries = parentThread.settings.namesPerIndexPage; else numberOfEntries = tempCount - (extraPageNumber) * (parentThread.settings.namesPerIndexPage);
                string endSurname = "[";

                // The range is clipped to the end of the sorted list. Example: a list of 1010
                // names with firstIndex 1000 and 50 entries would end at 1049, so numberOfEntries
                // becomes 10 and the caption ends at entry 1009.
                if (firstNameIndex)
                {
                    if ((firstIndex + numberOfEntries) - 1 > individualList_FirstName.Count - 1)
                    {
                        numberOfEntries = individualList_FirstName.Count - firstIndex;
                    }
                }
                else
                {
                    if ((firstIndex + numberOfEntries) - 1 > individualList_LastName.Count - 1)
                    {
                        numberOfEntries = individualList_LastName.Count - firstIndex;
                    }
                }

                currentIndvidual = (firstNameIndex) ? (individual_s)individualList_FirstName.GetByIndex((firstIndex + numberOfEntries) - 1) : (individual_s)individualList_LastName.GetByIndex((firstIndex + numberOfEntries) - 1);


                // save this page number for creating individual file
                if (!firstNameIndex)
                {
                    // Only the last-name index stores familyPageSubIndex; the first-name index
                    // leaves that field untouched. If one entry fails, the failure is logged and
                    // the loop goes on.
                    for (int i = firstIndex; i < (firstIndex + numberOfEntries); i++)
                    {
                        try
                        {
                            individual_s tempIndividual = (firstNameIndex) ? (individual_s)individualList_FirstName.GetByIndex(i) : (individual_s)individualList_LastName.GetByIndex(i);
                            tempIndividual.familyPageSubIndex = extraPageNumber;
                        }
                        catch (Exception ex)
                        {
                            string f = String.Format("Report Utilities individualList_LastName.GetByIndex threw an error: {0}", ex.Message);
                            parentThread.WriteToLogFile(f);
                        }
                    }
                }

                endSurname += WebUtility.HtmlEncode(currentIndvidual.SurName);
                endSurname += ", ";
                endSurname += WebUtility.HtmlEncode(currentIndvidual.FirstName);
                endSurname += "]";

                // Both names are HTML-encoded, giving for example "<br/>[A, B] - [C, D]  ".
                titleString = String.Format("<br/>{0} - {1}  ", startSurname, endSurname);
                return titleString;
            }
            catch (Exception ex)
            {
                ProcessException("InsertSubIndexTitle()", ex);
                return "";
            }
        }


        /// <summary>
        /// Counts people with a PedigreePageBookmark in the bucket's sorted range from
        /// currentSortIndex and returns that count, uncapped. It reports through highWaterMark
        /// where the next pedigree index page should begin. startPositionOfFirstNameInArray is -1
        /// on the first call and the bucket start on later ones, and the scan always stops at the
        /// end of the list.
        /// </summary>
        private int PedigreeCount(int rowNumber, bool firstNameIndex, int currentSortIndex, int startPositionOfFirstNameInArray, ref int highWaterMark)
        {
            int localCount = 0;
            highWaterMark = -1;
            int rescanOffset = 0;
            // On a repeat call, startPositionOfFirstNameInArray is the bucket start, so the loop
            // end stays at bucket start plus bucket count. Example: a bucket at 100 holding 120
            // names, rescanned from 160, gives rescanOffset 60 and scans 160 to 219.
            if (startPositionOfFirstNameInArray != -1) rescanOffset = currentSortIndex - startPositionOfFirstNameInArray;
            int tempCount = (firstNameIndex) ? characterUsageArray[rowNumber].characterCountFirstName : characterUsageArray[rowNumber].characterCount;
            individual_s currentIndvidual = null;
            int localHighMark = currentSortIndex;
            int pseudoHighWaterMark = -1;
            int totalCount = (firstNameIndex) ? individualList_FirstName.Count : individualList_LastName.Count;
            for (int i = currentSortIndex; i < (tempCount + currentSortIndex - rescanOffset); i++)
            {
                // Protection
                if (i >= totalCount)
                {
                    break;
                }

                // Example with namesPerIndexPage 2 and bookmarks at entries 0, 2 and 5: the count
                // reaches 2 after entry 2. Entries 3 and 4 each set highWaterMark while the count
                // stays at 2. Entry 5 sets it to 5 and raises the count to 3, so the call returns
                // 3 with highWaterMark 5, the first bookmarked entry of the next page.
                currentIndvidual = (firstNameIndex) ? (individual_s)individualList_FirstName.GetByIndex(i) : (individual_s)individualList_LastName.GetByIndex(i);
                // pseudoHighWaterMark
                if (localCount == parentThread.settings.namesPerIndexPage)
                    highWaterMark = i;
                else
                    if (localCount < parentThread.settings.namesPerIndexPage)
                        if (currentIndvidual.PedigreePageBookmark != null)
                            pseudoHighWaterMark = i;

                if (currentIndvidual.PedigreePageBookmark != null)
                    localCount++;
            }
            // If a full page was counted but no bookmarked entry followed, highWaterMark is the
            // last index scanned. With fewer bookmarked people than a page, it is the last
            // bookmarked index, and with none it stays -1.
            if (highWaterMark == -1)
            {
                if (pseudoHighWaterMark != -1)
                    highWaterMark = pseudoHighWaterMark;
            }
            return localCount;
        }

        /// <summary>
        /// Writes the sub-index for one letter bucket: one line per index page giving that page's
        /// first and last names, linked for every page except extraPageNumber, which is the page
        /// being written. Page size comes from namesPerIndexPage, while pedigree indexes count only
        /// bookmarked people and get their page boundaries from PedigreeCount. Errors are reported
        /// through ProcessException and end the output early.
        /// </summary>
        private void InsertSubIndexLinks(int rowNumber, int extraPageNumber, bool firstNameIndex, int currentSortIndex, int directory)
        {
            string htmlString;
            int lastIndex = -1; // Initialized so complier would be happy
            int tempCount = (firstNameIndex) ? characterUsageArray[rowNumber].characterCountFirstName : characterUsageArray[rowNumber].characterCount;

            if (directory == GEDCOMConstants.DIRECTORY_PEDIGREE)
            {
                // For pedigree indexes, the page count covers bookmarked people only, and
                // lastIndex receives the first page boundary.
                tempCount = PedigreeCount(rowNumber, firstNameIndex, currentSortIndex, -1, ref lastIndex);
            }

            int numberOfPages = tempCount / parentThread.settings.namesPerIndexPage;

            if ((tempCount % parentThread.settings.namesPerIndexPage) > 0) numberOfPages++;

            string pedigreeIndexPrefix = String.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "l");

            string familyIndexPrefix = String.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "b");
            string descendancyIndexPrefix = String.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "h");


            SendToOutputFile("<p class=\"SubIndex\">");
            int nextSection = 0;
            try
            {
                for (int i = 0; i < numberOfPages; i++)
                {
                    int firstIndex = currentSortIndex + i * parentThread.settings.namesPerIndexPage;

                    // Pedigree pages after the first start one past the previous page's last index
                    // and rescan with the bucket start as the fourth argument. If no bookmarked
                    // entry remains, the loop stops.
                    if (directory == GEDCOMConstants.DIRECTORY_PEDIGREE && i > 0)
                    {
                        firstIndex = nextSection + 1;
                        tempCount = PedigreeCount(rowNumber, firstNameIndex, firstIndex, currentSortIndex, ref lastIndex);

                        // Should break from this oop and move on.
                        if (lastIndex == -1)
                        {
                            break;
                        }
                    }

                    int firstIndexTemp = firstIndex;

                    string startSurname = "[";
                    individual_s currentIndvidual = null;
                    try
                    {
                        currentIndvidual = (firstNameIndex) ? (individual_s)individualList_FirstName.GetByIndex(firstIndex) : (individual_s)individualList_LastName.GetByIndex(firstIndex);
                    }
                    catch (Exception e)
                    {
                        string currentLocationString = String.Format("InsertSubIndexLinks() individualList_FirstName.GetByIndex firstIndex={0}", firstIndex);
                        ProcessException(currentLocationString, e);
                        return;
                    }

                    startSurname += WebUtility.HtmlEncode(currentIndvidual.SurName);
                    startSurname += ", ";
                    startSurname += WebUtility.HtmlEncode(currentIndvidual.FirstName);
                    startSurname += "]";

                    // Pedigree pages end at the boundary from PedigreeCount. Other pages end after
                    // a full page or after the bucket's remainder, capped at individualList.Count,
                    // and the decrement below turns that exclusive end into the last index.
                    // Example: pages of 50 and a bucket of 120 at 300, page 2, gives 400+120-100 =
                    // 420, so the last name is entry 419.
                    if (directory == GEDCOMConstants.DIRECTORY_PEDIGREE)
                        nextSection = lastIndex;
                    else
                    {
                        int tempNumber = (i + 1) * parentThread.settings.namesPerIndexPage;

                        if (tempNumber < tempCount) nextSection = firstIndexTemp + parentThread.settings.namesPerIndexPage; else nextSection = firstIndexTemp + tempCount - i * parentThread.settings.namesPerIndexPage;

                        if (nextSection > individualList.Count)
                            nextSection = individualList.Count;
                    }

                    // A section end below 1 writes no line for that page.
                    if (nextSection < 1)
                    {
                    }
                    else
                    {
                        nextSection--;

                        string endSurname = "[";
                        try
                        {
                            currentIndvidual = (firstNameIndex) ? (individual_s)individualList_FirstName.GetByIndex(nextSection) : (individual_s)individualList_LastName.GetByIndex(nextSection);
                        }
                        catch (Exception e)
                        {
                            string currentLocationString = String.Format("InsertSubIndexLinks() individualList_FirstName.GetByIndex lastIndex={0}", nextSection);
                            ProcessException(currentLocationString, e);
                            return;
                        }

                        endSurname += WebUtility.HtmlEncode(currentIndvidual.SurName);
                        endSurname += ", ";
                        endSurname += WebUtility.HtmlEncode(currentIndvidual.FirstName);
                        endSurname += "]";


                        string fileName = String.Format("{0}", extraPageNumber + 1);

                        string tempStr = "";
                        // DIRECTORY_NOTES has no case here and leaves tempStr empty.
                        switch (directory)
                        {
                            case GEDCOMConstants.DIRECTORY_MAIN: tempStr = familyIndexPrefix; break;
                            case GEDCOMConstants.DIRECTORY_DESC: tempStr = descendancyIndexPrefix; break;
                            case GEDCOMConstants.DIRECTORY_PEDIGREE: tempStr = pedigreeIndexPrefix; break;
                        }

                        // The letter comes from the row number through GetAlpha, the same mapping
                        // the letter bar uses.
                        char charStr = 'a';
                        charStr = GetAlpha(rowNumber);
                        string currentAlphaString = charStr.ToString();

                        // The page being written shows its own range as plain text and the other
                        // pages become links. Page 0 has no number in its file name, page i adds i
                        // after the letter, and every link lands on the #first anchor. These hrefs
                        // are built without pagePath.
                        if (i == extraPageNumber)
                        {
                            htmlString = String.Format("{0} - {1}  ", startSurname, endSurname);
                        }
                        else
                        {
                            if (i > 0)
                            {
                                string htmlString2 = "<a href='{0}{1}_{2}{3}.{4}#first'> {5} - {6} </a>";
                                htmlString = String.Format(htmlString2,
                                                           tempStr,
                                                           (firstNameIndex) ? "f" : "",
                                                           currentAlphaString.ToLower(),
                                                           i,
                                                           parentThread.fileExentionString,
                                                           startSurname,
                                                           endSurname
                                                           );
                            }
                            else
                            {
                                string htmlString2 = "<a href='{0}{1}_{2}.{3}#first'>  {4} - {5}  </a>";
                                htmlString = String.Format(htmlString2,
                                                           tempStr,
                                                           (firstNameIndex) ? "f" : "",
                                                           currentAlphaString.ToLower(),
                                                           parentThread.fileExentionString,
                                                           startSurname,
                                                           endSurname
                                                           );
                            }
                        }

                        SendToOutputFile(htmlString);
                        SendToOutputFile("<br/>");
                    }
                }

                // A failed lookup above returns early and skips this closing tag. Other exceptions
                // are reported through ProcessException.
                SendToOutputFile("<p/>");
            }
            catch (Exception e)
            {
                ProcessException("InsertSubIndexLinks()", e);
            }
        }
    }
}
