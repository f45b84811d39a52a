namespace NORLADOR
{
    /// <summary>
    /// Numbers shared by the page writers. The TXT members are string-table ids.
    /// </summary>
    public class GEDCOMConstants
    {
        // Page kinds, as MakeIndex, MakeSurname and HTMLAlphabet number them.
        public const int DIRECTORY_MAIN = 1;
        public const int DIRECTORY_DESC = 2;
        public const int DIRECTORY_PEDIGREE = 3;
        public const int DIRECTORY_NOTES = 4;

        public const int TXT_2345_Doing_index = 2345;
        public const int TXT_2346_Doing_ancestersA = 2346;
        public const int TXT_2347_Doing_notes = 2347;
        public const int TXT_2348_Doing_surname_lists = 2348;
        public const int TXT_2349_Doing_descendanciesA = 2349;
        public const int TXT_2350_Doing_authorcredit = 2350;
        public const int TXT_2351_Doing_base_page = 2351;
        public const int TXT_2371_Finished_base_page = 2371;
        public const int TXT_2606_DOING_ENGLISH_PAGES = 2606;
        public const int TXT_2607_DOING_FRENCH_PAGES = 2607;
        public const int TXT_2608_DOING_GERMAN_PAGES = 2608;
        public const int TXT_2617_DOING_SPANISH_PAGES = 2617;
        public const int TXT_2618_DOING_DUTCH_PAGES = 2618;
        public const int TXT_2619_DOING_DANISH_PAGES = 2619;
        public const int TXT_2625_DOING_NORWEGIAN_PAGES = 2625;
        public const int TXT_2629_DOING_ITALIAN_PAGES = 2629;
        public const int TXT_2632_DOING_PORTUGUESE_PAGES = 2632;
        public const int TXT_2636_DOING_POLISH_PAGES = 2636;
        public const int TXT_2641_DOING_SLOVENIAN_PAGES = 2641;
    }

    /// <summary>
    /// Sizes and indexes of the settings tables. The language indexes follow
    /// createLanguageRegistryName.
    /// </summary>
    public enum EnumSharedDataType
    {
        enumTMUNKNOWN = 0,
        enumEntriesInTokenArray = 130,
        enumEntriesInLanguageArray = ProcessingThreadClass.NUMBER_OF_LANGUAGES,

        enumIndexLanguageEnglish = ProcessingThreadClass.ENGLISH,
        enumIndexLanguageFrench = ProcessingThreadClass.FRENCH,
        enumIndexLanguageGerman = ProcessingThreadClass.GERMAN,
        enumIndexLanguageDutch = ProcessingThreadClass.DUTCH,
        enumIndexLanguageSpanish = ProcessingThreadClass.SPANISH,
        enumIndexLanguageDanish = ProcessingThreadClass.DANISH,
        enumIndexLanguageNorwegian = ProcessingThreadClass.NORWEGIAN,
        enumIndexLanguageItalian = ProcessingThreadClass.ITALIAN,
        enumIndexLanguagePortuguese = ProcessingThreadClass.PORTUGUESE,
        enumIndexLanguagePolish = ProcessingThreadClass.POLISH,
        enumIndexLanguageSlovenian = ProcessingThreadClass.SLOVENIAN,
        enumIndexLanguageAfrikaans = ProcessingThreadClass.AFRIKAANS,
        enumIndexLanguageSwedish = ProcessingThreadClass.SWEDISH,
        enumIndexLanguageCanadian = ProcessingThreadClass.CANADIAN,

        enumDescendencyIndex0 = 0,
        enumDescendencyIndex1 = 1,
        enumDescendencyIndex2 = 2,
        enumDescendencyIndex3 = 3,
        enumDescendencyIndex4 = 4,
        enumDescendencyIndex5 = 5,

        enumFamiliesIndex0 = 0,
        enumFamiliesIndex1 = 1,
        enumFamiliesIndex2 = 2
    }

    /// <summary>
    /// The page kind handed to HTMLOpen and HTMLClose; the same numbers as the DIRECTORY
    /// constants. -1 means a page with no custom texts.
    /// </summary>
    public enum OutputType
    {
        FAMILY_TYPE = GEDCOMConstants.DIRECTORY_MAIN,
        DESCENDENCY_TYPE = GEDCOMConstants.DIRECTORY_DESC,
        PEDIGREE_TYPE = GEDCOMConstants.DIRECTORY_PEDIGREE,
        NOTES_TYPE = GEDCOMConstants.DIRECTORY_NOTES
    }

    /// <summary>
    /// Which page series an individual's link points into.
    /// </summary>
    public enum DirectoryURLs
    {
        INDIVIDUALS_URL = 1,
        BRANCH = 2
    }

    /// <summary>
    /// String-table ids of the page texts and messages.
    /// </summary>
    public enum StringFlags
    {
        LABEL_AlerDialog_FILE_CANNOT_BE_OPENED_FOR_OUTPUT = 2317,
        LABEL_AlerDialog_FILE_CANNOT_BE_CLOSED_CORRECTLY = 2370,
        LABEL_reportText_NON_ENGLISH_LETTERS_WITHHELD = 12402,
        LABEL_reportText_CYRILLIC_WITHHELD = 12403,
        LABEL_reportText_Living = 12404,
        LABEL_reportText_Produced_by = 12405,
        LABEL_reportText_PARENTS = 12406,
        LABEL_reportText_FATHER = 12407,
        LABEL_reportText_MOTHER = 12408,
        LABEL_INDEX = 12418,
        LABEL_ANCESTOR = 12419,
        LABEL_PEDIGREE = 12420,
        LABEL_NOTES = 12421
    }

    public enum regStringIndexEnum
    {
        _ReturnToFirst = 12414
    }

    /// <summary>
    /// Status bar percents.
    /// </summary>
    public enum statusBoxControlEnum
    {
        _dynamicStatusBar = 50
    }

    /// <summary>
    /// Compared with currentOutputLanguage. No output language is Russian, so the value lies
    /// outside the language indexes 0 to 13.
    /// </summary>
    public enum LabelFlags
    {
        RUSSION_SELECTED = -1
    }

    /// <summary>
    /// Compared with currentOutputLanguage. No output language is an H5 output, so the value lies
    /// outside the language indexes 0 to 13.
    /// </summary>
    public enum htmlOutputEnum
    {
        H5 = -2
    }
}
