/*
 * Main window that turns a GEDCOM file into a set of web pages. The constructor builds the
 * controls, loads settings from the registry, checks registration and sets the captions. The
 * settings buttons open dialogs that receive this form, and their OK results are written back
 * through SaveSettingInRegistry. CreateHTMLFiles checks the input file and output folder, saves
 * and rereads the settings, then runs ProcessingThreadClass.StartProcessing on a separate thread
 * that is handed this form, so the public fields are state shared with that thread and with the
 * dialogs. DisableGUIWhileProcessing can be called from any thread and moves its work onto the UI
 * thread.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Resources;
using System.Collections;
using Microsoft.Win32;
using System.Diagnostics;
using System.ComponentModel;

namespace NORLADOR
{
    public partial class NORLADOR : Form
    {
        public TextBox _textBoxGEDCOMInputFile;
        private Label _labelGEDCOMInputFile;
        private Button _buttonSearchGEDCOMInputFile;
        private Button _buttonCreateHTMLFiles;
        private Button _buttonClose;
        private Label _labelStatus;
        private ProgressBar _statusBar;
        private Button _buttonOutputDirectorySearch;
        private Label _labelDirectoryToWriteTo;
        public TextBox _textBoxOutputFile;
        private Button _buttonGenerateResourceFile;
        private Button _buttonDebug;
        private Button _buttonLanguages;
        private Button _buttonOtherSetting;
        private Button _buttonOptionalPages;
        private LinkLabel _linkLabelUnregisteredVersion;
        private Button _buttonDisplayLanguage;
        private Button _buttonPrivacy;
        private Button _buttonAbout;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public counters and options, along with the settings objects below, are read and written
        /// by the dialogs and the processing class through the form reference they are given.
        /// </summary>
        public int totalLevel0Notes = 0;
        public int totalLevel1Notes = 0;
        public int ancestorsOfIndividualNumber = -1;
        public int totalIndividualsInGEDCOMFile = 0;
        public int totalFamiliesInGEDCOMFile = 0;
        public float totalOuputFormatsBeingCreated = 0.0f;
        public float totalOutputFormastAlreadyCreated = 0.0f;
        public string thePagesBeingDoneNow = "";
        public string outputFileExtensionsString = "";
        /// <summary>
        /// Bit flags, tested here only for value 16, which decides whether the debug button can be
        /// clicked.
        /// </summary>
        public int debugFlags = 0;
        /// <summary>
        /// Output extension choice set by the radio button handlers: 1 for html, 2 for htm, 3 for
        /// the text typed in the other box.
        /// </summary>
        public int outputFileExtensions = 1;
        public string fileExentionString = "";
        public int currentOutputLanguage = 0; // 0 = En, 1 = Fr
        public UserInfo userInfoStructure = new UserInfo();
        public Settings settings = new Settings();
        public CustomizePagesSettings[] customizePageSettings = new CustomizePagesSettings[(int)EnumSharedDataType.enumEntriesInLanguageArray];
        public privacy privacySettings = new privacy();
        public includeNotes_s[] notesArray = new includeNotes_s[(int)EnumSharedDataType.enumEntriesInTokenArray];
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox _textBoxOtherExtention;
        private System.Windows.Forms.RadioButton _radioButtonOther;
        private System.Windows.Forms.RadioButton _radioButtonHTM;
        private System.Windows.Forms.RadioButton _radioButtonHTML;
        private System.Windows.Forms.Button _buttonViewFiles;
        private System.Windows.Forms.Button _englishButton;
        private System.Windows.Forms.TextBox _englishTextBox;
        private System.Windows.Forms.CheckBox _englishCheckBox;
        private System.Windows.Forms.Button _frenchButton;
        private System.Windows.Forms.TextBox _frenchTextBox;
        private System.Windows.Forms.CheckBox _frenchCheckBox;
        private Label _labelNameForBasePage;
        /// <summary>
        /// Created only when the user cancels the registration dialog, so that the form can close
        /// after construction.
        /// </summary>
        private System.Windows.Forms.Timer abortTimer = null;
        private Button _buttonCancel;
        public Boolean DEBUG_ADD_CARRIAGE_RETURNS = true;
        private String viewFilesPath = "";
        /// <summary>
        /// Null until the first run of CreateHTMLFiles; the thread field is tested with IsAlive so
        /// that only one run goes at a time.
        /// </summary>
        private ProcessingThreadClass processingThreadClass = null;
        private Thread processingThread = null;
        private string logFileName = string.Empty;
        private bool debugging = false;
        /// <summary>
        /// The language tables below are parallel arrays of 14 entries in one fixed order (English,
        /// French, German, Dutch and so on, as the registry names show); the same index selects the
        /// same language in each, so any new language must be added at the same position in every
        /// table.
        /// </summary>
        public string[] basePageTitle =
        {
            "Index Page",
            "Index",
            "Indexseite",
            "Index Pagina",
            "Paginación Del Índice",
            "Index side",
            "Indeksside",
            "Indice della pagina",
            "Índice Página",
            "Index stron",
            "Indeksna stran",
            "Indeksbladsy",
            "Registersida",
            "Page Index"
        };
        /// <summary>
        /// One character per language, in the same order as the other language tables.
        /// </summary>
        public char[] languagePreface =
        {
            'e',
            'f',
            'g',
            'd',
            's',
            'a',
            'n',
            'i',
            'p',
            'o',
            'v',
            'k',
            'w',
            'c'
        };
        public string[] customizePagesRegistryNames =
        {
            "Customized Text Before PageNumber ",
            "Customized Text After PageNumber ",
            "Customized Text Before Content ",
            "Customized Text After Content "
        };
        /// <summary>
        /// Sized by the enum count rather than by a literal, so it must agree with the 14 entries
        /// in the string tables.
        /// </summary>
        public bool[] createLanguagePages = new bool[(int)EnumSharedDataType.enumEntriesInLanguageArray];
        public string[] createLanguageRegistryName =
        {
            "Create English Pages",
            "Create French Pages",
            "Create German Pages",
            "Create Dutch Pages",
            "Create Spanish Pages",
            "Create Danish Pages",
            "Create Norwegian Pages",
            "Create Italian Pages",
            "Create Portuguese Pages",
            "Create Polish Pages",
            "Create Slovenian Pages",
            "Create Afrikaans Pages",
            "Create Swedish Pages",
            "Create Canadian Pages"
        };
        /// <summary>
        /// English and French entries are overwritten from their text boxes before settings are
        /// saved, both when pages are created and when the window closes.
        /// </summary>
        public string[] basePageNamesForLanguages =
        {
            "index",
            "indexF",
            "indexG",
            "indexD",
            "indexS",
            "indexA",
            "indexN",
            "indexI",
            "indexP",
            "indexO",
            "indexL",
            "indexK",
            "indexW",
            "indexC"
        };
        public string[] basePageLanguageRegistryName =
        {
            "Base English Page",
            "Base French Page",
            "Base German Page",
            "Base Dutch Page",
            "Base Spanish Page",
            "Base Danish Page",
            "Base Norwegian Page",
            "Base Italian Page",
            "Base Portuguese Page",
            "Base Polish Page",
            "Base Slovenian Page",
            "Base Afrikaans Page",
            "Base Swedish Page",
            "Base Canadian Page"
        };
        public string[] basePageTitleRegistryName =
        {
            "Title Base English Page",
            "Title Base French Page",
            "Title Base German Page",
            "Title Base Dutch Page",
            "Title Base Spanish Page",
            "Title Base Danish Page",
            "Title Base Norwegian Page",
            "Title Base Italian Page",
            "Title Base Portuguese Page",
            "Title Base Polish Page",
            "Title Base Slovenian Page",
            "Title Base Afrikaans Page",
            "Title Base Swedish Page",
            "Title Base Canadian Page"
        };

        /// <summary>
        /// Release the container object.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; base.Dispose still runs when disposing
            // is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer Generated Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NORLADOR));
            this._textBoxGEDCOMInputFile = new System.Windows.Forms.TextBox();
            this._labelGEDCOMInputFile = new System.Windows.Forms.Label();
            this._buttonSearchGEDCOMInputFile = new System.Windows.Forms.Button();
            this._buttonCreateHTMLFiles = new System.Windows.Forms.Button();
            this._buttonClose = new System.Windows.Forms.Button();
            this._labelStatus = new System.Windows.Forms.Label();
            this._statusBar = new System.Windows.Forms.ProgressBar();
            this._buttonOutputDirectorySearch = new System.Windows.Forms.Button();
            this._labelDirectoryToWriteTo = new System.Windows.Forms.Label();
            this._textBoxOutputFile = new System.Windows.Forms.TextBox();
            this._buttonGenerateResourceFile = new System.Windows.Forms.Button();
            this._buttonDebug = new System.Windows.Forms.Button();
            this._buttonLanguages = new System.Windows.Forms.Button();
            this._buttonOtherSetting = new System.Windows.Forms.Button();
            this._buttonOptionalPages = new System.Windows.Forms.Button();
            this._linkLabelUnregisteredVersion = new System.Windows.Forms.LinkLabel();
            this._buttonDisplayLanguage = new System.Windows.Forms.Button();
            this._buttonPrivacy = new System.Windows.Forms.Button();
            this._buttonAbout = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._textBoxOtherExtention = new System.Windows.Forms.TextBox();
            this._radioButtonOther = new System.Windows.Forms.RadioButton();
            this._radioButtonHTM = new System.Windows.Forms.RadioButton();
            this._radioButtonHTML = new System.Windows.Forms.RadioButton();
            this._buttonViewFiles = new System.Windows.Forms.Button();
            this._englishButton = new System.Windows.Forms.Button();
            this._englishTextBox = new System.Windows.Forms.TextBox();
            this._englishCheckBox = new System.Windows.Forms.CheckBox();
            this._frenchButton = new System.Windows.Forms.Button();
            this._frenchTextBox = new System.Windows.Forms.TextBox();
            this._frenchCheckBox = new System.Windows.Forms.CheckBox();
            this._labelNameForBasePage = new System.Windows.Forms.Label();
            this._buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _textBoxGEDCOMInputFile
            // 
            resources.ApplyResources(this._textBoxGEDCOMInputFile, "_textBoxGEDCOMInputFile");
            this._textBoxGEDCOMInputFile.Name = "_textBoxGEDCOMInputFile";
            // 
            // _labelGEDCOMInputFile
            // 
            resources.ApplyResources(this._labelGEDCOMInputFile, "_labelGEDCOMInputFile");
            this._labelGEDCOMInputFile.Name = "_labelGEDCOMInputFile";
            // 
            // _buttonSearchGEDCOMInputFile
            // 
            resources.ApplyResources(this._buttonSearchGEDCOMInputFile, "_buttonSearchGEDCOMInputFile");
            this._buttonSearchGEDCOMInputFile.Name = "_buttonSearchGEDCOMInputFile";
            this._buttonSearchGEDCOMInputFile.UseVisualStyleBackColor = true;
            this._buttonSearchGEDCOMInputFile.Click += new System.EventHandler(this._buttonSearchGEDCOMInputFile_Click);
            // 
            // _buttonCreateHTMLFiles
            // 
            resources.ApplyResources(this._buttonCreateHTMLFiles, "_buttonCreateHTMLFiles");
            this._buttonCreateHTMLFiles.Name = "_buttonCreateHTMLFiles";
            this._buttonCreateHTMLFiles.UseVisualStyleBackColor = true;
            this._buttonCreateHTMLFiles.Click += new System.EventHandler(this._buttonCreateHTMLFiles_Click);
            // 
            // _buttonClose
            // 
            resources.ApplyResources(this._buttonClose, "_buttonClose");
            this._buttonClose.Name = "_buttonClose";
            this._buttonClose.UseVisualStyleBackColor = true;
            this._buttonClose.Click += new System.EventHandler(this._buttonClose_Click);
            // 
            // _labelStatus
            // 
            resources.ApplyResources(this._labelStatus, "_labelStatus");
            this._labelStatus.Name = "_labelStatus";
            // 
            // _statusBar
            // 
            resources.ApplyResources(this._statusBar, "_statusBar");
            this._statusBar.Name = "_statusBar";
            // 
            // _buttonOutputDirectorySearch
            // 
            resources.ApplyResources(this._buttonOutputDirectorySearch, "_buttonOutputDirectorySearch");
            this._buttonOutputDirectorySearch.Name = "_buttonOutputDirectorySearch";
            this._buttonOutputDirectorySearch.UseVisualStyleBackColor = true;
            this._buttonOutputDirectorySearch.Click += new System.EventHandler(this._buttonOutputDirectorySearch_Click);
            // 
            // _labelDirectoryToWriteTo
            // 
            resources.ApplyResources(this._labelDirectoryToWriteTo, "_labelDirectoryToWriteTo");
            this._labelDirectoryToWriteTo.Name = "_labelDirectoryToWriteTo";
            // 
            // _textBoxOutputFile
            // 
            resources.ApplyResources(this._textBoxOutputFile, "_textBoxOutputFile");
            this._textBoxOutputFile.Name = "_textBoxOutputFile";
            // 
            // _buttonGenerateResourceFile
            // 
            resources.ApplyResources(this._buttonGenerateResourceFile, "_buttonGenerateResourceFile");
            this._buttonGenerateResourceFile.Name = "_buttonGenerateResourceFile";
            this._buttonGenerateResourceFile.UseVisualStyleBackColor = true;
            this._buttonGenerateResourceFile.Click += new System.EventHandler(this._buttonGenerateResourceFile_Click);
            // 
            // _buttonDebug
            // 
            resources.ApplyResources(this._buttonDebug, "_buttonDebug");
            this._buttonDebug.Name = "_buttonDebug";
            this._buttonDebug.UseVisualStyleBackColor = true;
            this._buttonDebug.Click += new System.EventHandler(this._buttonDebug_Click);
            // 
            // _buttonLanguages
            // 
            resources.ApplyResources(this._buttonLanguages, "_buttonLanguages");
            this._buttonLanguages.Name = "_buttonLanguages";
            this._buttonLanguages.UseVisualStyleBackColor = true;
            this._buttonLanguages.Click += new System.EventHandler(this._buttonLanguages_Click);
            // 
            // _buttonOtherSetting
            // 
            resources.ApplyResources(this._buttonOtherSetting, "_buttonOtherSetting");
            this._buttonOtherSetting.Name = "_buttonOtherSetting";
            this._buttonOtherSetting.UseVisualStyleBackColor = true;
            this._buttonOtherSetting.Click += new System.EventHandler(this._buttonOtherSetting_Click);
            // 
            // _buttonOptionalPages
            // 
            resources.ApplyResources(this._buttonOptionalPages, "_buttonOptionalPages");
            this._buttonOptionalPages.Name = "_buttonOptionalPages";
            this._buttonOptionalPages.UseVisualStyleBackColor = true;
            this._buttonOptionalPages.Click += new System.EventHandler(this._buttonOptionalPages_Click);
            // 
            // _linkLabelUnregisteredVersion
            // 
            resources.ApplyResources(this._linkLabelUnregisteredVersion, "_linkLabelUnregisteredVersion");
            this._linkLabelUnregisteredVersion.Name = "_linkLabelUnregisteredVersion";
            this._linkLabelUnregisteredVersion.TabStop = true;
            // 
            // _buttonDisplayLanguage
            // 
            resources.ApplyResources(this._buttonDisplayLanguage, "_buttonDisplayLanguage");
            this._buttonDisplayLanguage.Name = "_buttonDisplayLanguage";
            this._buttonDisplayLanguage.UseVisualStyleBackColor = true;
            this._buttonDisplayLanguage.Click += new System.EventHandler(this._buttonDisplayLanguage_Click);
            // 
            // _buttonPrivacy
            // 
            resources.ApplyResources(this._buttonPrivacy, "_buttonPrivacy");
            this._buttonPrivacy.Name = "_buttonPrivacy";
            this._buttonPrivacy.UseVisualStyleBackColor = true;
            this._buttonPrivacy.Click += new System.EventHandler(this._buttonPrivacy_Click);
            // 
            // _buttonAbout
            // 
            resources.ApplyResources(this._buttonAbout, "_buttonAbout");
            this._buttonAbout.Name = "_buttonAbout";
            this._buttonAbout.UseVisualStyleBackColor = true;
            this._buttonAbout.Click += new System.EventHandler(this._buttonAbout_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._textBoxOtherExtention);
            this.groupBox1.Controls.Add(this._radioButtonOther);
            this.groupBox1.Controls.Add(this._radioButtonHTM);
            this.groupBox1.Controls.Add(this._radioButtonHTML);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _textBoxOtherExtention
            // 
            resources.ApplyResources(this._textBoxOtherExtention, "_textBoxOtherExtention");
            this._textBoxOtherExtention.Name = "_textBoxOtherExtention";
            // 
            // _radioButtonOther
            // 
            resources.ApplyResources(this._radioButtonOther, "_radioButtonOther");
            this._radioButtonOther.Name = "_radioButtonOther";
            this._radioButtonOther.TabStop = true;
            this._radioButtonOther.UseVisualStyleBackColor = true;
            this._radioButtonOther.CheckedChanged += new System.EventHandler(this._radioButtonOther_CheckedChanged);
            // 
            // _radioButtonHTM
            // 
            resources.ApplyResources(this._radioButtonHTM, "_radioButtonHTM");
            this._radioButtonHTM.Name = "_radioButtonHTM";
            this._radioButtonHTM.TabStop = true;
            this._radioButtonHTM.UseVisualStyleBackColor = true;
            this._radioButtonHTM.CheckedChanged += new System.EventHandler(this._radioButtonHTM_CheckedChanged);
            // 
            // _radioButtonHTML
            // 
            resources.ApplyResources(this._radioButtonHTML, "_radioButtonHTML");
            this._radioButtonHTML.Name = "_radioButtonHTML";
            this._radioButtonHTML.TabStop = true;
            this._radioButtonHTML.UseVisualStyleBackColor = true;
            this._radioButtonHTML.CheckedChanged += new System.EventHandler(this._radioButtonHTML_CheckedChanged);
            // 
            // _buttonViewFiles
            // 
            resources.ApplyResources(this._buttonViewFiles, "_buttonViewFiles");
            this._buttonViewFiles.Name = "_buttonViewFiles";
            this._buttonViewFiles.UseVisualStyleBackColor = true;
            this._buttonViewFiles.Click += new System.EventHandler(this._buttonViewFiles_Click);
            // 
            // _englishButton
            // 
            resources.ApplyResources(this._englishButton, "_englishButton");
            this._englishButton.Name = "_englishButton";
            this._englishButton.UseVisualStyleBackColor = true;
            this._englishButton.Click += new System.EventHandler(this._englishButton_Click);
            // 
            // _englishTextBox
            // 
            resources.ApplyResources(this._englishTextBox, "_englishTextBox");
            this._englishTextBox.Name = "_englishTextBox";
            // 
            // _englishCheckBox
            // 
            resources.ApplyResources(this._englishCheckBox, "_englishCheckBox");
            this._englishCheckBox.Name = "_englishCheckBox";
            this._englishCheckBox.UseVisualStyleBackColor = true;
            this._englishCheckBox.CheckedChanged += new System.EventHandler(this._englishCheckBox_CheckedChanged);
            // 
            // _frenchButton
            // 
            resources.ApplyResources(this._frenchButton, "_frenchButton");
            this._frenchButton.Name = "_frenchButton";
            this._frenchButton.UseVisualStyleBackColor = true;
            this._frenchButton.Click += new System.EventHandler(this._frenchButton_Click);
            // 
            // _frenchTextBox
            // 
            resources.ApplyResources(this._frenchTextBox, "_frenchTextBox");
            this._frenchTextBox.Name = "_frenchTextBox";
            // 
            // _frenchCheckBox
            // 
            resources.ApplyResources(this._frenchCheckBox, "_frenchCheckBox");
            this._frenchCheckBox.Name = "_frenchCheckBox";
            this._frenchCheckBox.UseVisualStyleBackColor = true;
            this._frenchCheckBox.CheckedChanged += new System.EventHandler(this._frenchCheckBox_CheckedChanged);
            // 
            // _labelNameForBasePage
            // 
            resources.ApplyResources(this._labelNameForBasePage, "_labelNameForBasePage");
            this._labelNameForBasePage.Name = "_labelNameForBasePage";
            // 
            // _buttonCancel
            // 
            resources.ApplyResources(this._buttonCancel, "_buttonCancel");
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // NORLADOR
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._labelNameForBasePage);
            this.Controls.Add(this._englishButton);
            this.Controls.Add(this._englishTextBox);
            this.Controls.Add(this._englishCheckBox);
            this.Controls.Add(this._frenchButton);
            this.Controls.Add(this._frenchTextBox);
            this.Controls.Add(this._frenchCheckBox);
            this.Controls.Add(this._buttonViewFiles);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._buttonAbout);
            this.Controls.Add(this._buttonPrivacy);
            this.Controls.Add(this._buttonDisplayLanguage);
            this.Controls.Add(this._linkLabelUnregisteredVersion);
            this.Controls.Add(this._buttonOptionalPages);
            this.Controls.Add(this._buttonOtherSetting);
            this.Controls.Add(this._buttonLanguages);
            this.Controls.Add(this._buttonDebug);
            this.Controls.Add(this._buttonGenerateResourceFile);
            this.Controls.Add(this._buttonOutputDirectorySearch);
            this.Controls.Add(this._labelDirectoryToWriteTo);
            this.Controls.Add(this._textBoxOutputFile);
            this.Controls.Add(this._labelStatus);
            this.Controls.Add(this._buttonClose);
            this.Controls.Add(this._buttonCreateHTMLFiles);
            this.Controls.Add(this._buttonSearchGEDCOMInputFile);
            this.Controls.Add(this._labelGEDCOMInputFile);
            this.Controls.Add(this._textBoxGEDCOMInputFile);
            this.Controls.Add(this._statusBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.Name = "NORLADOR";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Linear search of notesArray for the first entry whose tag matches exactly
        /// (case-sensitive string equality).
        /// </summary>
        public String GetNoteDescription(String theToken)
        {
            for (int i = 0; i < (int)EnumSharedDataType.enumEntriesInTokenArray; i++)
                if (notesArray[i].theTag == theToken)
                    return notesArray[i].theDescription;

            // When no tag matches, debug builds stop on the assertion and release builds return an
            // empty description.
            Debug.Assert(false);
            return (""); // Fail
        }
        /// <summary>
        /// tokenType is used directly as the array index, so it must lie in 0 to
        /// enumEntriesInTokenArray - 1 or an IndexOutOfRangeException is thrown.
        /// </summary>
        public Boolean IsIncludedNote(int tokenType)
        {
            return notesArray[tokenType].isIncludeNote;
        }

        /// <summary>
        /// Packs every file in the Images folder into a .resx file; the relative paths resolve
        /// against the current working directory. The constructor hides the only button that calls
        /// this method.
        /// </summary>
        public void UpdateResourceFile()
        {
            // Load sources images in the images folder
            String path = @"..\..\Images\";
            // Create Resource file           
            ResXResourceWriter rw = new ResXResourceWriter(@"..\..\Resource2.resx");
            // Load DirectoryInfo
            DirectoryInfo dir = new DirectoryInfo(@"..\..\Images\");
            // Load files information in the resource folder
            FileInfo[] theFiles = dir.GetFiles("*.*");
            // Save images as resources in the resource file
            foreach (FileInfo f in theFiles)
            {
                // Every file in the folder is loaded as an image, so a file that is not an image
                // makes Image.FromFile throw and ends the method before Generate runs.
                Image im = Image.FromFile(path + f.Name);
                rw.AddResource(f.Name, im);
                im.Dispose();
            }
            // Write resource file
            rw.Generate();
            // Generate must come before Close so that the collected resources are written to the
            // file.
            rw.Close();

            // Read resources from the resource file
            ResXResourceReader rr = new ResXResourceReader(@"..\..\Resource2.resx");
            // Reads back the file that was just written and walks through each key and value pair.
            IDictionaryEnumerator id = rr.GetEnumerator();
            // Format each resource entry
            while (id.MoveNext())
            {
                string name = string.Format("Name: {0} - Value: {1}", id.Key.ToString().PadRight(10, ' '), id.Value);
            }
            rr.Close();
        }

        /// <summary>
        /// The order of steps matters: controls must exist before ReadRegistry and before the
        /// enabled states below, which read the check boxes after the registry has been read.
        /// </summary>
        public NORLADOR()
        {
            InitializeComponent();
            ReadRegistry();

            // Initialize state of items

            _statusBar.Value = 0; // Status Bar
            // Sets a bright green bar colour.
            _statusBar.ForeColor = Color.FromArgb(51, 255, 0);
            _labelStatus.BackColor = Color.Transparent; // Set status label to transparent

            _buttonCancel.Visible = false;

            // Each base page name box and its button can be used only while the matching language
            // check box is ticked.
            _frenchTextBox.Enabled = _frenchCheckBox.Checked;
            _frenchButton.Enabled = _frenchCheckBox.Checked;
            _englishButton.Enabled = _englishCheckBox.Checked;
            _englishTextBox.Enabled = _englishCheckBox.Checked;

            // Without bit 16 in debugFlags, the debug button stays Visible but is shrunk to zero
            // size so it cannot be clicked.
            if ((debugFlags & 16) == 0)
            {
                _buttonDebug.Size = new System.Drawing.Size(0, 0); // Un-clickable
            }

            _buttonGenerateResourceFile.Visible = false;

            // Have the user register the program

            if (!IsRegistered())
            {
                // If the dialog registers the program, the second check skips the cancel path and
                // the constructor carries on as usual.
                UnregisteredDialog theUnregisteredDialog = new UnregisteredDialog(this);

                if (!IsRegistered())
                    if (theUnregisteredDialog.ShowDialog() == DialogResult.Cancel)
                    {
                        // Close the form once the constructor has finished

                        abortTimer = new System.Windows.Forms.Timer();
                        // The 1 ms timer fires from the message loop after the constructor
                        // returns, and its tick calls Close; the return skips the rest of the
                        // setup.
                        abortTimer.Interval = 1;
                        abortTimer.Tick += new EventHandler(abortTimer_Tick);
                        abortTimer.Start();
                        return;
                    }
            }

            // Checked again because the dialog above may have completed registration.
            if (IsRegistered())
            {
                _linkLabelUnregisteredVersion.Visible = false;
            }

            // Button states and captions are set last, once settings and registration are known.
            EnableViewHTMLFilesButton();
            EnableCreateHTMLFilesButton();
            LoadLanguageStrings();
        }

        /// <summary>
        /// Fires only once in practice, because Close ends the form on the first tick.
        /// </summary>
        private void abortTimer_Tick(object sender, EventArgs e)
        {
            Close();
        }

        private void _buttonCreateHTMLFiles_Click(object sender, EventArgs e)
        {
            CreateHTMLFiles();
        }

        /// <summary>
        /// Runs on the UI thread. It validates input, may ask for user details, saves settings, and
        /// only then starts the worker thread.
        /// </summary>
        private void CreateHTMLFiles()
        {
            // Returns at once if an earlier run is still going, so two workers never share the
            // form's fields.
            if (processingThread != null)
                if (processingThread.IsAlive)
                    return;
            // Reads the custom extension again here, because the radio handler stored the text
            // only at the moment the button was selected.
            if (_radioButtonOther.Checked)
                fileExentionString = _textBoxOtherExtention.Text;

            // The worker and thread objects are made before validation, but the thread is started
            // only at the end; if an early return happens, they are replaced on the next click.
            processingThreadClass = new ProcessingThreadClass(this);
            processingThread = new Thread(new ThreadStart(processingThreadClass.StartProcessing));

            if (_textBoxGEDCOMInputFile.Text.Length < 1)
                MessageBox.Show(LoadDialogLanguageString(2271), @"GEDCOM File");
            else if (_textBoxOutputFile.Text.Length < 1)
                MessageBox.Show(LoadDialogLanguageString(2272), @"Save Location");
            else
            {
                // A trailing backslash is added so that file names can be appended to the folder
                // path directly; for example, C:\Out becomes C:\Out\.
                if (!_textBoxOutputFile.Text.EndsWith("\\"))
                    _textBoxOutputFile.Text = _textBoxOutputFile.Text + "\\";

                // With no user name stored: Cancel stops the run, Yes opens the user info dialog
                // (whose Cancel also stops it), and No carries on without details.
                if (userInfoStructure.username.Length < 1)
                {
                    DialogResult theUserInfoDialogResult =
                        MessageBox.Show(LoadDialogLanguageString(2273),
                                        LoadDialogLanguageString(2274), MessageBoxButtons.YesNoCancel);

                    if (theUserInfoDialogResult == DialogResult.Cancel) // Do nothing and don't process
                        return;
                    else if (theUserInfoDialogResult == DialogResult.Yes)
                    {
                        UserInfoDialog theUserInfoDialog = new UserInfoDialog(this);
                        if (theUserInfoDialog.ShowDialog() == DialogResult.Cancel)  // Abort Processing
                            return;
                    }
                }

                // The base page names typed in the window are used and saved like the others.
                basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageEnglish] = _englishTextBox.Text;
                // The French name is copied from its text box in the same way as the English one.
                basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageFrench] = _frenchTextBox.Text;

                // The run stops if saving fails, so the worker never starts with settings that
                // were not stored.
                if (!SaveSettingInRegistry())
                    return; // Problems with saving to Registry

                ReadRegistry(); // To refresh objects that need them
                // View Files is turned off until processing finishes.
                _buttonViewFiles.Enabled = false;
                   // Start Processing
                processingThread.Start();
            }
        }

        /// <summary>
        /// Only OK updates the output box; if the dialog is cancelled, the current path stays.
        /// </summary>
        private void _buttonOutputDirectorySearch_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _textBoxOutputFile.Text = dlg.SelectedPath;
            }
        }

        private void _buttonSearchGEDCOMInputFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog theGEDCOMFileToOpenDialog = new OpenFileDialog();
            // The .ged filter comes first and is selected by default; the second filter allows any
            // file.
            theGEDCOMFileToOpenDialog.Filter = "GEDCOM files (*.ged)|*.ged|All files (*.*)|*.*";

            if (theGEDCOMFileToOpenDialog.ShowDialog() == DialogResult.OK)
            {
                _textBoxGEDCOMInputFile.Text = theGEDCOMFileToOpenDialog.FileName;
            }
        }

        private void _buttonGenerateResourceFile_Click(object sender, EventArgs e)
        {
            UpdateResourceFile();
        }

        private void _buttonDebug_Click(object sender, EventArgs e)
        {
            DebugDialog _debugDialog = new DebugDialog(this);

            if (_debugDialog.ShowDialog() == DialogResult.OK)
            {
                SaveSettingInRegistry();
                // Applies the debug flags changed in the dialog at once: size 0x0 hides the
                // button, and 100x28 makes it clickable again.
                if ((debugFlags & 16) == 0)
                    _buttonDebug.Size = new System.Drawing.Size(0, 0); // Not clickable
                else
                    _buttonDebug.Size = new System.Drawing.Size(100, 28);
            }
        }

        /// <summary>
        /// Saves the base page names and all settings before closing, so edits made without a run
        /// are kept.
        /// </summary>
        private void _buttonClose_Click(object sender, EventArgs e)
        {
            basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageEnglish] = _englishTextBox.Text;
            basePageNamesForLanguages[(int)EnumSharedDataType.enumIndexLanguageFrench] = _frenchTextBox.Text;
            SaveSettingInRegistry();
            Close();
        }

        private void _buttonLanguages_Click(object sender, EventArgs e)
        {
            LanguageDialog _languageDialog = new LanguageDialog(this);
            _languageDialog.ShowDialog();
            // The language choices may have changed, so whether pages can be created is checked
            // again.
            EnableCreateHTMLFilesButton();
        }

        /// <summary>
        /// No control in this file is wired to this handler.
        /// </summary>
        private void _buttonUserInfo_Click(object sender, EventArgs e)
        {
            UserInfoDialog _userInfoDialog = new UserInfoDialog(this);
            if (_userInfoDialog.ShowDialog() == DialogResult.OK)
                SaveSettingInRegistry();
        }

        private void _buttonOtherSetting_Click(object sender, EventArgs e)
        {
            settingsDialog _settingsDialog = new settingsDialog(this);
            if (_settingsDialog.ShowDialog() == DialogResult.OK)
                SaveSettingInRegistry();
        }

        private void _buttonOptionalPages_Click(object sender, EventArgs e)
        {
            OptionalPagesDialog _optionalPagesDialog = new OptionalPagesDialog(this);
            if (_optionalPagesDialog.ShowDialog() == DialogResult.OK)
                SaveSettingInRegistry();
        }

        /// <summary>
        /// Captions are reloaded before saving, so the new display language shows at once.
        /// </summary>
        private void _buttonDisplayLanguage_Click(object sender, EventArgs e)
        {
            DisplayLanguage _DisplayLanguageDialog = new DisplayLanguage(this);
            if (_DisplayLanguageDialog.ShowDialog() == DialogResult.OK)
            {
                LoadLanguageStrings();
                SaveSettingInRegistry();
            }
        }

        private void _buttonPrivacy_Click(object sender, EventArgs e)
        {
            PrivacyDialog _privacyDialog = new PrivacyDialog(this);
            if (_privacyDialog.ShowDialog() == DialogResult.OK)
                SaveSettingInRegistry();
        }

        /// <summary>
        /// Each caption is looked up by a numeric ID through LoadDialogLanguageString, so it
        /// follows the current display language; the English and French buttons share one ID.
        /// </summary>
        private void LoadLanguageStrings()
        {
            this.Text = @"NORLADOR® by Obvevia Lanretix";

            _labelGEDCOMInputFile.Text = LoadDialogLanguageString(2110);
            _linkLabelUnregisteredVersion.Text = LoadDialogLanguageString(2111);
            _buttonSearchGEDCOMInputFile.Text = LoadDialogLanguageString(2112);

            _buttonOptionalPages.Text = LoadDialogLanguageString(2115);
            _buttonOtherSetting.Text = LoadDialogLanguageString(2297);

            _labelDirectoryToWriteTo.Text = LoadDialogLanguageString(2123);
            _buttonOutputDirectorySearch.Text = LoadDialogLanguageString(2125);
            _buttonClose.Text = LoadDialogLanguageString(2126);
            _buttonCreateHTMLFiles.Text = LoadDialogLanguageString(2127);
            _buttonLanguages.Text = LoadDialogLanguageString(2614);
            _buttonDisplayLanguage.Text = LoadDialogLanguageString(2434);
            _buttonPrivacy.Text = LoadDialogLanguageString(2296);
            _buttonAbout.Text = LoadDialogLanguageString(2143);

            _buttonViewFiles.Text = LoadDialogLanguageString(2128);
            _labelNameForBasePage.Text = LoadDialogLanguageString(2114);

            _englishButton.Text = LoadDialogLanguageString(2605);
            _englishCheckBox.Text = LoadDialogLanguageString(2445);
            _frenchButton.Text = LoadDialogLanguageString(2605);
            _frenchCheckBox.Text = LoadDialogLanguageString(2446);

            _buttonCancel.Text = LoadDialogLanguageString(2137);
        }

        private void _buttonAbout_Click(object sender, EventArgs e)
        {
            AboutDialog _aboutDialog = new AboutDialog(this);
            _aboutDialog.ShowDialog();
        }

        /// <summary>
        /// CheckedChanged fires both when a button is checked and when it is unchecked; these
        /// handlers do not look at Checked.
        /// </summary>
        private void _radioButtonHTML_CheckedChanged(object sender, EventArgs e)
        {
            outputFileExtensions = 1;
            fileExentionString = "html";
        }
        private void _radioButtonHTM_CheckedChanged(object sender, EventArgs e)
        {
            outputFileExtensions = 2;
            fileExentionString = "htm";
        }
        private void _radioButtonOther_CheckedChanged(object sender, EventArgs e)
        {
            outputFileExtensions = 3;
            fileExentionString = _textBoxOtherExtention.Text;
        }

        /// <summary>
        /// Turns every input control on or off together; the Cancel button is not touched, so it
        /// stays usable while the others are disabled.
        /// </summary>
        public void UpdateGUIButtonStates(bool enable)
        {
            _textBoxGEDCOMInputFile.Enabled = enable;
            _buttonSearchGEDCOMInputFile.Enabled = enable;
            _buttonCreateHTMLFiles.Enabled = enable;
            _buttonClose.Enabled = enable;
            _buttonOutputDirectorySearch.Enabled = enable;
            _textBoxOutputFile.Enabled = enable;
            _buttonGenerateResourceFile.Enabled = enable;
            _buttonDebug.Enabled = enable;
            _buttonLanguages.Enabled = enable;
            _buttonOtherSetting.Enabled = enable;
            _buttonOptionalPages.Enabled = enable;
            _buttonDisplayLanguage.Enabled = enable;
            _buttonPrivacy.Enabled = enable;
            _buttonAbout.Enabled = enable;
            _textBoxOtherExtention.Enabled = enable;
            _radioButtonOther.Enabled = enable;
            _radioButtonHTM.Enabled = enable;
            _radioButtonHTML.Enabled = enable;
            _buttonViewFiles.Enabled = enable;
            _englishButton.Enabled = enable;
            _englishTextBox.Enabled = enable;
            _englishCheckBox.Enabled = enable;
            _frenchButton.Enabled = enable;
            _frenchTextBox.Enabled = enable;
            _frenchCheckBox.Enabled = enable;
        }

        /// <summary>
        /// Safe to call from the worker thread: Invoke runs this same method on the UI thread and
        /// blocks until it finishes.
        /// </summary>
        public void DisableGUIWhileProcessing()
        {
            if (_buttonViewFiles.InvokeRequired)
            {
                NORLADOR.ChangeButtonStateCallBack d = new NORLADOR.ChangeButtonStateCallBack(DisableGUIWhileProcessing);
                this.Invoke(d);
            }
            else
            {
                // Shows Cancel first, then disables everything else, so that during processing the
                // user can only cancel.
                _buttonCancel.Visible = true;
                _buttonCancel.Enabled = true;
                UpdateGUIButtonStates(false);
            }
        }
    }
}
