/*
 * Resets every setting that this form keeps for a run back to built-in defaults, then writes them
 * out through SaveSettingInRegistry. InitializeRegistry works only on shared fields of the
 * NORLADOR form: the input and output text boxes, the output extension choice, the user info and
 * settings objects, the privacy settings, the per-language page texts in customizePageSettings,
 * the createLanguagePages flags and the notesArray entries. Every assignment happens before the
 * single save call at the end, so the save sees the complete default set. Language slots are
 * reached only through ProcessingThreadClass constants, so each constant must be a valid index
 * into customizePageSettings.
 */
using System.Windows.Forms;

namespace NORLADOR
{
	public partial class NORLADOR : System.Windows.Forms.Form
	{
		/// <summary>
		/// Overwrites the current in-memory configuration without condition and returns exactly the
		/// bool produced by SaveSettingInRegistry. Nothing is read back from the registry here, and
		/// no earlier value is merged in, so every field written below loses whatever the user had
		/// set. Fields it does not write, such as notesArray[0] or createLanguagePages entries
		/// other than English, keep their previous values.
		/// </summary>
		public bool InitializeRegistry()
		{
			// Clearing the text box means a later run has no GEDCOM file named until one is picked
			// or typed again, and this empty value is also what gets saved.
			_textBoxGEDCOMInputFile.Text="";
			// The escaped backslashes yield the path C:\MyHTMLFiles\ with a trailing separator, so
			// this box holds a folder path even though the field is named for a file.
			_textBoxOutputFile.Text = "C:\\MyHTMLFiles\\";
			// Stored as a plain code whose meaning is fixed by whichever code reads
			// outputFileExtensions; changing the 2 changes the default for every later reset.
			outputFileExtensions = 2;

			// A new instance replaces the old one, so earlier user details are dropped; code that
			// kept a reference to the previous object still sees the old values.
			userInfoStructure = new UserInfo();

			// Same replacement for the settings object: whatever its constructor sets becomes the
			// default, and nothing in this method adjusts it afterwards.
			settings = new Settings();

			// The privacy members are assigned one by one rather than through a new object, so
			// only these five are reset and any other member of privacySettings keeps its value.
			privacySettings.bornBeforeYear = 1920;
			// The two cutoff years are stored as given, 1920 and 1930; how they filter records is
			// decided by the code that reads them, not here.
			privacySettings.marriedBeforYear = 1930;
			// All three suppression flags start out true, so every reset returns to the stricter
			// choice and the user has to turn each one off again.
			privacySettings.supressLDSDesth = true;
			privacySettings.supressLDSLiving = true;
			privacySettings.supressLiving = true;			


		 	//English

			customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textBeforePageNumberFamily = "Genealogy Data Page ";
			// Each language slot receives the same sixteen fields. First come a before-text and an
			// after-text around the page number for each of four page kinds (family, pedigree,
			// descendency, notes). Then come a before-text and an after-text around the content
			// for the same four kinds. The English before-texts end with a space, which separates
			// them from whatever is joined after them, and the after-texts are wrapped in
			// parentheses.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textAfterPageNumberFamily = "(Family Pages)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textBeforePageNumberPedigree = "Genealogy Data Page ";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textAfterPageNumberPedigree = "(Pedigree Pages)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textBeforePageNumberDescendency = "Genealogy Data Page ";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textAfterPageNumberDescendency = "(Descendancy Pages)";
		 	// In every language the same phrase serves as the before-text for all four page kinds,
		 	// and only the after-text names the kind. Editing one kind's before-text therefore
		 	// makes it differ from the other three.
		 	customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textBeforePageNumberNotes = "Genealogy Data Page ";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textAfterPageNumberNotes = "(Notes Pages)";
			
			// The eight content texts start empty in every language, so by default nothing is
			// added before or after page content until the user fills them in.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textBeforeContentFamily="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textAfterContentFamily="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textBeforeContentPedigree="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textAfterContentPedigree="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textBeforeContentDescendency="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textAfterContentDescendency="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textBeforeContentNotes="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ENGLISH].textAfterContentNotes="";


			//French

			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textBeforePageNumberFamily="Page de données généalogiques";
			// French follows the same sixteen-field layout, but its before-texts carry no trailing
			// space. Any spacing between that text and the page number therefore comes from
			// however the page builder joins them.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textAfterPageNumberFamily="(Pages des familles)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textBeforePageNumberPedigree="Page de données généalogiques";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textAfterPageNumberPedigree="(Pages Ascendance)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textBeforePageNumberDescendency="Page de données généalogiques";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textAfterPageNumberDescendency="(Pages Descencance)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textBeforePageNumberNotes="Page de données généalogiques";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textAfterPageNumberNotes="(Pages Notes)";
			
			// The French content texts are reset to empty strings, as in the English block.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textBeforeContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textAfterContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textBeforeContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textAfterContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textBeforeContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textAfterContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textBeforeContentNotes="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_FRENCH].textAfterContentNotes ="";

		//Deutsch
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textBeforePageNumberFamily="Genealogie-Daten Seite";
			// The German wording is assigned to its own slot. A change here affects only pages
			// built for LANGUAGE_GERMAN, because each constant picks a separate entry.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textAfterPageNumberFamily="(Seiten Familien)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textBeforePageNumberPedigree="Genealogie-Daten Seite";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textAfterPageNumberPedigree="(Seiten Stammbaum)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textBeforePageNumberDescendency="Genealogie-Daten Seite";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textAfterPageNumberDescendency="(Seiten Nachkommen)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textBeforePageNumberNotes="Genealogie-Daten Seite";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textAfterPageNumberNotes="(Seiten Anmerkungen)";

			// German content wrappers are empty, so German pages carry no extra text around their
			// content after a reset.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textBeforeContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textAfterContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textBeforeContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textAfterContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textBeforeContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textAfterContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textBeforeContentNotes="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_GERMAN].textAfterContentNotes="";


		//Nederlands
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textBeforePageNumberFamily="Genealogie Pagina";
			// The Dutch after-texts are single words in parentheses. Like French and German, the
			// before-texts have no trailing space.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textAfterPageNumberFamily="(Gezinnen)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textBeforePageNumberPedigree="Genealogie Pagina";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textAfterPageNumberPedigree="(Stamboom)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textBeforePageNumberDescendency="Genealogie Pagina";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textAfterPageNumberDescendency="(Afstammelingen)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textBeforePageNumberNotes="Genealogie Pagina";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textAfterPageNumberNotes="(Aantekeningen)";

			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textBeforeContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textAfterContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textBeforeContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textAfterContentPedigree ="";
			// The extra spaces before the assignment in this line are ignored by the compiler and
			// do not change the value.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textBeforeContentDescendency  ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textAfterContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textBeforeContentNotes="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DUTCH].textAfterContentNotes="";


		//Spanish
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textBeforePageNumberFamily="Datos Genealógicos Página";
			// The Spanish literals contain accented characters, as do the French, Danish,
			// Portuguese, Swedish, Afrikaans and custom blocks. The source file's encoding must
			// keep them intact when edited, or the defaults will be saved with mangled text.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textAfterPageNumberFamily="(Páginas de Familias)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textBeforePageNumberPedigree="Datos Genealógicos Página";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textAfterPageNumberPedigree="(Páginas de Ascendientes)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textBeforePageNumberDescendency="Datos Genealógicos Página";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textAfterPageNumberDescendency="(Páginas de Descendientes)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textBeforePageNumberNotes="Datos Genealógicos Página";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textAfterPageNumberNotes="(Páginas de Notas)";

			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textBeforeContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textAfterContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textBeforeContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textAfterContentPedigree="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textBeforeContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textAfterContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textBeforeContentNotes="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SPANISH].textAfterContentNotes="";

