/*
 * Writes the HTML fragments of generated genealogy pages through SendToOutputFile, which sends
 * text to the current output writer and drops it when no writer is set. Link targets are built
 * from the current language preface, a page letter, a page number, the file extension and a cell
 * anchor. Individuals, families, notes and sources are looked up by list position or GEDCOM ID.
 * MakePagesDescendancy drives descendancy output: it clears per-person flags, walks the individual
 * list, and opens a new page file every groupsPerPageDescendancy groups. Each group comes from
 * MakeDescendantsForIndividual, and each page is closed with HTMLClose before the next one opens.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Net;
using System.Net.Mail;

namespace NORLADOR
{
    public partial class ProcessingThreadClass
    {
        /// <summary>
        /// Writes one entry for an individual: an anchor whose target depends on directory, the
        /// name in surname-first or first-name-first order, an optional title and GEDCOM ID, a
        /// parenthesised birth/death summary and, on grouped descendancy pages, one link per
        /// descendancy bookmark. All parts are written inline and end with a single
        /// newline-terminated break. It returns true on every path.
        /// </summary>
        private bool HTMLIndiDateLink(int directory, individual_s currentIndividual, bool includeBookmark, bool firstNameFirst)
        {
            string listString = "";
            string temp = "";

            // This prefix must match fileNamePreface in MakePagesDescendancy, or the bookmark
            // links point at files that were never written; notes pages use the same preface with
            // "n".
            string descendancyPagePrefix = string.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "d");
            string notesFileName = string.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "n");
            string pedigreePagePrefix;


            // On main pages the link goes straight to the individual's own page from IndiPage.
            if (directory == GEDCOMConstants.DIRECTORY_MAIN)
            {
                listString = IndiPage(currentIndividual);
            }
            else if (directory == GEDCOMConstants.DIRECTORY_PEDIGREE)
            {
                // With preface "en", page 3, extension "htm" and cell 5, a normal bookmark gives
                // "enp_3.htm#5" and an overflow bookmark gives "enk_3.htm#5". An individual with
                // no pedigree bookmark falls back to their own page.
                if (currentIndividual.PedigreePageBookmark != null)
                {
                    pedigreePagePrefix = "";
                    if (currentIndividual.PedigreePageBookmark.isOverflow == true)
                        pedigreePagePrefix = string.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "k");
                    else
                        pedigreePagePrefix = string.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "p");
                    listString = string.Format("{0}_{1}.{2}#{3}",
                                 pedigreePagePrefix,
                                 currentIndividual.PedigreePageBookmark.pageNumber,
                                 parentThread.fileExentionString,
                                 currentIndividual.PedigreePageBookmark.cellNumber);
                    // Unregistered copies write no overflow charts; the link leads to the "j" page instead.
                    if (currentIndividual.PedigreePageBookmark.isOverflow && !parentThread.IsRegistered())
                        listString = string.Format("{0}j.{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], parentThread.fileExentionString);
                }
                else
                    listString = IndiPage(currentIndividual);
            }
            else if (directory == GEDCOMConstants.DIRECTORY_NOTES)
            {
                // Notes links carry pagePath when usingPagePath is set. Without a notes bookmark
                // listString stays empty, so the anchor written below has an empty href.
                if (currentIndividual.NotesPageBookmark != null)
                {
                    listString = string.Format("{0}{1}_{2}.{3}#{4}",
                        usingPagePath ? pagePath : "",    /* optional pagePath */
                        notesFileName,
                        currentIndividual.NotesPageBookmark.pageNumber,
                        parentThread.fileExentionString,
                        currentIndividual.NotesPageBookmark.cellNumber);
                }
            }


            // detect and add ances tor symbol after hyperlink
            if (parentThread.settings.markAllAncestors && currentIndividual.IsAncestor)
                InsertAncestorMark();


            // This reduces to "not a descendancy page with grouping per topmost parent". For
            // DIRECTORY_DESC with grouping off, listString is still empty because no branch above
            // sets it. With grouping on, the name is written as plain text and the links come from
            // the bookmark loop at the end.
            if ((directory == GEDCOMConstants.DIRECTORY_DESC && !parentThread.settings.groupPerTopmistPerent) || directory != GEDCOMConstants.DIRECTORY_DESC)
            {
                if (includeBookmark)
                {
                    // The name attribute is the HTML-encoded upper-case surname, so every
                    // individual sharing a surname gets the same anchor name.
                    temp = string.Format("<a name=\"{0}\" href=\"{1}\">",
                                WebUtility.HtmlEncode(currentIndividual.SurName.ToUpper()),
                                listString);
                }
                else
                    temp = string.Format("<a href=\"{0}\">",
                                listString);
                // Written without a newline so the name that follows lands inside the anchor.
                SendToOutputFile(temp, false);
            }


            // surName
            if (!firstNameFirst)
            {
                // Surname-first order gives "Smith, John " and then the title. The comma is
                // written even when the surname is empty, giving ", John ".
                if (currentIndividual.SurName.Length > 0)
                    SendToOutputFile(WebUtility.HtmlEncode(currentIndividual.SurName), false);
                SendToOutputFile(", ", false);
            }

            // first names
            if (currentIndividual.FirstName.Length > 0)
            {
                // The trailing space separates the first name from the surname in first-name-first
                // order, or from the title in surname-first order.
                temp = string.Format("{0} ",
                                    WebUtility.HtmlEncode(currentIndividual.FirstName));
                SendToOutputFile(temp, false);
            }


            // First-name-first order gives "John Smith " before the title.
            if (firstNameFirst)
            {
                if (currentIndividual.SurName.Length > 0)
                    SendToOutputFile(WebUtility.HtmlEncode(currentIndividual.SurName), false);
                SendToOutputFile(" ", false);
            }

            // titles
            if (currentIndividual.Title.Length > 0)
                SendToOutputFile(WebUtility.HtmlEncode(currentIndividual.Title), false);


            // Same test as the opening anchor, so "</a>" is written exactly when "<a" was; the
            // GEDCOM ID therefore sits outside the link.
            if ((!parentThread.settings.groupPerTopmistPerent && directory == GEDCOMConstants.DIRECTORY_DESC) || directory != GEDCOMConstants.DIRECTORY_DESC)
                SendToOutputFile("</a>", false);

            if (parentThread.settings.showGEDCOMIDs)
                SendToOutputFile(WebUtility.HtmlEncode(currentIndividual.GedcomID), false);

            // born/baptisim / died/buried
            bool insertRightParen = false;
            // Any birth or baptism date opens the summary with "(". When living people are
            // suppressed and there is no death flag, the born label is followed by the living
            // label and no date is shown.
            if (currentIndividual.Birth.Date.Length > 0 | currentIndividual.Baptism.Date.Length > 0)
            {
                if (parentThread.privacySettings.supressLiving && currentIndividual.Death.Flag == false)
                {
                    temp = string.Format("({0} ", LoadLanguageString(12425));  // born
                    SendToOutputFile(temp, false);
                    temp = string.Format("{0}", LoadLanguageString(12424));  // living
                    SendToOutputFile(temp, false);
                }
                else
                {
                    // A flagged birth with a date wins. Otherwise a baptism date is used only when
                    // useBaptism is set. H5 output shows it as "bp." and other output uses the
                    // born label.
                    if (currentIndividual.Birth.Flag && currentIndividual.Birth.Date.Length > 0)
                    {
                        if (currentIndividual.Birth.Date.Length > 0)
                            temp = string.Format("({0} {1}",
                                            LoadLanguageString(12425),  // born
                                            WebUtility.HtmlEncode(currentIndividual.Birth.Date));
                    }
                    else if (parentThread.settings.useBaptism && currentIndividual.Baptism.Date.Length > 0)
                        temp = string.Format("({0} {1}",
                                        CheckOutputType((int)htmlOutputEnum.H5) ? "bp." : LoadLanguageString(12425),  // born
                                        WebUtility.HtmlEncode(currentIndividual.Baptism.Date));
                    SendToOutputFile(temp, false);
                }
                insertRightParen = true;
            }
            // The death part opens the parenthesis itself if no birth part did, and otherwise adds
            // " - ". A death date wins over a burial date, and both take the died label. Born 1900
            // and died 1950 gives "(B 1900 -  D 1950)", where B and D are the two labels; the
            // doubled space comes from the leading space in the death text.
            if (currentIndividual.Death.Date.Length > 0 | currentIndividual.Burial.Date.Length > 0)
            {
                if (!insertRightParen)
                {
                    insertRightParen = true;
                    SendToOutputFile("(", false);
                }
                else
                    SendToOutputFile(" - ", false);

                if (currentIndividual.Death.Date.Length > 0)
                    temp = string.Format(" {0} {1}",
                             LoadLanguageString(12426), // died
                             WebUtility.HtmlEncode(currentIndividual.Death.Date));
                else if (currentIndividual.Burial.Date.Length > 0)
                    temp = string.Format(" {0} {1}",
                             LoadLanguageString(12426), // died
                             WebUtility.HtmlEncode(currentIndividual.Burial.Date));
                SendToOutputFile(temp, false);
            }
            // Closes the parenthesis only if one of the two parts above opened it.
            if (insertRightParen)                               // born/baptiized/died/buried
                SendToOutputFile(")", false);

            // With grouping per topmost parent, each bookmark becomes a link to the group that
            // holds this individual, in bookmark order.
            if (parentThread.settings.groupPerTopmistPerent && directory == GEDCOMConstants.DIRECTORY_DESC)
            {
                for (int i = 0; i < currentIndividual.DescendancyBookmarks.Count; i++)
                {
                    InsertDescendancyBookmarkLink(currentIndividual, i, descendancyPagePrefix);
                }
            }

            // The only newline-terminated write in the entry, ending its line in the output file.
            SendToOutputFile("<br/>");

            return true;
        }

        /// <summary>
        /// Builds "[pagePath]&lt;preface&gt;d_&lt;page&gt;.&lt;ext&gt;#&lt;cell&gt;" from the
        /// bookmark at bookmarkNumber. For page 2, cell 14, topmost parent Smith and spouse Jones,
        /// it writes " , &lt;a href="end_2.htm#14"&gt; (Smith-Jones) &lt;/a&gt; ". The ") " is
        /// written even when neither surname is present. DescendancyBookmarks entries must be
        /// HTMLPageBookmark or the cast throws.
        /// </summary>
        private void InsertDescendancyBookmarkLink(individual_s currentIndividual, int bookmarkNumber, string descendancyPagePrefix)
        {
            HTMLPageBookmark bookmark = (HTMLPageBookmark)currentIndividual.DescendancyBookmarks.GetByIndex(bookmarkNumber);
            string bookmarkString = string.Format("{0}{1}_{2}.{3}#{4}",
                usingPagePath ? pagePath : "",    /* optional pagePath */
                descendancyPagePrefix,
                bookmark.pageNumber,
                parentThread.fileExentionString,
                bookmark.cellNumber);
            string temp = string.Format(" , <a href=\"{0}\">", bookmarkString);
            SendToOutputFile(temp, false);

            // Reads the same bookmark again by index to get the topmost parent and spouse stored
            // with it; either may be null.
            individual_s parent = ((HTMLPageBookmark)currentIndividual.DescendancyBookmarks.GetByIndex(bookmarkNumber)).topMostParent;
            individual_s spouce = ((HTMLPageBookmark)currentIndividual.DescendancyBookmarks.GetByIndex(bookmarkNumber)).topMostSpouce;
            if (parent != null)
            {
                temp = string.Format(" ({0}", WebUtility.HtmlEncode(parent.SurName));
                SendToOutputFile(temp, false);
            }
            if (spouce != null)
            {
                temp = string.Format("-{0}", WebUtility.HtmlEncode(spouce.SurName));
                SendToOutputFile(temp, false);
            }
            SendToOutputFile(") ", false);

            SendToOutputFile("</a> ", false);
        }



        /// <summary>
        /// Positional lookup into the sorted individualList; SortedList.GetByIndex throws
        /// ArgumentOutOfRangeException for an index outside 0..Count-1.
        /// </summary>
        private individual_s GetIndividual(int index)
        {
            return ((individual_s)individualList.GetByIndex(index));
        }

        /// <summary>
        /// Two-step lookup: individualList_GEDCOM maps a GEDCOM ID to a position in individualList,
        /// for example "I12" to 40 and then GetByIndex(40). An unknown ID returns null.
        /// </summary>
        private individual_s GetIndividual(string gedcomString)
        {
            int index = individualList_GEDCOM.IndexOfKey(gedcomString);
            if (index != -1)
            {
                int sortedIndex = (int)individualList_GEDCOM.GetByIndex(index);
                return ((individual_s)individualList.GetByIndex(sortedIndex));
            }
            else
                return null;
        }

        /// <summary>
        /// Positional lookup into familyList, with the same range rule as the individual lookup.
        /// </summary>
        private family_s GetFamily(int index)
        {
            return ((family_s)familyList.GetByIndex(index));
        }

        /// <summary>
        /// familyList is keyed directly by GEDCOM ID, so one IndexOfKey finds the family; a missing
        /// ID returns null. SortedList.IndexOfKey throws ArgumentNullException for a null key.
        /// </summary>
        private family_s GetFamily(string gedcomString)
        {
            int index = familyList.IndexOfKey(gedcomString);
            if (index != -1)
                return ((family_s)familyList.GetByIndex(index));
            else
                return null;
        }

        /// <summary>
        /// Same keyed pattern for notes; any negative index from IndexOfKey means absent and
        /// returns null.
        /// </summary>
        private note_s GetNote(string gedcomString)
        {
            int index = noteList.IndexOfKey(gedcomString);
            if (index < 0)
                return null;
            return ((note_s)noteList.GetByIndex(index));
        }

        /// <summary>
        /// Same keyed pattern for sources, returning null when the ID is not in sourceList.
        /// </summary>
        private source_s GetSource(string gedcomString)
        {
            int index = sourceList.IndexOfKey(gedcomString);
            if (index < 0)
                return null;
            return ((source_s)sourceList.GetByIndex(index));
        }

        /// <summary>
        /// Writes the birth/baptism and death/burial block. On main pages each part ends with
        /// "&lt;br/&gt;" and a gender line is added. On descendancy pages a gender tag comes first
        /// and birth and death share one line joined by " - ". It returns true when a birth/baptism
        /// or death part was written; gender lines alone leave it false.
        /// </summary>
        private bool HTMLBirthDeath(individual_s theIndividual, int directory, int indentClassNumber)
        {
            bool didWriteSomething = false;

            string temp = "";
            string indentClass = "";
            // A number of 0 or less adds no indent span. Number 2 on main pages gives "<span
            // class="Indent2 FColor1"/>", and elsewhere gives "<span class="Indent2"/>".
            if (indentClassNumber > 0)
            {
                if (directory == GEDCOMConstants.DIRECTORY_MAIN)
                    indentClass = string.Format("<span class=\"Indent{0} FColor1\"/>",
                                   indentClassNumber);
                else
                    indentClass = string.Format("<span class=\"Indent{0}\"/>",
                                   indentClassNumber);
            }

            // Gender 7 and 6 select the two language labels; any other value writes no tag.
            if (directory == GEDCOMConstants.DIRECTORY_DESC)    // only do this on descendancy pages
                if (theIndividual.Gender == 7)
                {
                    temp = string.Format("{1}[{0}] ", LoadLanguageString(12409), indentClass); // Female
                    SendToOutputFile(temp, false);
                }
                else if (theIndividual.Gender == 6)
                {
                    temp = string.Format("{1} [{0}] ", LoadLanguageString(12410), indentClass); // Male
                    SendToOutputFile(temp, false);
                }


            // Both tests must pass: a birth or baptism flag, and at least one birth or baptism
            // date or place. The non-short-circuit | operators only compare lengths, so evaluating
            // every operand has no side effect.
            if (theIndividual.Birth.Flag | theIndividual.Baptism.Flag)
            {
                if (theIndividual.Birth.Date.Length > 0 | theIndividual.Birth.Place.Length > 0
                | theIndividual.Baptism.Date.Length > 0 | theIndividual.Baptism.Place.Length > 0)
                {
                    bool didBirthDate = false;

                    didWriteSomething = true;
                    // ******************************* BIRTH/BAPTISM DATE ********************************************

                    if (theIndividual.Birth.Date.Length > 0 | theIndividual.Baptism.Date.Length > 0)
                    {
                        // For suppressed living people, the born label and living label replace
                        // the date and didBirthDate is set so the label is not repeated before the
                        // place.
                        if (parentThread.privacySettings.supressLiving & theIndividual.Death.Flag == false)
                        {
                            temp = string.Format("{1} {0} ", LoadLanguageString(12425), indentClass);
                            SendToOutputFile(temp, false);
                            didBirthDate = true;
                            SendToOutputFile(LoadLanguageString(12424), false);  // living
                            SendToOutputFile(" ", false);

                        }

                        else
                        {
                            // A flagged birth with a date takes this branch. Any other case falls
                            // to the baptism branch, which writes only when useBaptism is set and
                            // a baptism date exists.
                            if (theIndividual.Birth.Flag && theIndividual.Birth.Date.Length > 0)
                            { // this is a birth
                                if (theIndividual.Birth.Date.Length > 0)
                                {
                                    temp = string.Format("{1} {0} ", LoadLanguageString(12425), indentClass);
                                    SendToOutputFile(temp, false);
                                    didBirthDate = true;
                                    temp = string.Format(" {0} ", WebUtility.HtmlEncode(theIndividual.Birth.Date));
                                }
                            }
                            else
                            {// this is a baptism
                                if (parentThread.settings.useBaptism)
                                {
                                    if (theIndividual.Baptism.Date.Length > 0)
                                    {
                                        // H5 output writes the abbreviation "bp." before the date;
                                        // other outputs write the born label.
                                        if (CheckOutputType((int)htmlOutputEnum.H5))
                                        {
                                            temp = string.Format("{0} {1}", indentClass, "bp. ");
                                            SendToOutputFile(temp, false);
                                            didBirthDate = true;
                                        }
                                        else
                                        {
                                            temp = string.Format("{1} {0} ", LoadLanguageString(12425), indentClass);
                                            SendToOutputFile(temp, false);
                                            didBirthDate = true;
                                        }

                                        temp = string.Format(" {0} ", WebUtility.HtmlEncode(theIndividual.Baptism.Date));
                                    }
                                }
                            }
                            SendToOutputFile(temp, false);
                        }
                    }


                    // ******************************* BIRTH/BAPTISM PLACE ********************************************

                    if (theIndividual.Birth.Flag)
                    { // this is a birth
                        // The birth/baptism choice for the place uses Birth.Flag alone, not the
                        // date. didBirthDate makes the label appear once: a place with no date
                        // written above gets the label first, as in " B London".
                        if (theIndividual.Birth.Place.Length > 0)
                        {
                            if (!didBirthDate)
                            {
                                temp = string.Format(" {0} ", LoadLanguageString(12425));
                                SendToOutputFile(temp, false);
                                didBirthDate = true;
                            }
                            SendToOutputFile(WebUtility.HtmlEncode(theIndividual.Birth.Place), false);
                        }
                    }
                    else
                    {// this is a baptism
                        // Baptism places appear only when useBaptism is set, with the same
                        // once-only label rule as birth places.
                        if (parentThread.settings.useBaptism && theIndividual.Baptism.Place.Length > 0)
                        {
                            if (!didBirthDate)
                            {
                                if (CheckOutputType((int)htmlOutputEnum.H5))
                                {
                                    temp = " bp. ";
                                    SendToOutputFile(temp, false);
                                }
                                else
                                {
                                    temp = string.Format(" {0} ", LoadLanguageString(12425));
                                    SendToOutputFile(temp, false);
                                }
                                didBirthDate = true;
                            }
                            SendToOutputFile(WebUtility.HtmlEncode(theIndividual.Baptism.Place), false);
                        }
                    }

                    // ******************************* TAIL ********************************************

                    if (directory == GEDCOMConstants.DIRECTORY_MAIN)
                        SendToOutputFile("<br/>", false);

                }

            }


            // ******************************* DEATH/BURIAL DATE ********************************************
            if (theIndividual.Death.Flag)
            {
                // Burial data is shown only under a death flag and only when at least one of the
                // four death or burial fields is filled.
                if (theIndividual.Death.Date.Length > 0
                | theIndividual.Death.Place.Length > 0
                | theIndividual.Burial.Date.Length > 0
                | theIndividual.Burial.Place.Length > 0)
                {
                    // On descendancy pages the death part joins the birth part with " - ", but
                    // only when a birth part was written before it.
                    if (directory == GEDCOMConstants.DIRECTORY_DESC && didWriteSomething)
                        SendToOutputFile(" - ", false);

                    // The indent span follows a leading space here, so main pages get " <span
                    // .../>D " before the date.
                    temp = string.Format(" {1}{0} ", LoadLanguageString(12426), indentClass);
                    SendToOutputFile(temp, false);
                    didWriteSomething = true;


                    // A death date wins over a burial date. The place is chosen independently
                    // below, so a death date can pair with a burial place.
                    if (theIndividual.Death.Date.Length > 0)
                    {
                        temp = string.Format(" {0} ", WebUtility.HtmlEncode(theIndividual.Death.Date));
                        SendToOutputFile(temp, false);
                    }
                    else if (theIndividual.Burial.Date.Length > 0)
                    {
                        temp = string.Format(" {0} ", WebUtility.HtmlEncode(theIndividual.Burial.Date));
                        SendToOutputFile(temp, false);
                    }


                    // ******************************* DEATH/BURIAL PLACE ********************************************
                    if (theIndividual.Death.Place.Length > 0)
                        SendToOutputFile(WebUtility.HtmlEncode(theIndividual.Death.Place), false);
                    else if (theIndividual.Burial.Place.Length > 0)
                        SendToOutputFile(WebUtility.HtmlEncode(theIndividual.Burial.Place), false);

                    if (directory == GEDCOMConstants.DIRECTORY_MAIN)
                        SendToOutputFile("<br/>", false);
                }
            }

            // The main-page gender line reads "<span .../> Label: Value<br/>". It is written
            // whether or not any birth or death data was shown.
            if (directory == GEDCOMConstants.DIRECTORY_MAIN)
            {
                if (theIndividual.Gender == 7)
                {
                    temp = string.Format("{2} {0}: {1}<br/>", LoadLanguageString(12413), LoadLanguageString(12409), indentClass);
                    SendToOutputFile(temp, false);
                }
                else if (theIndividual.Gender == 6)
                {
                    temp = string.Format("{2} {0}: {1}<br/>", LoadLanguageString(12413), LoadLanguageString(12410), indentClass);
                    SendToOutputFile(temp, false);
                }
            }

            // Callers can use this to decide whether the block needs further separators.
            return didWriteSomething;
        }





        /// <summary>
        /// Writes an h3 link to the base page of the current language, "[pagePath]&lt;base
        /// name&gt;.&lt;ext&gt;", followed by a newline.
        /// </summary>
        private void HTMLLinkToBase()
        {
            string url = "<h3><a href=\"{0}{1}.{2}\">{3}</a></h3>";
            string tempString = string.Format(url,
                usingPagePath ? pagePath : "",
                parentThread.basePageNamesForLanguages[parentThread.currentOutputLanguage],
                parentThread.fileExentionString,
                LoadLanguageString((int)regStringIndexEnum._ReturnToFirst));
            SendToOutputFile(tempString);
        }

        /// <summary>
        /// Jumps to the "#TopOfPage" fragment of the same page; the link text is fixed and not
        /// taken from the language strings.
        /// </summary>
        private void HTMLLinkToTop()
        {
            SendToOutputFile("<a href=\"#TopOfPage\">Back to Top Of Page</a>");
        }


        /// <summary>
        /// Writes the credit paragraph: a break, a label that depends on registration, a linked
        /// icon, a link to the author page named with the language preface, and the version text.
        /// The shareware notice is added only for top-of-page credits on unregistered copies.
        /// </summary>
        private void HTMLInsertAuthorCredit(bool forTopOfPage)
        {
            string authorPageName = string.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], softwareAuthorPageName);
            this.HTMLBreak();
            SendToOutputFile("<p class=\"Credit\">", false);
            string tempString = string.Format("{0} ", parentThread.IsRegistered() ? LoadLanguageString(12390)  // create with
                                                        : LoadLanguageString(12391)); // created with
            SendToOutputFile(tempString, false);

            tempString = string.Format("<a href=\"{0}\"><img src=\"{1}\" alt=\"{2} {3}\"/></a>",
                "http://www.genealogy-pages.example", /* htmlAppLink */
                "q1.gif", /* appIconFileName */
                "NORLADOR",
                LoadLanguageString(12405));
            SendToOutputFile(tempString, false);

            tempString = string.Format("<a href=\"{0}{1}.{2}\">{3}</a> {4} {5} ",
                usingPagePath ? pagePath : "",    /* optional pagePath */
                authorPageName,
                parentThread.fileExentionString,
                "NORLADOR", // appName
                LoadLanguageString(12422), /* V */
                "4.39");   /* version */
            SendToOutputFile(tempString, false);

            if (forTopOfPage && !parentThread.IsRegistered())
            {
                tempString = string.Format("<small><small>{0}</small></small>", LoadLanguageString(12415)); // shareware
                SendToOutputFile(tempString, false);
            }
            SendToOutputFile("</p>");
        }

        /// <summary>
        /// Written only when a user name is set and includeCopyRight is on. The year comes from the
        /// local clock when the page is generated.
        /// </summary>
        private void HTMLInsertCopyright()
        {
            string currentYear = DateTime.Now.ToString("yyyy");
            string temp;
            if (parentThread.userInfoStructure.username.Length > 0 && parentThread.settings.includeCopyRight)
            {
                temp = string.Format("<p class=\"Credit\">{0} {1} {2} </p>",
                                LoadLanguageString(12486),
                                currentYear,
                                parentThread.userInfoStructure.username);
                SendToOutputFile(temp);
            }
        }


        /// <summary>
        /// Newline-terminated write; when streamWriterOutput is null the text is silently dropped.
        /// </summary>
        private void SendToOutputFile(string theString)
        {
            if (streamWriterOutput != null)
                streamWriterOutput.WriteLine(theString);
        }

        /// <summary>
        /// With withCarriageReturn false, consecutive fragments join on one line, which is how the
        /// entry writers above build a single HTML line from many calls.
        /// </summary>
        private void SendToOutputFile(string theString, bool withCarriageReturn)
        {
            if (streamWriterOutput != null)
                if (withCarriageReturn)
                    streamWriterOutput.WriteLine(theString);
                else
                    streamWriterOutput.Write(theString);
        }

        /// <summary>
        /// Writes a paragraph explaining the ancestor mark: an intro label, the mark image, a
        /// second label, then the name of the individual at position ancestorsOfIndividualNumber.
        /// The name is linked to their page when createFamilyPages is on. A trailing "&lt;br/&gt;"
        /// line is written only when living people are suppressed.
        /// </summary>
        private void InsertRedDotExplanation()
        {
            string tempString = "";
            string variantString = "";

            variantString = string.Format("<p class=\"RedDot\">{0} ", LoadLanguageString(12361));
            SendToOutputFile(variantString, false);


            this.InsertAncestorMark();
            variantString = string.Format(" {0} ", LoadLanguageString(12362));//     maps to:
            SendToOutputFile(variantString, false);

            if (parentThread.settings.createFamilyPages)
            {
                tempString = IndiPage(GetIndividual(parentThread.ancestorsOfIndividualNumber));
                // This link carries pagePath when usingPagePath is set, while HTMLIndiDateLink
                // uses the IndiPage result alone.
                variantString = string.Format("<a href=\"{0}{1}\">", usingPagePath ? pagePath : "", tempString);
                SendToOutputFile(variantString, false);
            }

            // The first name gets a trailing space. The surname and title follow with no separator
            // written between them.
            if (GetIndividual(parentThread.ancestorsOfIndividualNumber).FirstName.Length > 0
                && GetIndividual(parentThread.ancestorsOfIndividualNumber).FirstName.Length > 0)
            {
                variantString = string.Format("{0} ", WebUtility.HtmlEncode(GetIndividual(parentThread.ancestorsOfIndividualNumber).FirstName));
                SendToOutputFile(variantString, false);
            }

            if (GetIndividual(parentThread.ancestorsOfIndividualNumber).SurName.Length > 0
            && GetIndividual(parentThread.ancestorsOfIndividualNumber).SurName.Length > 0)
                SendToOutputFile(WebUtility.HtmlEncode(GetIndividual(parentThread.ancestorsOfIndividualNumber).SurName), false);

            if (GetIndividual(parentThread.ancestorsOfIndividualNumber).Title.Length > 0)
            {
                SendToOutputFile(WebUtility.HtmlEncode(GetIndividual(parentThread.ancestorsOfIndividualNumber).Title), false);
            }

            if (parentThread.settings.createFamilyPages)
                SendToOutputFile("</a>", false);

            if (parentThread.privacySettings.supressLiving)
                SendToOutputFile("<br/>");
        }

        /// <summary>
        /// Writes the given address unchanged, followed by a break tag, as one newline-terminated
        /// line.
        /// </summary>
        private void InsertAntiSpamEmailLink(string email, string divOrSpan)
        {
            SendToOutputFile(string.Format("{0}</BR>", email));
        }

        /// <summary>
        /// The ancestor mark is an inline image, q5.gif, with an empty alt text, so screen readers
        /// skip it.
        /// </summary>
        private void InsertAncestorMark()
        {
            string tempString = string.Format("<img alt=\"\" src=\"{0}\"/>", "q5.gif");
            SendToOutputFile(tempString, false);
        }

        /// <summary>
        /// Shows a modal message box naming the individual and the missing family ID; generation
        /// waits until the user dismisses it.
        /// </summary>
        private void PopupMissingFamilyWarning(string individualName, string familyID)
        {
            string temp = string.Format(
                "Warning:  Indidual '{0}' references Family '{1}'.  The GEDCOM file does not contain a Family record for '{1}'.",
                individualName, familyID);
            MessageBox.Show(temp);
        }



        /// <summary>
        /// Builds the descendancy page files. Pages are named "&lt;output
        /// prefix&gt;&lt;preface&gt;d_&lt;n&gt;.&lt;ext&gt;" and n starts at 0. Each page holds
        /// groupsPerPageDescendancy groups. It returns false after reporting the first exception
        /// and true once the last page is closed.
        /// </summary>
        private bool MakePagesDescendancy()
        {
            int pageCtrDescendancyPages, groupsWritten, individualIndex;
            StreamWriter sw;
            string fileName;
            string temp;
            int bookmarkCounter = 0;
            try
            {

                pageCtrDescendancyPages = 0;
                groupsWritten = 0;

                try
                {
                    // Clears SpouceUsed and DescendancyBookmarks on every individual, because the
                    // main loop and the group writer set them and values set before this call must
                    // not carry over.
                    for (individualIndex = 0; individualIndex < individualList.Count; individualIndex++)
                    {
                        GetIndividual(individualIndex).SpouceUsed = false;
                        GetIndividual(individualIndex).DescendancyBookmarks.Clear();
                    }
                }
                catch (Exception ex)
                {
                    ProcessException("MakePagesDescendancy()  pgctr < individualList.Count", ex);
                    return false;
                }

                // Starting as true keeps the page counter at 0 for the first file and blocks
                // reopening a page until a group has been written to it.
                bool pageIsEmpty = true;

                for (individualIndex = 0; individualIndex < individualList.Count; individualIndex++)
                {
                    // A page opens at the first individual, or once the current page has content
                    // and groupsWritten is a multiple of groupsPerPageDescendancy. With 3 per
                    // page, the individual after groups 3, 6 and so on opens a new file. A setting
                    // of 0 throws DivideByZeroException once a group is written, and the outer
                    // handler returns false.
                    if (individualIndex == 0 || (!pageIsEmpty && groupsWritten % parentThread.settings.groupsPerPageDescendancy == 0))
                    {

                        try
                        {

                            // ***************************** creating new file ************************************
                            if (groupsWritten != 0)
                            {
                                // we have finished the last file so we need to close out last file before open the new file
                                HTMLClose(parentThread.currentOutputLanguage);
                            }
                            // The counter moves on only when the previous page had a group, so the
                            // files run 0, 1, 2 while the visible title shows counter+1.
                            if (pageIsEmpty == false)
                                pageCtrDescendancyPages++;     // to start at page numer "0"

                            string fileNamePreface = string.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "d");

                            // With output prefix "site/", preface "en", page 2 and extension
                            // "htm", this gives "site/end_2.htm". The same preface plus "d" is
                            // used by descendancyPagePrefix in HTMLIndiDateLink, and the two must stay in
                            // step or descendancy links miss.
                            fileName = string.Format("{0}{1}_{2}.{3}",
                                      parentThread._textBoxOutputFile.Text,
                                      fileNamePreface,
                                      pageCtrDescendancyPages,
                                      parentThread.fileExentionString);

                            temp = string.Format("{0} {1} {2}",
                                                parentThread.customizePageSettings[parentThread.currentOutputLanguage].textBeforePageNumberDescendency,
                                                pageCtrDescendancyPages + 1,
                                                parentThread.customizePageSettings[parentThread.currentOutputLanguage].textAfterPageNumberDescendency);


                            // After HTMLOpen the following SendToOutputFile calls go to the new
                            // page; pageIsEmpty resets until a group lands on it.
                            sw = HTMLOpen(fileName, temp, true, false, parentThread.currentOutputLanguage);
                            pageIsEmpty = true;
                            SendToOutputFile("<p>");
                            // The status bar shows the zero-based page counter, one less than the
                            // page title.
                            temp = string.Format("{0} - {1}", LoadDialogLanguageString(GEDCOMConstants.TXT_2349_Doing_descendanciesA), pageCtrDescendancyPages);  // updating descendancy pages       

                            parentThread.UpdateStatusBar((int)statusBoxControlEnum._dynamicStatusBar, temp, true);

                        }

                        catch (Exception ex)
                        {
                            ProcessException("MakePagesDescendancy()  !haventFoundOneYet", ex);
                            return false;
                        }
                    }
                    individual_s individual = GetIndividual(individualIndex);

                    bool hasKids = HasKids(individual);
                    bool hasParents = HasParents(individual);

                    // A person starts a new group only when not already marked as
                    // a used spouse and either grouping is off and they have children, or grouping
                    // is on and they have no parents. Everyone else falls to the spouse-marking
                    // branch below or is skipped.
                    if (!((individual.SpouceUsed == true || hasKids == false || parentThread.settings.groupPerTopmistPerent) &&
                        (individual.SpouceUsed == true || hasParents == true || parentThread.settings.groupPerTopmistPerent == false)))
                    {

                        try
                        {
                            // GetSpouse is called with 0, 1, 2 and so on until it returns null,
                            // and the loop stops at the first spouse who has parents. If any
                            // spouse has parents, this individual starts no group here.
                            int theSpouseCounter = 0;   // start at 0 because we are querying this because it IS used once
                            individual_s tempSpouse = null;
                            bool spouseHasParents = false;
                            tempSpouse = GetSpouse(individual, theSpouseCounter++);
                            try
                            {
                                while (tempSpouse != null)
                                {
                                    spouseHasParents = HasParents(tempSpouse);
                                    if (spouseHasParents)
                                    {        // change the starting point since the "used once" spouse is actually not used at all
                                        break;
                                    }
                                    tempSpouse = GetSpouse(individual, theSpouseCounter++);
                                }
                            }
                            catch (Exception ex)
                            {
                                ProcessException("MakePagesDescendancy()  while (spouse != null)", ex);
                                return false;
                            }
                            if (spouseHasParents == false)
                            {
                                // PAGE, top level descendancy PAGE

                                // MAKE A PAGE -  Descendancy PAGE
                                try
                                {
                                    // Generation 0 with the individual as their own topmost
                                    // parent. bookmarkCounter is passed by ref so numbering
                                    // continues across groups and pages.
                                    MakeDescendantsForIndividual(individual, 0, false, pageCtrDescendancyPages, ref bookmarkCounter, individual, null);

                                    HTMLLinkToBase();
                                    // Every group except the last slot on a page gets a break.
                                    // With 3 per page, groupsWritten 0 and 1 get one and 2 does
                                    // not.
                                    if (groupsWritten % parentThread.settings.groupsPerPageDescendancy != (parentThread.settings.groupsPerPageDescendancy - 1))
                                        HTMLBreak();
                                    groupsWritten++;
                                    pageIsEmpty = false;
                                }
                                catch (Exception ex)
                                {
                                    ProcessException("MakePagesDescendancy()  !spouseHasParents", ex);
                                    return false;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ProcessException("MakePagesDescendancy()  !currentIndividual.SpouceUsed && hasKids", ex);
                            return false;
                        }
                    }
                    else if (individual.SpouceUsed == false)
                    {   // Only the spouce has parents
                        // set spouce as used so we do not make a page for him/her later
                        for (int fctr = 0; fctr < individual.SpouseOfFamily.Count; fctr++)
                        {
                            // For each family in which this individual is a spouse, both husband
                            // and wife are flagged, this individual included, so later positions
                            // in the list skip them. A husband or wife ID missing from
                            // individualList_GEDCOM gives index -1, GetByIndex throws, and the
                            // method returns false.
                            try
                            {
                                string familyID = (string)individual.SpouseOfFamily.GetByIndex(fctr);
                                family_s currentFamily = GetFamily(familyID);
                                if (currentFamily != null && currentFamily.Husband != null)
                                {
                                    int listIndex = individualList_GEDCOM.IndexOfKey(currentFamily.Husband);
                                    int spouseIndex = (int)individualList_GEDCOM.GetByIndex(listIndex);
                                    individual_s familySpouse = GetIndividual(spouseIndex);
                                    familySpouse.SpouceUsed = true;
                                }
                                if (currentFamily != null && currentFamily.Wife != null)
                                {
                                    int listIndex = individualList_GEDCOM.IndexOfKey(currentFamily.Wife);
                                    int spouseIndex = (int)individualList_GEDCOM.GetByIndex(listIndex);
                                    individual_s familySpouse = GetIndividual(spouseIndex);
                                    familySpouse.SpouceUsed = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                ProcessException("MakePagesDescendancy()  fctr < currentIndividual.SpouseOfFamily.Count", ex);
                                return false;
                            }
                        }
                    }
                }
                // Closes the last page. This call is also reached when individualList is empty and
                // no page was opened.
                HTMLClose(parentThread.currentOutputLanguage);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception not caught inside is reported with a general label and ends
                // generation with false; no HTMLClose is called on these paths.
                ProcessException("MakePagesDescendancy()", ex);
                return false;
            }
        }


        /// <summary>
        /// Writes numberOfSpace single spaces inline; zero or a negative count writes nothing.
        /// </summary>
        private void InsertSpaces(int numberOfSpace)
        {
            for (int i = 0; i < numberOfSpace; i++)
                SendToOutputFile(" ", false);
        }


    }

}
