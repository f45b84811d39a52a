/*
 * Keeps the form's buttons in step with the user's language choices and the state of a background
 * run, and writes the form's settings to the current user's registry hive. The language checkboxes
 * update the shared createLanguagePages array, and both button-enabling methods read it. One
 * counts the selected languages to allow creating output. The other looks on disk for a selected
 * language's first page to allow viewing it, and leaves that path in viewFilesPath for the view
 * button. Methods that may run on the worker thread re-run themselves on the UI thread through
 * Invoke, and SaveSettingInRegistry writes its settings group by group, reporting a failure
 * through ProcessException, which logs it and shows a message box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Security;

namespace NORLADOR
{
	public partial class NORLADOR : System.Windows.Forms.Form
	{
		/// <summary>
		/// Called when processing ends; it hides the cancel button and re-enables the controls.
		/// When called from a non-UI thread, the method re-runs itself on the UI thread through
		/// Invoke, which blocks until that run finishes.
		/// </summary>
		public void EnableGUIAfterProcessing()
		{
			if(this._buttonViewFiles.InvokeRequired)
			{
				// ChangeButtonStateCallBack wraps this same parameterless method so Invoke can
				// call it back on the UI thread.
				ChangeButtonStateCallBack scb = new ChangeButtonStateCallBack(EnableGUIAfterProcessing);
				this.Invoke(scb);
			}
			else
			{
				_buttonCancel.Visible = false;
				UpdateGUIButtonStates(true);
			}
			// Runs after either branch; EnableViewHTMLFilesButton does its own thread check, so it
			// can be reached from either thread.
			EnableViewHTMLFilesButton();
		}

		/// <summary>
		/// Recounts the selected output languages from createLanguagePages into the shared
		/// totalOuputFormatsBeingCreated field, and enables the create button only when at least
		/// one is selected. For example, with English and French checked the count is 2 and the
		/// button is enabled; with none checked the count is 0 and it is disabled.
		/// </summary>
		public void EnableCreateHTMLFilesButton()
		{
			// Reset before counting so that repeated calls from the checkbox handlers do not
			// accumulate.
			totalOuputFormatsBeingCreated = 0;
			for( int ii = 0; ii < (int)EnumSharedDataType.enumEntriesInLanguageArray; ++ii )
				if( createLanguagePages[ii] == true )
					totalOuputFormatsBeingCreated += 1;  //will be increased by 1 for each output languages

			if( totalOuputFormatsBeingCreated < 1.0 )
			{
				_buttonCreateHTMLFiles.Enabled = false;
			}
			else
			{
				_buttonCreateHTMLFiles.Enabled = true;
			}
		}

		/// <summary>
		/// Looks, in language order, for the first selected language whose base page already
		/// exists, and enables the view button if one is found. Each selected language whose page
		/// is missing disables the button, and the search goes on. Unselected languages are
		/// skipped, so with none selected the button keeps its current state. viewFilesPath is left
		/// holding the last path checked, which is what the view button opens.
		/// </summary>
		public void EnableViewHTMLFilesButton()
		{
			for( int ii = 0; ii < (int)EnumSharedDataType.enumEntriesInLanguageArray; ++ii ) //there can be more the 1 filtype created, just check each
			{
				if(createLanguagePages[ii])
				{
					// The pieces are joined with no separator, so the output text must end with
					// one. An output text of C:\out\ with base name index and extension htm gives
					// C:\out\index.htm.
					viewFilesPath =	String.Format("{0}{1}.{2}", _textBoxOutputFile.Text, this.basePageNamesForLanguages[ii], this.fileExentionString);
				
					if(File.Exists(this.viewFilesPath))
					{
						// Off the UI thread, the whole method is re-run on the UI thread, which
						// repeats the search there and sets the button.
						if(this._buttonViewFiles.InvokeRequired)
						{
							ChangeButtonStateCallBack scb = new ChangeButtonStateCallBack(EnableViewHTMLFilesButton);
							this.Invoke(scb);
						}
						else
						{
							_buttonViewFiles.Enabled = true;
						}
						return; // we do not need to check the rest if one has been found.
					}
					else
					{
						if(this._buttonViewFiles.InvokeRequired)
						{
							ChangeButtonStateCallBack scb = new ChangeButtonStateCallBack(EnableViewHTMLFilesButton);
							this.Invoke(scb);
						}
						else
						{
							_buttonViewFiles.Enabled = false;
						}
					}
				}
			}
		}

		#region private member functions

		/// <summary>
		/// Opens the path left by the last EnableViewHTMLFilesButton search through
		/// OpenWithDesktop. The replace turns backslashes into the platform's separator, which on
		/// Windows leaves the path unchanged.
		/// </summary>
		private void _buttonViewFiles_Click(object sender, System.EventArgs e)
		{
			OpenWithDesktop(viewFilesPath.Replace('\\', Path.DirectorySeparatorChar));
		}



		/// <summary>
		/// Keeps the French title box and button usable only while French output is chosen, records
		/// the choice in createLanguagePages, and recounts the languages so the create button
		/// follows.
		/// </summary>
		private void _frenchCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			_frenchTextBox.Enabled	= _frenchCheckBox.Checked;
			_frenchButton.Enabled	= _frenchCheckBox.Checked;
			createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageFrench] = _frenchCheckBox.Checked;
			EnableCreateHTMLFilesButton();
		}

		/// <summary>
		/// Works like the French handler, for English.
		/// </summary>
		private void _englishCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			_englishButton.Enabled	= _englishCheckBox.Checked;
			_englishTextBox.Enabled = _englishCheckBox.Checked;
			createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageEnglish] = _englishCheckBox.Checked;
			EnableCreateHTMLFilesButton();
		}



		/// <summary>
		/// Sets the cancel flag on the processing object. EnableGUIAfterProcessing hides this
		/// button once processing ends.
		/// </summary>
		private void _buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.processingThreadClass.cancelProcessing = true;   //told the work thread to just stop.
			//we disable the button, because we want immeadiate response to the cancel.
			this._buttonCancel.Enabled = false;
		}

		/// <summary>
		/// Shows the base page title dialog for English modally, passing this form and the English
		/// language index; the call returns only after the dialog closes.
		/// </summary>
		private void _englishButton_Click(object sender, System.EventArgs e)
		{
			BasePageTitleDialog basePageDialog = new BasePageTitleDialog(this, (int)EnumSharedDataType.enumIndexLanguageEnglish);
			basePageDialog.ShowDialog();
		}

		/// <summary>
		/// Works like the English button, with the French language index.
		/// </summary>
		private void _frenchButton_Click(object sender, System.EventArgs e)
		{
			BasePageTitleDialog basePageDialog = new BasePageTitleDialog(this, (int)EnumSharedDataType.enumIndexLanguageFrench);
			basePageDialog.ShowDialog();
		}


		/// <summary>
		/// Writes the settings to three keys under the current user hive: the root key, a notes key
		/// and a titles key, each opened for writing or created if missing. Values are written in
		/// groups, one per try block. The first group that throws is logged by ProcessException and
		/// the method returns false, leaving the earlier groups already written. It returns true
		/// only when every group is written.
		/// </summary>
		public bool SaveSettingInRegistry()
		{
			String	tempString="";

			try
			{
				/* Save Settings in Registry */
				RegistryKey	cu = Registry.CurrentUser; // this is location for the settings
				// Opened writable (second argument true) so that SetValue is allowed. The notes
				// and titles keys below are opened by their own paths from the hive, not from the
				// root key.
				RegistryKey	rkOurRootKey = cu.OpenSubKey(Resource1.Resource_registrySubKey, true);
				RegistryKey rkOurNotesSubKey;
				RegistryKey	rkOurTitlesSubKey;

				if(rkOurRootKey == null)
					// Attempt to create the key
					rkOurRootKey = cu.CreateSubKey(Resource1.Resource_registrySubKey);

				rkOurNotesSubKey = cu.OpenSubKey(Resource1.Resource_registrySubKeyNotes, true);
				if(rkOurNotesSubKey == null)
					// Attempt to create the key
					rkOurNotesSubKey = cu.CreateSubKey(Resource1.Resource_registrySubKeyNotes);

				rkOurTitlesSubKey = cu.OpenSubKey(Resource1.Resource_registrySubKeyTitles, true);
				if(rkOurTitlesSubKey == null)
					// Attempt to create the key
					rkOurTitlesSubKey = cu.CreateSubKey(Resource1.Resource_registrySubKeyTitles);


				try
				{

					// Walks every token index after enumTMUNKNOWN up to the last one and writes
					// one DWord per token into the notes key. Each value is named by the token's
					// abbreviation and holds its isIncludeNote flag. Two tokens with the same
					// abbreviation would share one value, with the later write winning.
					for(int tag = (int)EnumSharedDataType.enumTMUNKNOWN +1; tag <(int)EnumSharedDataType.enumEntriesInTokenArray; ++tag)
					{
						string longDescription="";
						string abbriviation="";

						if(!ProcessingThreadClass.GetTokenDescription(tag, ref longDescription, ref abbriviation, false))
						{
							// A failed lookup shows its own message and returns false without
							// going through ProcessException, so nothing is logged and the notes
							// already written stay.
							MessageBox.Show("Internal Error, unable to get token Description for token: " + tag);
							return false;
						}

						rkOurNotesSubKey.SetValue(abbriviation, this.notesArray[tag].isIncludeNote, RegistryValueKind.DWord);
					}
				}
				catch(Exception e)
				{
					ProcessException("SaveSettingInRegistry tokenAbbriviation", e);
					return false;
				}



				try
				{
					/* Save Settings in Registry */
					rkOurRootKey.SetValue(Resource1.RESOURCE_INPUT_FILE, this._textBoxGEDCOMInputFile.Text, RegistryValueKind.String);
					rkOurRootKey.SetValue(Resource1.RESOURCE_OUTPUT_DIRECTORY, this._textBoxOutputFile.Text, RegistryValueKind.String);
					// The extension choice is stored as its ToString text, and the other-extension
					// box text is stored beside it.
					rkOurRootKey.SetValue(Resource1.RESOURCE_OUTPUT_FILE_EXTENTIONS, this.outputFileExtensions.ToString(), RegistryValueKind.String );
					rkOurRootKey.SetValue(Resource1.RESOURCE_OUTPUT_FILE_EXTENTIONS_STRING, this._textBoxOtherExtention.Text, RegistryValueKind.String );
					// Per language, two values are written under names taken from the parallel
					// arrays createLanguageRegistryName and basePageLanguageRegistryName: whether
					// pages are created for that language, as a DWord, and its base page name, as
					// a String.
					for(int ii = 0; ii < (int)EnumSharedDataType.enumEntriesInLanguageArray; ++ii )
					{
						tempString = this.createLanguageRegistryName[ii];
						rkOurRootKey.SetValue(tempString, this.createLanguagePages[ii], RegistryValueKind.DWord);
		
						tempString = this.basePageLanguageRegistryName[ii];
						rkOurRootKey.SetValue(tempString, this.basePageNamesForLanguages[ii], RegistryValueKind.String );
					}
				}
				catch(Exception e)
				{
					ProcessException("SaveSettingInRegistry basePageNamesForLanguages", e);
					return false;
				}


				try
				{
					// User details, appearance, page options and privacy settings all go to the
					// root key. Text fields are written as strings, and flags and year limits as
					// DWords.
					rkOurRootKey.SetValue(Resource1.RESOURCE_USER_NAME, this.userInfoStructure.username, RegistryValueKind.String );
					rkOurRootKey.SetValue(Resource1.RESOURCE_USER_EMAIL, this.userInfoStructure.email, RegistryValueKind.String );
					rkOurRootKey.SetValue(Resource1.RESOURCE_USER_ADDRESS1, this.userInfoStructure.address1, RegistryValueKind.String );
					rkOurRootKey.SetValue(Resource1.RESOURCE_USER_ADDRESS2, this.userInfoStructure.address2, RegistryValueKind.String );
					rkOurRootKey.SetValue(Resource1.RESOURCE_USER_ADDRESS3, this.userInfoStructure.address3, RegistryValueKind.String );
					rkOurRootKey.SetValue(Resource1.RESOURCE_USER_HOMEPAGE1, this.userInfoStructure.homepage1, RegistryValueKind.String );
					rkOurRootKey.SetValue(Resource1.RESOURCE_USER_HOMEPAGE2, this.userInfoStructure.homepage2, RegistryValueKind.String );
					rkOurRootKey.SetValue(Resource1.RESOURCE_USER_HOMEPAGE3, this.userInfoStructure.homepage3, RegistryValueKind.String );
					rkOurRootKey.SetValue(Resource1.RESOURCE_USER_HOMEPAGE4, this.userInfoStructure.homepage4, RegistryValueKind.String );
					rkOurRootKey.SetValue(Resource1.RESOURCE_USER_HOMEPAGE5, this.userInfoStructure.homepage5, RegistryValueKind.String );
					rkOurRootKey.SetValue(Resource1.RESOURCE_USER_TOP, this.userInfoStructure.target_top, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_USER_DISQUISE, this.userInfoStructure.disquiseEmail, RegistryValueKind.DWord );

					rkOurRootKey.SetValue(Resource1.RESOURCE_CUSTOMER_BACKGROUND_PATH, this.settings.customerBackgroundPath, RegistryValueKind.String );
					rkOurRootKey.SetValue(Resource1.RESOURCE_CUSTOMER_BACKGROUND_FILE_NAME, this.settings.useCustomBackgroundSafeFileName, RegistryValueKind.String );
					rkOurRootKey.SetValue(Resource1.RESOURCE_CUSTOMER_CSS_FILE_NAME, this.settings.useCustomCSSFileName, RegistryValueKind.String );

					rkOurRootKey.SetValue(Resource1.RESOURCE_USE_CUSTOM_CSS_FILE, this.settings.useCustomCSSFile, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_CUSTOMER_BACKGROUND_CUSTOM, this.settings.useCustomBackground, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_CUSTOMER_BACKGROUND_DEFAULT, this.settings.useDefaultBackGround, RegistryValueKind.DWord );

					rkOurRootKey.SetValue(Resource1.RESOURCE_USE_BAPTISM, this.settings.useBaptism, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_INCLUDE_COPYRIGHT, this.settings.includeCopyRight, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_INCLUDE_BIRTH_ON_INDEX, this.settings.includeBirthAndDeathOnIndexPages, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_INCLUDE_GENDER, this.settings.includeGenderOnIndexPages, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_FIRST_NAME_INDEX, this.settings.createFirstNameIndex, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_MARK_ANCESTORS, this.settings.markAllAncestors ? 1:0, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_SHOW_GEDCOM_IDS, this.settings.showGEDCOMIDs, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_LastNameFirst, this.settings.LastNameFirst, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_GEDCOM_ID, this.settings.gedcomID, RegistryValueKind.String );
					// labelsInFrench is read through the class name, so it is a static field
					// shared by all instances rather than per-form state.
					rkOurRootKey.SetValue(Resource1.RESOURCE_LABES_IN_FRENCH, NORLADOR.labelsInFrench, RegistryValueKind.DWord );

					rkOurRootKey.SetValue(Resource1.RESOURCE_PRIVACY_SUPPRESS_LIVING, this.privacySettings.supressLiving, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_PRIVACY_SUPPRESS_LIVING_LDS, this.privacySettings.supressLDSLiving, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_PRIVACY_SUPPRESS_DEATH_LDS, this.privacySettings.supressLDSDesth, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_PRIVACY_SUPPRESS_BORN, this.privacySettings.bornBeforeYear, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_PRIVACY_SUPPRESS_MARRIED, this.privacySettings.marriedBeforYear, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_PRIVACY_SUPPRESS_NOTES_CONTAINING, this.privacySettings.supressNotesContaining, RegistryValueKind.String );
				}
				catch(Exception e)
				{
					ProcessException("SaveSettingInRegistry userInfoStructure", e);
					return false;
				}


				try
				{
					// Custom title and content text for family pages: four strings per language in
					// the titles key, each named by position, language registry name and page-kind
					// letter. With a registry name of English, the names are TitleB4-English-f,
					// TitleAfter-English-f, ContentB4-English-f and ContentAfter-English-f.
					for(int ii = 0; ii < (int)EnumSharedDataType.enumEntriesInLanguageArray; ++ii )
					{
						tempString = String.Format("TitleB4-{0}-{1}", this.createLanguageRegistryName[ii], "f");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textBeforePageNumberFamily, RegistryValueKind.String );

						tempString = String.Format("TitleAfter-{0}-{1}", this.createLanguageRegistryName[ii], "f");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textAfterPageNumberFamily, RegistryValueKind.String );

						tempString = String.Format("ContentB4-{0}-{1}", this.createLanguageRegistryName[ii], "f");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textBeforeContentFamily, RegistryValueKind.String );

						tempString = String.Format("ContentAfter-{0}-{1}", this.createLanguageRegistryName[ii], "f");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textAfterContentFamily, RegistryValueKind.String );

					}
				}
				catch(Exception e)
				{
					ProcessException("SaveSettingInRegistry textBeforePageNumberFamily", e);
					return false;
				}


				try
				{
					// Writes the same four names for descendancy pages, ending in d.
					for(int ii = 0; ii < (int)EnumSharedDataType.enumEntriesInLanguageArray; ++ii )
					{
						tempString = String.Format("TitleB4-{0}-{1}", this.createLanguageRegistryName[ii], "d");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textBeforePageNumberDescendency, RegistryValueKind.String );

						tempString = String.Format("TitleAfter-{0}-{1}", this.createLanguageRegistryName[ii], "d");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textAfterPageNumberDescendency, RegistryValueKind.String );

						tempString = String.Format("ContentB4-{0}-{1}", this.createLanguageRegistryName[ii], "d");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textBeforeContentDescendency, RegistryValueKind.String );

						tempString = String.Format("ContentAfter-{0}-{1}", this.createLanguageRegistryName[ii], "d");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textAfterContentDescendency, RegistryValueKind.String );

					}
				}
				catch(Exception e)
				{
					ProcessException("SaveSettingInRegistry textBeforePageNumberDescendency", e);
					return false;
				}


				try
				{
					// Writes the same four names for pedigree pages, ending in p.
					for(int ii = 0; ii < (int)EnumSharedDataType.enumEntriesInLanguageArray; ++ii )
					{
						tempString = String.Format("TitleB4-{0}-{1}", this.createLanguageRegistryName[ii], "p");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textBeforePageNumberPedigree, RegistryValueKind.String );

						tempString = String.Format("TitleAfter-{0}-{1}", this.createLanguageRegistryName[ii], "p");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textAfterPageNumberPedigree, RegistryValueKind.String );

						tempString = String.Format("ContentB4-{0}-{1}", this.createLanguageRegistryName[ii], "p");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textBeforeContentPedigree, RegistryValueKind.String );

						tempString = String.Format("ContentAfter-{0}-{1}", this.createLanguageRegistryName[ii], "p");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textAfterContentPedigree, RegistryValueKind.String );

					}
				}
				catch(Exception e)
				{
					ProcessException("SaveSettingInRegistry textBeforePageNumberPedigree", e);
					return false;
				}



				try
				{
					// Writes the same four names for notes pages, ending in n.
					for(int ii = 0; ii < (int)EnumSharedDataType.enumEntriesInLanguageArray; ++ii )
					{
						tempString = String.Format("TitleB4-{0}-{1}", this.createLanguageRegistryName[ii], "n");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textBeforePageNumberNotes, RegistryValueKind.String );

						tempString = String.Format("TitleAfter-{0}-{1}", this.createLanguageRegistryName[ii], "n");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textAfterPageNumberNotes, RegistryValueKind.String );

						tempString = String.Format("ContentB4-{0}-{1}", this.createLanguageRegistryName[ii], "n");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textBeforeContentNotes, RegistryValueKind.String );

						tempString = String.Format("ContentAfter-{0}-{1}", this.createLanguageRegistryName[ii], "n");
						rkOurTitlesSubKey.SetValue(tempString, this.customizePageSettings[ii].textAfterContentNotes, RegistryValueKind.String );

					}
				}
				catch(Exception e)
				{
					ProcessException("SaveSettingInRegistry textBeforePageNumberNotes", e);
					return false;
				}


					
				try
				{
					// Each language's base page title goes to the root key under the name held at
					// the same index of basePageTitleRegistryName.
					for(int ii = 0; ii < (int)EnumSharedDataType.enumEntriesInLanguageArray; ++ii )
					{
						tempString = this.basePageTitleRegistryName[ii];
						rkOurRootKey.SetValue(tempString, this.basePageTitle[ii], RegistryValueKind.String );
					}
				}
				catch(Exception e)
				{
					ProcessException("SaveSettingInRegistry basePageTitle", e);
					return false;
				}


				try
				{
					rkOurRootKey.SetValue(Resource1.RESOURCE_USER_TOP, userInfoStructure.target_top, RegistryValueKind.DWord );

					// Notes page choices are written one language at a time, each under its own
					// resource name rather than in a loop, so a new language needs its own line
					// here.
					rkOurRootKey.SetValue(Resource1.RESOURCE_createNotesDanish, this.settings.createNoatesPages[(int)EnumSharedDataType.enumIndexLanguageDanish], RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_createNotesDutch, this.settings.createNoatesPages[(int)EnumSharedDataType.enumIndexLanguageDutch], RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_createNotesEnglish, this.settings.createNoatesPages[(int)EnumSharedDataType.enumIndexLanguageEnglish], RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_createNotesFrench, this.settings.createNoatesPages[(int)EnumSharedDataType.enumIndexLanguageFrench], RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_createNotesGerman, this.settings.createNoatesPages[(int)EnumSharedDataType.enumIndexLanguageGerman], RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_createNotesItalian, this.settings.createNoatesPages[(int)EnumSharedDataType.enumIndexLanguageItalian], RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_createNotesPortuguese, this.settings.createNoatesPages[(int)EnumSharedDataType.enumIndexLanguagePortuguese], RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_createNotesPolish, this.settings.createNoatesPages[(int)EnumSharedDataType.enumIndexLanguagePolish], RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_createNotesSlovenian, this.settings.createNoatesPages[(int)EnumSharedDataType.enumIndexLanguageSlovenian], RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_createNotesSpanish, this.settings.createNoatesPages[(int)EnumSharedDataType.enumIndexLanguageSpanish], RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_createNotesNorwegian, this.settings.createNoatesPages[(int)EnumSharedDataType.enumIndexLanguageNorwegian], RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_createNotesAfrikaans, this.settings.createNoatesPages[(int)EnumSharedDataType.enumIndexLanguageAfrikaans], RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_createNotesSwedish, this.settings.createNoatesPages[(int)EnumSharedDataType.enumIndexLanguageSwedish], RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_createNotesCanadian, this.settings.createNoatesPages[(int)EnumSharedDataType.enumIndexLanguageCanadian], RegistryValueKind.DWord );
				}
				catch(Exception e)
				{
					ProcessException("SaveSettingInRegistry createNoatesPages", e);
					return false;
				}


				try
				{
					// Stores which page kinds to create, then the page size limits: names per
					// index page and groups per page for each page kind.
					rkOurRootKey.SetValue(Resource1.RESOURCE_createDescendancyPages, this.settings.createDescendancyPages, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_createFamilyPages, this.settings.createFamilyPages, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_createPedigreePages, this.settings.createPedigreePages, RegistryValueKind.DWord );


					rkOurRootKey.SetValue(Resource1.RESOURCE_namesPerIndexPage, this.settings.namesPerIndexPage, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_groupsPerPageDescendancy, this.settings.groupsPerPageDescendancy, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_groupsPerPageFamily, this.settings.groupsPerPageFamily, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_groupsPerPageNotes, this.settings.groupsPerPageNotes, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_groupsPerPagePedigree, this.settings.groupsPerPagePedigree, RegistryValueKind.DWord );
					rkOurRootKey.SetValue(Resource1.RESOURCE_groupPerTopmistPerent, this.settings.groupPerTopmistPerent, RegistryValueKind.DWord );
				}
				catch(Exception e)
				{
					ProcessException("SaveSettingInRegistry groupPerTopmistPerent", e);
					return false;
				}


				try
				{
					// Colors are written through SaveColorInRegistry, six descendancy slots and
					// three family slots, each under its own resource name. The flag that turns
					// family colors off is stored as 1 or 0.
					this.SaveColorInRegistry(settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex0], Resource1.RESOURCE_DESC_COLOR1);
					this.SaveColorInRegistry(settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex1], Resource1.RESOURCE_DESC_COLOR2);
					this.SaveColorInRegistry(settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex2], Resource1.RESOURCE_DESC_COLOR3);
					this.SaveColorInRegistry(settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex3], Resource1.RESOURCE_DESC_COLOR4);
					this.SaveColorInRegistry(settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex4], Resource1.RESOURCE_DESC_COLOR5);
					this.SaveColorInRegistry(settings.descendencyColors[(int)EnumSharedDataType.enumDescendencyIndex5], Resource1.RESOURCE_DESC_COLOR6);
				
					this.SaveColorInRegistry(settings.FamilyColors[(int)EnumSharedDataType.enumFamiliesIndex0], Resource1.Resource_color_family1);
					this.SaveColorInRegistry(settings.FamilyColors[(int)EnumSharedDataType.enumFamiliesIndex1], Resource1.Resource_color_family2);
					this.SaveColorInRegistry(settings.FamilyColors[(int)EnumSharedDataType.enumFamiliesIndex2], Resource1.Resource_color_family3);
					rkOurRootKey.SetValue(Resource1.Resource_color_dontusefamilycolors, this.settings.dontUseFamilyColors ? 1:0, RegistryValueKind.DWord );
				}
				catch(Exception e)
				{
					ProcessException("SaveSettingInRegistry FamilyColors", e);
					return false;
				}
				try
				{
					// debugFlags is written last, in its own group, so a failure here leaves every
					// other setting already saved.
					rkOurRootKey.SetValue(Resource1.RESOURCE_DEBUG_FLAGS, this.debugFlags, RegistryValueKind.DWord );
				}
				catch(Exception e)
				{
					ProcessException("SaveSettingInRegistry debugFlags", e);
					return false;
				}

			}
			catch(Exception e)
			{
				// Catches failures outside the inner groups, such as opening or creating the three
				// keys.
				ProcessException("SaveSettingInRegistry End", e);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reports a caught exception in two ways: a log line naming the failing step, then a modal
		/// message box with the exception text asking the user to report it. For example, a name of
		/// SaveSettingInRegistry debugFlags gives a log line starting "Caught Exception in
		/// SaveSettingInRegistry debugFlags :" followed by the exception message. The message box
		/// blocks the calling thread until it is dismissed.
		/// </summary>
		public void ProcessException(string nameOfFunction, Exception e)
		{
			// Placeholder {1} is the step name and {0} is the message, so the name comes first in
			// the text despite the argument order.
			string logMessage = String.Format("Caught Exception in {1} : {0}", e.Message, nameOfFunction);
			WriteToLogFile(logMessage);
		
			string message = String.Format("Internal Error Working with System Registry. \r\n Exception: {2} \r\n Please send email to {0}@{1}, so I can fix the " +
				"problem.", "helpdesk", "support.example", e.Message);
			MessageBox.Show(message);
		}
		#endregion
	}
}
