/*
 * Turns GEDCOM record tags into the integer kinds declared here, maps a name's first character to
 * an index and back again, prepares the output folder with its embedded images, and builds up a
 * note line piece by piece. TypeOfToken is the entry point for tags: it returns one of the kind
 * constants, or 0 when it does not recognise the tag. GetAlphaIndex and GetAlpha are inverses over
 * 'A'–'Z', and over a wider set of character codes when char_set is 2. CreateDirectories deletes
 * files in the folder named by parentThread._textBoxOutputFile.Text, so on a shared folder it must
 * run before WriteImageFiles, which saves into that same folder. masterNoteLine is shared state
 * that only ClearMasterNoteLine and AddToMasterNoteLine change here.
 */
using System;
using System.Text;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Globalization;

namespace NORLADOR
{
    public partial class ProcessingThreadClass
    {
       /// <summary>
       /// Record-tag kinds returned by TypeOfToken. They start at 1, so 0 always means an
       /// unrecognised tag. Each kind needs its own value, because a result is identified only by
       /// comparing it with these constants.
       /// </summary>
       private const int ADDRESS = 2;
       /// <summary>
       /// Constants are compared by value only, so their order of declaration does not matter;
       /// ABBREVIATION holds 1 even though it is declared after ADDRESS.
       /// </summary>
       private const int ABBREVIATION = 1;
       private const int ADDRESS2 = 4;
       private const int ADOPTION = 5;
       private const int AFN = 6;
       private const int AGE = 7;
       private const int AGENCY = 8;
       private const int ALIAS = 9;
       private const int ANCESTORS = 10;
       private const int ANCES_INTEREST = 11;
       private const int ANNULMENT = 12;
       private const int ASSOCIATES = 13;
       private const int AUTHOR = 14;
       private const int BAPTISML = 15;
       private const int BAPTISM = 16;
       private const int BARMITZVAH = 17;
       private const int BASMITZVAH = 18;
       private const int BIRTH = 19;
       private const int BLESSING = 20;
       private const int BINARY = 21;
       private const int BURIAL = 22;
       private const int CALNUMBER = 23;
       private const int CASTE = 24;
       private const int CAUSE = 25;
       private const int CENSUS = 26;
       private const int CHANGE = 27;
       private const int CHARSET = 28;
       private const int CHILD = 29;
       private const int CHRISTENING = 30;
       private const int CHRISTENINGA = 31;
       private const int CITY = 32;
       private const int CONC = 33;
       private const int CONFIRMATIO = 34;
       private const int CONFIRMATIOL = 35;
       private const int CONT = 36;
       private const int COPR = 37;
       private const int CORP = 38;
       private const int CREMATION = 39;
       private const int COUNTRY = 40;
       private const int DATA = 41;
       private const int DATE = 42;
       private const int DEATH = 43;
       private const int DESCENDANTS = 44;
       private const int DESCENDANTI = 45;
       private const int DESTINATIO = 46;
       private const int DIVORCE = 47;
       private const int DIVORCEF = 48;
       private const int DESCR = 49;
       private const int EDUCATION = 50;
       private const int EMIGRATION = 51;
       private const int ENDOWMENT = 52;
       private const int ENGAGEMENT = 53;
       private const int EVENT = 54;
       private const int FAMILY = 55;
       private const int FAMC = 56;
       private const int FAMILYFILE = 57;
       private const int FAMS = 58;
       private const int FCOM = 59;
       private const int FILE = 60;
       private const int FORMAT = 61;
       private const int GEDCOM = 62;
       private const int GIVENNAME = 63;
       private const int GRADUATION = 64;
       private const int HEADER = 65;
       private const int HUSBAND = 66;
       private const int IDNO = 67;
       private const int IMMIGRATION = 68;
       private const int INDIVIDUAL = 69;
       private const int LANGUAGE = 70;
       private const int LEGATEE = 71;
       private const int MARRIAGEB = 72;
       private const int MARRIAGEC = 73;
       private const int MARRIAGEL = 74;
       private const int MARRIAGE = 75;
       private const int MARRIAGES = 76;
       private const int MEDIA = 77;
       private const int NAME = 78;
       private const int NATIONALITY = 79;
       private const int NATURALIZATIO = 80;
       private const int NCHI = 81;
       private const int NICKNAME = 82;
       private const int NMR = 83;
       private const int NOTE = 84;
       private const int NAME_PREFIX = 85;
       private const int NAME_SUFFIX = 86;
       private const int OBJECT = 87;
       private const int OCCUPATION = 88;
       private const int ORDINANCE = 89;
       private const int ORDINATION = 90;
       private const int PAGE = 91;
       private const int PEDIGREE = 92;
       private const int PHONE = 93;
       private const int PLACE = 94;
       private const int POST = 95;
       private const int PROBATE = 96;
       private const int PROPERTY = 97;
       private const int PUBLICATION = 98;
       private const int QUAY = 99;
       private const int REFERENCE = 100;
       private const int RELATIONSHIP = 101;
       private const int RELIGION = 102;
       private const int REPOSITORY = 103;
       private const int RESIDENCE = 104;
       private const int RESTRICTION = 105;
       private const int RETIREMENT = 106;
       private const int RFN = 107;
       private const int RIN = 108;
       private const int ROLE = 109;
       private const int SEX = 110;
       private const int SEALINGC = 111;
       private const int SEALINGS = 112;
       private const int SOURCE = 113;
       private const int SURNAME_PREFIX = 114;
       private const int SSN = 115;
       private const int STATE = 116;
       private const int STATUS = 117;
       private const int SUBMITTER = 118;
       private const int SUBMISSION = 119;
       private const int SURNAME = 120;
       private const int TEMPLE = 121;
       private const int TEXT = 122;
       private const int TIME = 123;
       private const int TITLE = 124;
       private const int TRAILER = 125;
       private const int TYPE = 126;
       private const int VERSION = 127;
       private const int WIFE = 128;
       private const int WILL = 129;

