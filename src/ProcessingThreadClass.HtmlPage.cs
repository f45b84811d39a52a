/*
 * Writes the HTML framing of each output page and the person links inside it, all through
 * SendToOutputFile into the shared streamWriterOutput. HTMLOpen opens that writer only when it is
 * null, then writes the head, the body start, the page heading and optional notices. Page content
 * follows, and HTMLClose then writes footer pieces and custom closing text, closes the writer and
 * sets it back to null, so each HTMLOpen is paired with one HTMLClose. HTMLParents and
 * HTMLIndiLink write name links whose targets IndiPage computes from an individual's Page_index.
 * CreateLogFile stands apart and does its work only when the mega debug flag is set.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace NORLADOR
{
    partial class ProcessingThreadClass
    {
        /// <summary>
        /// Returns true without touching disk unless the mega debug bit is set in
        /// parentThread.debugFlags. Otherwise it creates norlador.log, overwriting any earlier
        /// copy, closes it at once and passes a first entry to parentThread.WriteToLogFile. False
        /// means the file could not be created, and the user has already seen a message box naming
        /// the path.
        /// </summary>
        private bool CreateLogFile()
        {
            if ((parentThread.debugFlags & (int)NORLADOR.DebugFlags.DEBUG_NORLADOR_MEGA) == 0) return true;

            System.IO.StreamWriter myFile = null;
            string outputFile = "";
            try
            {
                // The folder text is used as typed with the file name appended and no separator
                // added, so it must end in its own separator: C:\out\ gives C:\out\norlador.log.
                outputFile = parentThread._textBoxOutputFile.Text + @"norlador.log";
                myFile = new System.IO.StreamWriter(outputFile);
            }
            catch (Exception e)
            {
                string s1 = String.Format(LoadDialogLanguageString((int)StringFlags.LABEL_AlerDialog_FILE_CANNOT_BE_OPENED_FOR_OUTPUT), outputFile, "NORLADOR");
                System.Windows.Forms.MessageBox.Show(s1 + "\n\r" + e.Message);
                return false;
            }

            // The writer here only creates or empties the file; it is closed before any log entry
            // is written.
            myFile.Close();

            if (myFile != null)
            {
                parentThread.WriteToLogFile("NORLADOR Log File Created ");
            }

            return true;
        }




        /// <summary>
        /// Starts a page and returns the shared writer. If streamWriterOutput already holds a
        /// writer, that writer is reused and fname is ignored; otherwise a new file is created at
        /// fname, overwriting any old one, with fileEncoding. Returns null only when that open
        /// fails, after a message box. Failures while writing the header are passed to
        /// ProcessException and rethrown. Each successful call adds one to totalFilesCreated,
        /// including calls that reuse the writer.
        /// </summary>
        private StreamWriter HTMLOpen(string fname, string pageTitle, bool showDOBdisclamer, bool includeMetaTags, int outputFormat)
        {
            string tempContent = "";

            try
            {
                if (streamWriterOutput == null)
                    streamWriterOutput = new System.IO.StreamWriter(fname, false, fileEncoding);
            }
            catch (Exception headerException)
            {
                string fileOpenRequest1 = String.Format(LoadDialogLanguageString((int)StringFlags.LABEL_AlerDialog_FILE_CANNOT_BE_OPENED_FOR_OUTPUT), fname, "NORLADOR");
                System.Windows.Forms.MessageBox.Show(fileOpenRequest1 + "\n\r" + headerException.Message);
                return null;
            }

            try
            {
                SendToOutputFile("<html><head>");

                SendToOutputFile("<link href=\"norlador.css\" rel=\"stylesheet\" type=\"text/css\"/>");

                // A Content-Language meta is written only for Russian output; other languages get
                // none.
                if (parentThread.currentOutputLanguage == (int)LabelFlags.RUSSION_SELECTED)
                    SendToOutputFile("<meta http-equiv=\"Content-Language\" content=\"ru\">");
                // Only char_set 5 adds a charset meta tag. The other listed values, and any value
                // not listed, add nothing, which leaves the encoding for the browser to detect.
                switch (char_set)
                {
                    case 1 /* ASCII */: break;
                    case 3/* ANSEL */: break;
                    case 2/* ANSI */: break;
                    case 4/* UNICODE */: break;
                    case 5/* UTF-8 */: SendToOutputFile("<meta http-equiv=\"Content-Type\" content=\"text/html;charset=utf-8\">"); break;

                }

                // When requested, adds generator, author, website, description and keyword meta
                // tags. Their values are constants in this method and do not come from settings.
                if (includeMetaTags)
                {
                    tempContent = string.Format("<meta name=\"GENERATOR\" content=\"{0} Version {1}\"/>", "NORLADOR", "4.39");
                    SendToOutputFile(tempContent);
                    tempContent = string.Format("<meta name=\"Author\" content=\"{0}\"/>", "Sam Writer");
                    SendToOutputFile(tempContent);
                    tempContent = string.Format("<meta name=\"Website Address\" content=\"{0}\"/>", "http://www.norlador.example");
                    SendToOutputFile(tempContent);
                    tempContent = String.Format("<meta name=\"Description\" content=\"Program to export GEDCOM file to HTML\"/>");
                    SendToOutputFile(tempContent);
                    tempContent = string.Format("<meta name=\"KeyWords\" content=\"GEDCOM to HTML, Software, Genealogy, Family Tree, {0}, {1}\"/>", "NORLADOR", "Sam Writer");
                    SendToOutputFile(tempContent);
                }
            }
            catch (Exception e)
            {
                ProcessException(" HTMLOpen  Add Header Info To File", e);
                throw e;
            }

            // The title is written as given and is not HTML-encoded, so any markup in pageTitle
            // reaches the page unchanged.
            string htmlString = string.Format("<title>{0}</title>", pageTitle);
            SendToOutputFile(htmlString);
            string customText = "";

            try
            {
                // Picks the per-language text that goes at the end of head according to the page
                // type; unknown types fall back to the family text. A null text is skipped, and
                // any other text is written as raw HTML.
                switch (outputFormat)
                {
                    case (int)OutputType.FAMILY_TYPE: customText = parentThread.customizePageSettings[parentThread.currentOutputLanguage].textBeforeContentFamily; break;
                    case (int)OutputType.DESCENDENCY_TYPE: customText = parentThread.customizePageSettings[parentThread.currentOutputLanguage].textBeforeContentDescendency; break;
                    case (int)OutputType.PEDIGREE_TYPE: customText = parentThread.customizePageSettings[parentThread.currentOutputLanguage].textBeforeContentPedigree; break;
                    case (int)OutputType.NOTES_TYPE: customText = parentThread.customizePageSettings[parentThread.currentOutputLanguage].textBeforeContentNotes; break;
                    default: customText = parentThread.customizePageSettings[parentThread.currentOutputLanguage].textBeforeContentFamily; break;
                }

                if (customText != null) SendToOutputFile(customText);
            }
            catch (Exception e)
            {
                ProcessException(" HTMLOpen  Getting customStartText", e);
                throw e;
            }

            // The body start tag goes out in two pieces, "<body" and then ">". Anything written
            // between the two would become attributes of the body tag.
            SendToOutputFile("</head>", false);
            SendToOutputFile("<body", false);

            SendToOutputFile(">", true);
            // The TopOfPage anchor comes right after the body start and before the visible
            // heading.
            SendToOutputFile("<a name=\"TopOfPage\"></a>");

            htmlString = string.Format("<h2>{0}</h2>", pageTitle);
            SendToOutputFile(htmlString);

            try
            {
                // The ancestor-mark explanation and both notices below appear only when
                // showDOBdisclamer is true.
                if (parentThread.settings.markAllAncestors && showDOBdisclamer)
                {
                    InsertRedDotExplanation();
                }
            }
            catch (Exception e)
            {
                ProcessException(" HTMLOpen  InsertRedDotExplanation", e);
                throw e;
            }


            try
            {

                // With living people suppressed, the notice ends with </p>. The matching <p
                // class="Supress"> is written here only when ancestor marking is off; when marking
                // is on, the notice text follows whatever InsertRedDotExplanation wrote. With
                // marking on and suppression off, only a rule is added.
                if (parentThread.privacySettings.supressLiving && showDOBdisclamer)
                {
                    if (!parentThread.settings.markAllAncestors) SendToOutputFile("<p class=\"Supress\">", false);
                    htmlString = string.Format("{0}.<hr/></p>", LoadLanguageString((int)StringFlags.LABEL_reportText_Living));
                    SendToOutputFile(htmlString);
                }
                else if (parentThread.settings.markAllAncestors && showDOBdisclamer)
                {
                    SendToOutputFile("<hr/><p/>");
                }
            }
            catch (Exception e)
            {
                ProcessException(" HTMLOpen  showDOBdisclamer", e);
                throw e;
            }
            try
            {
                // Unregistered copies get two linked images, aligned left and right, each with the
                // program name and the localized produced-by text in its alt.
                // HTMLInsertAuthorCredit(true) follows; HTMLClose writes the same credit with
                // false.
                if (!parentThread.IsRegistered())
                {
                    String tempString = "<a href=\"{0}\"><img alt=\"\" src=\"{1}\" alt=\"{2} {3}\" align=\"left\"/></a>";
                    htmlString = String.Format(tempString,
                                                   "http://www.norlador.example",
                                                   "q1.gif",
                                                   "NORLADOR",
                                                   LoadLanguageString((int)StringFlags.LABEL_reportText_Produced_by));
                    SendToOutputFile(htmlString);

                    tempString = "<a href=\"{0}\"><img alt=\"\" src=\"{1}\" alt=\"{2} {3}\" align=\"right\"/></a>";
                    htmlString = String.Format(tempString,
                                                    "http://www.norlador.example",
                                                    "q1.gif",
                                                    "NORLADOR",
                                                    LoadLanguageString((int)StringFlags.LABEL_reportText_Produced_by));
                    SendToOutputFile(htmlString);

                    HTMLInsertAuthorCredit(true);
                }
            }
            catch (Exception e)
            {
                ProcessException(" HTMLOpen  HTMLInsertAuthorCredit", e);
                throw e;
            }

            totalFilesCreated++;
            return streamWriterOutput;
        }

        private bool HTMLClose(int outputFormat)
        {
            try
            {
                if (outputFormat != -1)
                {
                    HTMLInsertAuthorCredit(false);
                    HTMLLinkToTop();
                    HTMLLinkToBase();
                    HTMLInsertCopyright();
                }

                string customEndingString = "";
                switch (outputFormat)
                {
                    case (int)OutputType.FAMILY_TYPE: customEndingString = parentThread.customizePageSettings[parentThread.currentOutputLanguage].textAfterContentFamily; break;
                    case (int)OutputType.DESCENDENCY_TYPE: customEndingString = parentThread.customizePageSettings[parentThread.currentOutputLanguage].textAfterContentDescendency; break;
                    case (int)OutputType.PEDIGREE_TYPE: customEndingString = parentThread.customizePageSettings[parentThread.currentOutputLanguage].textAfterContentPedigree; break;
                    case (int)OutputType.NOTES_TYPE: customEndingString = parentThread.customizePageSettings[parentThread.currentOutputLanguage].textAfterContentNotes; break;
                }
                // When no case matched, including -1, an empty string is sent here.
                SendToOutputFile(customEndingString);

                SendToOutputFile("</body></html>");
                streamWriterOutput.Close();
            }
            catch (Exception e)
            {
                string s1 = String.Format(LoadDialogLanguageString((int)StringFlags.LABEL_AlerDialog_FILE_CANNOT_BE_CLOSED_CORRECTLY), "NORLADOR");
                System.Windows.Forms.MessageBox.Show(s1 + "\n\r" + e.Message);
                // The writer is closed a second time here because the failure may have happened
                // before the Close above. Errors from this second close are swallowed.
                try
                {
                    if (streamWriterOutput != null)
                        streamWriterOutput.Close();
                }
                catch (Exception)
                {
                }
                streamWriterOutput = null;
                return false;
            }

            // A failed close clears streamWriterOutput too, so the next HTMLOpen always opens its
            // own file.
            streamWriterOutput = null;
            return true;
        }


        /// <summary>
        /// Writes one horizontal rule into the current page and always returns true.
        /// </summary>
        private bool HTMLBreak()
        {
            SendToOutputFile("<hr/>");
            return true;
        }


        /// <summary>
        /// Builds the link to a person's place on the family pages: the optional pagePath, the
        /// language preface, "f_", the page number, the extension and an anchor. The page number is
        /// Page_index divided by groupsPerPageFamily, and the anchor is the remainder. Example:
        /// Page_index 23 with 10 groups per page gives &lt;preface&gt;f_2.&lt;ext&gt;#3. If
        /// groupsPerPageFamily is 0, the division throws.
        /// </summary>
        private string IndiPage(individual_s currentIndividual)
        {
            return string.Format("{0}{1}{2}_{3}.{4}#{5}",
                                                                 (usingPagePath) ? pagePath : "",
                                                                 parentThread.languagePreface[parentThread.currentOutputLanguage],
                                                                 "f",
                                                                 currentIndividual.Page_index / parentThread.settings.groupsPerPageFamily,
                                                                 parentThread.fileExentionString,
                                                                 currentIndividual.Page_index % parentThread.settings.groupsPerPageFamily);
        }


        /// <summary>
        /// Writes a PARENTS heading followed by a father line and a mother line for individual i,
        /// each linking to that parent's family page. Returns false if the family cannot be found
        /// or if any exception is raised, and true otherwise, including when the person has no
        /// parent family.
        /// </summary>
        private bool HTMLParents(int i, string indentClass)
        {
            try
            {
                string t = "";


                individual_s currentIndividual = GetIndividual(i);
                // Only the first family in ChildrenOfFamily is used.
                if (currentIndividual.ChildrenOfFamily.Count > 0)
                {
                    string familyKey = currentIndividual.ChildrenOfFamily[0].ToString();
                    family_s currentFamily = GetFamily(familyKey);

                    if (currentFamily == null)
                    {
                        return false;
                    }


                    individual_s father = null;
                    individual_s mother = null;
                    int husbandPosition;
                    int parentIndex;
                    if (currentFamily.Husband != null)
                    {
                        // Parents are stored as GEDCOM keys, and individualList_GEDCOM maps a key
                        // to the position that GetIndividual expects. Any failure in this lookup
                        // lands in the catch below and returns false.
                        husbandPosition = individualList_GEDCOM.IndexOfKey(currentFamily.Husband);
                        parentIndex = (int)individualList_GEDCOM.GetByIndex(husbandPosition);
                        father = GetIndividual(parentIndex);

                    }
                    if (currentFamily.Wife != null)
                    {
                        int wifePosition = individualList_GEDCOM.IndexOfKey(currentFamily.Wife);
                        parentIndex = (int)individualList_GEDCOM.GetByIndex(wifePosition);
                        mother = GetIndividual(parentIndex);
                    }
                    // Either parent record is enough for the heading to appear; each parent line
                    // also needs that parent's InUse flag.
                    if ((father != null) | (mother != null))
                    {
                        string extraIndent = "";
                        // Any indentClass that contains the character 2 also indents the heading.
                        if (indentClass.Contains("2") == true) extraIndent = "<span class=\"Indent1\"/>";
                        t = String.Format("{1}<span class=\"FColor2\"/>{0}:</span>", LoadLanguageString((int)StringFlags.LABEL_reportText_PARENTS), extraIndent);
                        SendToOutputFile(t);
                        SendToOutputFile("<br/>");
                        if (father != null && father.InUse == true)
                        {
                            t = String.Format("<span class=\"{1} FColor2\">{0}:</span> ", LoadLanguageString((int)StringFlags.LABEL_reportText_FATHER), indentClass);
                            SendToOutputFile(t, false);
                            // Parent links carry a bookmark, no cross links and colour 2, and
                            // their name order is the reverse of LastNameFirst.
                            HTMLIndiLink((int)DirectoryURLs.INDIVIDUALS_URL, father, false, true, false, !parentThread.settings.LastNameFirst, 2);
                        }

                        if (mother != null && mother.InUse == true)
                        {
                            t = String.Format("<span class=\"{1} FColor2\">{0}:</span> ", LoadLanguageString((int)StringFlags.LABEL_reportText_MOTHER), indentClass);
                            SendToOutputFile(t, false);
                            HTMLIndiLink((int)DirectoryURLs.INDIVIDUALS_URL, mother, false, true, false, !parentThread.settings.LastNameFirst, 2);
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                ProcessException("HTMLParents() ", e);
                return false;
            }
        }


        /// <summary>
        /// Writes one person's name as a coloured link, optionally followed by a GEDCOM ID and by
        /// image links to notes and pedigree pages, and always ends the line with &lt;br/&gt; and
        /// returns true. directory chooses the target; for BRANCH with groupPerTopmistPerent set,
        /// the name is written without any span or anchor.
        /// </summary>
        private bool HTMLIndiLink(int directory, individual_s theIndividual, bool insertCrossLinks, bool includeBookmark, bool asListItem, bool firstNameFirst, int colorNumber)
        {

            string MasterIndex_Filename = String.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "d");
            string ModernFamily_Filename = String.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "e");
            string NotesFile_Filename = String.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "n");


            string currentURL = "";
            // Only INDIVIDUALS_URL gets a target; every other directory produces href="".
            if (directory == (int)DirectoryURLs.INDIVIDUALS_URL)
            {
                currentURL = IndiPage(theIndividual);
            }
            string htmlString;
            // For BRANCH with groupPerTopmistPerent the anchor is left out entirely. This
            // condition must match the two below (the ">" and the closing "</a></span>") so the
            // tags stay balanced.
            if ((directory == (int)DirectoryURLs.BRANCH && !parentThread.settings.groupPerTopmistPerent) || directory != (int)DirectoryURLs.BRANCH)
            {
                if (includeBookmark)
                {
                    // The bookmark name is the HTML-encoded, upper-cased surname, so everyone who
                    // shares a surname shares one anchor name.
                    string bookmarkName = WebUtility.HtmlEncode(theIndividual.SurName.ToUpper());
                    htmlString = string.Format("<span class=\"FColor{2}\"><a name=\"{0}\" href=\"{1}\"", bookmarkName, currentURL, colorNumber);
                }
                else htmlString = string.Format("<span class=\"FColor{1}\"><a class=\"FColor{1}\" href=\"{0}\"", currentURL, colorNumber);
                SendToOutputFile(htmlString, false);
            }

            if ((directory == (int)DirectoryURLs.BRANCH && !parentThread.settings.groupPerTopmistPerent) || directory != (int)DirectoryURLs.BRANCH)
            {
                SendToOutputFile(">", false);
            }
            // The ancestor mark is written inside the link, before the name.
            if (parentThread.settings.markAllAncestors) if (theIndividual.IsAncestor) InsertAncestorMark();


            // First name first gives "First " plus a space and then the surname. The other branch
            // gives "Surname, First ", and it writes the comma even when the surname is empty.
            if (firstNameFirst)
            {
                if (theIndividual.FirstName.Length > 0)
                {
                    htmlString = string.Format("{0} ", WebUtility.HtmlEncode(theIndividual.FirstName));
                    SendToOutputFile(htmlString, false);
                }

                SendToOutputFile(" ", false);

                if (theIndividual.SurName.Length > 0) SendToOutputFile(WebUtility.HtmlEncode(theIndividual.SurName), false);
            }
            else
            {
                if (theIndividual.SurName.Length > 0) SendToOutputFile(WebUtility.HtmlEncode(theIndividual.SurName), false);
                SendToOutputFile(", ", false);
                if (theIndividual.FirstName.Length > 0)
                {
                    htmlString = string.Format("{0} ", WebUtility.HtmlEncode(theIndividual.FirstName));
                    SendToOutputFile(htmlString, false);
                }
            }
            // A title, if present, follows the name inside the link.
            if (theIndividual.Title.Length > 0) SendToOutputFile(WebUtility.HtmlEncode(theIndividual.Title), false);

            if ((!parentThread.settings.groupPerTopmistPerent && directory == (int)DirectoryURLs.BRANCH) || directory != (int)DirectoryURLs.BRANCH) SendToOutputFile("</a></span>", false);

            // The GEDCOM ID and the cross-link images are written after the link has been closed.
            if (parentThread.settings.showGEDCOMIDs) SendToOutputFile(InsertGEDCOMID(theIndividual.Index), false);

            if (directory == (int)DirectoryURLs.INDIVIDUALS_URL && insertCrossLinks)
            {
                // The notes link needs notes pages enabled for the current language. It is also
                // left out for anyone whose Death.Flag is false while living people are
                // suppressed.
                if (parentThread.settings.createNoatesPages[parentThread.currentOutputLanguage] && !(parentThread.privacySettings.supressLiving && theIndividual.Death.Flag == false)) InsertNoteLink(theIndividual.Index, true);
                if (parentThread.settings.createPedigreePages) InsertPedigreeLink(theIndividual.Index);
            }

            SendToOutputFile("<br/>");
            return true;
        }
    }
}
