/*
 * Loads the program's saved settings from the current user's registry into form controls and
 * shared fields, creating the keys when they are absent. ReadRegistry opens or creates a main key
 * and separate notes and titles subkeys. It reads the debug flags first, so an optional log file
 * can record every value that follows. It then reads paths, the output extension, per-language
 * page options, user details, page, privacy and color options, and per-language title texts. Most
 * values have their own try/catch that substitutes a default, so one bad value does not stop the
 * rest; only failures outside those blocks reach the outer handler, which reports and returns
 * false.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Resources;
using System.Security.Principal;
using System.Net.Mail;
using System.Windows.Forms;
using Microsoft.Win32;


namespace NORLADOR
{
	public partial class NORLADOR : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns true only after every value has been read and the three keys closed. Returns
		/// false when a note token has no description, or when an exception escapes the per-value
		/// handlers. In both cases the user is shown a message box, and no exception reaches the
		/// caller.
		/// </summary>
		public bool ReadRegistry()
		{
		
		// Prefix used only for the error text built in the outer catch, so the message shows which
		// routine failed.
		string sMsgBaseL = "ReadRegistry:  ";
		string sKeyName = "";
		// Receives each caught exception message, which is then discarded; the outer catch reuses
		// it to build the text it logs and shows.
		string myStr = "";
		string theDescription;
		string theTag;

		RegistryKey rootKey = null;

		try
		{
			// * RegistryKey.GetValue Method (String)
			// * Retrieves the value associated with
			// * the specified name in this key. Name
			// * is not case sensitive. Returns null
			// * if name doesn't exist.

			//==============================================================

			RegistryKey currentUserKey = Registry.CurrentUser;		//Read it from the current user

			// Opened with write access (second argument true). A null result means the key is
			// absent and is handled below.
			rootKey = currentUserKey.OpenSubKey(Resource1.Resource_registrySubKey, true);	//Open the main registry key

			if (rootKey == null) // If not exist...
			{
				// When the key did not exist, it is created first so rootKey holds a live handle,
				// and InitializeRegistry then runs before any value is read from that same handle.
				rootKey = currentUserKey.CreateSubKey(Resource1.Resource_registrySubKey);
				InitializeRegistry();
			}

			//===============================================================
			//Check  Debug flags

			try
			{
				// Convert.ToInt32 on null gives 0, so a missing value leaves the flags at 0 and
				// logging off; the catch is reached only when the stored value cannot be
				// converted, such as non-numeric text.
				debugFlags = Convert.ToInt32(rootKey.GetValue(Resource1.RESOURCE_DEBUG_FLAGS));
			}
			catch(Exception e)
			{
				myStr = e.Message;
				//Do nothing
			}

			try
			{

				// GetValue returns null for a missing name, and calling ToString on it throws, so
				// the catch supplies an empty string. Every string setting below follows this same
				// pattern.
				_textBoxOutputFile.Text =  rootKey.GetValue(Resource1.RESOURCE_OUTPUT_DIRECTORY).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				_textBoxOutputFile.Text = "";
			}
		// ^tag^loadsavesettings Loade Lanauge Pages
			

			//Open The logfile if needed***********
			if ((debugFlags & 2) > 0)
			{
				// Only the bit with value 2 enables logging; for example, flags 6 give 6 & 2 = 2,
				// which turns it on, while flags 5 give 0, which leaves it off.
				debugging = true;
				try
				{
					// The path is built by joining the two strings directly, with no separator
					// added, so the directory text must end with a path separator. For example,
					// "C:\out\" gives "C:\out\norlador.log".
					logFileName =  String.Format("{0}norlador.log",_textBoxOutputFile.Text);
					{
						// Opening with append set to false creates or empties the file, and
						// closing it at once leaves an empty log before the first entry is
						// written.
						StreamWriter FileWriter = new StreamWriter(logFileName, false);
						FileWriter.Close();

					}
					// These first entries record the flags and the output directory that the log
					// path was built from.
					WriteToLogFile("Log File Started");
					WriteToLogFile(String.Format("Debug Flags = {0}", debugFlags));
					WriteToLogFile(String.Format("OutPut Directory = {0}",  _textBoxOutputFile.Text));

				}
				catch(Exception e)
				{
					myStr = e.Message;
					// Subtracting 2 clears the logging bit only because the test above proved it
					// was set; for example, 3 becomes 1. Later code then sees logging as off.
					debugFlags = (debugFlags   - 2);
					debugging = false;
				}
			}

			//***************************


			RegistryKey notesKey = currentUserKey.OpenSubKey(Resource1.Resource_registrySubKeyNotes, true); ;	//Read it from the CurrentUser


			// A newly created notes subkey holds no values, so every note flag read from it below
			// comes back null and converts to false.
			if (notesKey == null) // If not exist...
			{
				WriteToLogFile(String.Format("Creating Notes Sub Key", 5));
				notesKey = currentUserKey.CreateSubKey(Resource1.Resource_registrySubKeyNotes);
			}else {
				WriteToLogFile(String.Format("Found Notes Sub Key", 6));
			}

			// The titles subkey holds the per-language text placed around page numbers and
			// content, read in the loop further down.
			RegistryKey titlesKey = currentUserKey.OpenSubKey(Resource1.Resource_registrySubKeyTitles, true); ;	//Read it from the CurrentUser

			if (titlesKey == null) // If not exist...
			{
				WriteToLogFile(String.Format("Creating titles Sub Key", 5));
				titlesKey = currentUserKey.CreateSubKey(Resource1.Resource_registrySubKeyTitles);
			}else {
				WriteToLogFile(String.Format("Found titles Sub Key", 6));
			}

			WriteToLogFile("");

			// Token numbers run from 1 to 128 and index notesArray directly, so that array needs
			// at least 129 entries; entry 0 is never touched here.
			for(short i = 1;i < 129;i++)  //max number of tokens
			{
				theDescription = "";
				theTag = "";
				if(ProcessingThreadClass.IsNote(i))
				{
					// A token that IsNote accepts but that has no description stops the whole
					// load: the method shows a message and returns false, and no later setting is
					// read.
					if (ProcessingThreadClass.GetTokenDescription(i,ref theDescription, ref theTag, false) == false)
					{
						MessageBox.Show("Internal Error, unable to get token Description for token: " + i);
						return(false);
					}
					// The tag doubles as the value name in the notes subkey. This conversion has
					// no handler of its own, so a value that cannot be read as a boolean ends up
					// in the outer catch and fails the load, while a missing value simply gives
					// false.
					notesArray[i].isIncludeNote = Convert.ToBoolean(notesKey.GetValue(theTag));
					notesArray[i].theDescription = theDescription;
					notesArray[i].theTag = theTag;
					WriteToLogFile(String.Format("Loaded Note {0}: isIncludeNote = {1}  Tag {3}   Description {2}",i,notesArray[i].isIncludeNote,notesArray[i].theDescription,notesArray[i].theTag));
				}
			}

			WriteToLogFile("");



	// ^tag^loadsavesettings Get GEDCOM File name to be processed
			try
			{
				_textBoxGEDCOMInputFile.Text =  rootKey.GetValue(Resource1.RESOURCE_INPUT_FILE).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				_textBoxGEDCOMInputFile.Text = "";
			}


		    WriteToLogFile(String.Format("_textBoxGEDCOMInputFile = {0}", _textBoxGEDCOMInputFile.Text));
	// ^tag^loadsavesettings File Extention
			try
			{
				// A missing value converts to 0, not to the catch default of 1, and 0 matches no
				// case in the switch below.
				outputFileExtensions =  Convert.ToInt32(rootKey.GetValue(Resource1.RESOURCE_OUTPUT_FILE_EXTENTIONS));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				outputFileExtensions = 1; //HTML
			}
			WriteToLogFile(String.Format("outputFileExtensions = {0}", ((outputFileExtensions == 1)? "html": (outputFileExtensions == 2)? "htm": outputFileExtensionsString)));
			
			try
			{
				// This text is used only when the extension code is 3, where it becomes the
				// extension and fills the "other" text box.
				outputFileExtensionsString =  rootKey.GetValue(Resource1.RESOURCE_OUTPUT_FILE_EXTENTIONS_STRING).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				outputFileExtensionsString = "";
			}
			WriteToLogFile(String.Format("_textBoxOtherExtention.Text = {0}",  _textBoxOtherExtention.Text));

			// Codes 1 and 2 choose fixed extensions, and 3 chooses the stored text. Any other
			// code, including 0 from a missing value, changes neither the radio buttons nor
			// fileExentionString, which keep whatever they held before.
			switch (outputFileExtensions)
			{
				case 1:
					_radioButtonHTML.Checked = true;
					fileExentionString = "html";
					break;
				case 2:
					_radioButtonHTM.Checked = true;
					fileExentionString = "htm";
					break;
				case 3:
					_radioButtonOther.Checked = true;
					// The same stored text drives both the extension used for output and the text
					// box the user sees, so the two stay in step.
					fileExentionString = outputFileExtensionsString;
					_textBoxOtherExtention.Text = fileExentionString;
					break;
			}
			
			WriteToLogFile(String.Format("fileExentionString = {0}",  fileExentionString));
			

			// Each language index reads two values from the main key: a flag named by
			// createLanguageRegistryName and a base page name named by
			// basePageLanguageRegistryName. Both name arrays must have an entry for every index.
			for (Int32 index = 0; index < (int)EnumSharedDataType.enumEntriesInLanguageArray; index++)
			{
				try
				{
					sKeyName =  createLanguageRegistryName[index];
					createLanguagePages[index] =  Convert.ToBoolean(rootKey.GetValue(sKeyName));
					WriteToLogFile(String.Format("createLanguagePages[{1}] = {0}",createLanguagePages[index], index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					createLanguagePages[index] = false;
				}


				try
				{
					sKeyName =  basePageLanguageRegistryName[index];
					// The catch leaves basePageNamesForLanguages[index] unchanged, so a missing
					// value keeps whatever the array already held rather than resetting it to
					// empty.
					basePageNamesForLanguages[index] =  rootKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("basePageNamesForLanguages[{1}] = {0}",basePageNamesForLanguages[index],index));

				}
				catch (Exception e)
				{
					myStr = e.Message;
				}
				
			}
			WriteToLogFile("");

			// Only the English and French controls are filled from the arrays here; the other
			// languages' values stay in the arrays alone.
			this._englishCheckBox.Checked = createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageEnglish];
			this._englishTextBox.Text = basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageEnglish];

			this._frenchCheckBox.Checked = createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageFrench];
			this._frenchTextBox.Text = basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageFrench];


	// ^tag^loadsavesettings Load user Info
			try
			{
				// username
				userInfoStructure.username = rootKey.GetValue(Resource1.RESOURCE_USER_NAME).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				userInfoStructure.username = "";
			}
			WriteToLogFile(String.Format("userInfoStructure.username = {0}",  userInfoStructure.username));

			// User details are strings that fall back to empty when missing, through the same
			// null-then-ToString path described for the output directory.
			try
			{
				//email
				userInfoStructure.email = rootKey.GetValue(Resource1.RESOURCE_USER_EMAIL).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				userInfoStructure.email = "";
			}
			WriteToLogFile(String.Format("userInfoStructure.email = {0}",  userInfoStructure.email));

			//address1
			try
			{
				userInfoStructure.address1 = rootKey.GetValue(Resource1.RESOURCE_USER_ADDRESS1).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				userInfoStructure.address1 = "";
			}
			WriteToLogFile(String.Format("userInfoStructure.address1 = {0}",  userInfoStructure.address1));

			//address 2
			try
			{
				userInfoStructure.address2 = rootKey.GetValue(Resource1.RESOURCE_USER_ADDRESS2).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				userInfoStructure.address2 = "";
			}
			WriteToLogFile(String.Format("userInfoStructure.address2 = {0}",  userInfoStructure.address2));

			//address 3
			try
			{
				userInfoStructure.address3 = rootKey.GetValue(Resource1.RESOURCE_USER_ADDRESS3).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				userInfoStructure.address3 = "";
			}
			WriteToLogFile(String.Format("userInfoStructure.address3 = {0}",  userInfoStructure.address3));


			//hompage 1
			try
			{
				userInfoStructure.homepage1 = rootKey.GetValue(Resource1.RESOURCE_USER_HOMEPAGE1).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				userInfoStructure.homepage1 = "";
			}
			WriteToLogFile(String.Format("userInfoStructure.homepage1 = {0}",  userInfoStructure.homepage1));

			//homepage 2
			try
			{
				userInfoStructure.homepage2 = rootKey.GetValue(Resource1.RESOURCE_USER_HOMEPAGE2).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				userInfoStructure.homepage2 = "";
			}
			WriteToLogFile(String.Format("userInfoStructure.homepage2 = {0}",  userInfoStructure.homepage2));

			//homepage 3		
			try
			{
				userInfoStructure.homepage3 = rootKey.GetValue(Resource1.RESOURCE_USER_HOMEPAGE3).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				userInfoStructure.homepage3 = "";
			}
			WriteToLogFile(String.Format("userInfoStructure.homepage3 = {0}",  userInfoStructure.homepage3));


			//homepage 4

			try
			{
				userInfoStructure.homepage4 = rootKey.GetValue(Resource1.RESOURCE_USER_HOMEPAGE4).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				userInfoStructure.homepage4 = "";
			}
			WriteToLogFile(String.Format("userInfoStructure.homepage4 = {0}",  userInfoStructure.homepage4));

			//homepage 5			
			try
			{
				userInfoStructure.homepage5 = rootKey.GetValue(Resource1.RESOURCE_USER_HOMEPAGE5).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				userInfoStructure.homepage5 = "";
			}
			WriteToLogFile(String.Format("userInfoStructure.homepage5 = {0}",  userInfoStructure.homepage5));


			//target_top
			try
			{
				// Convert.ToBoolean on null gives false, so a missing value yields false; the
				// default of true applies only when the stored value cannot be converted. The same
				// holds for every boolean below whose catch sets true.
				userInfoStructure.target_top = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_USER_TOP));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				userInfoStructure.target_top = true;
			}
			WriteToLogFile(String.Format("userInfoStructure.target_top = {0}", userInfoStructure.target_top));



			//disquise email
			try
			{
				userInfoStructure.disquiseEmail = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_USER_DISQUISE));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				userInfoStructure.disquiseEmail = false;
			}
			WriteToLogFile(String.Format("userInfoStructure.disquiseEmail = {0}" ,userInfoStructure.disquiseEmail));

			//custom back ground path
			try
			{
				// The background path, file name and the two background flags are read
				// independently; nothing here keeps the custom and default choices from both being
				// true.
				settings.customerBackgroundPath = rootKey.GetValue(Resource1.RESOURCE_CUSTOMER_BACKGROUND_PATH).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.customerBackgroundPath = "";
			}
			WriteToLogFile(String.Format("settings.customerBackgroundPath = {0}" ,settings.customerBackgroundPath));

			//custom back ground file name
			try
			{
				settings.useCustomBackgroundSafeFileName = rootKey.GetValue(Resource1.RESOURCE_CUSTOMER_BACKGROUND_FILE_NAME).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.useCustomBackgroundSafeFileName = "";
			}
			WriteToLogFile(String.Format("settings.useCustomBackgroundSafeFileName = {0}" ,settings.useCustomBackgroundSafeFileName));

			//custom background used
			try
			{
				settings.useCustomBackground = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_CUSTOMER_BACKGROUND_CUSTOM));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.useCustomBackground = false;
			}
			WriteToLogFile(String.Format("settings.useCustomBackground = {0}" ,settings.useCustomBackground));


			//use default background
			try
			{
				settings.useDefaultBackGround = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_CUSTOMER_BACKGROUND_DEFAULT));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.useDefaultBackGround = false;
			}
			WriteToLogFile(String.Format("settings.useDefaultBackGround = {0}" ,settings.useDefaultBackGround));



			//use custom CSS file
			try
			{
				settings.useCustomCSSFileName =  rootKey.GetValue(Resource1.RESOURCE_CUSTOMER_CSS_FILE_NAME).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.useCustomCSSFileName = "";
			}
			WriteToLogFile(String.Format("settings.useCustomCSSFileName = {0}" ,settings.useCustomCSSFileName));



			try
			{
				settings.useCustomCSSFile = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_USE_CUSTOM_CSS_FILE));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.useCustomCSSFile = false;
			}
			WriteToLogFile(String.Format("settings.useCustomCSSFile = {0}" ,settings.useCustomCSSFile));


			//Baptism
			try
			{
				// Registry DWORD values arrive boxed as integers, where any nonzero number
				// converts to true; text values must parse as a boolean word or the catch default
				// is used.
				settings.useBaptism = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_USE_BAPTISM));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.useBaptism = true;
			}
			WriteToLogFile(String.Format("settings.useBaptism = {0}" ,settings.useBaptism));

			//Web site copywrite

			try
			{
				settings.includeCopyRight = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_INCLUDE_COPYRIGHT));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.includeCopyRight = true;
			}
			WriteToLogFile(String.Format("settings.includeCopyRight = {0}" ,settings.includeCopyRight));


			//include birth death on index pg
			try
			{
				settings.includeBirthAndDeathOnIndexPages = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_INCLUDE_BIRTH_ON_INDEX));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.includeBirthAndDeathOnIndexPages = true;
			}
			WriteToLogFile(String.Format("settings.includeBirthAndDeathOnIndexPages = {0}" ,settings.includeBirthAndDeathOnIndexPages));


			//INCLUDE GENDER ON INDEX PG
			try
			{
				settings.includeGenderOnIndexPages = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_INCLUDE_GENDER));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.includeGenderOnIndexPages = true;
			}
			WriteToLogFile(String.Format("settings.includeGenderOnIndexPages = {0}" ,settings.includeGenderOnIndexPages));



			//Create FIRST NAME INDEX
			try
			{
				settings.createFirstNameIndex = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_FIRST_NAME_INDEX));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.createFirstNameIndex = true;
			}
			WriteToLogFile(String.Format("settings.createFirstNameIndex = {0}" ,settings.createFirstNameIndex));


			//make  marks next to ancestors
			try
			{
				settings.markAllAncestors = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_MARK_ANCESTORS));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.markAllAncestors = false;
			}
			WriteToLogFile(String.Format("settings.markAllAncestors = {0}" ,settings.markAllAncestors));


			//show GEDCOM IDs
			try
			{
				settings.showGEDCOMIDs = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_SHOW_GEDCOM_IDS));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.showGEDCOMIDs = false;
			}
			WriteToLogFile(String.Format("settings.showGEDCOMIDs = {0}" ,settings.showGEDCOMIDs));

			//last name first
			try
			{
				settings.LastNameFirst = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_LastNameFirst));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.LastNameFirst = true;
			}
			WriteToLogFile(String.Format("settings.LastNameFirst = {0}" ,settings.LastNameFirst));

			//GEDCOM ID
			try
			{
				settings.gedcomID =  rootKey.GetValue(Resource1.RESOURCE_GEDCOM_ID).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.gedcomID = "";
			}
			WriteToLogFile(String.Format("settings.gedcomID = {0}" ,settings.gedcomID));

			//labele in french
			try
			{
				// This flag is stored in a field of the form rather than in settings.
				labelsInFrench = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_LABES_IN_FRENCH));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				labelsInFrench = false;
			}
			WriteToLogFile(String.Format("labelsInFrench = {0}" ,labelsInFrench));

			//supress living
			try
			{
				privacySettings.supressLiving = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_PRIVACY_SUPPRESS_LIVING));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				privacySettings.supressLiving = false;
			}
			WriteToLogFile(String.Format("privacySettings.supressLiving = {0}" ,privacySettings.supressLiving));

			//supress LDS LIVING
			try
			{
				privacySettings.supressLDSLiving = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_PRIVACY_SUPPRESS_LIVING_LDS));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				privacySettings.supressLDSLiving = false;
			}
			WriteToLogFile(String.Format("privacySettings.supressLDSLiving = {0}" ,privacySettings.supressLDSLiving));


			//supress LDS death
			try
			{
				privacySettings.supressLDSDesth = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_PRIVACY_SUPPRESS_DEATH_LDS));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				privacySettings.supressLDSDesth = false;
			}
			WriteToLogFile(String.Format("privacySettings.supressLDSDesth = {0}" ,privacySettings.supressLDSDesth));


			//Privacy born before 
			try
			{
				// The year limits share the numeric rule: a missing value gives 0, and only an
				// unconvertible value gives 1920 here or 1930 below.
				privacySettings.bornBeforeYear = Convert.ToInt32(rootKey.GetValue(Resource1.RESOURCE_PRIVACY_SUPPRESS_BORN));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				privacySettings.bornBeforeYear = 1920;
			}
			WriteToLogFile(String.Format("privacySettings.bornBeforeYear = {0}" ,privacySettings.bornBeforeYear));

			//Privacy married after 
			try
			{
				privacySettings.marriedBeforYear = Convert.ToInt32(rootKey.GetValue(Resource1.RESOURCE_PRIVACY_SUPPRESS_MARRIED));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				privacySettings.marriedBeforYear = 1930;
			}
			WriteToLogFile(String.Format("privacySettings.marriedBeforYear = {0}" ,privacySettings.marriedBeforYear));




			//suppress notes that containt
			try
			{
				// Read as raw text and left empty when absent; how it is matched against notes is
				// decided elsewhere.
				privacySettings.supressNotesContaining = rootKey.GetValue(Resource1.RESOURCE_PRIVACY_SUPPRESS_NOTES_CONTAINING).ToString();
			}
			catch (Exception e)
			{
				myStr = e.Message;
				privacySettings.supressNotesContaining = "";
			}
			WriteToLogFile(String.Format("privacySettings.supressNotesContaining = {0}" ,privacySettings.supressNotesContaining));
			WriteToLogFile("");

	// ^tag^loadsavesettings Load Text information

			//Names
			for (Int32 index = 0; index < (int)EnumSharedDataType.enumEntriesInLanguageArray; index++)
			{
				try
				{
					// Value names are composed from a prefix, the language's registry name and a
					// page-type letter; for a language name L this gives "TitleB4-L-f". The
					// letters f, d, p and n select the Family, Descendency, Pedigree and Notes
					// fields, and these names must match the ones used when the texts are saved.
					sKeyName = string.Format("TitleB4-{0}-{1}", createLanguageRegistryName[index], "f");
					customizePageSettings[index].textBeforePageNumberFamily =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textBeforePageNumberFamily = {0}",customizePageSettings[index].textBeforePageNumberFamily, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textBeforePageNumberFamily = "";
				}

				try
				{
					sKeyName = string.Format("TitleAfter-{0}-{1}", createLanguageRegistryName[index], "f");
					customizePageSettings[index].textAfterPageNumberFamily =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textAfterPageNumberFamily = {0}",customizePageSettings[index].textAfterPageNumberFamily, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textAfterPageNumberFamily = "";
				}


				try
				{
					sKeyName = string.Format("ContentB4-{0}-{1}", createLanguageRegistryName[index], "f");
					customizePageSettings[index].textBeforeContentFamily =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textBeforeContentFamily = {0}",customizePageSettings[index].textBeforeContentFamily, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textBeforeContentFamily = "";
				}

				try
				{
					sKeyName = string.Format("ContentAfter-{0}-{1}", createLanguageRegistryName[index], "f");
					customizePageSettings[index].textAfterContentFamily =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textAfterContentFamily = {0}",customizePageSettings[index].textAfterContentFamily, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textAfterContentFamily = "";
				}


				try
				{
					// Same four prefixes as above, with the letter "d" for the descendency page
					// texts.
					sKeyName = string.Format("TitleB4-{0}-{1}", createLanguageRegistryName[index],  "d");
					customizePageSettings[index].textBeforePageNumberDescendency =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textBeforePageNumberDescendency = {0}",customizePageSettings[index].textBeforePageNumberDescendency, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textBeforePageNumberDescendency = "";
				}

				try
				{
					sKeyName = string.Format("TitleAfter-{0}-{1}", createLanguageRegistryName[index],  "d");
					customizePageSettings[index].textAfterPageNumberDescendency =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textAfterPageNumberDescendency = {0}",customizePageSettings[index].textAfterPageNumberDescendency, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textAfterPageNumberDescendency = "";
				}


				try
				{
					sKeyName = string.Format("ContentB4-{0}-{1}", createLanguageRegistryName[index],  "d");
					customizePageSettings[index].textBeforeContentDescendency =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textBeforeContentDescendency = {0}",customizePageSettings[index].textBeforeContentDescendency, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textBeforeContentDescendency = "";
				}

				try
				{
					sKeyName = string.Format("ContentAfter-{0}-{1}", createLanguageRegistryName[index],  "d");
					customizePageSettings[index].textAfterContentDescendency =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textAfterContentDescendency = {0}",customizePageSettings[index].textAfterContentDescendency, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textAfterContentDescendency = "";
				}


				try
				{
					// Same four prefixes, with the letter "p" for the pedigree page texts.
					sKeyName = string.Format("TitleB4-{0}-{1}", createLanguageRegistryName[index],  "p");
					customizePageSettings[index].textBeforePageNumberPedigree =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textBeforePageNumberPedigree = {0}",customizePageSettings[index].textBeforePageNumberPedigree, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textBeforePageNumberPedigree = "";
				}

				try
				{
					sKeyName = string.Format("TitleAfter-{0}-{1}", createLanguageRegistryName[index],  "p");
					customizePageSettings[index].textAfterPageNumberPedigree =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textAfterPageNumberPedigree = {0}",customizePageSettings[index].textAfterPageNumberPedigree, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textAfterPageNumberPedigree = "";
				}


				try
				{
					sKeyName = string.Format("ContentB4-{0}-{1}", createLanguageRegistryName[index],  "p");
					customizePageSettings[index].textBeforeContentPedigree =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textBeforeContentPedigree = {0}",customizePageSettings[index].textBeforeContentPedigree, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textBeforeContentPedigree = "";
				}

				try
				{
					sKeyName = string.Format("ContentAfter-{0}-{1}", createLanguageRegistryName[index],  "p");
					customizePageSettings[index].textAfterContentPedigree =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textAfterContentPedigree = {0}",customizePageSettings[index].textAfterContentPedigree, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textAfterContentPedigree = "";
				}

				try
				{
					// Same four prefixes, with the letter "n" for the notes page texts.
					sKeyName = string.Format("TitleB4-{0}-{1}", createLanguageRegistryName[index],  "n");
					customizePageSettings[index].textBeforePageNumberNotes =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textBeforePageNumberNotes = {0}",customizePageSettings[index].textBeforePageNumberNotes, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textBeforePageNumberNotes = "";
				}

				try
				{
					sKeyName = string.Format("TitleAfter-{0}-{1}", createLanguageRegistryName[index],  "n");
					customizePageSettings[index].textAfterPageNumberNotes =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textAfterPageNumberNotes = {0}",customizePageSettings[index].textAfterPageNumberNotes, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textAfterPageNumberNotes = "";
				}



				try
				{
					sKeyName = string.Format("ContentB4-{0}-{1}", createLanguageRegistryName[index],  "n");
					customizePageSettings[index].textBeforeContentNotes =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textBeforeContentNotes = {0}",customizePageSettings[index].textBeforeContentNotes, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textBeforeContentNotes = "";
				}

				try
				{
					sKeyName = string.Format("ContentAfter-{0}-{1}", createLanguageRegistryName[index],  "n");
					customizePageSettings[index].textAfterContentNotes =  titlesKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("customizePageSettings[{1}].textAfterContentNotes = {0}",customizePageSettings[index].textAfterContentNotes, index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					customizePageSettings[index].textAfterContentNotes = "";
				}


				try
				{
					// Unlike the texts above, the base page title is read from the main key, not
					// the titles subkey, and falls back to empty.
					sKeyName = basePageTitleRegistryName[index];
					basePageTitle[index] =  rootKey.GetValue(sKeyName).ToString();
					WriteToLogFile(String.Format("basePageTitle[{1}] = {0}",basePageTitle[index], index));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					basePageTitle[index] = "";
				}
			}

	// ^tag^loadsavesettings Page to create settings
			
			string notesRegName = "";
			// Each language index is mapped to its own notes-page value name. notesRegName is
			// declared outside the loop, so an index that matches no case reuses the name chosen
			// on the previous pass.
			for (Int32 index = 0; index < (int)EnumSharedDataType.enumEntriesInLanguageArray; index++)
			{
				switch (index)
				{
				case (int)EnumSharedDataType.enumIndexLanguageEnglish:
					notesRegName = Resource1.RESOURCE_createNotesEnglish;
					break;
				case (int)EnumSharedDataType.enumIndexLanguageFrench:
					notesRegName = Resource1.RESOURCE_createNotesFrench;
					break;
				case (int)EnumSharedDataType.enumIndexLanguageGerman:
					notesRegName = Resource1.RESOURCE_createNotesGerman;
					break;
				case (int)EnumSharedDataType.enumIndexLanguageDutch:
					notesRegName = Resource1.RESOURCE_createNotesDutch;
					break;
				case (int)EnumSharedDataType.enumIndexLanguageSpanish:
					notesRegName = Resource1.RESOURCE_createNotesSpanish;
					break;
				case (int)EnumSharedDataType.enumIndexLanguageDanish:
					notesRegName = Resource1.RESOURCE_createNotesDanish;
					break;
				case (int)EnumSharedDataType.enumIndexLanguageNorwegian:
					notesRegName = Resource1.RESOURCE_createNotesNorwegian;
					break;
				case (int)EnumSharedDataType.enumIndexLanguageItalian:
					notesRegName = Resource1.RESOURCE_createNotesItalian;
					break;
				case (int)EnumSharedDataType.enumIndexLanguagePortuguese:
					notesRegName = Resource1.RESOURCE_createNotesPortuguese;
					break;
				case (int)EnumSharedDataType.enumIndexLanguagePolish:
					notesRegName = Resource1.RESOURCE_createNotesPolish;
					break;
				case (int)EnumSharedDataType.enumIndexLanguageSlovenian:
					notesRegName = Resource1.RESOURCE_createNotesSlovenian;
					break;
				case (int)EnumSharedDataType.enumIndexLanguageAfrikaans:
					notesRegName = Resource1.RESOURCE_createNotesAfrikaans;
					break;
				case (int)EnumSharedDataType.enumIndexLanguageSwedish:
					notesRegName = Resource1.RESOURCE_createNotesSwedish;
					break;
				case (int)EnumSharedDataType.enumIndexLanguageCanadian:
					notesRegName = Resource1.RESOURCE_createNotesCanadian;
					break;
				}
				try
				{
					// The flag is stored per language in settings.createNoatesPages, which must
					// hold an entry for every language index.
					settings.createNoatesPages[index] =  Convert.ToBoolean(rootKey.GetValue(notesRegName));
				}
				catch (Exception e)
				{
					myStr = e.Message;
					settings.createNoatesPages[index] = false;
				}
				WriteToLogFile(String.Format("settings.createNoatesPages[{1}] = {0}" ,settings.createNoatesPages[index], index));

			}

			try
			{
				// The three page-type flags follow the boolean rule above: true only on a
				// conversion failure, and false when missing.
				settings.createDescendancyPages =  Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_createDescendancyPages));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.createDescendancyPages = true;
			}
			WriteToLogFile(String.Format("settings.createDescendancyPages = {0}" ,settings.createDescendancyPages));

			try
			{
				settings.createFamilyPages =  Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_createFamilyPages));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.createFamilyPages = true;
			}
			WriteToLogFile(String.Format("settings.createFamilyPages = {0}" ,settings.createFamilyPages));

			try
			{
				settings.createPedigreePages =  Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_createPedigreePages));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.createPedigreePages = true;
			}
			WriteToLogFile(String.Format("settings.createPedigreePages = {0}" ,settings.createPedigreePages));


			try
			{
				// Page sizes convert a missing value to 0; the defaults of 300, 10, 20 and 25
				// apply only when a stored value cannot be converted to an integer.
				settings.namesPerIndexPage = Convert.ToInt32(rootKey.GetValue(Resource1.RESOURCE_namesPerIndexPage));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.namesPerIndexPage = 300;
			}
			WriteToLogFile(String.Format("settings.namesPerIndexPage = {0}" ,settings.namesPerIndexPage));

			try
			{
				settings.groupsPerPageDescendancy = Convert.ToInt32(rootKey.GetValue(Resource1.RESOURCE_groupsPerPageDescendancy));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.groupsPerPageDescendancy = 10;
			}
			WriteToLogFile(String.Format("settings.groupsPerPageDescendancy = {0}" ,settings.groupsPerPageDescendancy));

			try
			{
				settings.groupsPerPageFamily = Convert.ToInt32(rootKey.GetValue(Resource1.RESOURCE_groupsPerPageFamily));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.groupsPerPageFamily = 20;
			}
			WriteToLogFile(String.Format("settings.groupsPerPageFamily = {0}" ,settings.groupsPerPageFamily));

			try
			{
				settings.groupsPerPageNotes = Convert.ToInt32(rootKey.GetValue(Resource1.RESOURCE_groupsPerPageNotes));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.groupsPerPageNotes = 25;
			}
			WriteToLogFile(String.Format("settings.groupsPerPageNotes = {0}" ,settings.groupsPerPageNotes));

			try
			{
				settings.groupsPerPagePedigree = Convert.ToInt32(rootKey.GetValue(Resource1.RESOURCE_groupsPerPagePedigree));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.groupsPerPagePedigree = 25;
			}
			WriteToLogFile(String.Format("settings.groupsPerPagePedigree = {0}" ,settings.groupsPerPagePedigree));

			//Group per topmist parent
			try
			{
				// Another boolean where true is the fallback only for an unconvertible value.
				settings.groupPerTopmistPerent = Convert.ToBoolean(rootKey.GetValue(Resource1.RESOURCE_groupPerTopmistPerent));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.groupPerTopmistPerent = true;
			}
			WriteToLogFile(String.Format("settings.groupPerTopmistPerent = {0}" ,settings.groupPerTopmistPerent));

	// ^tag^loadsavesettings Load Colors

			try
			{
				
				// Each color is read through LoadColorFromRegistry. Any exception from it
				// substitutes the fixed RGB value shown, giving six descendency defaults in index
				// order 0 to 5.
				settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex0] = LoadColorFromRegistry(Resource1.RESOURCE_DESC_COLOR1);
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex0] = Color.FromArgb(104, 131, 255);
			}
			WriteToLogFile(String.Format("settings.descendencyColors[0] = {0}" ,this.settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex0]));


			try
			{
				settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex1] = LoadColorFromRegistry(Resource1.RESOURCE_DESC_COLOR2);
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex1] = Color.FromArgb(255, 182, 147);
			}
			WriteToLogFile(String.Format("settings.descendencyColors[1] = {0}" ,this.settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex1]));


			try
			{
				
				settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex2] = LoadColorFromRegistry(Resource1.RESOURCE_DESC_COLOR3);
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex2] = Color.FromArgb(160, 160, 160);
			}
			WriteToLogFile(String.Format("settings.descendencyColors[2] {0}" ,this.settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex2]));


			try
			{
				
				settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex3] = LoadColorFromRegistry(Resource1.RESOURCE_DESC_COLOR4);
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex3] = Color.FromArgb(174, 255, 255);
			}
			WriteToLogFile(String.Format("settings.descendencyColors[3] {0}" ,this.settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex3]));

			
			try
			{
				settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex4] = LoadColorFromRegistry(Resource1.RESOURCE_DESC_COLOR5);
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex4] = Color.FromArgb(187, 153, 185);
			}
			WriteToLogFile(String.Format("settings.descendencyColors[4] = {0}" ,this.settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex4]));


			try
			{
				settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex5] = LoadColorFromRegistry(Resource1.RESOURCE_DESC_COLOR6);
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex5] = Color.FromArgb(130, 176, 138);
			}
			WriteToLogFile(String.Format("settings.descendencyColors[5] = {0}" ,this.settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex5]));

			// The three family colors use the same read-or-default pattern, with their own value
			// names and default RGB values.
			try
			{
				settings.FamilyColors[(int)EnumSharedDataType.enumFamiliesIndex0] = LoadColorFromRegistry(Resource1.Resource_color_family1);
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.FamilyColors[(int)EnumSharedDataType.enumFamiliesIndex0] = Color.FromArgb(255, 0, 0);
			}
			WriteToLogFile(String.Format("settings.FamilyColors[0] = {0}" ,this.settings.FamilyColors[(int)EnumSharedDataType.enumFamiliesIndex0]));

			
			try
			{
				settings.FamilyColors[(int)EnumSharedDataType.enumFamiliesIndex1] = LoadColorFromRegistry(Resource1.Resource_color_family2);
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.FamilyColors[(int)EnumSharedDataType.enumFamiliesIndex1] = Color.FromArgb(255, 128, 0);
			}
			WriteToLogFile(String.Format("settings.FamilyColors[1] = {0}" ,this.settings.FamilyColors[(int)EnumSharedDataType.enumFamiliesIndex1]));
			try
			{
				
				settings.FamilyColors[(int)EnumSharedDataType.enumFamiliesIndex2] = LoadColorFromRegistry(Resource1.Resource_color_family3);
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.FamilyColors[(int)EnumSharedDataType.enumFamiliesIndex2] = Color.FromArgb(128, 0, 0);
			}
			WriteToLogFile(String.Format("settings.FamilyColors[2] = {0}" ,this.settings.FamilyColors[(int)EnumSharedDataType.enumFamiliesIndex2]));

			// The family colors, whether loaded or defaulted, are passed back to
			// SaveColorInRegistry under the same names they were read from, so any default chosen
			// above is stored for later runs.
			SaveColorInRegistry(settings.FamilyColors[(int)EnumSharedDataType.enumFamiliesIndex0], Resource1.Resource_color_family1);
			SaveColorInRegistry(settings.FamilyColors[(int)EnumSharedDataType.enumFamiliesIndex1], Resource1.Resource_color_family2);
			SaveColorInRegistry(settings.FamilyColors[(int)EnumSharedDataType.enumFamiliesIndex2], Resource1.Resource_color_family3);


			try
			{
				// Read after the save calls above; it is a separate flag and does not change the
				// stored colors.
				settings.dontUseFamilyColors = Convert.ToBoolean(rootKey.GetValue(Resource1.Resource_color_dontusefamilycolors));
			}
			catch (Exception e)
			{
				myStr = e.Message;
				settings.dontUseFamilyColors = false;
			}
			WriteToLogFile(String.Format("settings.dontUseFamilyColors = {0}" ,settings.dontUseFamilyColors));
			// The three key handles are closed only here, at the end of the successful path.
			rootKey.Close();
			notesKey.Close();
			titlesKey.Close();
		}
		catch(Exception e)
		{
			// Reached by failures outside the per-value handlers, such as opening or creating
			// keys, or an unconvertible note flag. The message combines the routine prefix with
			// the exception text, is logged and shown, and the method reports failure.
			myStr = sMsgBaseL + "Unable to read or create registry keys." + e.Message;

			WriteToLogFile(myStr);
			MessageBox.Show(myStr);
			return(false);
		}
		// Marks a complete load in the log; true is returned only when execution gets this far.
		WriteToLogFile("Registry Loaded");
		WriteToLogFile("");
		return(true);
	} // end ReadRegistry
		
	}
}