       /// <summary>
       /// The kinds that the GEDCOM reader switches on, under the names its cases use.
       /// </summary>
       private const int TOKEN_INDI = INDIVIDUAL;
       /// <summary>
       /// Each alias has the same number as its kind, so a switch on TypeOfToken's result reaches a
       /// TOKEN_ case exactly when the tag maps to that kind; for example, "INDI" yields 69, which
       /// matches TOKEN_INDI. Case labels in one switch must differ, so two aliases of the same
       /// kind cannot both be cases there.
       /// </summary>
       private const int TOKEN_FAM = FAMILY;
       private const int TOKEN_NOTE = NOTE;
       private const int TOKEN_SOURCE = SOURCE;
       private const int TOKEN_CONT = CONT;
       private const int TOKEN_CONC = CONC;
       private const int TOKEN_CHARACTER_SET = CHARSET;
       private const int TOKEN_NAME = NAME;
       private const int TOKEN_SEX = SEX;
       private const int TOKEN_TITLE = TITLE;
       private const int TOKEN_PUBLICATION = PUBLICATION;
       private const int TOKEN_AUTHOR = AUTHOR;
       private const int TOKEN_WIFE = WIFE;
       private const int TOKEN_HUSBAND = HUSBAND;
       private const int TOKEN_CHILD = CHILD;
       private const int TOKEN_ALIAS = ALIAS;
       private const int TOKEN_FAMILY_SPOUCE = FAMS;
       private const int TOKEN_FAMILY_CHILD = FAMC;
       private const int TOKEN_LDS_BAPTISM = BAPTISML;
       private const int TOKEN_BAPTISM = BAPTISM;
       private const int TOKEN_BIRTH = BIRTH;
       private const int TOKEN_BURIAL = BURIAL;
       private const int TOKEN_CHRISTENING = CHRISTENING;
       private const int TOKEN_ADULT_CHRISTENING = CHRISTENINGA;
       private const int TOKEN_DEATH = DEATH;
       private const int TOKEN_MARRIAGE = MARRIAGE;
       private const int TOKEN_DIVORSE = DIVORCE;
       private const int TOKEN_EVENT = EVENT;
       private const int TOKEN_TYPE = TYPE;
       private const int TOKEN_DATE = DATE;
       private const int TOKEN_PLACE = PLACE;

