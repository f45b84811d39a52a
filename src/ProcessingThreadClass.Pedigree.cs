/*
 * Builds the pedigree-chart pages of an HTML genealogy site from a GEDCOM file, and runs the whole
 * page-generation job. CreateHTMLFiles runs fixed stages in order: directories, GEDCOM load,
 * images, style sheet, ancestor marks, name breaking, page assignment, then pages for each enabled
 * output language. Between stages it polls the cancelProcessing flag. For pedigree pages,
 * PedigreeFirstPass walks every chart in the same order and numbering that MakePagesPedigree will
 * use. It gives people in the inner slots one bookmark (page, cell) and collects outer ancestors
 * who have parents into an overflow list. MakePagesPedigree then writes 'p' pages, and 'k' pages
 * for that list when the program is registered; each chart is a 16-slot array filled by
 * BuildPedigreeLinkedList and drawn by MakePedigreeTable and BuildPedigree.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Text;
using System.Net;
 
namespace NORLADOR
{
	public partial class ProcessingThreadClass
	{
		private int lineNumber = 0 ;
		/// <summary>
		/// Read at each stage boundary by CancelButtonPressed; CreateHTMLFiles clears it at the
		/// start of every run.
		/// </summary>
		public bool cancelProcessing = false ;
		public CharacterUsageStruct [] characterUsageArray = new CharacterUsageStruct [256 * 6 + 1 ] ;

		public System.Text.Encoding fileEncoding = null ;

		public int totalFilesCreated = 0 ;

		public int char_set = 0 ;
		public bool processingNote = false ;
		public int lineCount = 0 ;

		public int UNREGISTERD_VERSION_CHILDREN_LIMIT = 2 ;
		public int UNREGISTERD_VERSION_PEDIGREE_LIMIT = 4 ;
		public bool usingPagePath = false ;
		public string pagePath = "" ;

		public int ancestorsFound = 0 ;

		public int totalOutputFormatsBeingCreated = 0 ;
		public string softwareAuthorPageName = "r" ;
		public string masterNoteLine = "" ;
		public bool anyNote = true ;

		/// <summary>
		/// These lists order keys ordinally and ignore case, so two keys that differ only in letter
		/// case count as one, and SortedList.Add rejects the second.
		/// </summary>
		private SortedList individualList = new SortedList ( StringComparer.OrdinalIgnoreCase ) ;
		private SortedList individualList_LastName = new SortedList ( StringComparer.OrdinalIgnoreCase ) ;
		private SortedList individualList_FirstName = new SortedList ( StringComparer.OrdinalIgnoreCase ) ;
		private SortedList individualList_GEDCOM = new SortedList ( StringComparer.OrdinalIgnoreCase ) ;
		/// <summary>
		/// Allocated in CreateHTMLFiles with one entry per loaded individual, so it exists only
		/// after LoadGEDCOMFile has filled individualList.
		/// </summary>
		private int [] familyPageArray = null ;
		private int numberOfFamiliesInArray = 0 ;
		/// <summary>
		/// Individuals waiting for their own overflow chart: the key is overFlowCounter at
		/// insertion, the value is the individual's Index. The keys are ints, for which the string
		/// comparer falls back to IComparable, so entries sort in insertion order.
		/// </summary>
		private SortedList pedigreenOverflowArray = new SortedList ( StringComparer.OrdinalIgnoreCase ) ;
		/// <summary>
		/// Clear on the overflow list does not reset this counter, so keys keep rising across runs;
		/// ordering by key still equals insertion order.
		/// </summary>
		private int overFlowCounter = 0 ;
		private SortedList familyList = new SortedList ( StringComparer.OrdinalIgnoreCase ) ;
		private SortedList noteList = new SortedList ( StringComparer.OrdinalIgnoreCase ) ;
		private SortedList sourceList = new SortedList ( StringComparer.OrdinalIgnoreCase ) ;
		private StreamReader streamReaderInput = null ;
		private StreamWriter streamWriterOutput = null ;

		/// <summary>
		/// Forwards to the NORLADOR class's static string-table lookup by numeric ID, used for the
		/// status and error texts in this class.
		/// </summary>
		public static string LoadDialogLanguageString ( int stringTableID )
		{
			// This is so this variable can be static.
			return NORLADOR.LoadDialogLanguageString ( stringTableID ) ;
		}


		/// <summary>
		/// Every GUI, settings, log and status call in this class goes through parentThread, so it
		/// must be set before StartProcessing runs.
		/// </summary>
		public ProcessingThreadClass(NORLADOR theParent)
		{
			parentThread = theParent ;
			
		}

		/// <summary>
		/// Central error path: logs the failing method's name and the exception message, shows a
		/// generic message box, then calls CancelButtonPressed. That call restores the GUI only if
		/// cancelProcessing is already set, so callers that must leave the GUI usable call
		/// EnableGUIAfterProcessing themselves, as CreateHTMLFiles does when ProducePages fails.
		/// </summary>
		public void ProcessException ( string nameOfFunction, Exception e )
		{
			parentThread.WriteToLogFile ("Caught Exception in " + nameOfFunction + " : " + e.Message ) ;
			MessageBox.Show ("Internal Error when creating HTML files.  Please send email to helpdesk@mailhost.example, so I can fix the problem.") ;
			this.CancelButtonPressed () ;
		}



		/// <summary>
		/// Entry point for a run; any exception that escapes CreateHTMLFiles ends in
		/// ProcessException instead of propagating to the caller.
		/// </summary>
		public void StartProcessing ()
		{
			try
			{
				CreateHTMLFiles() ;
			}
			catch ( Exception e )
			{
				ProcessException ( "CreateHTMLFiles()", e ) ;
			}
		}

		/// <summary>
		/// Polled between stages. When the flag is set, it re-enables the GUI, sets the status bar
		/// to 0 with string 12659 and returns true, so the caller simply returns. A false result
		/// has no side effects.
		/// </summary>
		public bool CancelButtonPressed ()
		{
			if ( cancelProcessing )
			{
				parentThread.EnableGUIAfterProcessing () ;
				parentThread.SetStatusBarValueAndUpdate(0,LoadDialogLanguageString(12659)) ;
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Each stage needs the data of the earlier ones: individualList is filled by
		/// LoadGEDCOMFile before familyPageArray is sized, and names are broken and pages assigned
		/// before any page is produced. A stage that returns false ends the run after re-enabling
		/// the GUI. A cancel ends it inside CancelButtonPressed, which has already restored the
		/// GUI.
		/// </summary>
		private void CreateHTMLFiles ()
		{
			// Clearing the flag here means a cancel left over from an earlier run does not stop
			// this one.
			cancelProcessing = false ;

			parentThread.DisableGUIWhileProcessing () ;

			// Create the Output Directories.
			if ( !CreateDirectories() )
			{
				parentThread.EnableGUIAfterProcessing () ;
				return ;
			}
			if ( CancelButtonPressed () ) 
			{
				return ;
			}

			// Progress counters restart at zero for every run.
			totalFilesCreated = 0 ;
			parentThread.totalOutputFormastAlreadyCreated = 0 ;

			if ( CancelButtonPressed () )
			{
				return ;
			}

			parentThread.thePagesBeingDoneNow = "" ;
			// Load GEDCOM File
			if ( !LoadGEDCOMFile () )
			{
				parentThread.EnableGUIAfterProcessing () ;
				return ;
			}

			if ( CancelButtonPressed () ) 
			{
				return ;
			}

			// Sized from individualList, so it must stay after LoadGEDCOMFile; an empty individual
			// list gives a zero-length array.
			familyPageArray = new int[individualList.Count] ;

			if ( !WriteImageFiles() )
			{
				parentThread.EnableGUIAfterProcessing () ;
				return ;
			}

			if ( CancelButtonPressed () ) 
			{
				return ;
			}

			if ( parentThread.settings.useCustomBackground )
			{
				if ( parentThread.settings.customerBackgroundPath.Length > 0 )
				{
					// The output folder text is used directly as a prefix, so it must already end
					// with a path separator for the file to land inside the folder.
					string destFileName = parentThread._textBoxOutputFile.Text + parentThread.settings.useCustomBackgroundSafeFileName ;
					try
					{
						// The third argument lets File.Copy overwrite a background left by an
						// earlier run; any copy failure shows string 2280 with the destination and
						// stops the run.
						File.Copy(parentThread.settings.customerBackgroundPath,destFileName,true) ;
					}
					catch ( Exception e )
					{
						string mes = String.Format(LoadDialogLanguageString(2280),destFileName,destFileName,"NORLADOR") ;
						MessageBox.Show(mes + "\n\r" + e.Message) ;
						parentThread.EnableGUIAfterProcessing () ;
						return ;
					}
				}
			}

			if ( parentThread.settings.useCustomCSSFile && parentThread.settings.useCustomCSSFileName.Length > 0 )
			{
				if ( parentThread.settings.useCustomCSSFileName.Length > 0 )
				{
					// A custom style sheet is always saved under the fixed name norlador.css.
					// Without one, CreateCSSFile writes the sheet instead.
					string destFileName = parentThread._textBoxOutputFile.Text + "norlador.css" ;
					try
					{
						// Overwrites an existing norlador.css; a failed copy stops the run before
						// any page is written.
						File.Copy(parentThread.settings.useCustomCSSFileName,destFileName,true) ;
					}
					catch ( Exception e )
					{
						string mes = String.Format(LoadDialogLanguageString(2280),destFileName,destFileName,"NORLADOR") ;
						MessageBox.Show(mes + "\n\r" + e.Message) ;
						parentThread.EnableGUIAfterProcessing () ;
						return ;
					}
				}
			}
			else
			{
				// Reached when the custom style sheet option is off or its file name is empty.
				if ( !CreateCSSFile() )
				{
					parentThread.EnableGUIAfterProcessing () ;
					return ;
				}
			}

			parentThread.UpdateStatusBar(3,LoadDialogLanguageString(2275),false) ;

			if ( CancelButtonPressed () ) 
			{
				return ;
			}

			// Ancestor marks are computed only with this setting on; BuildPedigree checks the same
			// setting before reading IsAncestor.
			if ( parentThread.settings.markAllAncestors )
			{
				if ( !MarkAncestors () )
				{
					parentThread.EnableGUIAfterProcessing () ;
					return ;
				}
			}

			if ( CancelButtonPressed () ) 
			{
				return ;
			}

			// Break up all of the surnames

			if ( !BreakNames () )
			{
				parentThread.EnableGUIAfterProcessing () ;
				return ;
			}

			if ( CancelButtonPressed () ) 
			{
				return ;
			}

			// DeterminePage returns nothing, so only a cancel can stop the run at this point.
			DeterminePage () ;

			if ( CancelButtonPressed () ) 
			{
				return ;
			}

			parentThread.currentOutputLanguage = 0 ;

			// Produce all Necessary pages
			for ( parentThread.currentOutputLanguage = 0 ; parentThread.currentOutputLanguage < NUMBER_OF_LANGUAGES ; parentThread.currentOutputLanguage ++ )
			{
				if ( parentThread.createLanguagePages [ parentThread.currentOutputLanguage ] )
				{
					try
					{
						ProducePages () ;
					}
					catch ( Exception e )
					{
						// A failure in one language also skips all remaining languages.
						ProcessException ( "ProducePages()", e ) ;
						parentThread.EnableGUIAfterProcessing () ;
						return ;
					}
					if ( CancelButtonPressed () ) 
					{
						return ;
					}
					// Counts only languages that finished without an exception or a cancel.
					parentThread.totalOutputFormastAlreadyCreated++ ;
				}
			}

			// Normal end: the GUI is restored, the current-pages text cleared, the status bar set
			// to 100 with string 2314, and "Done" logged.
			parentThread.EnableGUIAfterProcessing () ;

			parentThread.thePagesBeingDoneNow = "" ;

			parentThread.UpdateStatusBar(100,LoadDialogLanguageString(2314),false) ;

			parentThread.WriteToLogFile ( "Done" ) ;
			return ;
		}

		/// <summary>
		/// Compares against the shared language index that the loop in CreateHTMLFiles steps
		/// through; SetOutputType below overwrites that same index.
		/// </summary>
		private bool CheckOutputType ( int typeToCheck ) 
		{
			return ( typeToCheck == parentThread.currentOutputLanguage ) ;
		}

		private void SetOutputType ( int newType ) 
		{
			parentThread.currentOutputLanguage = newType ;
		}





		/// <summary>
		/// Writes the pedigree pages for the current language. The normal call first runs
		/// PedigreeFirstPass, then draws one chart per childless individual in individualList
		/// order. Afterwards it calls itself with true to draw one chart per overflow entry that
		/// has parents. Page breaks and numbering here must match PedigreeFirstPass exactly,
		/// because anchors are written only where the page and cell numbers computed there agree.
		/// </summary>
		private bool MakePagesPedigree ( bool isOverflow )
		{
			try
			{
				if ( !isOverflow )
				{
					// Cleared before the first pass because that pass rebuilds it from scratch;
					// the overflow call keeps the list the first pass produced.
					pedigreenOverflowArray.Clear () ;
					if ( !PedigreeFirstPass ( false ) )
					{
						return false ;
					}
				}
			}
			catch ( Exception e )
			{
				ProcessException ("MakePagesPedigree PedigreeFirstPass(false)", e ) ;
				return false ;
			}
			string	PageTitle ;

			int pageNumber = 0 ;
			int		pedigreeIndex = 0 ;

			int		count ;

			StreamWriter outputFile ;

			string outputPath ;
			string theTitle ;

			string languageFileNamePart ;

			int		pageCellNumber = 1 ;
			bool	pageIsEmpty = true ;


			// The count is fixed here; drawing does not change the overflow list, since
			// BuildPedigreeLinkedList adds to it only when firstPass is true.
			count = isOverflow ? pedigreenOverflowArray.Count : individualList.Count ;


			try
			{
				// With a count of zero, no page is opened and HTMLClose is not called.
				if ( count > 0 )
				{
					for ( int pedigreeNumber = 0 ; pedigreeNumber < count ; pedigreeNumber ++ )
					{
						// A new page starts at the first item and again after every
						// groupsPerPagePedigree drawn charts. pageIsEmpty stops the test from
						// firing twice, because pedigreeIndex stays a multiple until the next
						// chart is drawn. Example with 3 per page: after charts 0, 1 and 2,
						// pedigreeIndex is 3, so the next person closes p_0 and opens p_1. A
						// setting of 0 makes the modulo throw, which the catch below reports.
						if ( pedigreeNumber == 0 || ( !pageIsEmpty && ( pedigreeIndex % parentThread.settings.groupsPerPagePedigree == 0 ) ) )
						{

							if ( pedigreeIndex > 0 )
							{
								PageTitle = LoadDialogLanguageString ( GEDCOMConstants.TXT_2346_Doing_ancestersA ) + " : " + ( pedigreeIndex / parentThread.settings.groupsPerPagePedigree ).ToString() ;
								HTMLClose ( parentThread.currentOutputLanguage ) ;
							}


							// The first page keeps number 0 because pageIsEmpty starts out true.
							if ( !pageIsEmpty )
							{
								pageNumber ++ ;
							}

							// Files are named language preface + p or k + _ + page number +
							// extension, so normal and overflow pages can share page numbers. The
							// visible title shows pageNumber + 1.
							languageFileNamePart = parentThread.languagePreface [ parentThread.currentOutputLanguage ] + ( isOverflow ? "k" : "p" ) ;

							outputPath = String.Format("{0}{1}_{2}.{3}",parentThread._textBoxOutputFile.Text,languageFileNamePart,pageNumber,parentThread.fileExentionString) ;

							theTitle = ( parentThread.customizePageSettings [ parentThread.currentOutputLanguage ].textBeforePageNumberPedigree + " " + ( pageNumber + 1 ) + " " + parentThread.customizePageSettings [ parentThread.currentOutputLanguage ].textAfterPageNumberPedigree ) ;
							outputFile = HTMLOpen ( outputPath, theTitle, true, false, parentThread.currentOutputLanguage ) ;

							pageCellNumber = 1 ;
							pageIsEmpty = true ;

			

							SendToOutputFile ( "<p>" ) ;

							string statusText = String.Format("{0} - {1}",LoadDialogLanguageString(GEDCOMConstants.TXT_2346_Doing_ancestersA),pageNumber) ;
							parentThread.UpdateStatusBar(11,statusText, true ) ;
						}

						individual_s theIndividual = null ;

						// Overflow entries hold an individual's Index, resolved through
						// GetIndividual; the normal pass uses the position in individualList
						// directly.
						if ( isOverflow )
						{
							int theIndex = (int) pedigreenOverflowArray.GetByIndex ( pedigreeNumber ) ;
							theIndividual = GetIndividual ( theIndex ) ;
						}
						else
						{
							theIndividual = GetIndividual ( pedigreeNumber ) ;
						}

						bool qualifies = false ;

						// Same rule as in PedigreeFirstPass: normal charts start from people with
						// no children, overflow charts from people who have parents.
						if ( isOverflow )
						{
							qualifies = HasParents ( theIndividual ) ;
						}
						else
						{
							qualifies = !HasKids ( theIndividual ) ;
						}

						if ( qualifies ) 
						{
							// people with Kids are not the end of a family
							chartCandidateCounter ++ ;
							// A person with no parent family gives false and no chart. Only drawn
							// charts advance pedigreeIndex, in step with pedigreeCount in the
							// first pass.
							if ( MakePedigreeForIndividual ( theIndividual, false, pageNumber, ref pageCellNumber ) )
							{
								HTMLLinkToBase () ;
								// The break is left out after the last chart of a page; with 3 per
								// page, indices 0 and 1 get one and index 2 does not.
								if (  !( pedigreeIndex % parentThread.settings.groupsPerPagePedigree == parentThread.settings.groupsPerPagePedigree - 1 ) )
								{
									HTMLBreak () ;
								}

								pedigreeIndex ++ ;
								pageIsEmpty = false ;
							}
						}
					}
					// Closes the last page, which the loop leaves open.
					HTMLClose ( parentThread.currentOutputLanguage ) ;
				}
			}
			catch ( Exception e )
			{
				ProcessException ("MakePagesPedigree()  Open Page", e ) ;
				return false ;
			}


			try
			{
				// Only the normal call recurses, and only once, because the overflow call skips
				// this branch. Its result is not checked. Without registration, the overflow
				// bookmarks are still set by PedigreeFirstPass, but no k pages are written.
				if ( pedigreenOverflowArray.Count > 0 && parentThread.IsRegistered() )
				{
					if ( !isOverflow )
					{
						try
						{
							MakePagesPedigree ( true ) ;
						}
						catch ( Exception e )
						{
							ProcessException ("MakePagesPedigree(true)", e ) ;
							return false ;
						}
					}
				}
			}
			catch ( Exception e )
			{
				ProcessException ("MakePagesPedigree()  pedigreenOverflow", e ) ;
				return false ;
			}
			return true ;
		}

		// Make 1 pass for normal, and if needed, make a 2nd for the overflow.
		//
		private bool PedigreeFirstPass ( bool isOverflow )
		{

			// Mirrors the layout of MakePagesPedigree without writing anything. Cells are numbered
			// exactly as in MakePedigreeTable: 16 per chart, starting at 1 on each page. So a
			// person in slot i of the k-th chart on a page (k from 0) gets cell 16k + i; for
			// example, the second chart on a page uses cells 17 to 31.
			int pedigreeNumber = 0 ;

			int NextPageNumberPedigree ;
			int pedigreeCount ;
			int NextPedigreeIndex ;

			NextPageNumberPedigree = 0 ;
			pedigreeCount = 0 ;
			NextPedigreeIndex = 1 ;

			// Bookmarks are reset only on the normal pass, because the overflow pass must still
			// see the ones the normal pass set.
			if ( !isOverflow )
			{
				// first Time, clear all bookmarks in Individuals
				pedigreeNumber = 0 ;
				while ( pedigreeNumber < individualList.Count )
				{
					individual_s theIndividual = GetIndividual (pedigreeNumber) ;

					theIndividual.PedigreePageBookmark = null ;

					pedigreeNumber ++ ;
				}
			}

			int count = isOverflow ? pedigreenOverflowArray.Count : individualList.Count ;
			pedigreeNumber = 0 ;


			for ( pedigreeNumber = 0 ; pedigreeNumber < count ; pedigreeNumber ++ )
			{

				individual_s theIndividual = null ;

				if ( isOverflow )
				{
					int theIndex2 = (int) pedigreenOverflowArray.GetByIndex ( pedigreeNumber ) ;
					theIndividual = GetIndividual ( theIndex2 ) ;

				}
				else
				{
					theIndividual = GetIndividual ( pedigreeNumber ) ;

				}

				bool qualifies = false ;

				if ( isOverflow )
				{
					qualifies = HasParents ( theIndividual ) ;
				}
				else
				{
					qualifies = !HasKids ( theIndividual ) ;
				}



				if ( qualifies ) 	
				{
					// people with Kids are not the end of a family

					PedigreeGeneration gens = new PedigreeGeneration( theIndividual, 1, NextPageNumberPedigree ) ;

					// Slot 8 is the subject. BuildPedigreeLinkedList places parents at 4 and 12,
					// grandparents at 2, 6, 10 and 14, and great-grandparents in the odd slots 1
					// to 15; slot 0 is never used.
					individual_s [] theArray = new individual_s [ 16 ] ;

					theArray [ 8 ] = theIndividual ;


					// With firstPass true, great-grandparents who have parents and no bookmark yet
					// are added to the overflow list while the array is built.
					if ( BuildPedigreeLinkedList ( gens, ref theArray, true ) )
					{
						pedigreeCount ++ ;

						// NextPedigreeIndex advances for every slot, filled or empty, to stay in
						// step with pageCellNumber in MakePedigreeTable.
						for ( int i = 1 ; i < 16 ; i ++ )
						{
							if ( theArray [ i ] != null )
							{
								if ( theArray [ i ].PedigreePageBookmark == null )
								{
									// Only even slots (subject, parents, grandparents) receive
									// bookmarks; these are the slots whose parents the same chart
									// also shows. A person's first even-slot appearance wins.
									if ( i % 2 == 0 )
									{
										theArray[i].PedigreePageBookmark = new HTMLPageBookmark ( NextPageNumberPedigree, NextPedigreeIndex, isOverflow ) ;

										// Remove from all pedigreeOverflows

										if ( !isOverflow )
										{
											// Getting a bookmark in the normal pass takes the
											// person off the overflow list, so no separate chart
											// is made for them.
											int overflowPosition = pedigreenOverflowArray.IndexOfValue ( theArray[i].Index ) ;
											if ( overflowPosition != -1 )
											{
												pedigreenOverflowArray.RemoveAt ( overflowPosition ) ;
											}
										}
									}
								}
								else
								{
									// An existing bookmark is kept unless the person is still on
									// the overflow list and the bookmark's cell number is odd. In
									// that case this even slot replaces it, and the entry is
									// removed.
									if ( i % 2 == 0 )
									{
										int overflowPosition = pedigreenOverflowArray.IndexOfValue ( theArray[i].Index ) ;
										if ( overflowPosition != -1 )
										{
											if ( theArray[i].PedigreePageBookmark.cellNumber % 2 == 1 )
											{
												theArray[i].PedigreePageBookmark = new HTMLPageBookmark ( NextPageNumberPedigree, NextPedigreeIndex, isOverflow ) ;

												pedigreenOverflowArray.RemoveAt ( overflowPosition ) ;
											}
										}
									}
								}



							}
							NextPedigreeIndex ++ ;
						}

						// Page about to be full
						if ( pedigreeCount % parentThread.settings.groupsPerPagePedigree == 0 )
						{
							// After groupsPerPagePedigree charts, the page number advances and
							// cells restart at 1. Otherwise the extra step puts the next chart's
							// start 16 past this one's, for example 1 then 17, matching the two
							// increments after the last slot in MakePedigreeTable.
							NextPageNumberPedigree ++ ;
							NextPedigreeIndex = 1 ;
						}
						else
						{
							NextPedigreeIndex ++ ;
						}
					}



				}		

				// this is a needed correction.
				if ( isOverflow )
				{
					// In the overflow pass the list can grow through AddToOverflow and shrink
					// through the removals above, so the loop bound is re-read after each person.
					count = pedigreenOverflowArray.Count ;
				}
			}

			// The overflow pass runs right after the normal one, with page numbers restarting at 0
			// and bookmarks flagged as overflow. It recurses at most once from here, since the
			// inner call has isOverflow true.
			if ( pedigreenOverflowArray.Count > 0 & !isOverflow )
			{
				PedigreeFirstPass (true) ;
			}


			return true ;

		}

		/// <summary>
		/// Builds the 16-slot array for one subject without touching the overflow list. The table
		/// is drawn only when BuildPedigreeLinkedList returns true, that is, when the subject's
		/// first parent family is found. pageCellNumber is passed by reference so the next chart on
		/// the page continues the numbering; the MakePedigreeTable result is not checked.
		/// </summary>
		private bool MakePedigreeForIndividual ( individual_s theIndividual, bool doingPedigreeOverflow, int pageNumberPedigree, ref int pageCellNumber )
		{



			try
			{
				PedigreeGeneration gens = new PedigreeGeneration( theIndividual, 1, pageNumberPedigree ) ;

				individual_s [] theArray = new individual_s [ 16 ] ;

				theArray [ 8 ] = theIndividual ;


				if ( BuildPedigreeLinkedList ( gens, ref theArray, false ) )
				{
					MakePedigreeTable ( gens, theArray, doingPedigreeOverflow, ref pageCellNumber ) ;
					return true ;
				}
			}
			catch ( Exception e )
			{
				ProcessException ("MakePedigreeForIndividual()  BuildPedigreeLinkedList()", e ) ;
				return false ;
			}
			return false ;
		}




		/// <summary>
		/// Draws one chart as a table: a filler row, one row per non-null slot 1 to 15 in slot
		/// order, and a closing filler row. The column of the person cell shows the generation:
		/// slot 8 in the second column, 4 and 12 in the fourth, 2, 6, 10 and 14 in the sixth, odd
		/// slots in the eighth. The cells beside it carry the connector classes. Slot i is drawn
		/// with cell number start + i - 1, so slot i of the k-th chart gets 16k + i, as in
		/// PedigreeFirstPass.
		/// </summary>
		private bool MakePedigreeTable ( PedigreeGeneration pedigreeGenerations,
			individual_s [] array, 
			bool doingPedigreeOverflow,
			ref int pageCellNumber )
		{
			try
			{
				int pageNumberPedigree = pedigreeGenerations.pageNumberPedigree ;

				string empty ;
				string emptyStart ;

				string	lineImageHorz ;
				string	lineImageVert ;
				string	fatherLineCell ;
				string	motherLineCell ;
				string	lineImageParentsSmall ;
				string	topCornerCell ;
				string	lineImageNoMotherCell ;
				string	lineImageNoFatherCell ;
				string	lineImageMotherFatherCell ;
				string	pedigreeTableStart ;
				string	pedigreeTableEnd ;
				string	pedigreeRowStart ;
				string	pedigreeRowEnd ;
				string	pedigreeCellStart ;
				string	pedigreeCellEnd ;

				individual_s theIndividual ;

				// The counter is raised to 1 before the first read, so slot 0 is skipped and rows
				// follow slot order 1 to 15.
				int counter = 0 ; 

				topCornerCell			= "<TD class='topCornerCell'></TD>" ;
				lineImageParentsSmall		= "<TD></TD>" ;
				emptyStart					= "<TD>&nbsp;</TD>" ;
				empty						= "<TD>&nbsp;</TD>" ;
				motherLineCell			= "<TD class='virticalMother'></TD>" ;
				lineImageHorz				= "<TD></TD>" ;
				fatherLineCell				= "<TD class='virticalFather'></TD>" ;
				lineImageVert				= "<TD class='vertical'></TD>" ;
				lineImageMotherFatherCell	= "<TD class='mother_FatherCell'></TD>" ;
				lineImageNoMotherCell		= "<TD class='noMmotherCell'></TD>" ;
				lineImageNoFatherCell		= "<TD class='noFatherCell'></TD>" ;
				pedigreeTableStart			= "<TABLE class='PedigreeTable'>" ;
				pedigreeTableEnd			= "</TABLE>" ;
				pedigreeRowStart			= "<TR>" ;
				pedigreeRowEnd				= "</TR>" ;
				pedigreeCellStart			= "<TD>" ;
				pedigreeCellEnd				= "</TD>" ;



				SendToOutputFile(pedigreeTableStart) ;


				SendToOutputFile ( pedigreeRowStart ) ;
				SendToOutputFile ( topCornerCell ) ;
				SendToOutputFile ( empty ) ;
				SendToOutputFile ( empty ) ;
				SendToOutputFile ( lineImageParentsSmall ) ;		
				SendToOutputFile ( empty ) ;
				SendToOutputFile ( lineImageParentsSmall ) ;
				SendToOutputFile ( empty ) ;
				SendToOutputFile ( lineImageParentsSmall ) ;
				SendToOutputFile ( topCornerCell ) ;
				SendToOutputFile ( pedigreeRowEnd ) ;
				counter ++ ;

				theIndividual = array[counter++] ;
				if ( theIndividual != null )
				{
					SendToOutputFile ( pedigreeRowStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageParentsSmall ) ;		
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageParentsSmall ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( fatherLineCell ) ;
					SendToOutputFile ( pedigreeCellStart ) ;
					BuildPedigree ( theIndividual, false, false, pageNumberPedigree, pageCellNumber ) ;
					SendToOutputFile ( pedigreeCellEnd ) ;
					// Outermost-generation rows pass the person to FormatLastColumn for the
					// trailing cell instead of drawing a connector.
					FormatLastColumn ( theIndividual, emptyStart ) ;
					SendToOutputFile ( pedigreeRowEnd ) ;
				}

				// Incremented before each slot whether or not its row is written, so empty slots
				// still use up their cell number.
				pageCellNumber ++ ;
				theIndividual = array[counter++] ;
				if ( theIndividual != null )
				{
					SendToOutputFile ( pedigreeRowStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( fatherLineCell ) ;
					SendToOutputFile ( pedigreeCellStart ) ;
					BuildPedigree ( theIndividual, false, false, pageNumberPedigree, pageCellNumber ) ;
					// The connector after a person depends on which of their parents are present.
					// Neither gives a plain cell, a missing father gives noFatherCell, a missing
					// mother noMotherCell, and both give mother_FatherCell. For slot 2 the parents
					// are slots 1 and 3.
					if ( array[1] == null && array[3] == null )
					{
						SendToOutputFile ( lineImageHorz ) ;
					}
					else if ( array[1] == null )
					{
						SendToOutputFile ( lineImageNoFatherCell ) ;
					}
					else if ( array[3] == null )
					{
						SendToOutputFile ( lineImageNoMotherCell ) ;
					}
					else
					{
						SendToOutputFile ( lineImageMotherFatherCell ) ;
					}
					SendToOutputFile ( pedigreeCellEnd ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( pedigreeRowEnd ) ;
				}

				pageCellNumber ++ ;
				theIndividual = array[counter++] ;
				if ( theIndividual != null )
				{
					SendToOutputFile ( pedigreeRowStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( empty ) ;
					if ( array[2] != null )
						SendToOutputFile ( lineImageVert ) ;
					else
						SendToOutputFile ( lineImageHorz ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( motherLineCell ) ;
					SendToOutputFile ( pedigreeCellStart ) ;
					BuildPedigree ( theIndividual, false, false, pageNumberPedigree, pageCellNumber ) ;
					SendToOutputFile ( pedigreeCellEnd ) ;
					FormatLastColumn ( theIndividual, emptyStart ) ;
					SendToOutputFile ( pedigreeRowEnd ) ;
				}

				pageCellNumber ++ ;
				theIndividual = array[counter++] ;
				if ( theIndividual != null )
				{
					SendToOutputFile ( pedigreeRowStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( fatherLineCell ) ;
					SendToOutputFile ( pedigreeCellStart ) ;
					BuildPedigree ( theIndividual, false, false, pageNumberPedigree, pageCellNumber ) ;
					SendToOutputFile ( pedigreeCellEnd ) ;
					if ( array[2] == null && array[6] == null )
						SendToOutputFile ( lineImageHorz ) ;
					else if ( array[2] == null )
						SendToOutputFile ( lineImageNoFatherCell ) ;
					else if ( array[6] == null )
						SendToOutputFile ( lineImageNoMotherCell ) ;
					else
						SendToOutputFile ( lineImageMotherFatherCell ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( pedigreeRowEnd ) ;
				}

				pageCellNumber ++ ;
				theIndividual = array[counter++] ;
				if ( theIndividual != null )
				{
					SendToOutputFile ( pedigreeRowStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageVert ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageVert ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( fatherLineCell ) ;
					SendToOutputFile ( pedigreeCellStart ) ;
					BuildPedigree ( theIndividual, false, false, pageNumberPedigree, pageCellNumber ) ;
					SendToOutputFile ( pedigreeCellEnd ) ;
					FormatLastColumn ( theIndividual, emptyStart ) ;
					SendToOutputFile ( pedigreeRowEnd ) ;
				}

				pageCellNumber ++ ;
				theIndividual = array[counter++] ;
				if ( theIndividual != null )
				{
					SendToOutputFile ( pedigreeRowStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageVert ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( motherLineCell ) ;
					SendToOutputFile ( pedigreeCellStart ) ;
					BuildPedigree ( theIndividual, false, false, pageNumberPedigree, pageCellNumber ) ;
					SendToOutputFile ( pedigreeCellEnd ) ;
					if ( array[5] == null && array[7] == null )
						SendToOutputFile ( lineImageHorz ) ;
					else if ( array[5] == null )
						SendToOutputFile ( lineImageNoFatherCell ) ;
					else if ( array[7] == null )
						SendToOutputFile ( lineImageNoMotherCell ) ;
					else
						SendToOutputFile ( lineImageMotherFatherCell ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( pedigreeRowEnd ) ;
				}

				pageCellNumber ++ ;
				theIndividual = array[counter++] ;
				if ( theIndividual != null )
				{
					SendToOutputFile ( pedigreeRowStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageVert ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageHorz ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( motherLineCell ) ;
					SendToOutputFile ( pedigreeCellStart ) ;
					BuildPedigree ( theIndividual, false, false, pageNumberPedigree, pageCellNumber) ;
					SendToOutputFile ( pedigreeCellEnd ) ;
					FormatLastColumn ( theIndividual, emptyStart ) ;
					SendToOutputFile ( pedigreeRowEnd ) ;
				}

				pageCellNumber ++ ;
				theIndividual = array[counter++] ;
				if ( theIndividual != null )
				{
					SendToOutputFile ( pedigreeRowStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( pedigreeCellStart ) ;
					// The subject is the only person drawn with baseOfTree true; its connector
					// depends on the parents in slots 4 and 12.
					BuildPedigree ( theIndividual, true, false, pageNumberPedigree, pageCellNumber ) ;
					SendToOutputFile ( pedigreeCellEnd ) ;
					if ( array[4] == null && array[12] == null )
						SendToOutputFile ( lineImageHorz ) ;
					else if ( array[4] == null )
						SendToOutputFile ( lineImageNoFatherCell ) ;
					else if ( array[12] == null )
						SendToOutputFile ( lineImageNoMotherCell ) ;
					else
						SendToOutputFile ( lineImageMotherFatherCell ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageHorz ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageHorz ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( pedigreeRowEnd ) ;
				}

				pageCellNumber ++ ;
				theIndividual = array[counter++] ;
				if ( theIndividual != null )
				{
					SendToOutputFile ( pedigreeRowStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageVert ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageHorz ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( fatherLineCell ) ;
					SendToOutputFile ( pedigreeCellStart ) ;
					BuildPedigree ( theIndividual, false, false, pageNumberPedigree, pageCellNumber ) ;
					SendToOutputFile ( pedigreeCellEnd ) ;
					FormatLastColumn ( theIndividual, emptyStart ) ;
					SendToOutputFile ( pedigreeRowEnd ) ;
				}

				pageCellNumber ++ ;
				theIndividual = array[counter++] ;
				if ( theIndividual != null )
				{
					SendToOutputFile ( pedigreeRowStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageVert ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( fatherLineCell ) ;
					SendToOutputFile ( pedigreeCellStart ) ;
					BuildPedigree ( theIndividual, false, false, pageNumberPedigree, pageCellNumber ) ;
					SendToOutputFile ( pedigreeCellEnd ) ;
					if ( array[9] == null && array[11] == null )
						SendToOutputFile ( lineImageHorz ) ;
					else if ( array[9] == null )
						SendToOutputFile ( lineImageNoFatherCell ) ;
					else if ( array[11] == null )
						SendToOutputFile ( lineImageNoMotherCell ) ;
					else
						SendToOutputFile ( lineImageMotherFatherCell ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( pedigreeRowEnd ) ;
				}

				pageCellNumber ++ ;
				theIndividual = array[counter++] ;
				if ( theIndividual != null )
				{
					SendToOutputFile ( pedigreeRowStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageVert ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageVert ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( motherLineCell ) ;
					SendToOutputFile ( pedigreeCellStart ) ;
					BuildPedigree ( theIndividual, false, false, pageNumberPedigree, pageCellNumber ) ;
					SendToOutputFile ( pedigreeCellEnd ) ;
					FormatLastColumn ( theIndividual, emptyStart ) ;
					SendToOutputFile ( pedigreeRowEnd ) ;
				}

				pageCellNumber ++ ;
				theIndividual = array[counter++] ;
				if ( theIndividual != null )
				{
					SendToOutputFile ( pedigreeRowStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( motherLineCell ) ;
					SendToOutputFile ( pedigreeCellStart ) ;
					BuildPedigree ( theIndividual, false, false, pageNumberPedigree, pageCellNumber ) ;
					SendToOutputFile ( pedigreeCellEnd ) ;
					if ( array[10] == null && array[14] == null )
						SendToOutputFile ( lineImageHorz ) ;
					else if ( array[10] == null )
						SendToOutputFile ( lineImageNoFatherCell ) ;
					else if ( array[14] == null )
						SendToOutputFile ( lineImageNoMotherCell ) ;
					else
						SendToOutputFile ( lineImageMotherFatherCell ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageHorz ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( pedigreeRowEnd ) ;
				}

				pageCellNumber ++ ;
				theIndividual = array[counter++] ;
				if ( theIndividual != null )
				{
					SendToOutputFile ( pedigreeRowStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageHorz ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageVert ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( fatherLineCell ) ;
					SendToOutputFile ( pedigreeCellStart ) ;
					BuildPedigree ( theIndividual, false, false, pageNumberPedigree, pageCellNumber ) ;
					SendToOutputFile ( pedigreeCellEnd ) ;
					FormatLastColumn ( theIndividual, emptyStart ) ;
					SendToOutputFile ( pedigreeRowEnd ) ;
				}

				pageCellNumber ++ ;
				theIndividual = array[counter++] ;
				if ( theIndividual != null )
				{
					SendToOutputFile ( pedigreeRowStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageHorz ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( motherLineCell ) ;
					SendToOutputFile ( pedigreeCellStart ) ;
					BuildPedigree ( theIndividual, false, false, pageNumberPedigree, pageCellNumber ) ;
					SendToOutputFile ( pedigreeCellEnd ) ;
					if ( array[13] == null && array[15] == null ) 
						SendToOutputFile ( lineImageHorz ) ;
					else if ( array[13] == null )
						SendToOutputFile ( lineImageNoFatherCell ) ;
					else if ( array[15] == null )
						SendToOutputFile ( lineImageNoMotherCell ) ;
					else
						SendToOutputFile ( lineImageMotherFatherCell ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( pedigreeRowEnd ) ;
				}

				pageCellNumber ++ ;
				theIndividual = array[counter++] ;
				if ( theIndividual != null )
				{
					SendToOutputFile ( pedigreeRowStart ) ;
					SendToOutputFile ( emptyStart ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageHorz ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( lineImageHorz ) ;
					SendToOutputFile ( empty ) ;
					SendToOutputFile ( motherLineCell ) ;
					SendToOutputFile ( pedigreeCellStart ) ;
					BuildPedigree ( theIndividual, false, false, pageNumberPedigree, pageCellNumber ) ;
					SendToOutputFile ( pedigreeCellEnd ) ;
					FormatLastColumn ( theIndividual, emptyStart ) ;
					SendToOutputFile ( pedigreeRowEnd ) ;
				}

				// This increment and the one after the table end bring pageCellNumber to start +
				// 16, the first cell of the next chart on the page.
				pageCellNumber ++ ;
				SendToOutputFile ( pedigreeRowStart ) ;
				SendToOutputFile ( topCornerCell ) ;
				SendToOutputFile ( empty ) ;
				SendToOutputFile ( empty ) ;
				SendToOutputFile ( lineImageParentsSmall ) ;		
				SendToOutputFile ( empty ) ;
				SendToOutputFile ( lineImageParentsSmall ) ;
				SendToOutputFile ( empty ) ;
				SendToOutputFile ( lineImageParentsSmall ) ;		
				SendToOutputFile ( topCornerCell ) ;
				SendToOutputFile ( pedigreeRowEnd ) ;

				SendToOutputFile(pedigreeTableEnd) ;

				pageCellNumber ++ ;

				return true ;

			}
			catch ( Exception e ) 
			{
				ProcessException("MakePedigreeTable()", e ) ;
				return false ;
			}
		}

		/// <summary>
		/// Fills the array recursively by position. A person at slot p finds the family they are a
		/// child of and puts the father and mother at equal distances below and above p, halving
		/// the distance each generation (8 to 4 and 12, 4 to 2 and 6, 2 to 1 and 3). The slot is
		/// found by comparing entries with == in the order 8, 4, 12, 2, 6, 10, 14, so a person
		/// repeated in the tree resolves to the first match. A person in an odd slot matches none,
		/// which ends the walk at four generations. Only the subject's call decides the result.
		/// </summary>
		private bool BuildPedigreeLinkedList ( PedigreeGeneration currentGeneration, ref individual_s [] array, bool firstPass )
		{
			int parentPositionFather = -1 ;
			int parentPositionMother = -1 ;

			if ( array[8] == currentGeneration.individual )
			{
				parentPositionFather = 4 ;
				parentPositionMother = 12 ;
			}
			else if ( array[4] == currentGeneration.individual )
			{
				parentPositionFather = 2 ;
				parentPositionMother = 6 ;
			}
			else if ( array[12] == currentGeneration.individual )
			{
				parentPositionFather = 10 ;
				parentPositionMother = 14 ;
			}
			else if ( array[2] == currentGeneration.individual )
			{
				parentPositionFather = 1 ;
				parentPositionMother = 3 ;
			}
			else if ( array[6] == currentGeneration.individual )
			{
				parentPositionFather = 5 ;
				parentPositionMother = 7 ;
			}
			else if ( array[10] == currentGeneration.individual )
			{
				parentPositionFather = 9 ;
				parentPositionMother = 11 ;
			}
			else if ( array[14] == currentGeneration.individual )
			{
				parentPositionFather = 13 ;
				parentPositionMother = 15 ;
			}
			else
			{
				// this is a degenerate case.  almost.
				// we need to remember these dudes for later, since they have to be in their own pedigree.
				if ( firstPass )
				{
					// Only the first pass collects overflow, and only people with no bookmark yet
					// who have parents, since their further ancestors would otherwise never be
					// charted.
					if ( currentGeneration.individual.PedigreePageBookmark == null )
					{
						if ( HasParents ( currentGeneration.individual ) )
						{
							AddToOverflow ( currentGeneration.individual ) ;
						}
					}
				}
				// The person stays in the slot the caller set; false here only stops the
				// recursion.
				return false ;
			}

			// People Without Children should be ignored
			if (  currentGeneration.individual.ChildrenOfFamily.Count < 1 )
			{
				return false ;
			}





			family_s family ;

			individual_s theFatherRec = null ;
			individual_s theMotherRec = null ;

			// Only the first family in ChildrenOfFamily is followed; its value is the key that
			// GetFamily looks up.
			string familyIndex = (string) currentGeneration.individual.ChildrenOfFamily.GetByIndex ( 0 ) ;

			family = GetFamily ( familyIndex ) ;

			if ( family != null )
			{
				if ( family.Husband != null )
				{
					theFatherRec = GetIndividual(family.Husband) ;
				}

				if ( family.Wife != null )
				{
					theMotherRec = GetIndividual(family.Wife) ;
				}

				if ( theFatherRec != null )
				{
					array [ parentPositionFather ] = theFatherRec ;
					PedigreeGeneration gen = new PedigreeGeneration ( theFatherRec, currentGeneration.generationNumber + 1, currentGeneration.pageNumberPedigree ) ;
					currentGeneration.father = gen ;

					// Generation 4 people still recurse once, since 4 <= 5, and that call is how
					// the first pass reaches the overflow branch for them.
					if ( gen.generationNumber <= 5 )
					{
						BuildPedigreeLinkedList ( gen, ref array, firstPass ) ;
					}
				}

				if ( theMotherRec != null )
				{
					array [ parentPositionMother ] = theMotherRec ;
					PedigreeGeneration gen = new PedigreeGeneration ( theMotherRec, currentGeneration.generationNumber + 1, currentGeneration.pageNumberPedigree ) ;
					currentGeneration.mother = gen ;

					if ( gen.generationNumber <= 5 )
					{
						BuildPedigreeLinkedList ( gen, ref array, firstPass ) ;
					}
				}
				// Returns true once the family is found, even if it names neither parent; the
				// chart is then drawn with only the subject.
				return true ;
			}
			else
			{
				return false ;
			}
		}

		private void AddToOverflow ( individual_s theIndividual )
		{
			// IndexOfValue is a linear search over the values, so each call costs time in
			// proportion to the list size, but a person is listed only once.
			int index = pedigreenOverflowArray.IndexOfValue ( theIndividual.Index ) ;

			if ( index < 0 )
			{
				overFlowCounter ++ ;
				pedigreenOverflowArray.Add ( overFlowCounter, theIndividual.Index ) ;
			}
		}

		/// <summary>
		/// Writes one person's cell content in this order: an anchor if this exact page and cell is
		/// where PedigreeFirstPass bookmarked them, then the name with an optional family-page link
		/// and ancestor mark, the title, an optional GEDCOM ID, and birth and death details. The
		/// anchor name is just the cell number, which is unique within a page because numbering
		/// restarts only on a new page.
		/// </summary>
		private bool BuildPedigree ( individual_s theIndividual, bool baseOfTree, bool doingPedigreeOverflow, int pageNumberPedigree, int pageCellNumber )
		{
			string temp ;

			try
			{

				if ( theIndividual.PedigreePageBookmark != null )
				{
					// A person who appears in several charts gets only one anchor, in the cell
					// that matches their bookmark.
					if ( pageNumberPedigree == theIndividual.PedigreePageBookmark.pageNumber &&
						( pageCellNumber == theIndividual.PedigreePageBookmark.cellNumber))
					{
						temp = String.Format("<a name=\"{0}\"></a>",theIndividual.PedigreePageBookmark.cellNumber) ;
						SendToOutputFile ( temp ) ;
					}
				}

				if ( parentThread.settings.createFamilyPages )
				{
					// pagePath is prefixed only when usingPagePath is set; IndiPage supplies the
					// page name for the person.
					SendToOutputFile ( "<a href=\"" + ( usingPagePath ? pagePath : "" ) +  IndiPage( theIndividual ) + "\">" ) ;
				}

				if ( parentThread.settings.markAllAncestors )
				{
					if ( theIndividual.IsAncestor )
					{
						InsertAncestorMark () ;
					}
				}

				// Without LastNameFirst, the output is "John  Smith" with two spaces, which HTML
				// shows as one. With it, the output is "Smith, John ", and the comma is written
				// even when the first name is empty. Each part is HTML-encoded, so characters such
				// as < and & in GEDCOM names do not break the markup.
				if ( ! parentThread.settings.LastNameFirst )
				{
					if ( theIndividual.FirstName.Length > 0 )
					{
						SendToOutputFile ( WebUtility.HtmlEncode ( theIndividual.FirstName ) + " ") ;
					}
					SendToOutputFile ( " " ) ;
				}

				if ( theIndividual.SurName.Length > 0 )
				{
					SendToOutputFile ( WebUtility.HtmlEncode ( theIndividual.SurName ) ) ;
				}

				if ( parentThread.settings.LastNameFirst )
				{
					SendToOutputFile ( ", " ) ;
					if ( theIndividual.FirstName.Length > 0 )
					{
						SendToOutputFile ( WebUtility.HtmlEncode ( theIndividual.FirstName ) + " ") ;
					}
				}

				if ( theIndividual.Title.Length > 0 )
				{
					if ( theIndividual.Title.Length > 0 )
					{
						SendToOutputFile ( WebUtility.HtmlEncode ( theIndividual.Title ) + " ") ;
					}
				}

				if ( parentThread.settings.createFamilyPages )
				{
					SendToOutputFile ( "</a>" ) ;
				}


				// The ID is written after the closing link tag, so it is not part of the link.
				if ( parentThread.settings.showGEDCOMIDs )
				{
					SendToOutputFile ( InsertGEDCOMID ( theIndividual.Index ) ) ;
				}

				try
				{
					// Birth and death failures are reported under their own method name. The cell
					// content already sent stays in the page, and false is returned.
					HTMLBirthDeath ( theIndividual, GEDCOMConstants.DIRECTORY_PEDIGREE, 0 ) ;
				}
				catch ( Exception e )
				{
					ProcessException("HTMLBirthDeath()", e ) ;
					return false ;
				}


				return true ;

			}
			catch ( Exception e )
			{
				ProcessException("BuildPedigree()", e ) ;
				return false ;
			}
		}
	}
}
