/*
 * Reads a GEDCOM genealogy file into lists of individuals, families, notes and sources, then works
 * out who is treated as living, which people are ancestors of a chosen person, and the sorted name
 * indexes with their per-letter counts. GetNextLineFromGEDCOMFile opens the input on its first
 * call and splits each line into a level, a token type, a token string and the remaining text.
 * LoadGEDCOMFile acts on each line by its level: level 0 starts a record, level 1 sets a field or
 * names the current event or tag, and level 2 fills that event's date or place or extends the
 * latest note entry. Two locals carry the parsing state between lines: the current record type and
 * the last level-1 tag. MarkAncestors and BreakNames read the lists that LoadGEDCOMFile fills, and
 * the static per-language tables are all indexed by the language constants.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Globalization;
using System.IO;


namespace NORLADOR
{
public partial class ProcessingThreadClass
{
  public const int ENGLISH = 0;
  public const int FRENCH = 1;
  public const int GERMAN = 2;
  public const int DUTCH = 3;
  public const int SPANISH = 4;
  public const int DANISH = 5;
  public const int NORWEGIAN = 6;
  public const int ITALIAN = 7;
  public const int PORTUGUESE = 8;
  public const int POLISH = 9;
  public const int SLOVENIAN = 10;
  public const int AFRIKAANS = 11;
  public const int SWEDISH = 12;
  public const int CANADIAN = 13;
  /// <summary>
  /// One past the last language index, and the number of entries in each per-language table below.
  /// </summary>
  public const int NUMBER_OF_LANGUAGES = 14;
  // The same language indexes under the names the settings code uses. The custom translation
  // is the French Canadian slot.
  public const int LANGUAGE_ENGLISH = ENGLISH;
  public const int LANGUAGE_FRENCH = FRENCH;
  public const int LANGUAGE_GERMAN = GERMAN;
  public const int LANGUAGE_DUTCH = DUTCH;
  public const int LANGUAGE_SPANISH = SPANISH;
  public const int LANGUAGE_DANISH = DANISH;
  public const int LANGUAGE_NORWEGIAN = NORWEGIAN;
  public const int LANGUAGE_ITALIAN = ITALIAN;
  public const int LANGUAGE_PORTUGUESE = PORTUGUESE;
  public const int LANGUAGE_POLISH = POLISH;
  public const int LANGUAGE_SLOVENIAN = SLOVENIAN;
  public const int LANGUAGE_AFRIKAANS = AFRIKAANS;
  public const int LANGUAGE_SWEDISH = SWEDISH;
  public const int LANGUAGE_CUSTOM_TRANSLATION = CANADIAN;
  /// <summary>
  /// Static, so a single language selection is shared by every instance of the class.
  /// </summary>
  public static int theLanguageStringOffset = ENGLISH; // start out in the English Language mode

  private static CultureInfo cultureInfoNorwegian = null;

  /// <summary>
  /// The owning object, which supplies the settings and privacy settings, the totals counters, the
  /// log, the status bar and the input file path.
  /// </summary>
  private NORLADOR parentThread;

  // One entry per output language, in the order ENGLISH to CANADIAN above. nameArray holds the
  // dialog string ids of the language names, nameLinkArray the page-text ids of the links to each
  // language's base page, dateString the culture that formats each language's dates.
  public static int[]   nameArray = { 2445, 2446, 2604, 2601, 2602, 2621, 2624, 2631, 2634, 2638, 2643, 12647, 12665, 12670 };
  public static int[]   nameLinkArray = { 12442, 12443, 12444, 12613, 12616, 12620, 12627, 12628, 12635, 12639, 12640, 12660, 12666, 12668 };

  /// <summary>
  /// For example, index NORWEGIAN (6) picks "nb-NO" and CANADIAN (13) picks "fr-CA".
  /// </summary>
  public static string[] dateString = { "en-US", "fr-FR", "de-DE", "nl-NL", "es-ES", "da-DK", "nb-NO", "it-IT", "pt-BR", "pl-PL", "sl-SI", "af-ZA", "sv-SE", "fr-CA" };
  // The French translator is the only one named; the other languages credit nobody.
  public static string[] translatorName = { "", "Marc Delorme", "", "", "", "", "", "", "", "", "", "", "", "" };
  /// <summary>
  /// These two tables run parallel to translatorName, one entry for each language index.
  /// </summary>
  public static string[] translatorEmailAccount = { "", "marc.delorme", "", "", "", "", "", "", "", "", "", "", "", "" };
  public static string[] translatorEmailServer = { "", "translation.example", "", "", "", "", "", "", "", "", "", "", "", "" };

  private static int chartCandidateCounter = 0;

  private int num_surnames = 0;

  /// <summary>
  /// Rebuilds every list from the input file in a single pass. It returns false when any step
  /// throws, after ProcessException has handled the exception. It also returns false when no reader
  /// exists at the end, which means the file was never opened. On success it closes the reader and
  /// sets it to null, so the next load opens the file again from the start.
  /// </summary>
  private bool LoadGEDCOMFile()
  {
  int               levelNumber;
  int               localLevelOfInterest;
  string            theLine;
  string            tokenString;
  int               typeOfToken;
  int               statusUpdateCounter;
  int               individualCounter;
  int               familyCounter;
  int               noteCounter;
  int               sourceCounter;


  ProcessingThreadClass.individual_s theIndividual = null;
  ProcessingThreadClass.family_s theFamily = null;
  ProcessingThreadClass.note_s theNote = null;
  ProcessingThreadClass.source_s theSource = null;

  try
    {
    levelNumber = 0;                                  // the current level number
    localLevelOfInterest = -1;
    statusUpdateCounter = 0;
    // The individual counter starts at -1 and is raised before use, so the first individual gets
    // index 0. Families take the counter before it is raised and also start at 0. Notes and
    // sources are counted before use, so the first of each gets index 1.
    individualCounter = -1;
    familyCounter = 0;
    noteCounter = 0;
    sourceCounter = 0;

    // Every list is cleared here, so a second load never mixes with the first. BreakNames adds to
    // the name lists but does not clear them itself.
    individualList.Clear();
    individualList_LastName.Clear();
    individualList_FirstName.Clear();
    familyPageArray = null;
    individualList_GEDCOM.Clear();
    numberOfFamiliesInArray = 0;

    pedigreenOverflowArray.Clear();

    individualList.Clear();
    familyList.Clear();
    noteList.Clear();
    sourceList.Clear();

    // Holds the last level-1 tag other than CONT or CONC. Level-2 DATE, PLAC, NOTE and TYPE lines
    // use it to tell which event or tag they belong to.
    int localLevelOfInterestHolder = 0;

    parentThread.totalLevel0Notes = 0;
    parentThread.totalLevel1Notes = 0;
    parentThread.ancestorsOfIndividualNumber = -1;
    parentThread.totalIndividualsInGEDCOMFile = 0;
    parentThread.totalFamiliesInGEDCOMFile = 0;

    // Stays 0 unless a CHAR line at level 1 sets it to a value from 1 to 5.
    char_set = 0;

    lineCount = 0;
    theLine = "";
    tokenString = "";
    typeOfToken = 0;

    // The loop ends when the reader reaches the end of the file or a line fails to parse. A line
    // that GetNextLineFromGEDCOMFile gives level -1 matches no case below, so it is skipped.
    while (GetNextLineFromGEDCOMFile(ref levelNumber, ref theLine, ref tokenString, ref typeOfToken) == true)
      {
      lineCount++;

      // Bit value 8 of debugFlags turns on a log entry for each line that is read.
      if ((parentThread.debugFlags & 8) > 0)         // log every GEDCOM line
        {
        parentThread.WriteToLogFile(string.Format("Line Number:{0}", lineCount));
        }

      switch (levelNumber)
        {
        case 0:
          if (typeOfToken != TOKEN_CONT && typeOfToken != TOKEN_CONC)       // don't change the last for CONT's and CONC's
            { // record, family, note, or source
            // masterNoteLine gathers the text of a level-0 NOTE or SOURCE record and its CONT and
            // CONC lines. That text is copied into the record only here, when the next level-0
            // record begins.
            if (localLevelOfInterest == TOKEN_NOTE && theNote != null)
              theNote.BodyOfText += masterNoteLine;

            if (localLevelOfInterest == TOKEN_SOURCE && theSource != null)
              theSource.BodyOfText += masterNoteLine;

            localLevelOfInterest = typeOfToken;           // record the token we are interested in
            }

          switch(typeOfToken)
            {
            // theIndividual still points at the previous individual, so the living check runs on
            // it before it is replaced. On the first INDI it is null, and GuessLiving returns at
            // once.
            case TOKEN_INDI:
              if ( parentThread.privacySettings.supressLiving | 
                   parentThread.privacySettings.supressLDSDesth |
                   parentThread.privacySettings.supressLDSLiving)
                GuessLiving(theIndividual);

              parentThread.totalIndividualsInGEDCOMFile++;
              parentThread.UpdateStatusBar(ref statusUpdateCounter);

              theIndividual = new individual_s(parentThread.privacySettings);             // the individual is allready inside a class so no need to put it into another class
              individualCounter++;
              theIndividual.InUse = true;
              theIndividual.Index = individualCounter;                   // record which entry we are at
              // A record "0 @I12@ INDI" gives the GedcomID "I12". individualList is keyed by
              // index, and individualList_GEDCOM maps the GedcomID to that index.
              theIndividual.GedcomID = tokenString.Replace("@", "");
              individualList.Add(individualCounter, theIndividual);
              individualList_GEDCOM.Add(theIndividual.GedcomID, theIndividual.Index);
              break;

            case TOKEN_FAM:
              if ( parentThread.privacySettings.supressLiving | 
                   parentThread.privacySettings.supressLDSDesth |
                   parentThread.privacySettings.supressLDSLiving)
                GuessLiving(theFamily);

              parentThread.totalFamiliesInGEDCOMFile++;
              parentThread.UpdateStatusBar(ref statusUpdateCounter);

              theFamily = new family_s();                 // the individual is allready inside a class so no need to put it into another class
              theFamily.Index = familyCounter;
              // The key keeps its @ signs, the same form as the FAMS and FAMC values stored raw on
              // individuals. GedcomID drops them.
              familyList.Add(tokenString, theFamily);
              theFamily.GedcomID = tokenString.Replace("@", "");
              familyCounter++;
              break;

            case TOKEN_NOTE:
              // The record is counted even when notes are switched off or this note is not
              // included; in those cases theNote is left unchanged.
              parentThread.totalLevel0Notes++;
              parentThread.UpdateStatusBar(ref statusUpdateCounter);
              if (anyNote == false)                      // no notes for this format
                break;

              if (parentThread.IsIncludedNote(typeOfToken) == false)
                break;

              ClearMasterNoteLine();
              // For "0 @N1@ NOTE Some text", theLine arrives as "NOTE Some text", and cutting four
              // characters leaves " Some text". A bare "NOTE" has no text to add.
              if ((theLine.ToUpper() != "NOTE") || (theLine.Length > 5))  // the line has text
                {
                if (theLine.IndexOf("NOTE") == 0)
                  theLine = theLine.Substring(4);

                AddToMasterNoteLine(theLine);
                AddToMasterNoteLine("<br/>");
                }

              noteCounter++;
              // An entry already in noteList is reused only when the same id appears twice in this
              // file, because the list was cleared at the start. noteCounter is raised either way.
              int indexInSortedList = noteList.IndexOfKey(tokenString);
              if (indexInSortedList >= 0)
                {
                theNote = (note_s)noteList.GetByIndex(indexInSortedList);
                }
              else
                {
                theNote = new note_s();
                theNote.Index = noteCounter;                   // record which entry we are at
                noteList.Add(tokenString, theNote);
                theNote.GedcomID = tokenString.Replace("@", "");
                }
              break;

            case TOKEN_SOURCE:
              parentThread.totalLevel0Notes++;
              parentThread.UpdateStatusBar(ref statusUpdateCounter);
              if (anyNote == false)                      // no notes for this format
                break;

              if (parentThread.IsIncludedNote(typeOfToken) == false)
                break;

              ClearMasterNoteLine();
              if ((theLine.ToUpper() != "SOUR") || (theLine.Length > 5))  // the line has text
                {
                // "SOURCE" must be tested before "SOUR", because "SOUR" is also the start of
                // "SOURCE" and would cut only four of its six letters.
                if (theLine.IndexOf("SOURCE") == 0)
                  theLine = theLine.Substring(6);
                else if (theLine.IndexOf("SOUR") == 0)
                  theLine = theLine.Substring(4);

                AddToMasterNoteLine(theLine);
                AddToMasterNoteLine("<br/>");
                }

              sourceCounter++;
              theSource = new source_s();
              theSource.Index = sourceCounter;                   // record which entry we are at
              sourceList.Add(tokenString, theSource);
              theSource.GedcomID = tokenString.Replace("@", "");
              break;
            }
          break;

        case 1:
          if (typeOfToken != TOKEN_CONT && typeOfToken != TOKEN_CONC)  // don't change the last for CONT's and CONC's
            { // either event or some other element
            localLevelOfInterestHolder = typeOfToken;           // record the token we are interested in
            }

          try
            {
            switch(typeOfToken)
              {
              // Only these five names are recognised. Any other name trips Debug.Assert in debug
              // builds and leaves char_set unchanged.
              case TOKEN_CHARACTER_SET:
                if (theLine == "ASCII")
                  char_set = 1;
                else if (theLine == "ANSI")
                  char_set = 2;
                else if (theLine == "ANSEL")
                  char_set = 3;
                else if (theLine == "UNICODE")
                  char_set = 4;
                else if (theLine == "UTF-8")
                  char_set = 5;
                else
                  Debug.Assert(false);
                break;

              case TOKEN_NAME:
                // The first NAME line becomes Raw_name, and each later one is added to Aka with a
                // comma between. For example, "John /Smith/" followed by "Jack /Smith/" gives an
                // Aka of "Jack /Smith/".
                if (localLevelOfInterest == TOKEN_INDI)
                  if (theIndividual.Raw_name == "")
                    theIndividual.Raw_name = theLine;
                  else
                    {
                    if (theIndividual.Aka != "")
                      theIndividual.Aka += ", ";
                    theIndividual.Aka += theLine;
                    }
                  break;

              case TOKEN_SEX:
                // The else goes with the inner test, so both values are checked only inside an
                // INDI record. Any other value leaves Gender unchanged.
                if (localLevelOfInterest == TOKEN_INDI)
                  if (theLine == "M")
                    theIndividual.Gender = 6;      // male
                else if (theLine == "F")
                  theIndividual.Gender = 7;        // female
                break;

              case TOKEN_TITLE:
                if (localLevelOfInterest == TOKEN_INDI)
                  theIndividual.Title = theLine;

                if (localLevelOfInterest == TOKEN_SOURCE)
                  if (theSource != null) theSource.Title = theLine;
                break;

              case TOKEN_PUBLICATION:
                if (localLevelOfInterest == TOKEN_SOURCE)
                  if (theSource != null) theSource.Publication = theLine;
                break;

              case TOKEN_AUTHOR:
                if (localLevelOfInterest == TOKEN_SOURCE)
                  if (theSource != null) theSource.Author = theLine;
                break;

              case TOKEN_NOTE:
                parentThread.totalLevel1Notes++;
                // Each entry is added under the key Count, so the keys run 0, 1, 2 and so on in
                // the order the entries arrive. A pointer value such as "@N1@" is stored as it is.
                // The count is raised first and taken back when no individual, family or source is
                // open.
                if (localLevelOfInterest == TOKEN_SOURCE)
                  {
                  if (theSource != null) 
                    theSource.ListOfNotes.Add(theSource.ListOfNotes.Count, theLine);
                  }

                else if (localLevelOfInterest == TOKEN_INDI)
                  theIndividual.NotesList.Add(theIndividual.NotesList.Count, theLine);

                else if (localLevelOfInterest == TOKEN_FAM)
                  theFamily.NotesList.Add(theFamily.NotesList.Count, theLine);

                else
                  parentThread.totalLevel1Notes--;
                break;

              case TOKEN_WIFE:
                if (localLevelOfInterest == TOKEN_FAM)
                  theFamily.Wife = theLine.Replace("@", ""); 

                break;

              case TOKEN_ALIAS:
                // Unlike extra NAME lines, an alias is added to Aka with no comma before it.
                if (localLevelOfInterest == TOKEN_INDI)
                  theIndividual.Aka += theLine;
                break;

              case TOKEN_FAMILY_SPOUCE:
                if (localLevelOfInterest == TOKEN_INDI)
                  theIndividual.SpouseOfFamily.Add(theIndividual.SpouseOfFamily.Count, theLine);
                break;

              case TOKEN_FAMILY_CHILD:
                if (localLevelOfInterest == TOKEN_INDI)
                  theIndividual.ChildrenOfFamily.Add(theIndividual.ChildrenOfFamily.Count, theLine);
                break;

              // These tags have already been saved as localLevelOfInterestHolder. Their DATE and
              // PLAC lines at level 2 use that value to find the event to fill.
              case TOKEN_LDS_BAPTISM:
              case TOKEN_BAPTISM:
              case TOKEN_BIRTH:
              case TOKEN_BURIAL:
              case TOKEN_CHRISTENING:
              case TOKEN_ADULT_CHRISTENING:
              case TOKEN_DEATH:
              case TOKEN_MARRIAGE:                    // the details of these events follow on level 2
                break;

              case TOKEN_HUSBAND:
                if (localLevelOfInterest == TOKEN_FAM)
                  theFamily.Husband = theLine.Replace("@", "");

                break;

              case TOKEN_CHILD:
                if (localLevelOfInterest == TOKEN_FAM)
                  theFamily.Children.Add(theFamily.Children.Count, theLine.Replace("@", ""));

                break;

              case TOKEN_CONT:
                // A bare "1 CONT" line leaves theLine as "CONT", so only the line break is added.
                // "1 CONT more text" arrives as "more text" and is added after the break.
                if ((localLevelOfInterest == TOKEN_NOTE) || (localLevelOfInterest == TOKEN_SOURCE))
                    {
                    if (masterNoteLine.Length > 0)
                      AddToMasterNoteLine("<br/>");
                    if ((theLine.ToUpper() != "CONT") || (theLine.Length > 5))  // the line has text
                      {
                      if (theLine.IndexOf("CONT") == 0)
                        theLine = theLine.Substring(4);

                      AddToMasterNoteLine(theLine);
                      }
                    }
                break;

              case TOKEN_CONC:
                // CONC joins its text to the previous text directly, with no line break.
                if ((localLevelOfInterest == TOKEN_NOTE) || (localLevelOfInterest == TOKEN_SOURCE))
                  if (theLine.Length > 0)
                    AddToMasterNoteLine(theLine);
                break;

              default:
                if (IsIncludedNote(typeOfToken) == true)
                  {
                  string tokenDescriptionLong = "";
                  string tokenDescriptionShort = "";

                  GetTokenDescription(typeOfToken, ref tokenDescriptionLong, ref tokenDescriptionShort, false);

                  // A tag line with no value leaves the tag as theLine and becomes just the long
                  // description. A line with a value becomes "long description: value". A source
                  // cited by pointer keeps the pointer, so the notes page shows that source record.
                  if (theLine.ToUpper() == tokenDescriptionShort.ToUpper())
                    theLine = tokenDescriptionLong;
                  else if (typeOfToken != TOKEN_SOURCE || !theLine.StartsWith("@"))
                    theLine = tokenDescriptionLong + ": " + theLine;

                  // The count is handled as for NOTE: it is raised, then taken back when no record
                  // owns the entry.
                  parentThread.totalLevel1Notes++;
                  if (localLevelOfInterest == TOKEN_SOURCE)
                    {
                    if (theSource != null) theSource.ListOfNotes.Add(theSource.ListOfNotes.Count, theLine);
                    }

                  else if (localLevelOfInterest == TOKEN_INDI)
                    theIndividual.NotesList.Add(theIndividual.NotesList.Count, theLine);

                  else if (localLevelOfInterest == TOKEN_FAM)
                    theFamily.NotesList.Add(theFamily.NotesList.Count, theLine);

                  else 
                    parentThread.totalLevel1Notes--;
                  }
                break;
              }
            }
          catch (System.Exception ex)
            {
            // An exception here ends the whole load with false.
            ProcessException("LoadGEDCOMFile() switch (typeOfToken)", ex);
            return false;
            }
          break;

        case 2:
          switch(typeOfToken)
            {
            case TOKEN_NOTE:
            case TOKEN_TYPE:
              try
                {
                switch(localLevelOfInterestHolder)
                  {
                  case TOKEN_EVENT:
                    // Only an EVEN tag takes NOTE or TYPE lines at level 2. The entry that is
                    // edited is the latest note of the family when a FAM record is open, and
                    // otherwise the latest note of the individual.
                    System.Collections.SortedList eventNotes = (localLevelOfInterest == TOKEN_FAM) ? theFamily.NotesList : theIndividual.NotesList;
                    int indexInSortedList = eventNotes.Count - 1;
                    if (indexInSortedList < 0)
                      break;

                    string textFromSortedList = (string)eventNotes.GetByIndex(indexInSortedList);
                    if (typeOfToken == TOKEN_CONT)
                      textFromSortedList = textFromSortedList + "<br/>" + theLine;
                    else
                      {
                      // An entry with a colon gets the value put in before the colon. For example,
                      // "Event: x" with TYPE "Graduation" becomes "Event - Graduation: x". An
                      // entry with no colon gets ": value" added to its end.
                      int indexOfFirstColon = textFromSortedList.IndexOf(":");
                      if (indexOfFirstColon > 0)
                        textFromSortedList = textFromSortedList.Substring(0, indexOfFirstColon) + " - " 
                          + theLine + textFromSortedList.Substring(indexOfFirstColon, textFromSortedList.Length - indexOfFirstColon);
                      else
                        textFromSortedList = textFromSortedList + ": " + theLine;
                      }
                    // Removing the last entry and adding it back under the key Count replaces it
                    // in place. With keys 0, 1 and 2, RemoveAt(2) leaves a count of 2, and the new
                    // text returns under key 2.
                    eventNotes.RemoveAt(indexInSortedList);
                    eventNotes.Add(eventNotes.Count, textFromSortedList);
                    break;
                  }
                }
              catch (System.Exception ex)
                {
                ProcessException("LoadGEDCOMFile() TOKEN_BIRTH", ex);
                return false;
                }
              break;

          case TOKEN_DATE:
            try
              {
              switch(localLevelOfInterestHolder)
                {
                case TOKEN_DEATH:
                  if (localLevelOfInterest == TOKEN_INDI)
                    if (theIndividual.Death.Date.Length < 1)
                      {
                      theIndividual.Death.Flag = true;
                      theIndividual.Death.Date = theLine;
                      }
                  break;

                case TOKEN_BIRTH:
                  if (localLevelOfInterest == TOKEN_INDI)
                    if (theIndividual.Birth.Date.Length < 1)
                      {
                      theIndividual.Birth.Flag = true;
                      theIndividual.Birth.Date = theLine;
                      }
                  break;

                case TOKEN_CHRISTENING:
                case TOKEN_ADULT_CHRISTENING:
                  if (localLevelOfInterest == TOKEN_INDI)
                    if (theIndividual.Cristening.Date.Length < 1)
                      {
                      theIndividual.Cristening.Flag = true;
                      // Type records which tag gave the date, so an adult christening stays apart
                      // from a christening, and an LDS baptism from a baptism.
                      theIndividual.Cristening.Type = localLevelOfInterestHolder;
                      theIndividual.Cristening.Date = theLine;
                      }
                  break;

                case TOKEN_LDS_BAPTISM:
                case TOKEN_BAPTISM:
                  if (localLevelOfInterest == TOKEN_INDI)
                    if (theIndividual.Baptism.Date.Length < 1)
                      {
                      theIndividual.Baptism.Flag = true;
                      theIndividual.Baptism.Type = localLevelOfInterestHolder;
                      theIndividual.Baptism.Date = theLine;
                      }
                  break;

                case TOKEN_BURIAL:
                  if (localLevelOfInterest == TOKEN_INDI)
                    if (theIndividual.Burial.Date.Length < 1)
                      {
                      theIndividual.Burial.Flag = true;
                      // A burial date also marks the person as dead for GuessLiving.
                      theIndividual.Death.Flag = true;
                      theIndividual.Burial.Date = theLine;
                      }
                  break;

                case TOKEN_MARRIAGE:
                  if (localLevelOfInterest == TOKEN_FAM)
                    if (theFamily.Married.Date.Length < 1)
                      {
                      theFamily.Married.Flag = true;
                      theFamily.Married.Date = theLine;
                      }
                  break;

                case TOKEN_DIVORSE:
                  if (localLevelOfInterest == TOKEN_FAM)
                    if (theFamily.Divorse.Date.Length < 1)
                      {
                      theFamily.Divorse.Flag = true;
                      theFamily.Divorse.Date = theLine;
                      }
                  break;

                default:

                  // For an included tag, the date is added to its latest entry. An entry "L:
                  // value" becomes "L: value: 1 JAN 1900".
                  if (IsIncludedNote(localLevelOfInterestHolder) == true)
                    {
                    if (localLevelOfInterest == TOKEN_SOURCE && theSource != null)
                      {
                      int indexInSortedList = theSource.ListOfNotes.Count - 1;
                      if (indexInSortedList < 0)
                        break;

                      string textFromSortedList = (string)theSource.ListOfNotes.GetByIndex(indexInSortedList);
                      if (typeOfToken == TOKEN_CONT)
                        textFromSortedList = textFromSortedList + "<br/>" + theLine;
                      else
                        textFromSortedList = textFromSortedList + ": " + theLine;
                      theSource.ListOfNotes.RemoveAt(indexInSortedList);
                      theSource.ListOfNotes.Add(theSource.ListOfNotes.Count, textFromSortedList);
                      }
                    else if (localLevelOfInterest == TOKEN_INDI)
                      {
                      int indexInSortedList = theIndividual.NotesList.Count - 1;
                      if (indexInSortedList < 0)
                        break;

                      string textFromSortedList = (string)theIndividual.NotesList.GetByIndex(indexInSortedList);
                      if (typeOfToken == TOKEN_CONT)
                        textFromSortedList = textFromSortedList + "<br/>" + theLine;
                      else
                        textFromSortedList = textFromSortedList + ": " + theLine;
                      theIndividual.NotesList.RemoveAt(indexInSortedList);
                      theIndividual.NotesList.Add(theIndividual.NotesList.Count, textFromSortedList);
                      }
                    else if (localLevelOfInterest == TOKEN_FAM)
                      {
                      int indexInSortedList = theFamily.NotesList.Count - 1;
                      if (indexInSortedList < 0)
                        break;

                      string textFromSortedList = (string)theFamily.NotesList.GetByIndex(indexInSortedList);
                      if (typeOfToken == TOKEN_CONT)
                        textFromSortedList = textFromSortedList + "<br/>" + theLine;
                      else
                        textFromSortedList = textFromSortedList + ": " + theLine;
                      theFamily.NotesList.RemoveAt(indexInSortedList);
                      theFamily.NotesList.Add(theFamily.NotesList.Count, textFromSortedList);
                      }
                    }
                  break;
                }
              }
            catch (System.Exception ex)
              {
              ProcessException("LoadGEDCOMFile() TOKEN_BIRTH", ex);
              return false;
              }
            break;

          case TOKEN_PLACE:
            try
              {
              // As with dates, only the first place is kept. Places under other tags are dropped,
              // and no Flag is set here.
              switch(localLevelOfInterestHolder)
                {
                case TOKEN_DEATH:
                  if (localLevelOfInterest == TOKEN_INDI)
                    if (theIndividual.Death.Place.Length < 1)
                      theIndividual.Death.Place = theLine;
                  break;

                case TOKEN_BIRTH:
                  if (localLevelOfInterest == TOKEN_INDI)
                    if (theIndividual.Birth.Place.Length < 1)
                      theIndividual.Birth.Place = theLine;
                  break;

                case TOKEN_CHRISTENING:
                case TOKEN_ADULT_CHRISTENING:
                  if (localLevelOfInterest == TOKEN_INDI)
                    if (theIndividual.Cristening.Place.Length < 1)
                      theIndividual.Cristening.Place = theLine;
                  break;

                case TOKEN_LDS_BAPTISM:
                case TOKEN_BAPTISM:
                  if (localLevelOfInterest == TOKEN_INDI)
                    if (theIndividual.Baptism.Place.Length < 1)
                      theIndividual.Baptism.Place = theLine;
                    break;

                  case TOKEN_BURIAL:
                  if (localLevelOfInterest == TOKEN_INDI)
                    if (theIndividual.Burial.Place.Length < 1)
                      theIndividual.Burial.Place = theLine;
                  break;

                case TOKEN_MARRIAGE:
                  if (localLevelOfInterest == TOKEN_FAM)
                    if (theFamily.Married.Place.Length < 1)
                      theFamily.Married.Place = theLine;
                  break;

                case TOKEN_DIVORSE:
                  if (localLevelOfInterest == TOKEN_FAM)
                    if (theFamily.Divorse.Place.Length < 1)
                      theFamily.Divorse.Place = theLine;
                  break;
                }
              }
              catch (System.Exception ex)
              {
              ProcessException("LoadGEDCOMFile() TOKEN_Place", ex);
              return false;
              }
            break;

          case TOKEN_CONC:
          case TOKEN_CONT:
            parentThread.totalLevel1Notes++;
            if (localLevelOfInterest == TOKEN_SOURCE)
              {
              if (theSource != null) 
                {
                // Continuation lines of a source's PUBL tag go to Publication with a line break,
                // for both CONC and CONT. Other continuation lines extend the source's latest note
                // entry.
                if (localLevelOfInterestHolder == TOKEN_PUBLICATION)
                  {
                  theSource.Publication = theSource.Publication + "<br/>" + theLine;
                  }
                else
                  {
                  int localIndexInSortedList = theSource.ListOfNotes.Count - 1;
                  if (localIndexInSortedList >= 0)
                    {
                    string localTextFromSortedList = (string)theSource.ListOfNotes.GetByIndex(localIndexInSortedList);
                    // CONT starts a new line with a break, while CONC joins its text directly.
                    if (typeOfToken == TOKEN_CONT)
                      localTextFromSortedList = localTextFromSortedList + "<br/>" + theLine;
                    else
                      localTextFromSortedList = localTextFromSortedList + theLine;
                    theSource.ListOfNotes.RemoveAt(localIndexInSortedList);
                    theSource.ListOfNotes.Add(theSource.ListOfNotes.Count, localTextFromSortedList);
                    }
                  }
                }
              }
            else if (localLevelOfInterest == TOKEN_INDI)
              {
              int indexInSortedList = theIndividual.NotesList.Count - 1;
              if (indexInSortedList >= 0)
                {
                string textFromSortedList = (string)theIndividual.NotesList.GetByIndex(indexInSortedList);
                if (typeOfToken == TOKEN_CONT)
                  textFromSortedList = textFromSortedList + "<br/>" + theLine;
                else
                  textFromSortedList = textFromSortedList + theLine;
                theIndividual.NotesList.RemoveAt(indexInSortedList);
                theIndividual.NotesList.Add(theIndividual.NotesList.Count, textFromSortedList);
                }
              }
            else if (localLevelOfInterest == TOKEN_FAM)
              {
              int indexInSortedList = theFamily.NotesList.Count - 1;
              if (indexInSortedList >= 0)
                {
                string textFromSortedList = (string)theFamily.NotesList.GetByIndex(indexInSortedList);
                if (typeOfToken == TOKEN_CONT)
                  textFromSortedList = textFromSortedList + "<br/>" + theLine;
                else
                  textFromSortedList = textFromSortedList + theLine;
                theFamily.NotesList.RemoveAt(indexInSortedList);
                theFamily.NotesList.Add(theFamily.NotesList.Count, textFromSortedList);
                }
              }
            else
              parentThread.totalLevel1Notes--;
            break;

          case TOKEN_SOURCE:
            parentThread.totalLevel1Notes++;
            // A source cited at level 2, for example "@S1@" under an event, becomes a note entry
            // of its own for the individual or family that is open.
            if (localLevelOfInterest == TOKEN_INDI)
              theIndividual.NotesList.Add(theIndividual.NotesList.Count, theLine);

            else if (localLevelOfInterest == TOKEN_FAM)
              theFamily.NotesList.Add(theFamily.NotesList.Count, theLine);

            else
              parentThread.totalLevel1Notes--;

            break;
            }
          break;
        }
      }

    // The last individual of the file has no next INDI to judge it.
    if ( parentThread.privacySettings.supressLiving | 
         parentThread.privacySettings.supressLDSDesth |
         parentThread.privacySettings.supressLDSLiving)
      GuessLiving(theIndividual);
    }
  catch (System.Exception ex)
    {
    // Any exception not caught inside the loop closes the reader before the method returns false.
    if (streamReaderInput != null)
      streamReaderInput.Close();
    ProcessException("LoadGEDCOMFile()", ex);
    return false;
    }


  try
    {
    // The reader is null here only when the file could not be opened.
    if (streamReaderInput != null)
      {
      streamReaderInput.Close();
      streamReaderInput = null;
      }
    else
      return false;
    }
  catch (System.Exception ex)
    {
    ProcessException("LoadGEDCOMFile()", ex);
    return false;
    }

  return true;
  }

  //**********************************************************
  private bool GetNextLineFromGEDCOMFile
         (ref int levelNumber, ref string theLine, ref string tokenString, ref int typeOfToken)
  //**********************************************************
  {
  // Reads one line and splits it. "1 NAME John /Smith/" gives level 1, tokenString "NAME" and
  // theLine "John /Smith/". "0 @I1@ INDI" gives level 0, tokenString "@I1@" and theLine "INDI".
  // The method returns false at the end of the file. On an error it logs twice, shows a message
  // box and returns false, and that false ends the load loop.
  try
    {
    // lineNumber is used ONLY for error handling
    lineNumber++;

    if (streamReaderInput == null)
      {
      // The file is opened on the first call only and stays open across calls until LoadGEDCOMFile
      // closes it.
      streamReaderInput = new StreamReader(parentThread._textBoxGEDCOMInputFile.Text, Encoding.Default);
      // fileEncoding is read before the first ReadLine. The reader can still change its encoding
      // when it reads a byte order mark at the start of the file.
      fileEncoding = streamReaderInput.CurrentEncoding;
      }

    if ((theLine = streamReaderInput.ReadLine()) == null)
      return false;
    }
  catch (System.Exception ex)
    {
    String errorMessage = String.Format("Error Processing file {0}: line {1}\n\rError = {2}",
      parentThread._textBoxGEDCOMInputFile.Text, lineNumber, ex.Message);
    parentThread.WriteToLogFile(errorMessage);

    errorMessage = String.Format("Error Processing file {0}: line {1}\n\rError = This line is not properly formated for a GEDCOM file",
      parentThread._textBoxGEDCOMInputFile.Text, lineNumber);
    parentThread.WriteToLogFile(errorMessage);
    System.Windows.Forms.MessageBox.Show(errorMessage);

    return false;
    }

  String test = "";
  int x;
  try
    {
    // A line with no space after its leading spaces are removed, such as an empty line or a single
    // word, gets level -1 and is passed back as a continuation line.
    theLine = theLine.TrimStart(' ');
    x = theLine.IndexOf(' ');

    if (x > 0)
      test = theLine.Substring(0, x);
    else
      {
      levelNumber = -1;           // continuation line

      return true;
      }

    theLine = theLine.Substring(x + 1);

    // A level that is not a number, such as "X NAME", throws a FormatException. The catch below
    // then stops the whole load.
    levelNumber = Convert.ToInt32(test);
    }
  catch (System.Exception ex)
    {
    String errorMessage = String.Format("Error Processing file {0}: line {1}\n\rError = {2}",
      parentThread._textBoxGEDCOMInputFile.Text, lineNumber, ex.Message);
    parentThread.WriteToLogFile(errorMessage);
    
    errorMessage = String.Format("Error Processing file {0}: line {1}\n\rError = This line is not properly formated for a GEDCOM file",
      parentThread._textBoxGEDCOMInputFile.Text, lineNumber);
    parentThread.WriteToLogFile(errorMessage);
    System.Windows.Forms.MessageBox.Show(errorMessage);

    return false;
    }

  try
    {
    // TypeOfToken is given the text after the level, including any record pointer.
    typeOfToken = TypeOfToken(theLine);

    x = theLine.IndexOf(' ');

    if (x > 0)
      {
      tokenString = theLine.Substring(0, x);
      theLine = theLine.Substring(x + 1);
      }
    else
      {
      // A tag with no value, such as "1 BIRT", leaves both tokenString and theLine as "BIRT". This
      // is why callers compare theLine with the tag name to find a line with no value.
      tokenString = theLine.TrimStart(' ');
      }
    }
  catch (System.Exception ex)
    {
    String errorMessage = String.Format("Error Processing file {0}: line {1}\n\rError = {2}",
      parentThread._textBoxGEDCOMInputFile.Text, lineNumber, ex.Message);
    parentThread.WriteToLogFile(errorMessage);

    errorMessage = String.Format("Error Processing file {0}: line {1}\n\rError = This line is not properly formated for a GEDCOM file"
      , parentThread._textBoxGEDCOMInputFile.Text, lineNumber);
    parentThread.WriteToLogFile(errorMessage);

    System.Windows.Forms.MessageBox.Show(errorMessage);

    return false;
    }

  return true;
  }

  /// <summary>
  /// This overload has no body, so the calls made for families at FAM records change nothing.
  /// </summary>
  public void GuessLiving(family_s family)
  {
  }

  /// <summary>
  /// Sets Death.Flag, where true means the person is treated as dead. A death date or place marks
  /// the person dead and returns. Otherwise the year comes from the birth date, and from the
  /// baptism date if that setting is on and no year was found. Only a year after bornBeforeYear
  /// leaves the person living. For example, with a cutoff of 1920, "ABT 1935" fails both
  /// conversions, the regex finds 1935, and the person stays living.
  /// </summary>
  public void GuessLiving(individual_s individual)
  {
  if (individual == null) return;
  int year = 0;

    try
      {
      // An individual that is not in use, or is already flagged dead, skips the year search, keeps
      // year 0 and stays dead.
      if (individual.InUse == true)           // if the individual is marked for deletion, then don't process the dates.
        if (individual.Death.Flag == false)
          {
        if ((individual.Death.Date.Length > 0) || (individual.Death.Place.Length > 0))
          {
          individual.Death.Flag  = true;          // has a death date or place, so is dead
          return;
          }

        if (individual.Birth.Flag == true)
          if (individual.Birth.Date.Length > 0)
            {
            string testDate = individual.Birth.Date;
            
            try
              {
              year = Convert.ToDateTime(testDate).Year;
              }
            catch
              {
              try
                {
                year = Convert.ToInt32(testDate);
                }
              catch
                {
                try
                  {
                  // Group 0 is the whole match, so only the first run of four digits is used. "BET
                  // 1890 AND 1900" gives 1890.
                  Match m = Regex.Match(testDate, "[0-9]{4}");
                  if (m.Success == true)
                    for (int j = 0; j < m.Groups.Count; j++)
                      {
                      try
                        {
                        year = Convert.ToInt32(m.Groups[j].Value);
                        }
                      catch { }
                      }
                  }
                catch { }
                }
              }
            }

        // set only if a value has not already been set as a burial or something similar
        if ((year == 0) & (parentThread.settings.useBaptism == true))
          if (individual.Baptism.Date.Length > 0)
            {
            string testDate = individual.Baptism.Date;
                                                            
            try
              {
              year = Convert.ToDateTime(testDate).Year;
              }
            catch
              {
              try
                {
                year = Convert.ToInt32(testDate);
                }
              catch { }
              }
            }
        }

      // unknwn death   
      individual.Death.Flag = true;

      if (year > 0)
        { // check years
        if (year > 0)
          if (year > parentThread.privacySettings.bornBeforeYear)  
            individual.Death.Flag = false;      // born after the cutoff date
        }
      }
    catch(System.Exception ex)
      {
      ProcessException("GuessLiving()", ex);
      }
  }

  /// <summary>
  /// Looks up settings.gedcomID and records that person's index as ancestorsOfIndividualNumber,
  /// then marks the person's ancestors. If the id is empty or not found, or any step throws, a
  /// warning with the id is shown. Choosing No returns false. Choosing Yes turns off
  /// markAllAncestors and returns true.
  /// </summary>
  private bool MarkAncestors()
  {
  try
    {
    if (parentThread.settings.gedcomID.Length > 0)
      {
      // The counter is reset only when an id is set.
      ancestorsFound = 0;
      int indexInSortedList = individualList_GEDCOM.IndexOfKey(parentThread.settings.gedcomID);
      if (indexInSortedList >= 0)
        {
        int theIndividualIndex = (int)individualList_GEDCOM.GetByIndex(indexInSortedList);
        individual_s theIndividualToLookUp = GetIndividual(theIndividualIndex);

        if (theIndividualToLookUp != null)
          {
          parentThread.ancestorsOfIndividualNumber = theIndividualIndex;
          IdentifyAncestors(theIndividualToLookUp);
          return true;
          }
        }
      }
    }
  catch (System.Exception) {}

    {
    string message = string.Format(LoadDialogLanguageString(2323), parentThread.settings.gedcomID);
    if (System.Windows.Forms.MessageBox.Show(message, "Warning", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
      return false;
    else
      {
      parentThread.settings.markAllAncestors = false;
      return true;
      }
    }
  }

  /// <summary>
  /// Walks up through each family the person is a child in, marks the husband and wife as ancestors
  /// and recurses into each of them. The starting person is not marked. The method always returns
  /// true.
  /// </summary>
  private bool IdentifyAncestors(individual_s theIndividual)
  {
  foreach(string key in theIndividual.ChildrenOfFamily.Values)
    {
    family_s theFamily = GetFamily(key);

    if (theFamily == null)
      continue;

    if (theFamily.IsAncestorFamily == true)     // we already did this one, so don't duplicate effort
      continue; 

    // A parent ID missing from individualList_GEDCOM gives null, and that parent is skipped.
    string fatherKey = theFamily.Husband;
    string motherKey = theFamily.Wife;

    if (fatherKey != null)
      {
      // A parent ID missing from individualList_GEDCOM gives null, and that parent is skipped.
      individual_s theIndividualToLookUp = GetIndividual(fatherKey);

      if ((theIndividualToLookUp != null) && (theIndividualToLookUp.IsAncestor == false))
        {
        // IsAncestor is set before the recursive call, so each person is visited once. This also
        // ends the walk on looped parent links.
        theIndividualToLookUp.IsAncestor = true;
        ancestorsFound++;
        IdentifyAncestors(theIndividualToLookUp);
        }
      }

    if (motherKey != null)
      {
      individual_s theIndividualToLookUp = GetIndividual(motherKey);

      if ((theIndividualToLookUp != null) && (theIndividualToLookUp.IsAncestor == false))
        {
        theIndividualToLookUp.IsAncestor = true;
        ancestorsFound++;
        IdentifyAncestors(theIndividualToLookUp);
        }
      }
    }

  return true;
  }


  // empty out the list and load in new data
  private bool BreakNames()
  {                               
  // Splits each Raw_name into a first name and a surname. It counts the first letters of surnames,
  // of first names and of surnames with notes, and adds each person to the surname index and, when
  // enabled, the first-name index.
  parentThread.UpdateStatusBar(5, LoadDialogLanguageString(2275), false);

  // The bound is the length of characterUsageArray, so no count from an earlier run is kept.
  for (int cnt = 0;cnt < characterUsageArray.Length;cnt++)      // zero out the constants that are used for processing
    {
    characterUsageArray[cnt].characterUsed = false;
    characterUsageArray[cnt].characterCount = 0;
    
    characterUsageArray[cnt].characterUsedFirstName = false;
    characterUsageArray[cnt].characterCountFirstName = 0;

    characterUsageArray[cnt].characterUsedNotes = false;
    characterUsageArray[cnt].characterCountNotes = 0;
    }

  foreach (individual_s theIndividual in individualList.Values)
    {
    if (theIndividual.InUse == true)
      {
      if (theIndividual.Raw_name != "")
        {
        // we know the 1st name is between the start of the string and the / marking the surname
        // thus the last name is always going to be between the 2 / marks, /SURNAME/.
        int firstSlash = theIndividual.Raw_name.IndexOf("/");
        if (firstSlash == -1)                       // only a firstname
          {
          theIndividual.SurName = "";
          theIndividual.FirstName = theIndividual.Raw_name;
          }
        else
          {
          if (firstSlash == 0)
            theIndividual.FirstName = "";

          else  // has a first name
            theIndividual.FirstName = theIndividual.Raw_name.Substring(0, firstSlash).Trim();

          // now do the last name, but keep in mind, the last name ends with a slash, so if there is not one, take whats left.
          int lastSlash = theIndividual.Raw_name.LastIndexOf("/");

          if (lastSlash > firstSlash)
            theIndividual.SurName = theIndividual.Raw_name.Substring(firstSlash + 1, lastSlash - firstSlash - 1);
          else
            theIndividual.SurName = theIndividual.Raw_name.Substring(firstSlash + 1);
          }

        if (theIndividual.Raw_name.Length == 0)
          theIndividual.InUse = false;
        else
          {
          if (theIndividual.SurName.Length > 0)
            {
            string lastNameKey = theIndividual.SurName + "," + theIndividual.FirstName + "   " + theIndividual.Index;

            MarkAlphaAsUsed(theIndividual.SurName.Substring(0, 1), false);        // marks all usage based on 0-9A-Z first letter of surname

            try
              {
              // The key sorts by surname, then first name, then dates. An empty baptism date gives
              // "Smith,John 1 JAN 1900  12". The index at the end keeps keys unique when the same
              // name appears twice.
              string keyFormat = "{0},{1} {2} {3} {4}";
              lastNameKey = string.Format(keyFormat, theIndividual.SurName, theIndividual.FirstName, 
                theIndividual.Birth.Date.ToString(), theIndividual.Baptism.Date.ToString(), theIndividual.Index);
              }
            catch (System.Exception) {}

            individualList_LastName.Add(lastNameKey, theIndividual);
            // A letter is counted for notes only when this person has notes to show.
            if (theIndividual.HasNotesToShow() == true)
              MarkNotesAlphaAsUsed(theIndividual.SurName.Substring(0, 1));        // marks all usage based on 0-9A-Z first letter of surname
            }

          if ((parentThread.settings.createFirstNameIndex == true) && (theIndividual.FirstName.Length > 0))
            {
            MarkAlphaAsUsed(theIndividual.FirstName.Substring(0, 1), true);        // marks all usage based on 0-9A-Z first letter of surname

            // The key sorts by first name, then surname, for example "John,Smith   12".
            individualList_FirstName.Add(theIndividual.FirstName + "," + theIndividual.SurName + "   " + theIndividual.Index, theIndividual);
            }
          }
        }
      }
    }

  return true;
  }

  /// <summary>
  /// Sets the used flag and raises the count of the letter's entry, in the first-name column or the
  /// surname column. A character that GetAlphaIndex gives a negative index is ignored.
  /// </summary>
  private void MarkAlphaAsUsed(string theChar, bool firstNameIndex)
  {
  int theIndex = GetAlphaIndex(theChar);

  if (theIndex >= 0)
    if (firstNameIndex == true)
      {
      characterUsageArray[theIndex].characterUsedFirstName = true;
      characterUsageArray[theIndex].characterCountFirstName++;
      }
    else
      {
      characterUsageArray[theIndex].characterUsed = true;
      characterUsageArray[theIndex].characterCount++;
      }
  }

  /// <summary>
  /// Works the same way for the notes column only. It is called only for surnames of people who
  /// have notes to show.
  /// </summary>
  private void MarkNotesAlphaAsUsed(string theChar)
  {
  int theIndex = GetAlphaIndex(theChar);

  if (theIndex >= 0)
      {
      characterUsageArray[theIndex].characterUsedNotes = true;
      characterUsageArray[theIndex].characterCountNotes++;
      }
  }
}
}