       /// <summary>
       /// Returns 0–25 for a first character of 'A'–'Z' in either case, and 26 for anything it does
       /// not accept. When char_set is 2 it also returns code-minus-65 for a fixed set of higher
       /// character codes. GetAlpha reverses this mapping.
       /// </summary>
       private int GetAlphaIndex(string theChar)
       {
          int returnValue = 26;
          // Only the first character counts, upper-cased with the current culture, so "smith" and
          // "S" give the same index. An empty string makes Substring throw and a null string
          // throws on access; neither case is caught here.
          theChar = theChar.Substring(0, 1).ToUpper();
          // Encoding.Unicode is UTF-16 little-endian, so the low byte comes first. For "B" the
          // bytes are 0x42, 0x00, and the combined value is 66. A character outside the basic
          // plane encodes as two surrogate units, and only the first unit is read.
          Encoding enc = System.Text.Encoding.Unicode;
          byte[] encodedBytes = enc.GetBytes(theChar);
          int newIntValue = encodedBytes[0];
          if (encodedBytes[1] > 0) newIntValue += (encodedBytes[1] * 256);

          // These give 65 for 'A' and 90 for 'Z', the bounds of the plain-letter range.
          byte[] workBytes = enc.GetBytes("A");
          int baseCharValue = workBytes[0];
          workBytes = enc.GetBytes("Z");
          int highCharValue = workBytes[0];

          // A value from 65 to 90 becomes 0–25; for example, 66 becomes 1. Anything outside that
          // range keeps 26 unless the char_set 2 checks below change it.
          if ((newIntValue >= baseCharValue) & (newIntValue <= highCharValue))
          {
                returnValue = newIntValue - baseCharValue;
          }

          // The extra mappings apply only when the shared char_set field is 2; with any other
          // setting every character other than 'A'–'Z' gives 26.
          if (char_set == 2)
          {
                switch (newIntValue)
                {
                    // These exact codes map to code minus 65; for example, 138 gives 73 and 908
                    // gives 843. GetAlpha lists the same codes so that it can rebuild the
                    // character.
                    case 138:
                    case 140:
                    case 142:
                    case 895:
                    case 902:
                    case 908:
                    case 159:
                        returnValue = newIntValue - baseCharValue;
                        break;
                    default:
                        break;
                }

                // Codes inside these ranges also map to code minus 65; for example, 200 gives 135
                // and 1488 gives 1423. A code outside both the list and the ranges, such as 160,
                // stays at 26.
                if (((newIntValue >= 192) && (newIntValue <= 696))
                || ((newIntValue >= 880) && (newIntValue <= 883))
                || ((newIntValue >= 886) && (newIntValue <= 887))
                || ((newIntValue >= 904) && (newIntValue <= 906))
                || ((newIntValue >= 903) && (newIntValue <= 906))
                || ((newIntValue >= 910) && (newIntValue <= 1153))
                || ((newIntValue >= 1162) && (newIntValue <= 1366))
                || ((newIntValue >= 1377) && (newIntValue <= 1415))
                || ((newIntValue >= 1488) && (newIntValue <= 1514))
                )
                {
                    returnValue = newIntValue - baseCharValue;
                }

                // Codes 91–137 are forced to 26. None of them is in the list or ranges above, so
                // this matches the result they would already have.
                if ((newIntValue >= 91) && (newIntValue <= 137)) return 26;
          }

          return returnValue;
       }

