/*
 * Plain string constants that fix where settings are stored: three registry key paths and the
 * value names used under them. A registry value written under one name is only found again under
 * the same name, so changing a constant's text leaves values that users already saved unread. The
 * constants are compile-time literals, so each place that uses one embeds the text itself.
 */
namespace NORLADOR
{
    /// <summary>
    /// Where the settings live: the registry key paths under HKEY_CURRENT_USER and the names of
    /// the values in them. The notes and titles keys lie below the main key, so deleting the main
    /// key tree resets everything.
    /// </summary>
    internal static class Resource1
    {
        /// <summary>
        /// The verbatim @ strings keep each backslash literally; the backslash is the registry path
        /// separator, so Notes and Titles are subkeys one level under this key, side by side.
        /// </summary>
        public const string Resource_registrySubKey = @"Software\NORLADOR";
        public const string Resource_registrySubKeyNotes = @"Software\NORLADOR\Notes";
        public const string Resource_registrySubKeyTitles = @"Software\NORLADOR\Titles";

        /// <summary>
        /// Value names within one key must differ by more than letter case, since the registry
        /// compares names without regard to case.
        /// </summary>
        public const string REGISTRY_REGISTRATION = "Registration";
        public const string RESOURCE_DEBUG_FLAGS = "Debug Flags";

        public const string RESOURCE_INPUT_FILE = "GEDCOM Input File";
        public const string RESOURCE_OUTPUT_DIRECTORY = "Output Directory";
        public const string RESOURCE_OUTPUT_FILE_EXTENTIONS = "Output File Extension";
        public const string RESOURCE_OUTPUT_FILE_EXTENTIONS_STRING = "Output File Extension Text";

        /// <summary>
        /// User details: one name and email, three address lines and five numbered home-page slots,
        /// each slot a separate value, so another slot needs another name here.
        /// </summary>
        public const string RESOURCE_USER_NAME = "User Name";
        public const string RESOURCE_USER_EMAIL = "User Email";
        public const string RESOURCE_USER_ADDRESS1 = "User Address 1";
        public const string RESOURCE_USER_ADDRESS2 = "User Address 2";
        public const string RESOURCE_USER_ADDRESS3 = "User Address 3";
        public const string RESOURCE_USER_HOMEPAGE1 = "User Home Page 1";
        public const string RESOURCE_USER_HOMEPAGE2 = "User Home Page 2";
        public const string RESOURCE_USER_HOMEPAGE3 = "User Home Page 3";
        public const string RESOURCE_USER_HOMEPAGE4 = "User Home Page 4";
        public const string RESOURCE_USER_HOMEPAGE5 = "User Home Page 5";
        public const string RESOURCE_USER_TOP = "User Home Page Target Top";
        public const string RESOURCE_USER_DISQUISE = "User Disguise Email";

        /// <summary>
        /// The background choice is spread over four values: a folder, a file name and two separate
        /// flags for custom and default.
        /// </summary>
        public const string RESOURCE_CUSTOMER_BACKGROUND_PATH = "Custom Background Path";
        public const string RESOURCE_CUSTOMER_BACKGROUND_FILE_NAME = "Custom Background File Name";
        public const string RESOURCE_CUSTOMER_BACKGROUND_CUSTOM = "Use Custom Background";
        public const string RESOURCE_CUSTOMER_BACKGROUND_DEFAULT = "Use Default Background";
        public const string RESOURCE_CUSTOMER_CSS_FILE_NAME = "Custom CSS File Name";
        public const string RESOURCE_USE_CUSTOM_CSS_FILE = "Use Custom CSS File";

        public const string RESOURCE_USE_BAPTISM = "Use Baptism";
        public const string RESOURCE_INCLUDE_COPYRIGHT = "Include Copyright";
        public const string RESOURCE_INCLUDE_BIRTH_ON_INDEX = "Birth And Death On Index";
        public const string RESOURCE_INCLUDE_GENDER = "Gender On Index";
        public const string RESOURCE_FIRST_NAME_INDEX = "First Name Index";
        public const string RESOURCE_MARK_ANCESTORS = "Mark Ancestors";
        public const string RESOURCE_SHOW_GEDCOM_IDS = "Show GEDCOM IDs";
        public const string RESOURCE_LastNameFirst = "Last Name First";
        public const string RESOURCE_GEDCOM_ID = "Ancestors Of GEDCOM ID";
        public const string RESOURCE_LABES_IN_FRENCH = "Labels In French";

