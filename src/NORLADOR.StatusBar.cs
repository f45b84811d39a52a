/*
 * Shows progress on the form's progress bar and status label during page generation, and declares
 * the settings and helper types the form uses. UpdateStatusBar with a percent and text can rescale
 * a per-output-format percentage into a 10–90 band. It then puts the current page label in front
 * of the text and passes both to SetStatusBarValueAndUpdate. That method moves the call onto the
 * UI thread, sets the bar, draws the percentage over it and sets the label. The ref-counter
 * overload limits how often item counts are shown. The static counters are shared by every
 * instance of the form.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Diagnostics.CodeAnalysis;

namespace NORLADOR
{
	public partial class NORLADOR : System.Windows.Forms.Form
	{	
		/// <summary>
		/// Static, so one setting holds for every instance of the form; nothing in this file reads
		/// it.
		/// </summary>
		public static bool labelsInFrench = false;

        /// <summary>
        /// Static and only incremented, so it keeps counting across calls and instances;
        /// TestStatusBar uses it both as the bar value and in the displayed text.
        /// </summary>
        static int updateConter = 0;
        public void TestStatusBar() 
        {  
            // Both operands are ints, so the division truncates before conversion to float: a
            // 203-pixel bar gives 50, not 50.75; the text starts a quarter of the way in.
            float width = _statusBar.Width/4;
            float height = (_statusBar.Height  / 2)-7; 
            // Fills resource string 2320 with counter+1, counter+2 and counter; UpdateStatusBar
            // fills the same string with family, note and individual totals.
            string temp = string.Format(LoadDialogLanguageString(2320), updateConter +1, updateConter + 2, updateConter);
            System.Drawing.Brush brush = (updateConter % 2 == 1)? System.Drawing.Brushes.Red : System.Drawing.Brushes.Yellow;
            brush = System.Drawing.Brushes.Black;
            updateConter++;
            // Update repaints the bar at once, before the text is drawn with CreateGraphics;
            // without it, a pending repaint could erase the text right after it appears.
            this._statusBar.Value = updateConter;
            this._statusBar.Update();	
            using (System.Drawing.Graphics graphics = this._statusBar.CreateGraphics())
            using (System.Drawing.Font font = new System.Drawing.Font("Arial",8.25F,System.Drawing.FontStyle.Regular))
                graphics.DrawString(temp, font,brush,new PointF(width, height));
             return;
        }    

        /// <summary>
        /// Shows the totals only now and then, to keep redraws cheap. The check uses the old value
        /// and the modulo uses the new one. From 9 the count becomes 10, which is shown; from 99 it
        /// becomes 100, also shown. From 100 on, only every hundredth call updates, at 200, 300 and
        /// so on.
        /// </summary>
        public void UpdateStatusBar(ref int runningCount) 
        {
            if (runningCount++ < 100)
            {
                if (runningCount % 10 == 0)
                {
                    UpdateStatusBar(2, string.Format(LoadDialogLanguageString(2320), totalFamiliesInGEDCOMFile, totalLevel0Notes, totalIndividualsInGEDCOMFile));
                }
            }
            else 
            {
                if (runningCount % 100 == 0)
                {
                    UpdateStatusBar(2, string.Format( LoadDialogLanguageString(2320), totalFamiliesInGEDCOMFile, totalLevel0Notes,totalIndividualsInGEDCOMFile ));
                }
            }
        }
        /// <summary>
        /// Safe to call from worker threads: if the bar needs invoking, the method calls itself
        /// again through Invoke on the UI thread and waits until that finishes.
        /// </summary>
        public void SetStatusBarValueAndUpdate(int theStatusBarPercent, string theTextString)
        {
            if (_statusBar.InvokeRequired)
            {
                SetStatusBarCallBack d = new SetStatusBarCallBack(SetStatusBarValueAndUpdate);
                this.Invoke(d, new object[] { theStatusBarPercent, theTextString });
            }
            else
            {
                // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum,
                // so callers must keep the percent in range.
                _statusBar.Value = theStatusBarPercent;	
                _statusBar.Update();		
                using (System.Drawing.Graphics graphics = _statusBar.CreateGraphics())
                using (System.Drawing.Font font = new System.Drawing.Font("Arial",8.25F,System.Drawing.FontStyle.Regular))
                    graphics.DrawString(theStatusBarPercent.ToString()+"%",font,System.Drawing.Brushes.Black,new PointF(_statusBar.Width/2 - 10, (_statusBar.Height  / 2)-7));
                _labelStatus.Text = theTextString;
                _labelStatus.Update();
            }
        }

        static int lastStatusPercent = 0;
        /// <summary>
        /// With adjustForCurrentLanguage, statusPercent is progress within the current output
        /// format, mapped into 10–90. Example: 4 formats give 20 points each; with 1 format done
        /// and statusPercent 50, the bar shows 10 + 20 + 10 = 40.
        /// </summary>
        public void UpdateStatusBar(int statusPercent, string statusString, bool adjustForCurrentLanguage = false)
        {
            {
                int statusPercentToUse = statusPercent;
                float howFarCoversAheadPerLanguage = 0, percentAheadOfCurrentLanguageBeingDone = 0;

                if (adjustForCurrentLanguage)
                {
                    float firstLanguageDone = 10f;
                    float lastLanguageDone = 90f;
                    float difference = lastLanguageDone - firstLanguageDone;
                    // Divides by totalOuputFormatsBeingCreated, so that total must be set and
                    // nonzero before any adjusted call.
                    howFarCoversAheadPerLanguage = difference * (1f / totalOuputFormatsBeingCreated);
                    percentAheadOfCurrentLanguageBeingDone = (howFarCoversAheadPerLanguage*statusPercent)/100f;
                    statusPercentToUse = (int)(firstLanguageDone + (totalOutputFormastAlreadyCreated*howFarCoversAheadPerLanguage) + percentAheadOfCurrentLanguageBeingDone);
                }
        
                // Holds the value actually shown, after any rescaling, not the raw statusPercent.
                lastStatusPercent = statusPercentToUse;
                
                string statusMessage = thePagesBeingDoneNow + "...." + statusString;
    
                SetStatusBarValueAndUpdate(statusPercentToUse, statusMessage);	
        
                // Bit value 4 of debugFlags turns on logging, which records the adjust flag, the
                // raw percent, the bar's value and the message together.
                if ((debugFlags & 4) > 0)
                {
                    WriteToLogFile(string.Format("Status Bar = {0}  {1}  {2} {3} ", adjustForCurrentLanguage, statusPercent, _statusBar.Value, statusMessage));
                }
            }
        }

        /// <summary>
        /// Defaults for hiding personal data: living people and LDS data are hidden, with year
        /// limits of 1920 for births and 1930 for marriages.
        /// </summary>
        public class privacy
        {
            public bool supressLiving = true;
            public bool supressLDSLiving = true;
            public bool supressLDSDesth = true;
            public int bornBeforeYear = 1920;
            public int marriedBeforYear = 1930;
            
            public string supressNotesContaining = "";
            
            public privacy()
            {
            }
        }
        
        /// <summary>
        /// Plain data holder for the author's contact details and home page links; every string
        /// starts empty and every flag false.
        /// </summary>
        public class UserInfo
        {
            public string username = "";
            public string email = "";
            public bool disquiseEmail = false;
            public string homepage1 = "";
            public string homepage2 = "";
            public string homepage3 = "";
            public string homepage4 = "";
            public string homepage5 = "";
            public bool target_top = false;
            public string address1 = "";
            public string address2 = "";
            public string address3 = "";
            public string address4 = "";

            public UserInfo()
            {
            }
        }

        /// <summary>
        /// Default options for generated pages; the constructor fills the arrays, which start as
        /// all false and all empty colours.
        /// </summary>
        public class Settings
        {
            public string customerBackgroundPath = "";
            public bool useCustomBackground = false;
            public bool useDefaultBackGround = true;
            public string useCustomBackgroundSafeFileName = "";
            public bool useCustomCSSFile = false;
            public string useCustomCSSFileName = "";
            public bool includeCopyRight = true;
            public bool useBaptism = true;
            public bool includeBirthAndDeathOnIndexPages = true;
            public bool includeGenderOnIndexPages = true;
            public bool createFirstNameIndex = true;
            public bool markAllAncestors = false;
            public string gedcomID = "";
            public bool showGEDCOMIDs = false;
            public bool LastNameFirst = true;
            /// <summary>
            /// One flag per entry of the language array; the constructor writes indices 0 to 11, so
            /// enumEntriesInLanguageArray must be at least 12 or construction throws
            /// IndexOutOfRangeException.
            /// </summary>
            public bool[] createNoatesPages = new bool[(int)EnumSharedDataType.enumEntriesInLanguageArray];
            public Color[] descendencyColors = new Color[6];
            public Color[] FamilyColors = new Color[3];
            public bool dontUseFamilyColors = false;

            public bool createFamilyPages = true;
            public bool createDescendancyPages = true;
            public bool createPedigreePages = true;

            /// <summary>
            /// Page sizes: at most 200 names on each index page, and a group count for each page
            /// type.
            /// </summary>
            public int namesPerIndexPage = 200;
            public int groupsPerPageFamily = 10;
            public int groupsPerPageDescendancy = 5;
            public int groupsPerPagePedigree = 10;
            public int groupsPerPageNotes = 20;
            public bool groupPerTopmistPerent = true;

            public Settings()
            {
                // By default only the English pages get notes pages.
                createNoatesPages[0] = true;
                createNoatesPages[1] = false;
                createNoatesPages[2] = false;
                createNoatesPages[3] = false;
                createNoatesPages[4] = false;
                createNoatesPages[5] = false;
                createNoatesPages[6] = false;
                createNoatesPages[7] = false;
                createNoatesPages[8] = false;
                createNoatesPages[9] = false;
                createNoatesPages[10] = false;
                createNoatesPages[11] = false;

                // Six colours for descendancy pages, set as opaque RGB values.
                descendencyColors[0] = Color.FromArgb(104,131,255); 
                descendencyColors[1] = Color.FromArgb(255,182,147);
                descendencyColors[2] = Color.FromArgb(160,160,160);
                descendencyColors[3] = Color.FromArgb(174,255,255);
                descendencyColors[4] = Color.FromArgb(187,153,185);
                descendencyColors[5] = Color.FromArgb(130,176,138);

                // Three family colours; index 0 is black.
                FamilyColors[0] = Color.FromArgb(0,0,0);
                FamilyColors[1] = Color.FromArgb(255,128,64);
                FamilyColors[2] = Color.FromArgb(128,0,0); 
                
                dontUseFamilyColors = false;
            }
        }

        /// <summary>
        /// Bits of debugFlags beyond the six that DebugDialog sets.
        /// </summary>
        public enum DebugFlags
        {
            DEBUG_NORLADOR_MEGA = 64
        }

        private delegate void ChangeButtonStateCallBack();

        /// <summary>
        /// A struct, so a default instance has every string null rather than empty; code that reads
        /// it must allow for that.
        /// </summary>
        public struct CustomizePagesSettings
        {
            public string textBeforePageNumberFamily; 
            public string textAfterPageNumberFamily;
            public string textBeforeContentFamily;
            public string textAfterContentFamily;

            public string textBeforePageNumberPedigree;
            public string textAfterPageNumberPedigree;
            public string textBeforeContentPedigree;
            public string textAfterContentPedigree;

            public string textBeforePageNumberDescendency;
            public string textAfterPageNumberDescendency;
            public string textBeforeContentDescendency;
            public string textAfterContentDescendency;

            public string textBeforePageNumberNotes;
            public string textAfterPageNumberNotes;
            public string textBeforeContentNotes;
            public string textAfterContentNotes;
        }

        /// <summary>
        /// Its signature matches SetStatusBarValueAndUpdate, which passes it to Invoke with a
        /// percent and a text.
        /// </summary>
        private delegate void SetStatusBarCallBack(int perent, string text);

        /// <summary>
        /// Describes one note tag: the tag, its text, and whether notes of that type are put into
        /// the output.
        /// </summary>
        public struct includeNotes_s 
        {
            public string theTag;					//Note Tag
            public string theDescription;			//Description if note
            public bool isIncludeNote;				//Do We include this note type
        }
    }
}