		//Dansk
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH].textBeforePageNumberFamily="Slægtsdata side";
			// The Danish and Norwegian family after-texts are both "(Familie)", but they sit in
			// separate slots, so editing one never alters the other.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH].textAfterPageNumberFamily="(Familie)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH].textBeforePageNumberPedigree="Slægtsdata side";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH].textAfterPageNumberPedigree="(Aner)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH].textBeforePageNumberDescendency="Slægtsdata side";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH].textAfterPageNumberDescendency="(Efterkommere)";
			// The space before the closing bracket has no effect; the index is still
			// LANGUAGE_DANISH.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH ].textBeforePageNumberNotes="Slægtsdata side";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH].textAfterPageNumberNotes="(Noter)";

			// The Danish content wrappers are cleared to empty strings like every other
			// language's.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH].textBeforeContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH].textAfterContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH].textBeforeContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH].textAfterContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH].textBeforeContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH].textAfterContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH].textBeforeContentNotes="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_DANISH].textAfterContentNotes="";
			
		//Italian
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN].textBeforePageNumberFamily="Pagina dei dati della Genealogia";
			// The Italian before-text is the longest phrase in the method. Nothing here limits
			// text length, so any width constraint lies with the page output.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN].textAfterPageNumberFamily="(Pagine Famiglia)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN].textBeforePageNumberPedigree="Pagina dei dati della Genealogia";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN ].textAfterPageNumberPedigree="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN ].textBeforePageNumberDescendency="Pagina dei dati della Genealogia";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN ].textAfterPageNumberDescendency="(Pagine discendenti)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN ].textBeforePageNumberNotes="Pagina dei dati della Genealogia";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN ].textAfterPageNumberNotes="(Pagine delle Note)";

			// Spaces inside the brackets in this block, as in LANGUAGE_ITALIAN ], have no effect
			// on which slot is written.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN ].textBeforeContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN ].textAfterContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN ].textBeforeContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN ].textAfterContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN ].textBeforeContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN ].textAfterContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN].textBeforeContentNotes="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_ITALIAN].textAfterContentNotes="";
		//Português
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textBeforePageNumberFamily="Página de Dados de Genealogia";
			// The Portuguese after-texts are short parenthesized nouns. The before-texts have no
			// trailing space.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textAfterPageNumberFamily="(Famílias)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textBeforePageNumberPedigree="Página de Dados de Genealogia";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textAfterPageNumberPedigree="(Ascendentes)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textBeforePageNumberDescendency="Página de Dados de Genealogia";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textAfterPageNumberDescendency="(Descendências)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textBeforePageNumberNotes="Página de Dados de Genealogia";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textAfterPageNumberNotes="(Notas)";

			// The Portuguese content wrappers are reset to empty.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textBeforeContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textAfterContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textBeforeContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textAfterContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textBeforeContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textAfterContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textBeforeContentNotes="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_PORTUGUESE].textAfterContentNotes="";
					
		//Polsce

				customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textBeforePageNumberFamily="Dane genealogiczne strona";
			// The Polish after-texts are lower case inside parentheses. The different indentation
			// of the line above does not change anything.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textAfterPageNumberFamily="(strony rodzinne)";

			customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textBeforePageNumberPedigree="Dane genealogiczne strona";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textAfterPageNumberPedigree="(strony rodowodów)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textBeforePageNumberDescendency="Dane genealogiczne strona";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textAfterPageNumberDescendency="(strony z potomkami)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textBeforePageNumberNotes="Dane genealogiczne strona";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textAfterPageNumberNotes="(strony uwag)";

			// The Polish content wrappers start empty.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textBeforeContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textAfterContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textBeforeContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textAfterContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textBeforeContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textAfterContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textBeforeContentNotes="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_POLISH].textAfterContentNotes="";

	//Norsk
		customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textBeforePageNumberFamily="Slekt Dataside";
			// Norwegian uses the same pattern: one shared before-text and four parenthesized
			// after-texts.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textAfterPageNumberFamily="(Familie)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textBeforePageNumberPedigree="Slekt Dataside";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textAfterPageNumberPedigree="(Slektstavle)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textBeforePageNumberDescendency="Slekt Dataside";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textAfterPageNumberDescendency="(Etterkommere)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textBeforePageNumberNotes="Slekt Dataside";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textAfterPageNumberNotes="(Notater)";

			// The Norwegian content wrappers are reset to empty.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textBeforeContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textAfterContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textBeforeContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textAfterContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textBeforeContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textAfterContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textBeforeContentNotes="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_NORWEGIAN].textAfterContentNotes="";

	//Slovenian
		customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textBeforePageNumberFamily="Rodoslovna podatkovna stran";
			// The Slovenian slot is filled like the others. Its after-texts are lower case inside
			// parentheses.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textAfterPageNumberFamily="(druzinske strani)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textBeforePageNumberPedigree="Rodoslovna podatkovna stran";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textAfterPageNumberPedigree="(rodovniske strani)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textBeforePageNumberDescendency="Rodoslovna podatkovna stran";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textAfterPageNumberDescendency="(strani potomcev)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textBeforePageNumberNotes="Rodoslovna podatkovna stran";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textAfterPageNumberNotes="(strani opomb)";

			// The Slovenian content wrappers start empty.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textBeforeContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textAfterContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textBeforeContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textAfterContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textBeforeContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textAfterContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textBeforeContentNotes="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SLOVENIAN].textAfterContentNotes="";
		//Afrikaans
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textBeforePageNumberFamily="Genealogiese Databladsy ";
			// The Afrikaans before-texts end with a trailing space, as the English ones do, and
			// the after-texts use hyphenated compounds inside parentheses.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textAfterPageNumberFamily="(Familie-bladsye)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textBeforePageNumberPedigree="Genealogiese Databladsy ";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textAfterPageNumberPedigree="(Kwartierstaat-bladsye)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textBeforePageNumberDescendency="Genealogiese Databladsy ";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textAfterPageNumberDescendency="(Afstammelinge-bladsye)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textBeforePageNumberNotes="Genealogiese Databladsy ";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textAfterPageNumberNotes="(Notas-bladsye)";

			// The Afrikaans content wrappers are reset to empty strings.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textBeforeContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textAfterContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textBeforeContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textAfterContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textBeforeContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textAfterContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textBeforeContentNotes="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_AFRIKAANS].textAfterContentNotes="";
		//Swedish
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textBeforePageNumberFamily="Släktforskningsdata sidan";
			// The Swedish before-texts carry no trailing space, and the after-texts are in
			// parentheses.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textAfterPageNumberFamily="(Familjesidor)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textBeforePageNumberPedigree="Släktforskningsdata sidan";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textAfterPageNumberPedigree="(Släktträd)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textBeforePageNumberDescendency="Släktforskningsdata sidan";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textAfterPageNumberDescendency="(Ättlingar)";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textBeforePageNumberNotes="Släktforskningsdata sidan";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textAfterPageNumberNotes="(Anteckningssidor)";

			// The Swedish content wrappers start empty.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textBeforeContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textAfterContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textBeforeContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textAfterContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textBeforeContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textAfterContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textBeforeContentNotes="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_SWEDISH].textAfterContentNotes="";
