/*
 * Builds the notes part of the generated HTML site: a surname list page, per-letter notes index
 * pages, and the notes block for one individual or family. It also writes the site's style sheet
 * and assigns individuals to family pages. MakeNotesSurname and MakeNotesIndex both walk
 * individualList_LastName and group surnames by the first character after any leading apostrophes
 * and hyphens, mapped through GetAlphaIndex and GetAlpha. They share the index file pattern
 * language prefix + "o_" + letter, so the surname links land on the index pages. Page output pairs
 * HTMLOpen with HTMLClose, with SendToOutputFile in between, and each page is closed before the
 * next is opened. DeterminePage fills familyPageArray and each individual's Page_index and
 * FamilyPageFormat.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Drawing;

namespace NORLADOR
{
    public partial class ProcessingThreadClass
    {
        /******************************************************************************************************/
        private bool MakeNotesSurname()
        {
            // Writes the surname list page: one link per run of equal surnames among individuals
            // with notes, shown as name(count) under group headings. The page name is the language
            // prefix plus "s". The links point into the notes index pages named with the same
            // prefix plus "o", which MakeNotesIndex writes.
            string notesSurnameListPage = string.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "s");
            string notesIndexPrefix = string.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "o");
            int i = 0;
            int counterNotes = 0;
            int alphaIndex = 0;
            string s1 = "", temp = "", lastName = "", surName = "";
            char firstCharacter, currentFirstCharacter = 'Z'; 
            char lastNotesFirstCharacter = 'X';
            bool first = false;
            String outputFile, title;
            string letterSuffix, changeFilePath;
            char blank = ' ';
            int offSet, lengthOfText;

            // The output folder text is concatenated directly, so it must already end with a path
            // separator; folder "C:\site\" gives "C:\site\" + prefix + "s." + extension.
            outputFile = string.Format("{0}{1}.{2}", parentThread._textBoxOutputFile.Text, notesSurnameListPage, parentThread.fileExentionString);
            title = string.Format("{0} ({1})", LoadLanguageString(12363), LoadLanguageString(12609));
            HTMLOpen(outputFile, title, false, true, parentThread.currentOutputLanguage);

            counterNotes = 0;
            // First pass: registers each group that has notes through CheckAlphaUsageNotes, using
            // the first surname character after leading apostrophes and hyphens. Individuals with
            // an empty surname are registered under '0'.
            for (i = 0; i < individualList_LastName.Count; i++)
            {
                individual_s indi = (individual_s)individualList_LastName.GetByIndex(i);
                if (indi.HasNotesToShow())
                {
                    if (indi.SurName.Length > 0)
                    {
                        firstCharacter = blank;
                        offSet = 0;
                        lengthOfText = indi.SurName.Length;
                        // Leading ' and - are skipped, so "'t Hooft" is filed under 't'. If every
                        // character is skipped, the last one examined stays in firstCharacter.
                        for (offSet = 0; offSet < lengthOfText; offSet++)
                        {
                            firstCharacter = Convert.ToChar(indi.SurName.Substring(offSet, 1));

                            if (firstCharacter == '\'' || firstCharacter == '-')
                            {
                                continue; // Skip ' and - 
                            }
                            else
                            {
                                break;
                            }
                        }

                        if (firstCharacter == 0)
                        {
                            i++;
                        }
                        else
                        {
                            lastName = indi.SurName;
                            CheckAlphaUsageNotes(firstCharacter);
                        }
                    }
                    else
                    {
                        CheckAlphaUsageNotes('0');
                    }
                }
            }

             // One pass past the end, with no individual, writes the last group.
             for (i = 0; i <= individualList_LastName.Count; i++)
             {
                individual_s indi = (i < individualList_LastName.Count) ? (individual_s)individualList_LastName.GetByIndex(i) : null;
                // Individuals without notes are skipped outright, so they never split a run of
                // equal surnames.
                if (indi != null && indi.HasNotesToShow() == false) 
                {
                    continue;
                }

                 // The sentinel null maps to "", which differs from any non-empty lastName and
                 // forces the final run to be written.
                 surName = (indi == null) ? "" : indi.SurName.ToUpper();

                // Runs are detected case-insensitively, so "Berg" and "BERG" in a row count as one
                // surname. Example: three noted Berg entries followed by Dahl raise counterNotes
                // to 3, and then Dahl takes the else branch, which writes Berg(3).
                if (lastName.ToUpper() == surName)
                {
                    counterNotes++;
                 }
                 else
                 {
                    // Computes the group of the surname being flushed (lastName), not of the
                    // incoming one, because the link written below belongs to the run that just
                    // ended.
                    firstCharacter = blank;
                    offSet = 0;
                    lengthOfText = lastName.Length;
                    
                    for (offSet = 0; offSet < lengthOfText; offSet++)
                    {
                        firstCharacter = Convert.ToChar(lastName.Substring(offSet, 1));

                        if (firstCharacter == '\'' || firstCharacter == '-')
                        {
                            continue; // Skip ' and - 
                        }
                        else
                        {
                            break;
                        }
                    }

                    alphaIndex = GetAlphaIndex(firstCharacter.ToString());
                    currentFirstCharacter = GetAlpha(alphaIndex);

                    // A heading is built only when the group changes. It is held in temp with
                    // first set and written just before the group's first link, so a group with no
                    // links gets no heading.
                    if (lastNotesFirstCharacter != currentFirstCharacter)
                    {
                        if (currentFirstCharacter == '0')
                        {
                            // Polish output shows only the withheld-Cyrillic label for the '0'
                            // group. Other languages show both withheld labels separated by a
                            // slash.
                            if(parentThread.currentOutputLanguage==POLISH)
                                temp = string.Format("<p><b>{0}</b><br/>", LoadLanguageString((int)StringFlags.LABEL_reportText_CYRILLIC_WITHHELD));
                            else
                               temp = string.Format("<p><b>{0}/{1}</b><br/>", LoadLanguageString((int)StringFlags.LABEL_reportText_NON_ENGLISH_LETTERS_WITHHELD), LoadLanguageString((int)StringFlags.LABEL_reportText_CYRILLIC_WITHHELD));
                        }
                        else
                            temp = string.Format("<p><b>{0}</b><br/>", currentFirstCharacter.ToString().ToUpper());

                        lastNotesFirstCharacter = currentFirstCharacter;
                        first = true;
                    }

                    // counterNotes is 0 only before the first run has started, so the first
                    // surname change writes nothing.
                    if (counterNotes > 0)
                    {
                        if (first)
                        {
                            SendToOutputFile(temp);
                            first = false;
                        }

                        // Takes the lower-case group letter for the target file name. The
                        // replacements below turn Å, Æ and Ø into aa, ae and oe, the same mapping
                        // MakeNotesIndex applies when it opens a page for a new letter, so the
                        // file names agree.
                        letterSuffix = currentFirstCharacter.ToString().ToLower();

                        // the lower case letters Aring, Aelig, and Oslash are a problem
                        if (letterSuffix == "Å" || letterSuffix == "å") letterSuffix = "aa";
                        if (letterSuffix == "Æ" || letterSuffix == "æ") letterSuffix = "ae";
                        if (letterSuffix == "Ø" || letterSuffix == "ø") letterSuffix = "oe";

                        // pagePath is prefixed only when usingPagePath is set. The anchor is the
                        // surname as stored, so Berg(3) in group 'b' links to the prefix + "o_b."
                        // + extension + "#Berg".
                        changeFilePath = usingPagePath ? pagePath : "";
                        s1 = string.Format("<a href=\"{0}{1}_{2}.{3}#{4}\">{5}</a>({6}) ",
                                        changeFilePath, notesIndexPrefix, letterSuffix, parentThread.fileExentionString, lastName, lastName, counterNotes);

                        SendToOutputFile(s1);
                    }

                    // Starts the next run: the count is 1 when a real individual with notes
                    // arrived, and 0 for the sentinel.
                    if (indi != null && indi.HasNotesToShow())
                    {
                        counterNotes = 1;
                    }
                    else
                    {
                        counterNotes = 0;
                    }

                    lastName = (indi == null) ? "" : indi.SurName;
                }
             }

            // Closes the page opened at the start, after the sentinel step has flushed the last
            // run.
            HTMLClose(parentThread.currentOutputLanguage);
            return true;
        }

        /******************************************************************************************************/
        private bool MakeNotesIndex()
        {
            // Writes one notes index page per group, listing each individual with notes in
            // individualList_LastName order and opening a new page whenever the group changes. A
            // first scan finds the first individual with notes and breaks with i at that position,
            // so the main loop resumes there without rescanning earlier entries.
            int i = 0;
            char firstCharacter, saveForCompare, currentFirstCharacter = ' ';
            string pageOutputNameID, pageTitle, lastName;
            bool testForLastName = false;
            saveForCompare = ' ';
            lastName = "";
            string notesIndexPrefix = string.Format("{0}{1}", parentThread.languagePreface[parentThread.currentOutputLanguage], "o");
            individual_s indi;

            for (i = 0; i < individualList_LastName.Count; i++)
            {
                indi = (individual_s)individualList_LastName.GetByIndex(i);
                if (indi.HasNotesToShow())
                {
                    int alphaIndex = 0;
                    int offSet = 0;
                    int lengthOfText = indi.SurName.Length;
                    char blank = ' ';
                    char tic = '\'';
                    char hyphen = '-';
                    firstCharacter = blank;

                    for (offSet = 0; offSet < lengthOfText; offSet++)
                    {
                        firstCharacter = System.Convert.ToChar(indi.SurName.Substring(offSet, 1));

                        if (firstCharacter == tic || firstCharacter == hyphen)
                        {
                            continue; // Skip ' and - 
                        }
                        else
                        {
                            break;
                        }
                    }

                    // GetAlphaIndex followed by GetAlpha gives the page key for the character, and
                    // '0' is handled as a group of its own below. The break keeps i pointing at
                    // this individual.
                    alphaIndex = GetAlphaIndex(firstCharacter.ToString());
                    currentFirstCharacter = GetAlpha(alphaIndex);

                    break;
                }
            }

            // currentFirstCharacter keeps its blank start value when no individual has notes, and
            // in that case no index page is written.
            if (currentFirstCharacter == ' ') return true;
            if (currentFirstCharacter == '0')
            {
                pageOutputNameID = string.Format("{0}{1}_0.{2}", parentThread._textBoxOutputFile.Text,
                    notesIndexPrefix, parentThread.fileExentionString);
                pageTitle = string.Format("{0} {1}", LoadLanguageString((int)StringFlags.LABEL_NOTES), LoadLanguageString(12373));
            }
            else
            {
                // Opens the page for the first group before the loop. Because
                // currentFirstCharacter already equals that group, the loop does not open the page
                // again for its first entry.
                pageOutputNameID = string.Format("{0}\\{1}_{2}.{3}", parentThread._textBoxOutputFile.Text, notesIndexPrefix, currentFirstCharacter.ToString().ToLower(), parentThread.fileExentionString);

                pageTitle = string.Format("{0} {1} {2} {3}({4})", LoadLanguageString(12372), currentFirstCharacter,
                    LoadLanguageString(12364), parentThread.currentOutputLanguage == PORTUGUESE ? "<br/>" : "", LoadLanguageString((int)StringFlags.LABEL_NOTES));
            }

            // Every index page starts with the alphabet bar for the notes directory, a link to the
            // base page and a break. The same three calls are repeated for each new page below.
            HTMLOpen(pageOutputNameID, pageTitle, true, true, parentThread.currentOutputLanguage);
            HTMLAlphabet(GEDCOMConstants.DIRECTORY_NOTES, false, false);
            HTMLLinkToBase();
            HTMLBreak();

            // Resumes at the first individual with notes found above; later entries without notes
            // are skipped.
            for (; i < individualList_LastName.Count; i++)
            {
                indi = (individual_s)individualList_LastName.GetByIndex(i);
                if (indi.HasNotesToShow())
                {
                    int alphaIndex = 0;
                    int offSet = 0;
                    int lengthOfText = indi.SurName.Length;
                    char blank = ' ';
                    char tic = '\'';
                    char hyphen = '-';
                    firstCharacter = blank;

                    for (offSet = 0; offSet < lengthOfText; offSet++)
                    {
                        firstCharacter = System.Convert.ToChar(indi.SurName.Substring(offSet, 1));

                        if (firstCharacter == tic || firstCharacter == hyphen)
                        {
                            continue; // Skip ' and - 
                        }
                        else
                        {
                            break;
                        }
                    }

                    alphaIndex = GetAlphaIndex(firstCharacter.ToString());
                    saveForCompare = GetAlpha(alphaIndex);

                    // On a group change the current page is closed, and the page for the new group
                    // is opened with the same header calls.
                    if (currentFirstCharacter != saveForCompare)
                    {
                        currentFirstCharacter = saveForCompare;

                        if (currentFirstCharacter == '0')
                        {
                            // The '0' group goes to the prefix + "_0" file, with its own title.
                            pageOutputNameID = string.Format("{0}\\{1}_0.{2}", parentThread._textBoxOutputFile.Text,
                                 notesIndexPrefix, parentThread.fileExentionString);
                            pageTitle = string.Format("{0} ({1})", LoadLanguageString(12373), LoadLanguageString((int)StringFlags.LABEL_NOTES)
                                );
                        }
                        else
                        {
                            string s2 = currentFirstCharacter.ToString().ToLower();

                            // the lower case letters Aring, Aelig, and Oslash are a problem
                            if (s2 == "Å" || s2 == "å") s2 = "aa";
                            if (s2 == "Æ" || s2 == "æ") s2 = "ae";
                            if (s2 == "Ø" || s2 == "ø") s2 = "oe";

                            pageOutputNameID = string.Format("{0}\\{1}_{2}.{3}", parentThread._textBoxOutputFile.Text,
                                       notesIndexPrefix, s2, parentThread.fileExentionString);

                            // The title is string 12372, the letter, string 12364, a line break
                            // for Portuguese only, and then the Notes label in parentheses.
                            pageTitle = string.Format("{0} {1} {2} {3}({4})", LoadLanguageString(12372), currentFirstCharacter,
                                LoadLanguageString(12364), parentThread.currentOutputLanguage == PORTUGUESE ? "<br/>" : "", LoadLanguageString((int)StringFlags.LABEL_NOTES));
                        }

                        // A page is always open here, because the first one was opened before the
                        // loop. Closing it first keeps pages from nesting.
                        HTMLClose(parentThread.currentOutputLanguage);
                        HTMLOpen(pageOutputNameID, pageTitle, true, true, parentThread.currentOutputLanguage);

                        pageOutputNameID = string.Format("{0} {1}_{2}.{3}", LoadDialogLanguageString(GEDCOMConstants.TXT_2345_Doing_index), 
                            notesIndexPrefix, currentFirstCharacter.ToString().ToLower(), parentThread.fileExentionString);

                        HTMLAlphabet(GEDCOMConstants.DIRECTORY_NOTES, false, false);
                        HTMLLinkToBase();
                        HTMLBreak();
                    }

                    // testForLastName is true when this entry has the same surname as the
                    // previously listed one, compared case-insensitively. The first entry is
                    // compared with "" and gets false unless its surname is empty.
                    if (lastName.ToUpper() == indi.SurName.ToUpper())
                    {
                        testForLastName = true;
                    }
                    else
                    {
                        testForLastName = false;
                    }

                    // The settings flag chooses between the link writer that adds birth and death
                    // dates and the plain link writer; both receive testForLastName.
                    if (parentThread.settings.includeBirthAndDeathOnIndexPages)
                        HTMLIndiDateLink(GEDCOMConstants.DIRECTORY_NOTES, indi, testForLastName, false);
                    else
                        HTMLIndiLink(GEDCOMConstants.DIRECTORY_NOTES, indi, false, testForLastName, false, false, 0);

                    // lastName carries across page changes, so the first entry on a new page is
                    // compared with the last entry on the previous page.
                    lastName = indi.SurName;
                }
            }

            // Closes the page of the last group.
            HTMLClose(parentThread.currentOutputLanguage);
            return true;
        }

        /******************************************************************************************************/
        private bool MakeNotesForInd_or_Fam(individual_s currentIndividual, family_s currentFamily, 
                                           int notePageNumber, ref int counterNotes, bool isIndividual)
        {
            // Writes the notes block for one person or family into the page that is already open:
            // an anchor, the name line or lines, then each entry of the notes list.
            // currentIndividual takes precedence, and currentFamily is used only when it is null.
            // If any step throws, ProcessException reports it and the method returns false.
            string s2;
            bool firstTime;
            string notesString;
            SortedList theList;
            HTMLPageBookmark bookMark;
            individual_s husband, wife;
            int i;

            try
            {
                notesString = "";
                firstTime = false;

                // The bookmark is built from the current counterNotes value, and the
                // post-increment through ref advances the caller's counter, so consecutive calls
                // get consecutive values. The bookmark is stored on the individual or family, and
                // its cellNumber becomes the anchor name written next.
                bookMark = new HTMLPageBookmark(notePageNumber, counterNotes++);
                if (currentIndividual != null)
                {
                    theList = currentIndividual.NotesList;
                    currentIndividual.NotesPageBookmark = bookMark;
                    s2 = string.Format("<a name=\"{0}\"></a>", bookMark.cellNumber);
                    SendToOutputFile(s2);
                    NotesOutputCurrentIndividual(currentIndividual);
                }
                else
                {
                    // On the family path the anchor is followed by the husband and wife names,
                    // with a <br> between them only when both are present. A partner for whom
                    // GetIndividual returns null is left out.
                    theList = currentFamily.NotesList;
                    currentFamily.NotesPageBookmark = bookMark;
                    s2 = string.Format("<a name=\"{0}\"></a>", bookMark.cellNumber);
                    SendToOutputFile(s2);
                    husband = null;
                    wife = null;

                    if (currentFamily.Husband != null)
                        husband = GetIndividual(currentFamily.Husband);

                    if (currentFamily.Wife != null)
                        wife = GetIndividual(currentFamily.Wife);

                    if (husband != null) NotesOutputCurrentIndividual(husband);
                    if (wife != null)
                    {
                        if (husband != null) SendToOutputFile("<br>");
                        NotesOutputCurrentIndividual(wife);
                    }
                }

                try
                {
                    // Entries are processed in list order. The first empty entry ends the loop, so
                    // no entries after it are written.
                    if (theList.Count > 0)
                    {
                        for (i = 0; i < theList.Count; i++)
                        {
                            notesString = (string)theList.GetByIndex(i);

                            if (notesString.Length < 1) {
                                break;
                            }

                            // When a suppression text is set, any entry containing it
                            // (string.Contains, case-sensitive) is replaced by string 12424 and a
                            // <br>. The same test is repeated below on referenced note and source
                            // bodies.
                            if (parentThread.privacySettings.supressNotesContaining.Length > 0)
                            {
                                if (notesString.Contains(parentThread.privacySettings.supressNotesContaining))
                                {
                                    SendToOutputFile(LoadLanguageString(12424) + "<br>", false);
                                    continue;
                                }
                            }

                            // The length check above guarantees at least one character here. An
                            // entry that does not start with @ is inline text, wrapped in the
                            // NotesFont div that CreateCSSFile styles.
                            if (notesString.Substring(0, 1) != "@")
                            {
                                if (!firstTime)
                                {
                                    // firstTime makes this call happen at most once per
                                    // invocation, just before the first inline entry.
                                    WriteNoteHeadder(currentIndividual, counterNotes, isIndividual);
                                    firstTime = true;
                                }
                                SendToOutputFile("<div class='NotesFont'>");
                                SendToOutputFile(notesString);
                                SendToOutputFile("</div>");
                            }
                            else
                            {
                                // An @ entry is a reference. It is looked up as a note record
                                // first and, if that fails, as a source; if neither lookup finds
                                // it, nothing is written for it.
                                note_s note = GetNote(notesString);
                                if (note != null)
                                {
                                    if (parentThread.privacySettings.supressNotesContaining.Length > 0)
                                    {
                                        if (note.BodyOfText.Contains(parentThread.privacySettings.supressNotesContaining))
                                        {
                                            SendToOutputFile(LoadLanguageString(12424) + "<br>", false);
                                            continue;
                                        }
                                    }
                                    SendToOutputFile("<p>");
                                    SendToOutputFile(note.BodyOfText);
                                    SendToOutputFile("<p>");
                                }
                                else
                                {
                                    source_s source = GetSource(notesString);
                                    if(source != null)
                                    {
                                        if (parentThread.privacySettings.supressNotesContaining.Length > 0)
                                        {
                                            if (source.BodyOfText.Contains(parentThread.privacySettings.supressNotesContaining))
                                            {
                                                SendToOutputFile(LoadLanguageString(12424) + "<br>", false);
                                                continue;
                                            }
                                        }

                                        // A source prints a heading (string 12562) and then only
                                        // its non-empty fields among author, title, publication
                                        // and body, each with its label.
                                        SendToOutputFile("<p>");

                                        SendToOutputFile(LoadLanguageString(12562) + "<br/>");
                                        if (source.Author.Length > 0)
                                           SendToOutputFile(LoadLanguageString(12463) + ": " + source.Author + "<br/>");
                                        if (source.Title.Length > 0)
                                            SendToOutputFile(LoadLanguageString(12573) + ": " + source.Title + "<br/>");
                                        if (source.Publication.Length > 0)
                                            SendToOutputFile(LoadLanguageString(12547) + ": " + source.Publication + "<br/>");
                                        if (source.BodyOfText.Length > 0)
                                            SendToOutputFile(LoadLanguageString(12571) + ": " + source.BodyOfText + "<br/>");
                                    }
                                }

                            }
                        }

                    }
 
                   return true;
                }
                catch (Exception err)
                {
                    // The inner catch labels failures in the entry loop separately from setup
                    // failures, which the outer catch reports.
                    ProcessException("MakeNotesForInd_or_Fam() individualNotesList", err);
                    return false;
                }
            }
            catch (Exception err)
            {
                ProcessException("MakeNotesForInd_or_Fam()", err);
                return false;
            }
        }

        /******************************************************************************************************/
        private void NotesOutputCurrentIndividual(individual_s currentIndividual)
        {
            try
            {
                // Writes one name line: optionally wrapped in a link to the person's family page,
                // then an ancestor mark, the name in the order set by LastNameFirst, the title, an
                // optional GEDCOM ID and the birth and death details. With LastNameFirst off,
                // first name Ola and surname Berg give "Ola Berg "; with it on they give "Berg Ola
                // ". The blank for the first-name slot is written even when the first name is
                // empty.
                if (parentThread.settings.createFamilyPages)
                {
                    // The anchor opened here is closed by the matching createFamilyPages check
                    // after the title, so both checks must read the same setting.
                    SendToOutputFile(string.Format("<a href=\"{0}{1}\">", usingPagePath ? pagePath : "", IndiPage(currentIndividual)), false);
                }
                if (parentThread.settings.markAllAncestors && currentIndividual.IsAncestor)
                    InsertAncestorMark();

                if (!parentThread.settings.LastNameFirst)
                {
                    if (currentIndividual.FirstName.Length > 0)
                        SendToOutputFile(currentIndividual.FirstName, false);

                    SendToOutputFile(" ", false); // Insert Blank Space
                }
                if (currentIndividual.SurName.Length > 0)
                {
                    SendToOutputFile(currentIndividual.SurName, false);
                    SendToOutputFile(" ", false); // Insert Blank Space
                }
                if (parentThread.settings.LastNameFirst)
                {
                    if (currentIndividual.FirstName.Length > 0)
                        SendToOutputFile(currentIndividual.FirstName, false);

                    SendToOutputFile(" ", false);
                }
                if (currentIndividual.Title.Length > 0)
                    SendToOutputFile(currentIndividual.Title, false);
                if (parentThread.settings.createFamilyPages)
                {
                    SendToOutputFile("</a>", false);
                }
                if (parentThread.settings.showGEDCOMIDs)
                    SendToOutputFile(InsertGEDCOMID(currentIndividual.Index), false);

                // Birth and death details come after the link is closed and use the descendants
                // directory constant.
                HTMLBirthDeath(currentIndividual, GEDCOMConstants.DIRECTORY_DESC, 0);
            }
            catch (Exception err)
            {
                // Errors are reported and swallowed, so the caller goes on with whatever was
                // already written.
                ProcessException("NotesOutputCurrentIndividual()", err);
                return;
            }
        }

        /******************************************************************************************************/
        private bool WriteNoteHeadder(individual_s currentIndividual, int counterNotes, bool isIndividual)
        {
            return false;
        }

        private bool IsNote(int tokenType, char tokenDescription, bool forDialog)
        {
            return false;
        }

        private bool GetTokenDescription(int tokenType, char tokenDescription, char tokenAbreviation, bool forDialog)
        {
            return false;
        }

        private string GetAbbreviation(int theTag)
        {
            return "";
        }

        public bool IsIncludedNote(int tokenType)
        {
            // tokenType is used directly as an index into notesArray, so it must be within that
            // array's bounds.
            if(parentThread.notesArray[tokenType].isIncludeNote)
            {
               return true;
            }
            return false;
        }

        /******************************************************************************************************/
        private bool CreateCSSFile()
        {
            // Writes norlador.css into the output folder, with fixed rules plus colour classes
            // taken from the settings. It returns false only when the file cannot be created,
            // after showing a message box with the path and the exception text.
            StreamWriter fs = null;
            string cssFilePath = "";
            string dlgText;

            //  Create and open the style sheet for writing
            //
            try {
                // Plain concatenation, so the output folder text must end with a separator.
                cssFilePath = parentThread._textBoxOutputFile.Text + "norlador.css";
                fs = new StreamWriter(cssFilePath);
            }
            catch (Exception errorCode) {
                // The dialog string is a format string with the path as {0} and the program name
                // as {1}.
                dlgText = string.Format(LoadDialogLanguageString((int)StringFlags.LABEL_AlerDialog_FILE_CANNOT_BE_OPENED_FOR_OUTPUT), cssFilePath, "NORLADOR");
                MessageBox.Show(dlgText + "\n\r" + errorCode.Message);
                return false;
            }

            string tempString = "";
            if (fs != null)
            {
 
                fs.WriteLine("body {");
                fs.WriteLine("    background-attachment:fixed;");
                //2017/02/13
                tempString = string.Format("    background-image:url('{0}');", parentThread.settings.useCustomBackground ? parentThread.settings.useCustomBackgroundSafeFileName : "q2.gif");
                fs.WriteLine(tempString);
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".PedigreeTable {");
                fs.WriteLine("     width:100%;");
                fs.WriteLine("     border-spacing: 0;");
                fs.WriteLine("     border-collapse:collapse;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".PedigreeTable TD {");
                fs.WriteLine("     text-align:left;");
                fs.WriteLine("     vertical-align:top;");
                fs.WriteLine("     background-color:#FFFF99;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                // Each pedigree chart cell class gets one background image, centred and not
                // repeated.
                fs.WriteLine(".virticalFather  {");
                tempString = string.Format("    background-image:url('{0}');", "q6.gif");
                fs.WriteLine(tempString);
                fs.WriteLine("    background-repeat: no-repeat; ");
                fs.WriteLine("    background-position: center; ");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".virticalMother  {");
                tempString = string.Format("    background-image:url('{0}');", "q7.gif");
                fs.WriteLine(tempString);
                fs.WriteLine("    background-repeat: no-repeat; ");
                fs.WriteLine("    background-position: center; ");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".vertical  {");
                tempString = string.Format("    background-image:url('{0}');", "q8.gif");
                fs.WriteLine(tempString);
                fs.WriteLine("    background-repeat: no-repeat; ");
                fs.WriteLine("    background-position: center; ");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".mother_FatherCell  {");
                tempString = string.Format("    background-image:url('{0}');", "qa.gif");
                fs.WriteLine(tempString);
                fs.WriteLine("    background-repeat: no-repeat; ");
                fs.WriteLine("    background-position: center; ");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".noMmotherCell  {");
                tempString = string.Format("    background-image:url('{0}');", "qb.gif");
                fs.WriteLine(tempString);
                fs.WriteLine("    background-repeat: no-repeat; ");
                fs.WriteLine("    background-position: center; ");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".noFatherCell  {");
                tempString = string.Format("    background-image:url('{0}');", "qc.gif");
                fs.WriteLine(tempString);
                fs.WriteLine("    background-repeat: no-repeat; ");
                fs.WriteLine("    background-position: center; ");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".topCornerCell  {");
                // In this rule the image line is written after the repeat and position lines.
                // Order inside a CSS rule does not matter for these distinct properties.
                tempString = string.Format("    background-image:url('{0}');", "q0.gif");
                fs.WriteLine("    background-repeat: no-repeat; ");
                fs.WriteLine("    background-position: center; ");
                fs.WriteLine(tempString);
                fs.WriteLine("    }");
                fs.WriteLine("");

                // DLevel0 to DLevel5 take their background colours from descendencyColors[0] to
                // [5], so that array needs at least six entries. Doubled braces in the format
                // string produce a single literal brace.
                for (int i = 0; i < 6; i++)
                {
                    fs.WriteLine(string.Format(".DLevel{0}  {{", i));
                    tempString = string.Format("    background-color: {0};", ColorTranslator.ToHtml(parentThread.settings.descendencyColors[i]));
                    fs.WriteLine(tempString);
                    fs.WriteLine("    }");
                    fs.WriteLine("");
                }

                // FColor1 to FColor3 use FamilyColors[0] to [2], hence the i + 1 in the class
                // name. Separate a:link and a:visited rules give links the same family colour in
                // both states.
                for (int i = 0; i < 3; i++)
                {
                    fs.WriteLine(string.Format(".FColor{0}  {{", (i + 1)));
                    tempString = string.Format("    color: {0};", ColorTranslator.ToHtml(parentThread.settings.FamilyColors[i]));
                    fs.WriteLine(tempString);
                    fs.WriteLine("    }");
                    fs.WriteLine("");

                    fs.WriteLine(string.Format("a.FColor{0}:link  {{", (i + 1)));
                    tempString = string.Format("    color: {0};", ColorTranslator.ToHtml(parentThread.settings.FamilyColors[i]));
                    fs.WriteLine(tempString);
                    fs.WriteLine("    }");

                    fs.WriteLine(string.Format("a.FColor{0}:visited  {{", (i + 1)));
                    tempString = string.Format("    color: {0};", ColorTranslator.ToHtml(parentThread.settings.FamilyColors[i]));
                    fs.WriteLine(tempString);
                    fs.WriteLine("    }");
                    fs.WriteLine("");
                }

                // The second rule repeats the first with a Mozilla-specific value. A browser that
                // does not understand -moz-center drops that declaration and keeps the first.
                fs.WriteLine("h1, h2, h3, h4, h5 { text-align: center;}");
                fs.WriteLine("h1, h2, h3, h4, h5 { text-align: -moz-center;}");
                fs.WriteLine("");

                fs.WriteLine(".Name  {");
                fs.WriteLine("    font-weight: bold;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".AKA  {");
                fs.WriteLine("    font-size: 0.75em;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".RedDot  {");
                fs.WriteLine("    font-size: 0.75em;");
                fs.WriteLine("    margin-left:auto;");
                fs.WriteLine("    margin-right:auto;");
                fs.WriteLine("    text-align:center;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".Supress  {");
                fs.WriteLine("    font-size: 0.75em;");
                fs.WriteLine("    margin-left:auto;");
                fs.WriteLine("    margin-right:auto;");
                fs.WriteLine("    text-align:center;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine("HR  {");
                fs.WriteLine("    height: 4;");
                fs.WriteLine("    width:85%;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".Alphabet  {");
                fs.WriteLine("    margin-left:auto;");
                fs.WriteLine("    margin-right:auto;");
                fs.WriteLine("    text-align:center;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine("IMG  {");
                fs.WriteLine("    border: 0;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".Credit  {");
                fs.WriteLine("    margin-left:auto;");
                fs.WriteLine("    margin-right:auto;");
                fs.WriteLine("    text-align:center;");
                fs.WriteLine("    font-style:italic;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".SubIndex  {");
                fs.WriteLine("    font-size: 0.85em;");
                fs.WriteLine("    margin-left:auto;");
                fs.WriteLine("    margin-right:auto;");
                fs.WriteLine("    text-align:center;");
                fs.WriteLine("    font-style:italic;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".Totals  {");
                fs.WriteLine("    margin-right:auto;");
                fs.WriteLine("    margin-left:auto;");
                fs.WriteLine("    text-align:center;");
                fs.WriteLine("    color: Blue;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".Centered  {");
                fs.WriteLine("    margin-right:auto;");
                fs.WriteLine("    margin-left:auto;");
                fs.WriteLine("    text-align:center;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".Indent1  {");
                fs.WriteLine("    padding-left: 40px;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".Indent2  {");
                fs.WriteLine("    padding-left: 80px;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".PImage  {");
                fs.WriteLine("    width: 32px;");
                fs.WriteLine("    height: 32px;");
                fs.WriteLine("    margin: 1px;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                fs.WriteLine(".AboutDisclamer {");
                fs.WriteLine("    color: #FF0000;");
                fs.WriteLine("    text-align: center;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                // This is the same fallback pattern as the headings: the -moz-center rule follows
                // the standard one.
                fs.WriteLine(".AboutDisclamer {");
                fs.WriteLine("    color: #FF0000;");
                fs.WriteLine("    text-align: -moz-center;");
                fs.WriteLine("    }");
                fs.WriteLine("");

                // NotesFont styles the inline note text that MakeNotesForInd_or_Fam wraps in a
                // div.
                fs.WriteLine(".NotesFont {");
                fs.WriteLine("    font: 14px/20px italic Times, serif;");
                fs.WriteLine("    padding-left: 70px;");
                fs.WriteLine("    padding-top: 18px;");
                fs.WriteLine("    padding-bottom: 18px;");
                fs.WriteLine("    padding-right: 10px;");
                fs.WriteLine("    background-color: #dadada;");
                fs.WriteLine("    border-top: 1px solid #ccc;");
                fs.WriteLine("    border-bottom: 1px solid #ccc;");
                fs.WriteLine("    margin: 5px;");
                fs.WriteLine("    background-position: middle left;");
                fs.WriteLine("    background-repeat: no-repeat;");
                fs.WriteLine("    text-indent: 23px;");
                fs.WriteLine("    }");
                fs.WriteLine("");

            }

            // This line is reached only after the constructor succeeded, so fs refers to the open
            // file here.
            fs.Close();
            fs = null;
            return true;
        }

        /******************************************************************************************************/
        public bool DeterminePage()
        {
            // Assigns every individual to a family page. familyPageArray holds, for each page
            // number, the index of the individual who owns that page, and each individual's
            // Page_index names the page they appear on. Owners get FamilyPageFormat SELF, and
            // numberOfFamiliesInArray ends as the page count. Any exception is reported and ends
            // the method with false, possibly after part of the assignment is done.
            int i;
            individual_s currentIndividual;

            try
            {
                numberOfFamiliesInArray = 0;
                i = 0;
                // Clears one slot per individual, so familyPageArray must hold at least
                // individualList.Count entries. Each page created below has a distinct owner, so
                // the page count stays within that size.
                while (i < individualList.Count)
                {
                    familyPageArray[i++] = -1;
                }

                // Everybody with more than one marriage gets a page of their own
                try
                {
                    // First pass: anyone in use with more than one spouse family owns a page
                    // before any partner or child can claim them in the second pass.
                    for (i = 0; i < individualList.Count; i++)
                    {
                        currentIndividual = GetIndividual(i);
                        if (currentIndividual.InUse)
                        {
                            if (currentIndividual.SpouseOfFamily.Count > 1)
                            {
                                currentIndividual.FamilyPageFormat = FAMILY_FORMAT.SELF;
                                familyPageArray[numberOfFamiliesInArray] = i;
                                currentIndividual.Page_index = numberOfFamiliesInArray;
                                numberOfFamiliesInArray++;
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    ProcessException("DeterminePage() SpouseOfFamily", err);
                    return false;
                }

                try
                {
                    for (i = 0; i < individualList.Count; i++)
                    {
                        individual_s theIndividual = GetIndividual(i);
                        individual_s husband = null;
                        individual_s wife = null;

                        try
                        {
                            // The husband and wife of the individual's reference family are found
                            // through individualList_GEDCOM, whose values are indices into
                            // individualList. They stay null when the individual has no families
                            // or the family is missing; a missing family shows a warning and
                            // placement continues.
                            if (theIndividual.SpouseOfFamily.Count > 0 || theIndividual.ChildrenOfFamily.Count > 0)
                            {
                                // Without a family of their own, a person is placed with the parents.
                                string familyID = (theIndividual.SpouseOfFamily.Count > 0 ? theIndividual.SpouseOfFamily[0] : theIndividual.ChildrenOfFamily[0]).ToString();
                                family_s theFamily = GetFamily(familyID);
                                if (theFamily != null)
                                {
                                    if (theFamily.Husband != null)
                                    {
                                        int husbandKey = individualList_GEDCOM.IndexOfKey(theFamily.Husband);
                                        husband = GetIndividual((int)individualList_GEDCOM.GetByIndex(husbandKey));
                                    }
                                    if (theFamily.Wife != null)
                                    {
                                        int wifeKey = individualList_GEDCOM.IndexOfKey(theFamily.Wife);
                                        wife = GetIndividual((int)individualList_GEDCOM.GetByIndex(wifeKey));
                                    }
                                }
                                else
                                {
                                    PopupMissingFamilyWarning(theIndividual.Raw_name, familyID);
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            ProcessException("DeterminePage() theIndividual.SpouseOfFamily.Count > 0 ", err);
                            return false;
                        }

                        // Only individuals that are still unplaced are handled. Anyone given a
                        // page by the first pass, or earlier in this pass as someone's parent or
                        // spouse, is skipped. Zero spouse families gives PARENTS and one gives
                        // SPOUSE.
                        if (theIndividual.InUse && theIndividual.FamilyPageFormat == FAMILY_FORMAT.NONE)
                        {
                            theIndividual.FamilyPageFormat = FAMILY_FORMAT.SELF;
                            if (theIndividual.SpouseOfFamily.Count == 0) theIndividual.FamilyPageFormat = FAMILY_FORMAT.PARENTS;
                            if (theIndividual.SpouseOfFamily.Count == 1) theIndividual.FamilyPageFormat = FAMILY_FORMAT.SPOUSE;

                            try
                            {
                                switch (theIndividual.FamilyPageFormat)
                                {
                                    case FAMILY_FORMAT.SELF:
                                        familyPageArray[numberOfFamiliesInArray] = i;
                                        theIndividual.Page_index = numberOfFamiliesInArray;
                                        numberOfFamiliesInArray++;
                                        break;

                                    // To place a child: join a parent who is already placed,
                                    // checking the husband first. Otherwise give the husband, or
                                    // failing that the wife, a new page and join it. With neither
                                    // parent, the child takes a page of their own.
                                    case FAMILY_FORMAT.PARENTS:
                                        if (husband != null && husband.FamilyPageFormat != FAMILY_FORMAT.NONE)
                                        {
                                            theIndividual.Page_index = husband.Page_index;
                                        }
                                        else if (wife != null && wife.FamilyPageFormat != FAMILY_FORMAT.NONE)
                                        {
                                            theIndividual.Page_index = wife.Page_index;
                                        }
                                        else if (husband != null)
                                        {
                                            familyPageArray[numberOfFamiliesInArray] = husband.Index;
                                            husband.FamilyPageFormat = FAMILY_FORMAT.SELF;
                                            husband.Page_index = numberOfFamiliesInArray;
                                            numberOfFamiliesInArray++;
                                            theIndividual.Page_index = husband.Page_index;
                                        }
                                        else if (wife != null)
                                        {
                                            familyPageArray[numberOfFamiliesInArray] = wife.Index;
                                            wife.FamilyPageFormat = FAMILY_FORMAT.SELF;
                                            wife.Page_index = numberOfFamiliesInArray;
                                            numberOfFamiliesInArray++;
                                            theIndividual.Page_index = wife.Page_index;
                                        }
                                        else
                                        {
                                            familyPageArray[numberOfFamiliesInArray] = i;
                                            theIndividual.FamilyPageFormat = FAMILY_FORMAT.SELF;
                                            theIndividual.Page_index = numberOfFamiliesInArray;
                                            numberOfFamiliesInArray++;
                                        }
                                        break;

                                    // partner is the other spouse of the single family, found by
                                    // object identity. When both spouses are present and unplaced,
                                    // the page is owned by the husband. Example: husband 4, wife
                                    // 7, page count n. At i = 4 the husband owns page n, and the
                                    // wife's Page_index is set to n while her format stays NONE.
                                    // At i = 7 she is SPOUSE and her partner is SELF, so she joins
                                    // page n. A child 9 of that family then joins page n through
                                    // the PARENTS case.
                                    case FAMILY_FORMAT.SPOUSE:
                                        individual_s partner = null;
                                        if (object.ReferenceEquals(husband, theIndividual))
                                            partner = wife;
                                        else
                                            partner = husband;

                                        if (partner == null)
                                        {
                                            familyPageArray[numberOfFamiliesInArray] = i;
                                            theIndividual.FamilyPageFormat = FAMILY_FORMAT.SELF;
                                            theIndividual.Page_index = numberOfFamiliesInArray;
                                            numberOfFamiliesInArray++;
                                        }
                                        else if (partner.FamilyPageFormat == FAMILY_FORMAT.NONE)
                                        {
                                            if (object.ReferenceEquals(partner, husband))
                                            {
                                                familyPageArray[numberOfFamiliesInArray] = partner.Index;
                                                partner.FamilyPageFormat = FAMILY_FORMAT.SELF;
                                                partner.Page_index = numberOfFamiliesInArray;
                                                theIndividual.Page_index = partner.Page_index;
                                            }
                                            else
                                            {
                                                // theIndividual is the husband here. The wife's
                                                // format stays NONE, so she reaches this switch
                                                // later and takes the husband's Page_index through
                                                // the last branch.
                                                familyPageArray[numberOfFamiliesInArray] = i;
                                                theIndividual.FamilyPageFormat = FAMILY_FORMAT.SELF;
                                                theIndividual.Page_index = numberOfFamiliesInArray;
                                                partner.Page_index = numberOfFamiliesInArray;
                                            }
                                            numberOfFamiliesInArray++;
                                        }
                                        else
                                        {
                                            // The partner is already placed, so this individual
                                            // shares their page.
                                            theIndividual.Page_index = partner.Page_index;
                                        }
                                        break;
                                }
                            }
                            catch (Exception err)
                            {
                                ProcessException("DeterminePage() FAMILY_FORMAT.NONE ", err);
                                return false;
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    ProcessException("DeterminePage() normall pass to catch rest! ", err);
                    return false;
                }
            }
            catch (Exception err)
            {
                ProcessException("DeterminePage()", err);
                return false;
            }
            return true;
        }
    }
}
