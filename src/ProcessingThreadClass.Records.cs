/*
 * Holds the genealogy records built from GEDCOM data: individuals, families, sources, notes and
 * event details. Alongside them are bookmarks that tie a person to a page and cell of generated
 * HTML, and the recursive writer of the descendant chart. MakeDescendantsForIndividual writes one
 * nested list item per person and bookmarks that person and each spouse. For every spouse family
 * it then writes the spouse and the marriage details, and recurses into each child, sharing one
 * bookmark counter by reference. Many getters create an empty SortedList or detail_struct on first
 * read. Privacy settings decide whether notes and marriage dates of people without a death record
 * are shown.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace NORLADOR
{
	public partial class ProcessingThreadClass {

		/// <summary>
		/// Locates a person in generated HTML by page number and cell number; the descendant chart
		/// writes cellNumber as the anchor name. Constructors that omit the topmost fields leave
		/// them null, and those that omit the overflow flag leave it false.
		/// </summary>
		public class HTMLPageBookmark
		{
			public HTMLPageBookmark(int thePageNumber, int theCellNumber)
			{
				pageNumber = thePageNumber;
				cellNumber = theCellNumber;
				topMostParent = null;
				topMostSpouce = null;
				isOverflow = false;

			}
			public HTMLPageBookmark(int thePageNumber, int theCellNumber, individual_s theTopMostParent, individual_s theTopMostSpouce)
			{
				pageNumber = thePageNumber;
				cellNumber = theCellNumber;
				topMostParent = theTopMostParent;
				topMostSpouce = theTopMostSpouce;
				isOverflow = false;
			}

			public HTMLPageBookmark(int thePageNumber, int theCellNumber, bool theIsOverflow)
			{
				pageNumber = thePageNumber;
				cellNumber = theCellNumber;
				topMostParent = null;
				topMostSpouce = null;
				isOverflow = theIsOverflow;

			}
			public HTMLPageBookmark(int thePageNumber, int theCellNumber, individual_s theTopMostParent, individual_s theTopMostSpouce, bool theIsOverflow)
			{
				pageNumber = thePageNumber;
				cellNumber = theCellNumber;
				topMostParent = theTopMostParent;
				topMostSpouce = theTopMostSpouce;
				isOverflow = theIsOverflow;
			}


			/// <summary>
			/// In the descendant chart, pageNumber comes from pageNumberdescendancy and cellNumber
			/// from the shared bookmarkCounter, which rises by one per person written.
			/// </summary>
			public int pageNumber;
			public int cellNumber;
			public bool isOverflow;
			public individual_s topMostParent;
			/// <summary>
			/// This field can change after construction. When the chart is at the topmost parent,
			/// it is reassigned to the spouse whose children are being walked. The same object sits
			/// in both the person's and the spouse's DescendancyBookmarks, so both entries see the
			/// change.
			/// </summary>
			public individual_s topMostSpouce;
		}


		/// <summary>
		/// Each individual_s stores one of these in FamilyPageFormat, starting at NONE.
		/// </summary>
		public enum FAMILY_FORMAT {NONE, SELF, SPOUSE, PARENTS}

		/// <summary>
		/// One node of an ancestor tree. The constructor leaves father and mother null so they can
		/// be linked to further nodes later, while the individual, generation number and pedigree
		/// page number are fixed at construction.
		/// </summary>
		public class PedigreeGeneration
		{
			public PedigreeGeneration(individual_s theIndividual, int theGenerationNumber, int thePageNumberPedigree)
			{
				individual = theIndividual;
				generationNumber = theGenerationNumber;
				father = null;
				mother = null;
				pageNumberPedigree = thePageNumberPedigree;
			}

			public int generationNumber;
			public individual_s individual;
			public PedigreeGeneration father;
			public PedigreeGeneration mother;
			public int pageNumberPedigree;

		}

		/// <summary>
		/// A cited source record. Every string starts empty, and the notes list is created only
		/// when first read.
		/// </summary>
		public class source_s {
			long index;						//	Reference Index Number
			string gedcomID;				//	GEDCOM ID
			
			private string bodyOfText;		//	Body of Text

			private int type;				//	Citation Type.  Unknown, Birth, Death, Marriage, Baptism, Cristening, Burial, Divorse

			private string title;			//	Title of Cited Source
			private string author;			//	Author of Cited Source
			private string publication;		//	Publication details

			private SortedList listOfNotes;		//	Notes associated with an individual

			public source_s() {
				type			= 0; 
				index			= 0;
				gedcomID		= "";
				bodyOfText		= "";

				title			= "";
				author			= "";
				publication		= "";

				listOfNotes		= null;
			}

			/// <summary>
			/// The getter never returns null: if the field is null, including after a null was
			/// assigned through the setter, a new empty SortedList is created and kept.
			/// </summary>
			public SortedList ListOfNotes{
				get { 
					if (this.listOfNotes == null) this.listOfNotes = new SortedList();
					return listOfNotes; 
				}
				set{ listOfNotes = value;}
			}

			public string Publication{
				get{ return publication;}
				set{ publication = value;}
			}

			public string Author{
				get{ return author;}
				set{ author = value;}
			}

			public string Title{
				get{ return title;}
				set{ title = value;}
			}

			public int Type{
				get{ return type;}
				set{ type = value;}
			}

			public long Index {
				get {return index;}
				set {index = value;}
			}

			public string GedcomID{
				get{ return gedcomID;}
				set{ gedcomID = value;}
			}

			public string BodyOfText{
				get{ return bodyOfText;}
				set{ bodyOfText = value;}
			}
		}

		/// <summary>
		/// A standalone note record with an index, a GEDCOM ID and its text, all starting at zero
		/// or empty.
		/// </summary>
		public class note_s {
    
			long index;						//	Reference Index Number
			string gedcomID;				//	GEDCOM ID
			string bodyOfText;				//	Body of Text

			public note_s() {
				index			= 0; 
				gedcomID		= "";
				bodyOfText		= "";
			}

			public long Index {
				get {return index;}
				set {index = value;}
			}

			public string GedcomID{
				get{ return gedcomID;}
				set{ gedcomID = value;}
			}

			public string BodyOfText{
				get{ return bodyOfText;}
				set{ bodyOfText = value;}
			}

		}
  
		/// <summary>
		/// Describes one dated event. Flag says whether the event was recorded. The descendant
		/// chart prints a marriage only when Married.Flag is true, and privacy checks treat a
		/// person whose Death.Flag is false as living. Place and Date start as empty strings.
		/// </summary>
		public class detail_struct {
			private bool flag;					// 	Used to Track if data is present, true or false
			private string place;				//	Plce of Birth, Marriage, Death, etc.
			private string date;				//	Date, includes any qualifiers
			private int type;					//	Type of deatail, ABT, BEF, TO, etc.

			public detail_struct() {
				flag 			= false; 
				place 		= "";
				date 		= "";
				type			= 0;
			}
			public bool Flag{
				get{ return flag;}
				set{ flag = value;}
			}

			public string Place{
				get{ return place;}
				set{ place = value;}
			}

			public string Date{
				get{ return date;}
				set{ date = value;}
			}

			public int Type{
				get{ return type;}
				set{ type = value;}
			}
		}

		/// <summary>
		/// A person record. The constructor keeps the privacy settings for HasNotesToShow. It
		/// creates the descendancy bookmark list and the notes list at once, while event details
		/// and family lists are created by their getters on first read.
		/// </summary>
		public class individual_s {
			public individual_s(NORLADOR.privacy theSettings)
			{
				privacySettings = theSettings;
				index			= 0;
				inuse			= false;
				spouceUsed		= false;
				isAncestor		= false;
				gender			= 0;		//	Default to Unknown
				raw_name		= "";
				title			= "";
				aka				= "";
				surName			= "";
				firstName		= "";
				gedcomID		= "";
				death			= null;	
				birth			= null;
				cristening		= null;
				baptism			= null;
				burial			= null;
				spouseOfFamily	= null;
				childrenOfFamily = null;
				pedigreePageBookmark = null;
				// These two lists are built here because their getters do not create them on
				// demand, and HasNotesToShow reads notesList.Count directly.
				descendancyBookmarks = new SortedList();
				notesList		= new SortedList();
				notesPageBookmark = null;
				gedcomID		= "";
				familyPageFormat = FAMILY_FORMAT.NONE;

			}

			/// <summary>
			/// The descendant chart sets this to true whenever the person is written out as
			/// someone's spouse.
			/// </summary>
			public bool SpouceUsed{
				get{return spouceUsed;}
				set{spouceUsed = value;}
			}

			int page_index;

			public int Page_index{
				get{return page_index;}
				set{page_index = value;}
			}

			FAMILY_FORMAT familyPageFormat;
			public FAMILY_FORMAT FamilyPageFormat{
				get{return familyPageFormat;}
				set{familyPageFormat = value;}
			}

			public string FirstName {
				get{return firstName;}
				set{firstName = value;}
			}

			public string SurName {
				get{return surName;}
				set{surName = value;}
			}

			public bool IsAncestor {
				get{return isAncestor;}
				set{isAncestor = value;}
			}

			string gedcomID;				//	GEDCOM ID

			public string GedcomID{
				get{ return gedcomID;}
				set{ gedcomID = value;}
			}

			SortedList spouseOfFamily;

			SortedList childrenOfFamily;

			public SortedList ChildrenOfFamily {
				get{
					if(childrenOfFamily == null) childrenOfFamily = new SortedList();
					return childrenOfFamily;
				}
				set{childrenOfFamily  = value;}
			}

			SortedList descendancyBookmarks;

			/// <summary>
			/// Keys are the list's Count at the moment of each Add: 0, 1, 2 and so on. Entries
			/// therefore keep insertion order, and a person reached more than once, for example as
			/// a child and again as a spouse, gets one entry per appearance.
			/// </summary>
			public SortedList DescendancyBookmarks {
				get{return descendancyBookmarks;}
				set{descendancyBookmarks  = value;}
			}

			SortedList notesList;

			public SortedList NotesList {
				get{
					return notesList;
				}
				set{notesList = value;}
			}
			/// <summary>
			/// Returns true if at least one non-empty note does not contain the suppression text,
			/// or if any non-empty note exists while the suppression text is empty. The loop checks
			/// every note rather than stopping at the first match. Example: notes "born here" and
			/// "private x" with suppression text "private" give true because of the first note.
			/// Note values are cast to string, so a non-string value throws InvalidCastException.
			/// </summary>
			public bool HasNotesToShow()
			{
				bool hasNotes = false;
				if(notesList.Count > 0)
				{
					for(int ptr = 0;ptr < notesList.Count;ptr++)
					{
						string textOfNoteToAdd = (string)notesList.GetByIndex(ptr);
						if(textOfNoteToAdd.Length < 1)
						{
						}
						else
						{
							bool flag = privacySettings.supressNotesContaining.Length == 0
								|| !textOfNoteToAdd.Contains(privacySettings.supressNotesContaining);
							if(flag)
							{
								hasNotes = true;
							}
						}
					}
				}
				// Even when a note qualifies, the result becomes false if living people are
				// suppressed and no death is flagged. The non-short-circuit & always evaluates
				// Death, which creates an empty detail_struct if none existed.
				if(privacySettings.supressLiving & !Death.Flag) hasNotes = false;
				return hasNotes;
			}

			HTMLPageBookmark notesPageBookmark;

			public HTMLPageBookmark NotesPageBookmark
			{
				get{ return notesPageBookmark; }
				set{ notesPageBookmark = value; }
			}

			HTMLPageBookmark pedigreePageBookmark;

			public HTMLPageBookmark PedigreePageBookmark
			{
				get{ return pedigreePageBookmark; }
				set{ pedigreePageBookmark = value; }
			}


			/// <summary>
			/// Values are family identifiers passed to GetFamily. Their index order is the
			/// spouceNumber order that GetSpouse and the descendant chart walk.
			/// </summary>
			public SortedList SpouseOfFamily {
				get{
					if(spouseOfFamily == null) spouseOfFamily = new SortedList();
					return spouseOfFamily;
				}
				set{ spouseOfFamily = value; }
			}

			public detail_struct Burial {
				get{
					if(burial == null) burial = new detail_struct();
					return burial;
				}
				set{ burial = value; }
			}

			/// <summary>
			/// A person with no recorded death gets a fresh detail_struct with Flag false here, so
			/// privacy checks count them as living.
			/// </summary>
			public detail_struct Death {
				get{
					if(death == null) death = new detail_struct();
					return death;
				}

				set{ death = value; }
			}

			public detail_struct Baptism {
				get{
					if(baptism == null) baptism = new detail_struct();
					return baptism;
				}
				set{ baptism = value; }
			}

			public detail_struct Birth {

				get{
					if(birth == null) birth = new detail_struct();
					return birth;
				}
				set{ birth = value; }
			}

			public detail_struct Cristening {
				get{
					if(cristening == null) cristening = new detail_struct();
					return cristening;
				}
				set{ cristening = value; }
			}

			public int Index {
				get{return index;}
				set{index = value;}
			}

			public bool InUse {
				get{return inuse;}
				set{inuse = value;}
			}

			public short Gender {
				get{return gender;}
				set{gender = value;}
			}

			public string Raw_name {
				get{return raw_name;}
				set{raw_name = value;}
			}

			public string Aka {
				get{return aka;}
				set{aka = value;}
			}

			public string Title {
				get{return title;}
				set{title = value;}
			}
    
			/// <summary>
			/// All three page fields start at -1 and are filled in elsewhere.
			/// </summary>
			public int familyPageIndex = -1;  //  File Name Index for Page
			public int familyPageSubIndex = -1;
			public int familyBoookmarkNumber = -1;

			int index;						//	Reference Index Number
			bool inuse;						//	Flag used to show if an individual record under edit is in use
			bool spouceUsed;				//  Flag showing that the individual has used as a spouse
			bool isAncestor;				//  Flag to show that this individual is part of the pedigree tree
			short gender;					//	Male, Female or Gender Unknown
			string raw_name;				//	Normalized Name" RAW form
			string title;					//	Title
			string surName;					//	Surname, Can handle Parital Surnames
			string firstName;				//	Given Name
			string aka;						//	Matronymic, Patronymic, "Known As" Name
    
			detail_struct death;			//	Death
			detail_struct birth;			//	Birth
			detail_struct cristening;		//	Cristening
			detail_struct baptism;			//	Baptism
			detail_struct burial;			//	Burial
			NORLADOR.privacy privacySettings;
		}

		/// <summary>
		/// A family record. Husband and Wife hold individual identifiers, not objects, and are
		/// resolved with GetIndividual. Children, Married and Divorse are created on first read,
		/// while the notes list is created in the constructor.
		/// </summary>
		public class family_s {
			public family_s()
			{
				index			= 0;
				children		= null;
				married			= null;
				divorse			= null;
				gedcomID		= "";
				isAncestorFamily = false;
				notesList		= new SortedList();
			}
			public bool IsAncestorFamily {
				get{return isAncestorFamily;}
				set{isAncestorFamily = value;}
			}

			bool isAncestorFamily;

			string gedcomID;				//	GEDCOM ID

			public string GedcomID{
				get{ return gedcomID;}
				set{ gedcomID = value;}
			}

			SortedList notesList;

			public SortedList NotesList {
				get{
					return notesList;
				}
				set{notesList = value;}
			}

			/// <summary>
			/// Returns true at the first non-empty note that does not contain
			/// supressNotesContaining; an empty suppression string lets any non-empty note count.
			/// Unlike the individual version, it takes the text as an argument and applies no
			/// living-person check. The argument must not be null, because its Length is read.
			/// </summary>
			public bool HasNotesToShow(string supressNotesContaining)
			{
				if(notesList.Count > 0)
				{
					for(int ptr = 0;ptr < notesList.Count;ptr++)
					{
						string textOfNoteToAdd = (string)notesList.GetByIndex(ptr);
						if(textOfNoteToAdd.Length < 1)
						{
						}
						else
						{
							if(supressNotesContaining.Length == 0 || !textOfNoteToAdd.Contains(supressNotesContaining))
							{
								return true;
							}
						}
					}
				}
				return false;
			}

			public SortedList Children {
				get{
					if(children == null) children = new SortedList();
					return children;
				}
				set{children  = value;}
			}

			public detail_struct Married {
				get{
					if(married == null) married = new detail_struct();
					return married;
				}
				set{married  = value;}
			}

			public detail_struct Divorse {
				get{
					if(divorse == null) divorse = new detail_struct();
					return divorse;
				}
				set{divorse = value;}
			}

			/// <summary>
			/// GetSpouse looks up Wife or Husband only when the value is non-null; otherwise that
			/// partner stays unresolved.
			/// </summary>
			public string Wife {
				get{return wife;}
				set{wife = value;}
			}

			public string Husband {
				get{return husband;}
				set{husband = value;}
			}

			public int Index {
				get{return index;}
				set{index = value;}
			}

			HTMLPageBookmark notesPageBookmark;

			public HTMLPageBookmark NotesPageBookmark
			{
				get{ return notesPageBookmark; }
				set{ notesPageBookmark = value; }
			}
			int  index;						//	Reference Index Number
			string husband;					//	Pointer to Record in Individual Table
			string wife;					//	Pointer to Record in Individual Table

			detail_struct married;			//	Marriage Details
			detail_struct divorse;			//	Divorse Details
			SortedList children;				//	Array of Children:  Key is child row number in table, Value is child Index Number
		}
	
		/// <summary>
		/// Pairs a used flag with a count for each of three scopes: overall, first names and notes.
		/// </summary>
		public struct CharacterUsageStruct
		{
			public bool characterUsed;
			public int characterCount;
			public bool characterUsedFirstName;
			public int characterCountFirstName;
			public bool characterUsedNotes;
			public int characterCountNotes;
		};

		
		//	MakeDescendentsForIndividual() - Creates a "DECENDETS" Tree starting from the specified record,
		//	downward into the family.

		private bool MakeDescendantsForIndividual(individual_s currentIndividual, int levelsDeep
												 , bool forOverflow, int pageNumberdescendancy, ref int bookmarkCounter
												 , individual_s topmostParent, individual_s topmostSpouse)
		{
			// Each stage has its own try block with its own ProcessException label. Any exception
			// is reported there and turned into a false return.
			try
			{
				//	Only used for the Descendant Chart feature.

				int thisLevel = levelsDeep % 6;
				// Beyond 50 levels the branch stops and returns true having written nothing. The
				// CSS level cycles through 0 to 5, so levelsDeep 7 gives thisLevel 1 and class
				// DLevel1.
				if(levelsDeep > 50) return true;

				// Colours step through descendencyColors and wrap after six levels, so the array
				// needs at least six entries. Level 2 uses entries 3 and 4, level 4 uses entries 5
				// and 0, and level 5 uses entries 0 and 1.
				Color backGroundColor, otherColor;
				//	new stuff to keep coloring the family tree decendency like wiki
				if (thisLevel < 4)
				{
					backGroundColor = parentThread.settings.descendencyColors[thisLevel + 1];
					otherColor      =parentThread.settings.descendencyColors[thisLevel + 2];
				}
				else
				{
					if (thisLevel == 4)
					{
						backGroundColor = parentThread.settings.descendencyColors[thisLevel + 1];
						otherColor      = parentThread.settings.descendencyColors[0];
					}
					else
					{
						backGroundColor = parentThread.settings.descendencyColors[0];
						otherColor      = parentThread.settings.descendencyColors[1];
					}
				}

				// Every call opens its own ul and li, closed only after all spouses and children
				// are written. This makes recursive calls nest as sub-lists.
				SendToOutputFile("<ul>");
				// When the lowest bit of debugFlags is set, the line is indented by depth.
				if((parentThread.debugFlags & 0x00000001) >0) InsertSpaces(levelsDeep);

				String htmlText = String.Format("<li class='DLevel{0}'>", thisLevel);

				SendToOutputFile(htmlText, false);
	
				//	Top level of  "Decendents" Tree.
				//	The individual who began the chart is always printed first. ********************************************
				//	Later it will show if there are multiple "spouces" for the starting person
				HTMLPageBookmark pageBookmark = new HTMLPageBookmark(pageNumberdescendancy, bookmarkCounter++, topmostParent, topmostSpouse);
				try
				{

					// One bookmark object per person is created with the current counter value as
					// its cell, and the counter then advances. Because the counter is passed by
					// reference, cell numbers stay unique across the whole chart. The same object
					// is added to each spouse below.
					currentIndividual.DescendancyBookmarks.Add(currentIndividual.DescendancyBookmarks.Count, pageBookmark);
					// An anchor name is written only for the chart's root person, or for every
					// person when groupPerTopmistPerent is set. With family pages enabled, the
					// anchor also links to the person's page, prefixed by pagePath when
					// usingPagePath is true.
					if(levelsDeep == 0 || parentThread.settings.groupPerTopmistPerent)
					{
						if(parentThread.settings.createFamilyPages)
						{
							SendToOutputFile(String.Format("<a name=\"{0}\" href=\"{1}{2}\">", pageBookmark.cellNumber, usingPagePath ? pagePath : "", IndiPage(currentIndividual)), false);
						}
						else
							SendToOutputFile(String.Format("<a name=\"{0}\">", pageBookmark.cellNumber), false);
					}
					else
					{
						if(parentThread.settings.createFamilyPages)
						{
							SendToOutputFile(String.Format("<a href=\"{0}{1}\">", usingPagePath ? pagePath : "", IndiPage(currentIndividual)), false);
						}
					}

					if(parentThread.settings.markAllAncestors && currentIndividual.IsAncestor)
						InsertAncestorMark();
		
			
			
					//	SurName First. ***************************************************************************
					if(!parentThread.settings.LastNameFirst)
					{
						if(currentIndividual.FirstName.Length >0)
							SendToOutputFile(WebUtility.HtmlEncode(currentIndividual.FirstName), false);
						SendToOutputFile(" ", false);
					}

					if(currentIndividual.SurName.Length >0)
					{
						SendToOutputFile(WebUtility.HtmlEncode(currentIndividual.SurName), false);
						SendToOutputFile(" ", false);
					}
			
					if(parentThread.settings.LastNameFirst)
					{
						if(currentIndividual.FirstName.Length >0)
							SendToOutputFile(WebUtility.HtmlEncode(currentIndividual.FirstName), false);
						SendToOutputFile(" ", false);
					}

					if(currentIndividual.Title.Length >0)
						SendToOutputFile(WebUtility.HtmlEncode(currentIndividual.Title), false);

					if(parentThread.settings.createFamilyPages)
					{
						 SendToOutputFile("</a>", false);
					}

					// The GEDCOM ID shown is built from the numeric Index, not from the GedcomID
					// string.
					if(parentThread.settings.showGEDCOMIDs)
						SendToOutputFile(InsertGEDCOMID(currentIndividual.Index), false);

				
					//	Check to see if the detail fields in the individual "self" flag are on, if yes,
					//	insert this stuff into's the "decenders" chart. ***********************************
					HTMLBirthDeath(currentIndividual, GEDCOMConstants.DIRECTORY_DESC, 0);
				}
				catch(Exception e)
				{
					//	Catch Exception  MakeDescendantsForIndividual()  2
					ProcessException("MakeDescendantsForIndividual()  2",e);
					return (false); // Exception
				}
				//	See if this person was married, or is single ***********************************************
				for(int spouceCounter = 0; spouceCounter < currentIndividual.SpouseOfFamily.Count; spouceCounter++)
				{
					try
					{
						//	Get Spouces Information ***************************************************************
						individual_s spouce = GetSpouse(currentIndividual, spouceCounter);

						// Records whether HTMLBirthDeath wrote anything for the spouse, so the
						// marriage text can be preceded by a " - " separator.
						bool hasText = false;
						// The spouse is null when the family is missing or the person is neither
						// its husband nor its wife. The spouse block is then skipped, but marriage
						// details and children are still processed.
						if(spouce != null)
						{
							try
							{
								// The spouse shares the person's bookmark, so both point to the
								// same chart cell.
								spouce.SpouceUsed = true;
								spouce.DescendancyBookmarks.Add(spouce.DescendancyBookmarks.Count, pageBookmark);
								// Each spouse starts on a new line with a " + " prefix.
								SendToOutputFile("<br/>");
								SendToOutputFile(" + ", false);
								if(parentThread.settings.createFamilyPages)
								{
									SendToOutputFile(String.Format("<a href=\"{0}{1}\">", usingPagePath ? pagePath : "", IndiPage(spouce)), false);
								}

								if(parentThread.settings.markAllAncestors && spouce.IsAncestor)
									InsertAncestorMark();
			
								if(!parentThread.settings.LastNameFirst)
								{
									if(spouce.FirstName.Length >0)
										SendToOutputFile(WebUtility.HtmlEncode(spouce.FirstName), false);
									SendToOutputFile(" ", false);
								}

								if(spouce.SurName.Length >0)
								{
									SendToOutputFile(WebUtility.HtmlEncode(spouce.SurName), false);
									SendToOutputFile(" ", false);
								}
			
								if(parentThread.settings.LastNameFirst)
								{
									if(spouce.FirstName.Length >0)
										SendToOutputFile(WebUtility.HtmlEncode(spouce.FirstName), false);
									SendToOutputFile(" ", false);
								}

								if(spouce.Title.Length >0)
									SendToOutputFile(WebUtility.HtmlEncode(spouce.Title), false);

								if(parentThread.settings.createFamilyPages)
								{
									 SendToOutputFile("</a>", false);
								}

								if(parentThread.settings.showGEDCOMIDs)
									SendToOutputFile(InsertGEDCOMID(spouce.Index), false);

								hasText = HTMLBirthDeath(spouce, GEDCOMConstants.DIRECTORY_DESC, 0);
							}
							catch(Exception e)
							{
								//	Catch Exception  MakeDescendantsForIndividual()  4
								ProcessException("MakeDescendantsForIndividual()  4",e);
								return (false); // Exception
							}
						}

						//	Get the family record based on the pointer for the three character identifier ************
						string spouceFamilyText = (string)currentIndividual.SpouseOfFamily.GetByIndex(spouceCounter);
						// A family identifier that GetFamily cannot resolve ends this call with
						// false.
						family_s family = GetFamily(spouceFamilyText);
						if(family == null)
						{	
							//	Error, Family Not Found
							return(false);
						}
			
						if(family.Married != null)
						{
							if(family.Married.Flag)
							{
								if(family.Married.Place != null || family.Married.Date != null) 
								{
									try
									{
										if(hasText) SendToOutputFile(" - ", false);
										//	Insert the Married Date and Place *******************************
										String marriedText = String.Format(" {0}: ",LoadLanguageString(12375));
										SendToOutputFile(marriedText, false);

										if(family.Married.Date != null)
										{
											// Without living-person suppression the date is
											// printed as is. With suppression, the date is
											// replaced by a language string if either partner
											// lacks a death flag. Example: the husband has a
											// recorded death but the wife has none, so the date is
											// hidden.
											if(!parentThread.privacySettings.supressLiving)
											{
												marriedText = String.Format("{0} ",WebUtility.HtmlEncode(family.Married.Date));
												SendToOutputFile(marriedText, false);
											}
											else
											{
												if((currentIndividual != null && !currentIndividual.Death.Flag) ||
													(spouce != null && !spouce.Death.Flag))
												{
													//	one is living so supress Marriage Date.
													marriedText = String.Format("{0}",LoadLanguageString(12424));
													SendToOutputFile(marriedText, false);
													SendToOutputFile(" ", false);
												}
												else
												{
													marriedText = String.Format("{0} ",WebUtility.HtmlEncode(family.Married.Date));
													SendToOutputFile(marriedText, false);
												}
											}
										}
										// The place is written whether or not the date was
										// suppressed.
										if(family.Married.Place != null) 
											SendToOutputFile(WebUtility.HtmlEncode(family.Married.Place), false);
									}
									catch(Exception e)
									{
										//	Catch Exception  MakeDescendantsForIndividual()  5
										ProcessException("MakeDescendantsForIndividual()  5",e);
										return (false); // Exception
									}
								}
							}
						}

						for(int p=0; p< family.Children.Count; p++)
						{
							// When unregistered, children from index
							// UNREGISTERD_VERSION_CHILDREN_LIMIT onward are not listed. One red
							// item replaces them, giving the remaining count (Children.Count minus
							// the limit), and the loop ends. A singular word is chosen when
							// exactly one child remains, a plural one otherwise.
							if(!parentThread.IsRegistered() && p >= UNREGISTERD_VERSION_CHILDREN_LIMIT)
							{
								try
								{
									SendToOutputFile("<font color='#FF0000'><strong>");
									SendToOutputFile("<li>");

									int remainingChildren = family.Children.Count - UNREGISTERD_VERSION_CHILDREN_LIMIT;
									String 	unRegisgteredText = string.Format(LoadLanguageString(12380),
									remainingChildren,
									remainingChildren == 1 ? LoadLanguageString(12378) : LoadLanguageString(12379),
									"NORLADOR",
									UNREGISTERD_VERSION_CHILDREN_LIMIT);
									SendToOutputFile(unRegisgteredText);

									SendToOutputFile("</font></strong>");

									SendToOutputFile("</li>");

									break;
								}
								catch(Exception e)
								{
									//	Catch Exception  MakeDescendantsForIndividual()  6
									ProcessException("MakeDescendantsForIndividual()  6",e);
									return (false); // Exception
								}
							}
							// Child values are individual identifiers. Any identifier that
							// GetIndividual cannot resolve is written to the log and skipped, and
							// the remaining children continue.
							string childRecord = (string)family.Children.GetByIndex(p);
							try
							{
								individual_s child = GetIndividual(childRecord);
								if(child == null)
								{
									//	Child Record Not Found *******************************************
									string errorString = String.Format("Error:  Child {0} Referenced by Family {1} not found in GEDCOM File.", childRecord, family.GedcomID);
									parentThread.WriteToLogFile(errorString);
									continue;
								}

								//	Start of Recurstion Macro here.  Recurstive Call until we cycle through
								//	all records.
								if(currentIndividual == topmostParent)
								{
									// Only at the topmost parent, the spouse of the current family
									// is stored both in the shared bookmark and in the parameter
									// passed down. This way every descendant's bookmark names the
									// spouse through whom the line descends. With several spouses,
									// the root bookmark ends up holding the last spouse for whom a
									// child was found.
									pageBookmark.topMostSpouce = spouce;
									topmostSpouse = spouce;
								}
								// The child is written one level deeper with the same page number
								// and shared counter. Its return value is not checked, so a
								// failure inside one child's subtree does not stop the remaining
								// siblings.
								MakeDescendantsForIndividual(child, levelsDeep+1, forOverflow, pageNumberdescendancy, ref bookmarkCounter
									, topmostParent, topmostSpouse);
							}
							catch(Exception e)
							{
								//	Catch Exception  MakeDescendantsForIndividual()  7
								ProcessException("MakeDescendantsForIndividual()  7",e);
								return (false); // Exception
							}      
						}
					}
					catch(Exception e)
					{
						//	Catch Exception  MakeDescendantsForIndividual()  3
						ProcessException("MakeDescendantsForIndividual()  3",e);
						return (false); // Exception
					}
				}

				// Closes the list item and list opened at the start of this call, after every
				// spouse and child.
				SendToOutputFile("</li>");
				SendToOutputFile("</ul>");
				return (true);
			}
			//Exception from Catch Exception  MakeDescendantsForIndividual()  
			catch(Exception e)
			{
				// Catches anything outside the inner blocks, such as a missing colour entry or a
				// null individual, and reports it under the method's own name.
				ProcessException("MakeDescendantsForIndividual()",e);
				return (false); // Exception
			}
		}

		//	GetSpouse takes a Individual entry and the count of the Spouce Family Pointer within
		//	the Individual to get the Spouce's Individual Record Pointer.
		private individual_s GetSpouse(individual_s currentIndividual, int spouceNumber)
		{
			// An out-of-range spouse number gives null instead of throwing.
			if(spouceNumber >= currentIndividual.SpouseOfFamily.Count)
				return(null); //"Error!  Spouce Count and Spouce Pointer Values Did not Match.")

			// The SpouseOfFamily value is a family identifier; the family's Husband and Wife
			// identifiers are then resolved to individuals.
			string spousePointer = (string)currentIndividual.SpouseOfFamily.GetByIndex(spouceNumber);
			//Get the family record based on the pointer for the three character identifier
			family_s family = GetFamily(spousePointer);

			individual_s husband = null;
			individual_s wife = null;
			if(family != null)
			{
				if(family.Husband != null)
					 husband = GetIndividual(family.Husband);

				if(family.Wife != null)
					wife = GetIndividual(family.Wife);
			}

			individual_s currentSpouce = null;
			// Matching is by reference, so it works only if GetIndividual returns the same object
			// that was passed in. If the person is the husband the wife is returned; if the wife,
			// the husband; if neither, null.
			if(husband == currentIndividual) currentSpouce = wife;
			if(wife == currentIndividual) currentSpouce = husband;

			return(currentSpouce); //"Error!  GetSpouse Did Not Return a Valid Record.
		}

		//	MakeOverflowPages Loops through a number of pages from the startpage Number to
		//	endpagenumber, calling MakePedigreePage for each persons pedigree to be sure that there are
		//	no remaining pedigree's that are not with-in the standard page count but that need to be shown in the
		//	overflow pages.
		private bool MakeOverflowPages(int startAt, int finishAt)
		{
			return false;
		}
		/// <summary>
		/// Forwards numeric string IDs to NORLADOR.LoadLanguageString, so text such as the marriage
		/// label comes from there.
		/// </summary>
		public string LoadLanguageString(int stringTableID) {
			return NORLADOR.LoadLanguageString(stringTableID);
		}
	}
}