//Custom Translation
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textBeforePageNumberFamily="Données Généalogiques Page ";
			// The custom translation slot starts with French-language wording that differs from
			// the French slot. Its before-texts end with a space and its after-texts have no
			// parentheses. The two are independent entries, so editing one leaves the other
			// untouched.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textAfterPageNumberFamily="Pages des Familles";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textBeforePageNumberPedigree="Données Généalogiques Page ";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textAfterPageNumberPedigree="Pages d’Ascendance";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textBeforePageNumberDescendency="Données Généalogiques Page ";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textAfterPageNumberDescendency="Pages de Descendance";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textBeforePageNumberNotes="Données Généalogiques Page ";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textAfterPageNumberNotes="Pages des Notes";

			// The custom slot's content wrappers are empty too, completing the sixteen fields for
			// this last language.
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textBeforeContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textAfterContentFamily ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textBeforeContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textAfterContentPedigree ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textBeforeContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textAfterContentDescendency ="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textBeforeContentNotes="";
			customizePageSettings[ProcessingThreadClass.LANGUAGE_CUSTOM_TRANSLATION].textAfterContentNotes="";


			// Only the English flag is written. A reset therefore never turns off a language that
			// was already on, and it never turns on any language besides English.
			createLanguagePages[ProcessingThreadClass.LANGUAGE_ENGLISH]=true;


			// Walks indexes 1 through 128, since the bound 129 is exclusive, and skips index 0.
			// notesArray needs at least 129 entries, or the last access throws
			// IndexOutOfRangeException.
			for(int i = 1; i < 129; i++)
			{
				// Both branches assign, so every index in range ends up with a definite value. For
				// example, if IsNote(5) is true, entry 5 is marked included; if it is false, any
				// earlier true at entry 5 is cleared. The effect is isIncludeNote = IsNote(i).
				if(ProcessingThreadClass.IsNote(i))
				{
					notesArray[i].isIncludeNote=true;
				}
				else
				{
					notesArray[i].isIncludeNote=false;
				}
			}

			// Saving comes last so that it sees every default set above. The method passes the
			// save's bool back unchanged, so a caller learns only what SaveSettingInRegistry
			// reported.
			return SaveSettingInRegistry();
		}

	}
}
