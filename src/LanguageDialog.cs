/*
 * A WinForms dialog lets the user choose which language versions of pages to create and what base
 * page name each one gets. The constructor sets localized captions, copies the parent form's
 * createLanguagePages and basePageNamesForLanguages arrays into one check box and text box per
 * language, then makes each row's Enabled state match its check box. Save gathers the control
 * values, rejects any two checked languages that share a base name, and only then writes both
 * arrays back into the parent before closing. Cancel closes without writing. Each Title button
 * opens a modal BasePageTitleDialog for that row's language index, passing the same parent form.
 */
using System;
using System.Windows.Forms;


namespace NORLADOR {
	public partial class LanguageDialog : Form {
	   /// <summary>
	   /// The form whose two language arrays this dialog reads on open and overwrites on a
	   /// successful Save. It is set once in the constructor and used by every Title button.
	   /// </summary>
	   NORLADOR parentDialog = null;
	   
	   /// <summary>
	   /// The caller must pass a parent whose createLanguagePages and basePageNamesForLanguages
	   /// arrays are long enough for every language index used below. Otherwise the copy steps
	   /// throw IndexOutOfRangeException.
	   /// </summary>
	   public LanguageDialog (NORLADOR theParentForm) {
		  parentDialog = theParentForm;
          // This must run before any control is touched, because it is what creates the controls.
          // Moving any caption or value assignment above it would throw a NullReferenceException.
          InitializeComponent();

		  // Switch to the correct language
		  Text = NORLADOR.LoadDialogLanguageString(2614);
		  // This label text does not last. The same label is assigned again, from a different
		  // string id, at the end of this caption block, and that later value is the one the user
		  // sees.
		  _labelNameForBasePage.Text = NORLADOR.LoadDialogLanguageString(2445);
		  _buttonCancel.Text = NORLADOR.LoadDialogLanguageString(2137);
		  _buttonSave.Text = NORLADOR.LoadDialogLanguageString(2136);

		  // Every Title button uses the same caption id, 2605. Each check box gets its own id for
		  // its language name.
		  _germanButton.Text = NORLADOR.LoadDialogLanguageString(2605);
		  _germanCheckBox.Text = NORLADOR.LoadDialogLanguageString(2604);
		  _dutchButton.Text = NORLADOR.LoadDialogLanguageString(2605);
		  _dutchCheckBox.Text = NORLADOR.LoadDialogLanguageString(2601);
		  _spanishButton.Text = NORLADOR.LoadDialogLanguageString(2605);
		  _spanishCheckBox.Text = NORLADOR.LoadDialogLanguageString(2602);
		  _danishButton.Text = NORLADOR.LoadDialogLanguageString(2605);
		  _danishCheckBox.Text = NORLADOR.LoadDialogLanguageString(2621);
		  _norwegianButton.Text = NORLADOR.LoadDialogLanguageString(2605);
		  _norwegianCheckBox.Text = NORLADOR.LoadDialogLanguageString(2624);
		  _italianButton.Text = NORLADOR.LoadDialogLanguageString(2605);
		  _italianCheckBox.Text = NORLADOR.LoadDialogLanguageString(2631);
		  _portuguesButton.Text = NORLADOR.LoadDialogLanguageString(2605);
		  _portuguesCheckBox.Text = NORLADOR.LoadDialogLanguageString(2634);
		  _polishButton.Text = NORLADOR.LoadDialogLanguageString(2605);
          _polishCheckBox.Text = NORLADOR.LoadDialogLanguageString(2638);
          _slovenianButton.Text = NORLADOR.LoadDialogLanguageString(2605);
		  _slovenianCheckBox.Text = NORLADOR.LoadDialogLanguageString(2643);

          // The Afrikaans, Swedish and Canadian rows follow the same pattern as the rows above,
          // with the same shared button caption and their own check box ids.
          _AfrikaansButton1.Text = NORLADOR.LoadDialogLanguageString(2605);
          _AfrikaansCheckBox.Text = NORLADOR.LoadDialogLanguageString(12647);

          _SwedishButton1.Text = NORLADOR.LoadDialogLanguageString(2605);
          _SwedishCheckBox.Text = NORLADOR.LoadDialogLanguageString(12665);

          _CanadianButton1.Text = NORLADOR.LoadDialogLanguageString(2605);
          _CanadianCheckBox.Text = NORLADOR.LoadDialogLanguageString(12670);

          // The Cancel and Save captions are set again with the same ids as above, so they do not
          // change. The label, however, is overwritten here with id 2114.
          _buttonCancel.Text = NORLADOR.LoadDialogLanguageString(2137);
		  _buttonSave.Text = NORLADOR.LoadDialogLanguageString(2136);
		  _labelNameForBasePage.Text = NORLADOR.LoadDialogLanguageString(2114);
		   
		   
		  // Copy values from parent dialog
		  _germanCheckBox.Checked =       parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageGerman];
		  // Each array slot is found by casting the EnumSharedDataType member to int. A check box
		  // and its text box therefore always read the same slot, and Save writes back to the same
		  // slots.
		  _germanTextBox.Text =           parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageGerman];
		  _dutchCheckBox.Checked =        parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageDutch];
		  _dutchTextBox.Text =            parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageDutch];
		  _spanishCheckBox.Checked =      parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageSpanish];
		  _spanishTextBox.Text =          parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageSpanish];
		  _danishCheckBox.Checked =       parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageDanish];
		  _danishTextBox.Text =           parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageDanish];
		  _norwegianCheckBox.Checked =    parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageNorwegian];
		  _norwegianTextBox.Text =        parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageNorwegian];
		  _italianCheckBox.Checked =      parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageItalian];
		  _italianTextBox.Text =          parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageItalian];
		  _portuguesCheckBox.Checked =    parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguagePortuguese];
		  _portuguesTextBox.Text =        parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguagePortuguese];
		  _polishCheckBox.Checked =       parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguagePolish];
		  _polishTextBox.Text =           parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguagePolish];
          _slovenianCheckBox.Checked =    parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageSlovenian];
		  _slovenianTextBox.Text =        parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageSlovenian];
          _AfrikaansCheckBox.Checked =    parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageAfrikaans];
          _AfrikaansTextBox.Text =        parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageAfrikaans];
          _SwedishCheckBox.Checked =      parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageSwedish];
          _SwedishTextBox.Text =          parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageSwedish];
          _CanadianCheckBox.Checked =     parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageCanadian];
          _CanadianTextBox.Text =         parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageCanadian];

          // Enable or disable Buttons and text boxes as needed
          _germanCheckBox_CheckedChanged(null, null);
		  // Together with the German call just above, these direct calls are needed because
		  // assigning Checked raises CheckedChanged only when the value actually changes. A row
		  // loaded as unchecked keeps its designer default of Enabled = true unless the handler is
		  // called explicitly. Passing null for sender and args is harmless, because every handler
		  // ignores both.
		  _dutchCheckBox_CheckedChanged(null, null);
		  _spanishCheckBox_CheckedChanged(null, null);
		  _danishCheckBox_CheckedChanged(null, null);
		  _norwegianCheckBox_CheckedChanged(null, null);
		  _italianCheckBox_CheckedChanged(null, null);
		  _portuguesCheckBox_CheckedChanged(null, null);
		  _polishCheckBox_CheckedChanged(null, null);
          _slovenianCheckBox_CheckedChanged(null, null);
          _AfrikaansCheckBox_CheckedChanged(null, null);
          _SwedishCheckBox_CheckedChanged(null, null);
          _CanadianCheckBox_CheckedChanged(null, null);

          // Only show the canadian option with the debug flag on 
          if ((parentDialog.debugFlags & 32) > 0) {
            // The test is on bit 32 of debugFlags. For example, 33 & 32 = 32, which is greater
            // than 0, so the row is shown; 1 & 32 = 0, so the row is hidden.
            _CanadianCheckBox.Visible = true;
            _CanadianTextBox.Visible = true;
            _CanadianButton1.Visible = true;
          } else {
            // Hiding the row does not change its Checked state. A Canadian row loaded as checked
            // still takes part in the duplicate-name check and is still written back on Save.
            _CanadianCheckBox.Visible = false;
            _CanadianTextBox.Visible = false;
            _CanadianButton1.Visible = false;
          }

        }

	   // (end of constructor)

	   // ------------------------------------------------------------------

	   // Button event handler
    private void _buttonSave_Click(object sender, EventArgs e)
    {
      // Check for errors before saving changes
      bool[] useLanguage = new Boolean[(int)EnumSharedDataType.enumEntriesInLanguageArray];

      // Both arrays are sized to the full language count. Slots that have no row in this dialog,
      // such as the English and French indices, stay false and null. Those slots are never
      // checked, so the duplicate test skips them.
      string[] baseName = new string[(int)EnumSharedDataType.enumEntriesInLanguageArray];

      // The current control values are collected into these local arrays first. This way the
      // parent's arrays stay untouched if validation fails.
      useLanguage[(int)EnumSharedDataType.enumIndexLanguageGerman] = _germanCheckBox.Checked;
      useLanguage[(int)EnumSharedDataType.enumIndexLanguageDutch] = _dutchCheckBox.Checked;
      useLanguage[(int)EnumSharedDataType.enumIndexLanguageSpanish] = _spanishCheckBox.Checked;
      useLanguage[(int)EnumSharedDataType.enumIndexLanguageDanish] = _danishCheckBox.Checked;
      useLanguage[(int)EnumSharedDataType.enumIndexLanguageNorwegian] = _norwegianCheckBox.Checked;
      useLanguage[(int)EnumSharedDataType.enumIndexLanguageItalian] = _italianCheckBox.Checked;
      useLanguage[(int)EnumSharedDataType.enumIndexLanguagePortuguese] = _portuguesCheckBox.Checked;
      useLanguage[(int)EnumSharedDataType.enumIndexLanguageSlovenian] = _slovenianCheckBox.Checked;
      useLanguage[(int)EnumSharedDataType.enumIndexLanguagePolish] = _polishCheckBox.Checked;
      useLanguage[(int)EnumSharedDataType.enumIndexLanguageAfrikaans] = _AfrikaansCheckBox.Checked;
      useLanguage[(int)EnumSharedDataType.enumIndexLanguageSwedish] = _SwedishCheckBox.Checked;
      useLanguage[(int)EnumSharedDataType.enumIndexLanguageCanadian] = _CanadianCheckBox.Checked;

      baseName[(int)EnumSharedDataType.enumIndexLanguageGerman] = _germanTextBox.Text;
      baseName[(int)EnumSharedDataType.enumIndexLanguageDutch] = _dutchTextBox.Text;
      baseName[(int)EnumSharedDataType.enumIndexLanguageSpanish] = _spanishTextBox.Text;
      baseName[(int)EnumSharedDataType.enumIndexLanguageDanish] = _danishTextBox.Text;
      baseName[(int)EnumSharedDataType.enumIndexLanguageNorwegian] = _norwegianTextBox.Text;
      baseName[(int)EnumSharedDataType.enumIndexLanguageItalian] = _italianTextBox.Text;
      baseName[(int)EnumSharedDataType.enumIndexLanguagePortuguese] = _portuguesTextBox.Text;
      baseName[(int)EnumSharedDataType.enumIndexLanguagePolish] = _polishTextBox.Text;
      baseName[(int)EnumSharedDataType.enumIndexLanguageSlovenian] = _slovenianTextBox.Text;
      baseName[(int)EnumSharedDataType.enumIndexLanguageAfrikaans] = _AfrikaansTextBox.Text;
      baseName[(int)EnumSharedDataType.enumIndexLanguageSwedish] = _SwedishTextBox.Text;
      baseName[(int)EnumSharedDataType.enumIndexLanguageCanadian] = _CanadianTextBox.Text;

      // haveError decides whether Save proceeds. errorString holds the text for the message box.
      bool haveError = false;
      string errorString = "";
      // The inner index starts at outer + 1, so each unordered pair is compared exactly once and
      // no language is compared with itself. With N entries this makes N*(N-1)/2 comparisons; N =
      // 14 would give 91.
      for (int outerLoopInt = 0; outerLoopInt < (int)EnumSharedDataType.enumEntriesInLanguageArray; outerLoopInt++) {
        for (int innerLoopInt = outerLoopInt + 1; innerLoopInt < (int)EnumSharedDataType.enumEntriesInLanguageArray; innerLoopInt++) {
          // A pair counts only when both languages are checked. An unchecked row may share a name
          // with any other row without causing an error.
          if (useLanguage[outerLoopInt] && useLanguage[innerLoopInt]) {

            // String equality here is ordinal and case-sensitive. "Home" and "home" do not clash,
            // but two checked rows with empty text boxes do, because "" == "" is true.
            if (baseName[outerLoopInt] == baseName[innerLoopInt]) {
              // Format string 2441 is filled with three values: the two languages' display names,
              // looked up through ProcessingThreadClass.nameArray at each index, and the shared
              // base name. Each new match overwrites errorString, so when several pairs clash only
              // the last pair in loop order is reported. For example, if three checked rows all
              // say "index", the message names the pair found last.
              errorString = String.Format(NORLADOR.LoadDialogLanguageString(2441),
                NORLADOR.LoadDialogLanguageString(ProcessingThreadClass.nameArray[outerLoopInt]),
                NORLADOR.LoadDialogLanguageString(ProcessingThreadClass.nameArray[innerLoopInt]),
                baseName[outerLoopInt]);
              haveError = true;

            }
          }
        }
      }

      // When there is an error, the return leaves the dialog open with the user's edits intact,
      // and nothing is written to the parent.
      if (haveError) {
        MessageBox.Show(errorString);
        return;
      }
      // No errors so save the changes
      parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageGerman] = _germanCheckBox.Checked;
      // Validation has passed, so the values are copied straight from the controls into the
      // parent's arrays in place. These writes use the same indices the constructor read from, so
      // reopening the dialog shows what was saved here.
      parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageGerman] = _germanTextBox.Text;
      parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageDutch] = _dutchCheckBox.Checked;
      parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageDutch] = _dutchTextBox.Text;
      parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageSpanish] = _spanishCheckBox.Checked;
      parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageSpanish] = _spanishTextBox.Text;
      parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageDanish] = _danishCheckBox.Checked;
      parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageDanish] = _danishTextBox.Text;
      parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageNorwegian] = _norwegianCheckBox.Checked;
      parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageNorwegian] = _norwegianTextBox.Text;
      parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageItalian] = _italianCheckBox.Checked;
      parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageItalian] = _italianTextBox.Text;
      parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguagePortuguese] = _portuguesCheckBox.Checked;
      parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguagePortuguese] = _portuguesTextBox.Text;
      parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguagePolish] = _polishCheckBox.Checked;
      parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguagePolish] = _polishTextBox.Text;
      parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageSlovenian] = _slovenianCheckBox.Checked;
      parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageSlovenian] = _slovenianTextBox.Text;
      parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageAfrikaans] = _AfrikaansCheckBox.Checked;
      parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageAfrikaans] = _AfrikaansTextBox.Text;
      parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageSwedish] = _SwedishCheckBox.Checked;
      parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageSwedish] = _SwedishTextBox.Text;
      parentDialog.createLanguagePages[(int)EnumSharedDataType.enumIndexLanguageCanadian] = _CanadianCheckBox.Checked;
      parentDialog.basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageCanadian] = _CanadianTextBox.Text;

      // Close runs only after every slot has been written. The error path above returns before
      // reaching this point, so the dialog stays open.
      Close();
      return;

    }
    // -----------------------------------------------------

    // German check box event handler
    private void _germanCheckBox_CheckedChanged(object sender, EventArgs e) {
		   // The text box and the Title button both follow the check box. Unchecking a row only
		   // disables it: its text remains and is still saved on Save, even though the name is
		   // skipped in the duplicate check.
		   _germanTextBox.Enabled =     _germanCheckBox.Checked;
		   _germanButton.Enabled =    _germanCheckBox.Checked;
	   }
	   // ------------------------------------------------------------------


	   // Dutch check box event handler
	   private void _dutchCheckBox_CheckedChanged(object sender, EventArgs e) {
		   // This has the same effect as the German handler, for the Dutch row.
		   _dutchTextBox.Enabled =     _dutchCheckBox.Checked;
		   _dutchButton.Enabled =    _dutchCheckBox.Checked;
	   }
	   // ------------------------------------------------------------------


	   // Spanish check box event handler
	   private void _spanishCheckBox_CheckedChanged(object sender, EventArgs e) {
		   // The order of the two assignments does not matter; each depends only on the check box.
		   _spanishButton.Enabled =    _spanishCheckBox.Checked;
		   _spanishTextBox.Enabled =     _spanishCheckBox.Checked;
	   }
	   // ------------------------------------------------------------------


	   // Danish check box event handler
	   private void _danishCheckBox_CheckedChanged(object sender, EventArgs e) {
		   // Called directly by the constructor as well as by the CheckedChanged event, so it must
		   // not depend on sender or e.
		   _danishButton.Enabled =    _danishCheckBox.Checked;
		   _danishTextBox.Enabled =     _danishCheckBox.Checked;
	   }
	   // ------------------------------------------------------------------


	   // Norwegian check box event handler
	   private void _norwegianCheckBox_CheckedChanged(object sender, EventArgs e) {
		   // This keeps the Norwegian text box and Title button usable only while Norwegian is
		   // checked.
		   _norwegianButton.Enabled =    _norwegianCheckBox.Checked;
		   _norwegianTextBox.Enabled =     _norwegianCheckBox.Checked;
	   }
	   // ------------------------------------------------------------------


	   // Italian check box event handler
	   private void _italianCheckBox_CheckedChanged(object sender, EventArgs e) {
		   // The same enable rule, applied to the Italian row.
		   _italianButton.Enabled =    _italianCheckBox.Checked;
		   _italianTextBox.Enabled =     _italianCheckBox.Checked;
	   }
	   // ------------------------------------------------------------------


	   // Portuguese check box event handler
	   private void _portuguesCheckBox_CheckedChanged(object sender, EventArgs e) {
		   // The same enable rule, applied to the Portuguese row.
		   _portuguesButton.Enabled =    _portuguesCheckBox.Checked;
		   _portuguesTextBox.Enabled =     _portuguesCheckBox.Checked;
	   }
	   // ------------------------------------------------------------------


	   // Polish check box event handler
	   private void _polishCheckBox_CheckedChanged(object sender, EventArgs e) {
		   // The same enable rule, applied to the Polish row.
		   _polishButton.Enabled =    _polishCheckBox.Checked;
		   _polishTextBox.Enabled =     _polishCheckBox.Checked;
	   }
	   // ------------------------------------------------------------------
	   
	   // Slovene check box event handler
	   private void _slovenianCheckBox_CheckedChanged(object sender, EventArgs e) {
		   // The same enable rule, applied to the Slovenian row.
		   _slovenianButton.Enabled =    _slovenianCheckBox.Checked;
		   _slovenianTextBox.Enabled =     _slovenianCheckBox.Checked;
	   }
	   // ------------------------------------------------------------------


	   // Button event handler
	   private void _buttonCancel_Click(object sender, EventArgs e) {
		   // The dialog closes without copying anything from the controls, so the check box and
		   // text box edits made in this dialog are discarded.
		   Close();
		   return;
	   }
	   // ------------------------------------------------------------------


	   // Button event handler
	   private void _englishButton_Click(object sender, EventArgs e) {
           // The dialog is built with the parent form and the English index, then shown modally.
           // ShowDialog blocks here until the user closes it.
           BasePageTitleDialog bpd = new BasePageTitleDialog(parentDialog, (int)EnumSharedDataType.enumIndexLanguageEnglish);
		   bpd.ShowDialog();
		   return;
	   }
	   // ------------------------------------------------------------------


	   // Button event handler
	   private void _frenchButton_Click(object sender, EventArgs e) {
           // The same modal pattern as above, with the French index.
           BasePageTitleDialog bpd = new BasePageTitleDialog(parentDialog, (int)EnumSharedDataType.enumIndexLanguageFrench);
		   bpd.ShowDialog();
		   return;
	   }
	   // ------------------------------------------------------------------


	   // Button event handler
	   private void _germanButton_Click(object sender, EventArgs e) {
           // Opens the base page title dialog for the German index, giving it the same parent form
           // this dialog edits.
           BasePageTitleDialog bpd = new BasePageTitleDialog(parentDialog, (int)EnumSharedDataType.enumIndexLanguageGerman);
		   bpd.ShowDialog();
		   return;
	   }
	   // ------------------------------------------------------------------


	   // Button event handler
	   private void _spanishButton_Click(object sender, EventArgs e) {
           // The Spanish index is passed; the button can be clicked only while the Spanish check
           // box is checked.
           BasePageTitleDialog bpd = new BasePageTitleDialog(parentDialog, (int)EnumSharedDataType.enumIndexLanguageSpanish);
		   bpd.ShowDialog();
		   return;
	   }
	   // ------------------------------------------------------------------


	   // Button event handler
	   private void _norwegianButton_Click(object sender, EventArgs e) {
           // The Norwegian index is passed, so the child dialog works on that language's slot.
           BasePageTitleDialog bpd = new BasePageTitleDialog(parentDialog, (int)EnumSharedDataType.enumIndexLanguageNorwegian);
		   bpd.ShowDialog();
		   return;
	   }
	   // ------------------------------------------------------------------


	   // Button event handler
	   private void _portuguesButton_Click(object sender, EventArgs e) {
           // Opens the title dialog for the Portuguese index and waits until it closes.
           BasePageTitleDialog bpd = new BasePageTitleDialog(parentDialog, (int)EnumSharedDataType.enumIndexLanguagePortuguese);
		   bpd.ShowDialog();
		   return;
	   }
	   // ------------------------------------------------------------------


	   // Button event handler
	   private void _polishButton_Click(object sender, EventArgs e) {
           // Opens the title dialog for the Polish index and waits until it closes.
           BasePageTitleDialog bpd = new BasePageTitleDialog(parentDialog, (int)EnumSharedDataType.enumIndexLanguagePolish);
		   bpd.ShowDialog();
		   return;
	   }
	   // ------------------------------------------------------------------


	   // Button event handler
	   private void _slovenianButton_Click(object sender, EventArgs e) {
           // Opens the title dialog for the Slovenian index and waits until it closes.
           BasePageTitleDialog bpd = new BasePageTitleDialog(parentDialog, (int)EnumSharedDataType.enumIndexLanguageSlovenian);
		   bpd.ShowDialog();
		   return;
	   }
	   // ------------------------------------------------------------------


	   // Button event handler
	   private void _italianButton_Click(object sender, EventArgs e) {
           // Opens the title dialog for the Italian index and waits until it closes.
           BasePageTitleDialog bpd = new BasePageTitleDialog(parentDialog, (int)EnumSharedDataType.enumIndexLanguageItalian);
		   bpd.ShowDialog();
		   return;
	   }
	   // ------------------------------------------------------------------


	   // Button event handler
	   private void _danishButton_Click(object sender, EventArgs e) {
           // Opens the title dialog for the Danish index and waits until it closes.
           BasePageTitleDialog bpd = new BasePageTitleDialog(parentDialog, (int)EnumSharedDataType.enumIndexLanguageDanish);
		   bpd.ShowDialog();
		   return;
	   }
	   // ------------------------------------------------------------------


	   // Button event handler
	   private void _dutchButton_Click(object sender, EventArgs e) {
           // Opens the title dialog for the Dutch index and waits until it closes.
           BasePageTitleDialog bpd = new BasePageTitleDialog(parentDialog, (int)EnumSharedDataType.enumIndexLanguageDutch);
		   bpd.ShowDialog();
		   return;
	   }

        // Button event handler
        private void _AfrikaansButton1_Click(object sender, EventArgs e) {
            // Opens the title dialog for the Afrikaans index, in the same way as the other rows.
            BasePageTitleDialog bpd = new BasePageTitleDialog(parentDialog, (int)EnumSharedDataType.enumIndexLanguageAfrikaans);
            bpd.ShowDialog();
            return;
        }

        // ------------------------------------------------------------------

        // Afrikaans check box event handler
        private void _AfrikaansCheckBox_CheckedChanged(object sender, EventArgs e) {
            // Both Afrikaans controls follow the check box. The constructor also calls this
            // handler once to set the starting state.
            _AfrikaansTextBox.Enabled = _AfrikaansCheckBox.Checked;
            _AfrikaansButton1.Enabled = _AfrikaansCheckBox.Checked;
        }
        // ------------------------------------------------------------------




        // Button event handler
        private void _SwedishButton1_Click(object sender, EventArgs e) {
            // Opens the title dialog for the Swedish index, in the same way as the other rows.
            BasePageTitleDialog bpd = new BasePageTitleDialog(parentDialog, (int)EnumSharedDataType.enumIndexLanguageSwedish);
            bpd.ShowDialog();
            return;
        }
        // ------------------------------------------------------------------

        // Swedish check box event handler
        private void _SwedishCheckBox_CheckedChanged(object sender, EventArgs e) {
            // Both Swedish controls follow the check box, in the same way as the other rows.
            _SwedishTextBox.Enabled = _SwedishCheckBox.Checked;
            _SwedishButton1.Enabled = _SwedishCheckBox.Checked;
        }
        // ------------------------------------------------------------------

        // Canadian check box event handler
        private void _CanadianCheckBox_CheckedChanged(object sender, EventArgs e) {
            // The Canadian controls follow the check box even while the row is hidden. This only
            // matters once debug bit 32 makes the row visible.
            _CanadianTextBox.Enabled = _CanadianCheckBox.Checked;
            _CanadianButton1.Enabled = _CanadianCheckBox.Checked;
        }
        // ------------------------------------------------------------------

        // Button event handler
        private void _CanadianButton1_Click(object sender, EventArgs e) {
            // This is reachable only when the Canadian row is visible and checked. It opens the
            // title dialog for the Canadian index.
            BasePageTitleDialog bpd = new BasePageTitleDialog(parentDialog, (int)EnumSharedDataType.enumIndexLanguageCanadian);
            bpd.ShowDialog();
            return;
        }


    }

}