        /// <summary>
        /// Six privacy values: three flags, the two year limits and the note text to suppress.
        /// </summary>
        public const string RESOURCE_PRIVACY_SUPPRESS_LIVING = "Privacy Suppress Living";
        public const string RESOURCE_PRIVACY_SUPPRESS_LIVING_LDS = "Privacy Suppress LDS Living";
        public const string RESOURCE_PRIVACY_SUPPRESS_DEATH_LDS = "Privacy Suppress LDS Death";
        public const string RESOURCE_PRIVACY_SUPPRESS_BORN = "Privacy Born After";
        public const string RESOURCE_PRIVACY_SUPPRESS_MARRIED = "Privacy Married After";
        public const string RESOURCE_PRIVACY_SUPPRESS_NOTES_CONTAINING = "Privacy Suppress Notes Containing";

        /// <summary>
        /// One notes flag per enumIndexLanguage member, fourteen in all, listed in the same order
        /// as those members.
        /// </summary>
        public const string RESOURCE_createNotesEnglish = "Notes Pages English";
        public const string RESOURCE_createNotesFrench = "Notes Pages French";
        public const string RESOURCE_createNotesGerman = "Notes Pages German";
        public const string RESOURCE_createNotesDutch = "Notes Pages Dutch";
        public const string RESOURCE_createNotesSpanish = "Notes Pages Spanish";
        public const string RESOURCE_createNotesDanish = "Notes Pages Danish";
        public const string RESOURCE_createNotesNorwegian = "Notes Pages Norwegian";
        public const string RESOURCE_createNotesItalian = "Notes Pages Italian";
        public const string RESOURCE_createNotesPortuguese = "Notes Pages Portuguese";
        public const string RESOURCE_createNotesPolish = "Notes Pages Polish";
        public const string RESOURCE_createNotesSlovenian = "Notes Pages Slovenian";
        public const string RESOURCE_createNotesAfrikaans = "Notes Pages Afrikaans";
        public const string RESOURCE_createNotesSwedish = "Notes Pages Swedish";
        public const string RESOURCE_createNotesCanadian = "Notes Pages Canadian";

        /// <summary>
        /// Names for the settings the optional pages window edits: three page switches, names per
        /// index page, four groups-per-page counts and the topmost-parent choice.
        /// </summary>
        public const string RESOURCE_createFamilyPages = "Family Pages";
        public const string RESOURCE_createDescendancyPages = "Descendancy Pages";
        public const string RESOURCE_createPedigreePages = "Pedigree Pages";
        public const string RESOURCE_namesPerIndexPage = "Names Per Index Page";
        public const string RESOURCE_groupsPerPageFamily = "Groups Per Family Page";
        public const string RESOURCE_groupsPerPageDescendancy = "Groups Per Descendancy Page";
        public const string RESOURCE_groupsPerPagePedigree = "Groups Per Pedigree Page";
        public const string RESOURCE_groupsPerPageNotes = "Groups Per Notes Page";
        public const string RESOURCE_groupPerTopmistPerent = "Group Per Topmost Parent";

        /// <summary>
        /// Six descendancy colours, as many as the enumDescendencyIndex members, then three family
        /// colours, as many as the enumFamiliesIndex members, and one flag to turn family colours
        /// off.
        /// </summary>
        public const string RESOURCE_DESC_COLOR1 = "Descendancy Color 1";
        public const string RESOURCE_DESC_COLOR2 = "Descendancy Color 2";
        public const string RESOURCE_DESC_COLOR3 = "Descendancy Color 3";
        public const string RESOURCE_DESC_COLOR4 = "Descendancy Color 4";
        public const string RESOURCE_DESC_COLOR5 = "Descendancy Color 5";
        public const string RESOURCE_DESC_COLOR6 = "Descendancy Color 6";
        public const string Resource_color_family1 = "Family Color 1";
        public const string Resource_color_family2 = "Family Color 2";
        public const string Resource_color_family3 = "Family Color 3";
        public const string Resource_color_dontusefamilycolors = "Do Not Use Family Colors";
    }
}