       /// <summary>
       /// Rebuilds a character from an index made by GetAlphaIndex, so that
       /// GetAlpha(GetAlphaIndex("b")) is 'B'. It returns '0' for 26, for any index whose code is
       /// not in the accepted set, and after an exception. It does not read char_set, so the higher
       /// indices decode whatever that setting is.
       /// </summary>
       private char GetAlpha(int theIndex)
       {
          char returnValue = '0';
          try
          {
                char[] caAlphaCharacter;
                Encoding enc = System.Text.Encoding.Unicode;
                byte[] bytesToEncode = enc.GetBytes("A");

                byte baseCharValue = bytesToEncode[0];
                // Index 26 means "not a letter", so it returns the same '0' that the failure path
                // gives.
                if (theIndex == 26)
                    return '0';
                if (theIndex < 26)
                {
                    // This changes only the low byte of the two-byte "A" encoding and leaves the
                    // high byte at 0. Index 1 gives byte 66, which decodes to 'B'. An index below
                    // -65 makes Convert.ToByte throw OverflowException, which the catch below
                    // handles.
                    bytesToEncode[0] = Convert.ToByte(baseCharValue + theIndex);
                    caAlphaCharacter = enc.GetChars(bytesToEncode);
                    returnValue = caAlphaCharacter[0];
                }
                else
                {
                    // Adding 65 undoes GetAlphaIndex's subtraction; for example, index 135 gives
                    // code 200.
                    int special_character = baseCharValue + theIndex;
                    switch (special_character)
                    {
                        case 138:
                        case 140:
                        case 142:
                        case 895:
                        case 902:
                        case 908:
                        case 159:
                            // The code is split into UTF-16 low and high bytes; for example, 908
                            // becomes 0x8C and 0x03. The same two-byte buffer is then decoded to a
                            // single char.
                            bytesToEncode[0] = Convert.ToByte(special_character & 255);
                            bytesToEncode[1] = Convert.ToByte((special_character & 65280) >> 8);
                            caAlphaCharacter = enc.GetChars(bytesToEncode);
                            returnValue = caAlphaCharacter[0];
                            break;
                    }

                    // These ranges must stay the same as those in GetAlphaIndex. A code that only
                    // one method accepts would not survive the round trip.
                    if (((special_character >= 192) && (special_character <= 696))
                   || ((special_character >= 880) && (special_character <= 883))
                   || ((special_character >= 886) && (special_character <= 887))
                   || ((special_character >= 904) && (special_character <= 906))
                   || ((special_character >= 903) && (special_character <= 906))
                   || ((special_character >= 910) && (special_character <= 1153))
                   || ((special_character >= 1162) && (special_character <= 1366))
                   || ((special_character >= 1377) && (special_character <= 1415))
                   || ((special_character >= 1488) && (special_character <= 1514))
                   )
                    {
                        bytesToEncode[0] = Convert.ToByte(special_character & 255);
                        bytesToEncode[1] = Convert.ToByte((special_character & 65280) >> 8);
                        caAlphaCharacter = enc.GetChars(bytesToEncode);
                        returnValue = caAlphaCharacter[0];
                    }
                }
            }
            catch (Exception e)
            {
                // The error is reported through ProcessException together with the index, and the
                // method still returns '0' instead of throwing.
                string msg = string.Format("GetAlpha( theIndex = {0} )", theIndex);
                ProcessException(msg, e);
            }
            // An index above 26 whose code is not accepted, such as 27 (code 92), matches no
            // branch and returns '0'.
            return returnValue;
       }

  
       /// <summary>
       /// Makes sure the output folder exists and then empties it. It returns false after showing a
       /// message box if creating or cleaning fails, or as soon as the user cancels, so callers
       /// should stop when the result is false.
       /// </summary>
       private bool CreateDirectories()
       {
            // The folder path is read straight from the output text box, and a missing folder is
            // created together with any missing parents.
            if (!System.IO.Directory.Exists(parentThread._textBoxOutputFile.Text))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(parentThread._textBoxOutputFile.Text);

                }
                catch (Exception e)
                {
                    // A creation failure shows the full exception and returns false before any
                    // file is touched.
                    string msg = string.Format("Create Directory failed: {0}", e.ToString());
                    MessageBox.Show(msg);
                    return false;
                }
            }

            try // to clean up the obsolete files (but not thumbs.db as we want to keep them )
            {
                // GetFiles lists only files directly in the folder, so subfolders and their
                // contents are left as they are.
                string[] theFiles = System.IO.Directory.GetFiles(parentThread._textBoxOutputFile.Text);
            
                foreach (string theFile in theFiles) 
                {
                    // Cancel is checked before each deletion. Files deleted before the cancel stay
                    // deleted, so a cancelled run can leave the folder partly emptied.
                    if (CancelButtonPressed()) return false;
                    // The test is a case-sensitive substring match on the full path, so a file
                    // named "thumbs.db" in lower case would still be deleted. The log file is kept
                    // because other code may be writing to it.
                    if (!theFile.Contains("Thumbs.db") && (!theFile.Contains("norlador.log")))
                        System.IO.File.Delete(theFile);
                }
           }
           catch (Exception e)
            {
                // A failed deletion stops the loop; files after it in the listing remain in the
                // folder.
                string msg = string.Format("Clean Directory Failed: {0}", e.ToString());
                MessageBox.Show(msg);
                return false;
            }

            // True means the folder exists and holds no files other than the kept ones.
            return true; // success.
       }


       /// <summary>
       /// Saves every resource in the "NORLADOR.Resource2" set for the current culture into the
       /// output folder as an image file, named by its resource key. It stops at the first failure
       /// and returns false after a message box; files already written stay on disk.
       /// </summary>
       private bool WriteImageFiles()
       {
           string filename = "";
           try
           {
              // Retrieve a Resource Manager for this assembly.
              ResourceManager resourceMan = new ResourceManager("NORLADOR.Resource2", Assembly.GetExecutingAssembly());

              // Get the resource set corresponding to the current culture,
              // and use that resource set to enumerate the resources.
              ResourceSet resourceSet = resourceMan.GetResourceSet(CultureInfo.CurrentCulture, true, true);
              // The enumerator walks the culture's resource set, with parent cultures tried as a
              // fallback. Each value is fetched again through the ResourceManager by key.
              System.Collections.IDictionaryEnumerator resourceEnumerator = resourceSet.GetEnumerator();
              while (resourceEnumerator.MoveNext())
              {
                    string key = resourceEnumerator.Key.ToString();
                    // The cast assumes that every resource is an Image; any other resource type
                    // throws InvalidCastException, which ends up in the catch below.
                    Image resource = (Image)resourceMan.GetObject(key);
                    // The path is plain concatenation with no separator added, so the text box
                    // must end with a separator. With "out\" and key K the file is "out\K"; with
                    // "out" alone it becomes "outK" in the parent folder.
                    filename = parentThread._textBoxOutputFile.Text + key;
                    // Saving goes through GDI+, which does not map a backslash in the path to the
                    // system's separator as the file classes do under Mono.
                    resource.Save(filename.Replace('\\', Path.DirectorySeparatorChar));
              }
            }
            catch (Exception e)
            {
                // Any failure while loading, casting or saving ends up here and aborts the
                // remaining images.
                string msg = string.Format("Save of image files Failed: {0}", e.ToString());
                MessageBox.Show(msg);
                return false;
            }
           return true;
       }

       private int TypeOfToken( string st )
       {
            // Upper-casing makes the match case-insensitive, and TrimEnd removes trailing
            // whitespace such as a carriage return. Leading spaces stay, so " NAME" matches
            // nothing and gives 0.
            st = st.ToUpper().TrimEnd();
            // An empty string makes Substring throw here, because the first character is read
            // before any length check.
            if (st.Substring(0, 1) == "@")
            {
                // Test for id
                int firstAtIndex = st.IndexOf("@");
                if (firstAtIndex >= 0)
                {
                   // This finds the closing '@' of the id. If there is none, secondAtIndex is -1,
                   // and the tests below then read from offset 1.
                   int secondAtIndex = st.IndexOf("@", firstAtIndex + 1);
                   // The candidate needs at least one separator character and three tag letters
                   // after the second '@'.
                   if (firstAtIndex >= 0 & ((secondAtIndex + 5) <= st.Length))
                   {
                      // We have an id candidate
                      if ((secondAtIndex + 5) == st.Length)
                      {
                           if (st.Substring(secondAtIndex + 2, 3) == "FAM") return FAMILY;
                      }
                      else
                      {
                           // A longer string is tested on four letters, so trailing text is
                           // allowed. "@I1@ INDI X" gives INDIVIDUAL. The tag must start exactly
                           // two characters after the second '@'; "@I1@  INDI" with two spaces
                           // reads " IND" and does not match.
                           if (st.Substring(secondAtIndex + 2, 4) == "INDI") return INDIVIDUAL;
                           if (st.Substring(secondAtIndex + 2, 4) == "SOUR") return SOURCE;
                           if (st.Substring(secondAtIndex + 2, 4) == "NOTE") return NOTE;
                           if (st.Substring(secondAtIndex + 2, 4) == "REPO") return REPOSITORY;
                      }
                   }
                 }

                 // Check for unattached indi sourc note repo

                 if (st == "INDI") return INDIVIDUAL;
                 if (st == "FAM") return FAMILY;
                 if (st == "SOUR") return SOURCE;
                 if (st == "NOTE") return NOTE;
                 if (st == "REPO") return REPOSITORY;
             }

             // Only the first word is kept, so "NAME John /Smith/" is compared as "NAME" and
             // yields 78. An '@' line that did not match above is cut to its id, for example
             // "@F1@", and then falls through to 0.
             int spaceIndex = st.IndexOf(' ');
             if (spaceIndex > 0)
             {
                   st = st.Substring(0, spaceIndex); // Trim off any data after the first space
              }

              // The first matching line wins. The non-short-circuit | evaluates both comparisons,
              // but the result is the same as with ||.
              if (st == "ADDR" | st == "ADDRESS") return ADDRESS;
              if (st == "ABBR" | st == "ABBREVIATION") return ABBREVIATION;
              if (st == "ADR2" | st == "ADDRESS2") return ADDRESS2;
              if (st == "ADOP" | st == "ADOPTION") return ADOPTION;
              if (st == "AFN") return AFN;
              if (st == "AGE") return AGE;
              if (st == "AGNC" | st == "AGENCY") return AGENCY;
              if (st == "ALIA" | st == "ALIAS") return ALIAS;
              if (st == "ANCE" | st == "ANCESTORS") return ANCESTORS;
              if (st == "ANCI" | st == "ANCES_INTEREST") return ANCES_INTEREST;
              if (st == "ANUL" | st == "ANNULMENT") return ANNULMENT;
              if (st == "ASSO" | st == "ASSOCIATES") return ASSOCIATES;
              if (st == "AUTH" | st == "AUTHOR") return AUTHOR;
              if (st == "BAPL" | st == "BAPTISM-LDS") return BAPTISML;
              if (st == "BAPM" | st == "BAPTISM") return BAPTISM;
              if (st == "BARM" | st == "BAR_MITZVAH") return BARMITZVAH;
              if (st == "BASM" | st == "BAS_MITZVAH") return BASMITZVAH;
              if (st == "BIRT" | st == "BIRTH") return BIRTH;
              if (st == "BLES" | st == "BLESSING") return BLESSING;
              if (st == "BLOB" | st == "BINARY_OBJECT") return BINARY;
              if (st == "BURI" | st == "BURIAL") return BURIAL;
              if (st == "CALN" | st == "CALL_NUMBER") return CALNUMBER;
              if (st == "CAST" | st == "CASTE") return CASTE;
              if (st == "CAUS" | st == "CAUSE") return CAUSE;
              if (st == "CENS" | st == "CENSUS") return CENSUS;
              if (st == "CHAN" | st == "CHANGE") return CHANGE;
              if (st == "CHAR" | st == "CHARACTER") return CHARSET;
              if (st == "CHIL" | st == "CHILD") return CHILD;
              if (st == "CHR" | st == "CHRISTENING") return CHRISTENING;
              if (st == "CHRA" | st == "ADULT_CHRISTENING") return CHRISTENINGA;
              if (st == "CITY") return CITY;
              if (st == "CONC" | st == "CONCATENATION") return CONC;
              if (st == "CONF" | st == "CONFIRMATION") return CONFIRMATIO;
              if (st == "CONL" | st == "CONFIRMATION_L") return CONFIRMATIOL;
              if (st == "CONT" | st == "CONTINUED") return CONT;
              if (st == "COPR" | st == "COPYRIGHT") return COPR;
              if (st == "CORP" | st == "CORPORATE") return CORP;
              if (st == "CREM" | st == "CREMATION") return CREMATION;
              if (st == "CTRY" | st == "COUNTRY") return COUNTRY;
              if (st == "DATA") return DATA;
              if (st == "DATE") return DATE;
              if (st == "DEAT" | st == "DEATH") return DEATH;
              if (st == "DESC" | st == "DESCENDANTS") return DESCENDANTS;
              if (st == "DESI" | st == "DESCENDANT_INT") return DESCENDANTI;
              if (st == "DEST" | st == "DESTINATION") return DESTINATIO;
              if (st == "DIV" | st == "DIVORCE") return DIVORCE;
              if (st == "DIVF" | st == "DIVORCE_FILED") return DIVORCEF;
              if (st == "DSCR" | st == "PHY_DESCRIPTION") return DESCR;
              if (st == "EDUC" | st == "EDUCATION") return EDUCATION;
              if (st == "EMIG" | st == "EMIGRATION") return EMIGRATION;
              if (st == "ENDL" | st == "ENDOWMENT") return ENDOWMENT;
              if (st == "ENGA" | st == "ENGAGEMENT") return ENGAGEMENT;
              if (st == "EVEN" | st == "EVENT") return EVENT;
              if (st == "FAM" | st == "FAMILY") return FAMILY;
              if (st == "FAMC" | st == "FAMILY_CHILD") return FAMC;
              if (st == "FAMF" | st == "FAMILY_FILE") return FAMILYFILE;
              if (st == "FAMS" | st == "FAMILY_SPOUSE") return FAMS;
              if (st == "FCOM" | st == "FIRST_COMMUNION") return FCOM;
              if (st == "FILE") return FILE;
              if (st == "FORM" | st == "FORMAT") return FORMAT;
              if (st == "GEDC" | st == "GEDCOM") return GEDCOM;
              if (st == "GIVN" | st == "GIVEN_NAME") return GIVENNAME;
              if (st == "GRAD" | st == "GRADUATION") return GRADUATION;
              if (st == "HEAD" | st == "HEADER") return HEADER;
              if (st == "HUSB" | st == "HUSBAND") return HUSBAND;
              if (st == "IDNO" | st == "IDENT_NUMBER") return IDNO;
              if (st == "IMMI" | st == "IMMIGRATION") return IMMIGRATION;
              if (st == "INDI" | st == "INDIVIDUAL") return INDIVIDUAL;
              if (st == "LANG" | st == "LANGUAGE") return LANGUAGE;
              if (st == "LEGA" | st == "LEGATEE") return LEGATEE;
              if (st == "MARB" | st == "MARRIAGE_BANN") return MARRIAGEB;
              if (st == "MARC" | st == "MARR_CONTRACT") return MARRIAGEC;
              if (st == "MARL" | st == "MARR_LICENSE") return MARRIAGEL;
              if (st == "MARR" | st == "MARRIAGE") return MARRIAGE;
              if (st == "MARS" | st == "MARR_SETTLEMENT") return MARRIAGES;
              if (st == "MEDI" | st == "MEDIA") return MEDIA;
              if (st == "NAME") return NAME;
              if (st == "NATI" | st == "NATIONALITY") return NATIONALITY;
              if (st == "NATU" | st == "NATURALIZATION") return NATURALIZATIO;
              if (st == "NCHI" | st == "CHILDREN_COUNT") return NCHI;
              if (st == "NICK" | st == "NICKNAME") return NICKNAME;
              if (st == "NMR" | st == "MARRIAGE_COUNT") return NMR;
              if (st == "NOTE") return NOTE;
              if (st == "NPFX" | st == "NAME_PREFIX") return NAME_PREFIX;
              if (st == "NSFX" | st == "NAME_SUFFIX") return NAME_SUFFIX;
              if (st == "OBJE" | st == "OBJECT") return OBJECT;
              if (st == "OCCU" | st == "OCCUPATION") return OCCUPATION;
              if (st == "ORDI" | st == "ORDINANCE") return ORDINANCE;
              if (st == "ORDN" | st == "ORDINATION") return ORDINATION;
              if (st == "PAGE") return PAGE;
              if (st == "PEDI" | st == "PEDIGREE") return PEDIGREE;
              if (st == "PHON" | st == "PHONE") return PHONE;
              if (st == "PLAC" | st == "PLACE") return PLACE;
              if (st == "POST" | st == "POSTAL_CODE") return POST;
              if (st == "PROB" | st == "PROBATE") return PROBATE;
              if (st == "PROP" | st == "PROPERTY") return PROPERTY;
              if (st == "PUBL" | st == "PUBLICATION") return PUBLICATION;
              if (st == "QUAY" | st == "QUALITY_OF_DATA") return QUAY;
              if (st == "REFN" | st == "REFERENCE") return REFERENCE;
              if (st == "RELA" | st == "RELATIONSHIP") return RELATIONSHIP;
              if (st == "RELI" | st == "RELIGION") return RELIGION;
              if (st == "REPO" | st == "REPOSITORY") return REPOSITORY;
              if (st == "RESI" | st == "RESIDENCE") return RESIDENCE;
              if (st == "RESN" | st == "RESTRICTION") return RESTRICTION;
              if (st == "RETI" | st == "RETIREMENT") return RETIREMENT;
              if (st == "RFN" | st == "REC_FILE_NUMBER") return RFN;
              if (st == "RIN" | st == "REC_ID_NUMBER") return RIN;
              if (st == "ROLE") return ROLE;
              if (st == "SEX") return SEX;
              if (st == "SLGC" | st == "SEALING_CHILD") return SEALINGC;
              if (st == "SLGS" | st == "SEALING_SPOUSE") return SEALINGS;
              if (st == "SOUR" | st == "SOURCE") return SOURCE;
              if (st == "SPFX" | st == "SURN_PREFIX") return SURNAME_PREFIX;
              if (st == "SSN" | st == "SOC_SEC_NUMBER") return SSN;
              if (st == "STAE" | st == "STATE") return STATE;
              if (st == "STAT" | st == "STATUS") return STATUS;
              if (st == "SUBM" | st == "SUBMITTER") return SUBMITTER;
              if (st == "SUBN" | st == "SUBMISSION") return SUBMISSION;
              if (st == "SURN" | st == "SURNAME") return SURNAME;
              if (st == "TEMP" | st == "TEMPLE") return TEMPLE;
              if (st == "TEXT") return TEXT;
              if (st == "TIME") return TIME;
              if (st == "TITL" | st == "TITLE") return TITLE;
              if (st == "TRLR" | st == "TRAILER") return TRAILER;
              if (st == "TYPE") return TYPE;
              if (st == "VERS" | st == "VERSION") return VERSION;
              if (st == "WIFE") return WIFE;
              if (st == "WILL") return WILL;
              // 0 lies outside every kind constant, so callers can test for it to spot tags they
              // do not know.
              return 0;
       }

       /// <summary>
       /// Resets the shared note buffer to the empty string rather than null, so later appends
       /// start from nothing.
       /// </summary>
       private void ClearMasterNoteLine()
       {
           masterNoteLine = "";
       }

       private void AddToMasterNoteLine(string theString)
       {
            // Appends without a separator, so callers must add any spaces or line breaks
            // themselves. For example, "a" followed by "b" gives "ab". The += operator treats a
            // null buffer as empty.
            masterNoteLine += theString;
       }
    }

}
