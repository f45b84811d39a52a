/*
 * Maps the integer GEDCOM token kinds of ProcessingThread.type to localized descriptions and fixed
 * tag text. It also sorts those kinds into a note group and a privacy-suppression group, writes
 * the notes section of the HTML output, and records which characters appear in notes.
 * GetTokenDescription and the three classifier switches are plain lookups that read no shared
 * state, so they can be called in any order, and each returns false for any kind it does not list.
 * MakeNotesPages walks individualList and then familyList, opening numbered note files as the
 * per-page group limit is reached and closing the current one before it returns. It depends on
 * state held in parentThread, such as note totals, output settings and the current output
 * language, and on the HTMLOpen, SendToOutputFile and HTMLClose calls that write the pages.
 */
namespace NORLADOR
{
    #region Using Directives

    using System;
    using System.Windows.Forms;

    #endregion

    public partial class ProcessingThreadClass
    {
        #region Public Methods

        /// <summary>
        /// Translate token types to a token description and abreviation used in a GED file
        /// </summary>
        /// <param name="tokenType">input we need to translate</param>
        /// <param name="tokenDescription">output the description the GEDCOM token - English</param>
        /// <param name="tokenAbreviation">output the abbreviation the GEDCOM token - English</param>
        /// <param name="forDialog">adjusts the language to be used</param>
        /// <returns>True if okay</returns>
        public static bool GetTokenDescription(int tokenType, ref string tokenDescription, ref string tokenAbreviation, bool forDialog)
        {
            // translate enum with coresponding string mnemonic

            // language dependent
            switch (tokenType)
            {
                // Each tag's description string ID is 12450 plus the tag's position in this case
                // list, not its alphabetical rank: ADOP follows ADR2 and gets 12454, and WILL, the
                // 129th tag, gets 12578. A new tag therefore needs its own fresh ID; shifting the
                // existing ones would relabel every later tag. The same ID is looked up in both
                // sources, LoadDialogLanguageString when forDialog is true and
                // NORLADOR.LoadLanguageString otherwise. The abbreviation is never translated, so
                // it stays the same whichever language is chosen.
                case (int)ProcessingThread.type.tokenABBR:
                    // Only the string source changes with forDialog; both branches pass the same
                    // ID, here 12450 for the first case. Adding a tag therefore means adding its
                    // text under the same ID in both LoadDialogLanguageString and
                    // NORLADOR.LoadLanguageString, or one of the two callers gets a different
                    // label.
                    tokenDescription = forDialog ? LoadDialogLanguageString(12450) : NORLADOR.LoadLanguageString(12450);
                    // Every matched case sets both ref outputs and returns true at once, so no
                    // case falls through to another. Because the parameters are ref rather than
                    // out, callers must initialise both strings before the call.
                    tokenAbreviation = "ABBR"; // 1 line
                    return true;
                // ADDR is at offset 1, so 12450 + 1 = 12451. ADR1 and ADR2, which the remark in
                // IsNote lists as parts of ADDR, come right after it and take 12452 and 12453.
                case (int)ProcessingThread.type.tokenADDR:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12451) : NORLADOR.LoadLanguageString(12451);
                    tokenAbreviation = "ADDR"; // SEE BELOW LINES 1 and 2 
                    return true;
                case (int)ProcessingThread.type.tokenADR1:  // 1 line
                    tokenDescription = forDialog ? LoadDialogLanguageString(12452) : NORLADOR.LoadLanguageString(12452);
                    tokenAbreviation = "ADR1";
                    return true;
                case (int)ProcessingThread.type.tokenADR2:  //1 line
                    tokenDescription = forDialog ? LoadDialogLanguageString(12453) : NORLADOR.LoadLanguageString(12453);
                    tokenAbreviation = "ADR2";
                    return true;
                case (int)ProcessingThread.type.tokenADOP:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12454) : NORLADOR.LoadLanguageString(12454);
                    tokenAbreviation = "ADOP"; 
                    return true;
                case (int)ProcessingThread.type.tokenAFN:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12455) : NORLADOR.LoadLanguageString(12455);
                    tokenAbreviation = "AFN"; // 1 line
                    return true;
                // AGE is at offset 6, giving 12456. Like every tag up to BLES it is also listed in
                // IsNote, so it both gets a label here and counts as a note kind.
                case (int)ProcessingThread.type.tokenAGE:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12456) : NORLADOR.LoadLanguageString(12456);
                    tokenAbreviation = "AGE"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenAGNC:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12457) : NORLADOR.LoadLanguageString(12457);
                    tokenAbreviation = "AGNC"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenALIA:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12458) : NORLADOR.LoadLanguageString(12458);
                    tokenAbreviation = "ALIA"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenANCE:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12459) : NORLADOR.LoadLanguageString(12459);
                    tokenAbreviation = "ANCE"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenANCI:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12460) : NORLADOR.LoadLanguageString(12460);
                    tokenAbreviation = "ANCI"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenANUL:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12461) : NORLADOR.LoadLanguageString(12461);
                    tokenAbreviation = "ANUL"; 
                    return true;
                case (int)ProcessingThread.type.tokenASSO:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12462) : NORLADOR.LoadLanguageString(12462);
                    tokenAbreviation = "ASSO"; 
                    return true;
                case (int)ProcessingThread.type.tokenAUTH:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12463) : NORLADOR.LoadLanguageString(12463);
                    tokenAbreviation = "AUTH";  // 1 line
                    return true;
                // BAPL (12464) is one of six kinds, with CONL, ENDL, SLGC, SLGS and TEMP, that
                // both suppression checks below list. Its description still comes from its ID like
                // any other tag; suppression is decided elsewhere.
                case (int)ProcessingThread.type.tokenBAPL:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12464) : NORLADOR.LoadLanguageString(12464);
                    tokenAbreviation = "BAPL";  // LDS Ordinance - 4 lines
                    return true;
                case (int)ProcessingThread.type.tokenBAPM:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12465) : NORLADOR.LoadLanguageString(12465);
                    tokenAbreviation = "BAPM";
                    return true;
                case (int)ProcessingThread.type.tokenBARM:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12466) : NORLADOR.LoadLanguageString(12466);
                    tokenAbreviation = "BARM";
                    return true;
                case (int)ProcessingThread.type.tokenBASM:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12467) : NORLADOR.LoadLanguageString(12467);
                    tokenAbreviation = "BASM";  // LDS Ordinance - 4 lines
                    return true;
                // BIRT at offset 18 gets 12468. Event tags such as BIRT, BURI, CHR, CREM and DEAT
                // are all listed in IsNote.
                case (int)ProcessingThread.type.tokenBIRT:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12468) : NORLADOR.LoadLanguageString(12468);
                    tokenAbreviation = "BIRT";  
                    return true;
                case (int)ProcessingThread.type.tokenBLES:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12469) : NORLADOR.LoadLanguageString(12469);
                    tokenAbreviation = "BLES";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenBLOB:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12470) : NORLADOR.LoadLanguageString(12470);
                    tokenAbreviation = "BLOB";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenBURI:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12471) : NORLADOR.LoadLanguageString(12471);
                    tokenAbreviation = "BURI";  
                    return true;
                case (int)ProcessingThread.type.tokenCALN:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12472) : NORLADOR.LoadLanguageString(12472);
                    tokenAbreviation = "CALN";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenCAST:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12473) : NORLADOR.LoadLanguageString(12473);
                    tokenAbreviation = "CAST";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenCAUS:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12474) : NORLADOR.LoadLanguageString(12474);
                    tokenAbreviation = "CAUS";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenCENS:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12475) : NORLADOR.LoadLanguageString(12475);
                    tokenAbreviation = "CENS";  
                    return true;
                case (int)ProcessingThread.type.tokenCHAN:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12476) : NORLADOR.LoadLanguageString(12476);
                    tokenAbreviation = "CHAN";  // 2 lines
                    return true;
                case (int)ProcessingThread.type.tokenCHAR:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12477) : NORLADOR.LoadLanguageString(12477);
                    tokenAbreviation = "CHAR";  // 1 line 
                    return true;
                // CHIL, ID 12478 as the 29th case, is one of the 37 tags described here that
                // IsNote does not list. It gets a label but is never treated as a note kind.
                case (int)ProcessingThread.type.tokenCHIL:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12478) : NORLADOR.LoadLanguageString(12478);
                    tokenAbreviation = "CHIL";  // 1 line
                    return true;
                // CHR precedes CHRA, and DIV precedes DIVF further down, so each longer tag sits
                // right after its prefix and takes the next ID: 12479 then 12480, and 12496 then
                // 12497.
                case (int)ProcessingThread.type.tokenCHR:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12479) : NORLADOR.LoadLanguageString(12479);
                    tokenAbreviation = "CHR";  
                    return true;
                case (int)ProcessingThread.type.tokenCHRA:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12480) : NORLADOR.LoadLanguageString(12480);
                    tokenAbreviation = "CHRA"; 
                    return true;
                case (int)ProcessingThread.type.tokenCITY:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12481) : NORLADOR.LoadLanguageString(12481);
                    tokenAbreviation = "CITY";  // 1 line
                    return true;
                // CONC (12482) and CONT (12485) are described here but absent from IsNote. A
                // continuation line is therefore never classed as a note kind itself, even though
                // NOTE is.
                case (int)ProcessingThread.type.tokenCONC:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12482) : NORLADOR.LoadLanguageString(12482);
                    tokenAbreviation = "CONC";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenCONF:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12483) : NORLADOR.LoadLanguageString(12483);
                    tokenAbreviation = "CONF";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenCONL:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12484) : NORLADOR.LoadLanguageString(12484);
                    tokenAbreviation = "CONL";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenCONT:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12485) : NORLADOR.LoadLanguageString(12485);
                    tokenAbreviation = "CONT"; 
                    return true;
                case (int)ProcessingThread.type.tokenCOPR:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12486) : NORLADOR.LoadLanguageString(12486);
                    tokenAbreviation = "COPR"; 
                    return true;
                case (int)ProcessingThread.type.tokenCORP:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12487) : NORLADOR.LoadLanguageString(12487);
                    tokenAbreviation = "CORP"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenCREM:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12488) : NORLADOR.LoadLanguageString(12488);
                    tokenAbreviation = "CREM"; 
                    return true;
                case (int)ProcessingThread.type.tokenCTRY:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12489) : NORLADOR.LoadLanguageString(12489);
                    tokenAbreviation = "CTRY";  // 1 line
                    return true;
                // DATA (12490) and DATE (12491) are adjacent in the ID range and are both listed
                // in IsNote.
                case (int)ProcessingThread.type.tokenDATA:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12490) : NORLADOR.LoadLanguageString(12490);
                    tokenAbreviation = "DATA"; 
                    return true;
                case (int)ProcessingThread.type.tokenDATE:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12491) : NORLADOR.LoadLanguageString(12491);
                    tokenAbreviation = "DATE";  // 1 line
                    return true;
                // DEAT sits at offset 42, so 12450 + 42 = 12492. A change to any tag before it
                // would shift this value if the IDs were renumbered.
                case (int)ProcessingThread.type.tokenDEAT:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12492) : NORLADOR.LoadLanguageString(12492);
                    tokenAbreviation = "DEAT"; 
                    return true;
                case (int)ProcessingThread.type.tokenDESC:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12493) : NORLADOR.LoadLanguageString(12493);
                    tokenAbreviation = "DESC";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenDESI:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12494) : NORLADOR.LoadLanguageString(12494);
                    tokenAbreviation = "DESI";  // 1 line 
                    return true;
                case (int)ProcessingThread.type.tokenDEST:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12495) : NORLADOR.LoadLanguageString(12495);
                    tokenAbreviation = "DEST";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenDIV:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12496) : NORLADOR.LoadLanguageString(12496);
                    tokenAbreviation = "DIV"; 
                    return true;
                case (int)ProcessingThread.type.tokenDIVF:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12497): NORLADOR.LoadLanguageString(12497); 
                    tokenAbreviation = "DIVF"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenDSCR:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12498): NORLADOR.LoadLanguageString(12498);   
                    tokenAbreviation = "DSCR"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenEDUC:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12499) : NORLADOR.LoadLanguageString(12499);
                    tokenAbreviation = "EDUC"; 
                    return true;
                case (int)ProcessingThread.type.tokenEMIG:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12500) : NORLADOR.LoadLanguageString(12500);
                    tokenAbreviation = "EMIG"; 
                    return true;
                case (int)ProcessingThread.type.tokenENDL:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12501) : NORLADOR.LoadLanguageString(12501);
                    tokenAbreviation = "ENDL"; 
                    return true;
                case (int)ProcessingThread.type.tokenENGA:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12502) : NORLADOR.LoadLanguageString(12502);
                    tokenAbreviation = "ENGA"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenEVEN:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12503) : NORLADOR.LoadLanguageString(12503);
                    tokenAbreviation = "EVEN";  // 1 line
                    return true;
                // FAM, FAMC and FAMS take 12504, 12505 and 12507, with FAMF between them at 12506.
                // Of these four, only FAMF is in IsNote.
                case (int)ProcessingThread.type.tokenFAM:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12504) : NORLADOR.LoadLanguageString(12504);
                    tokenAbreviation = "FAM";  
                    return true;
                case (int)ProcessingThread.type.tokenFAMC:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12505) : NORLADOR.LoadLanguageString(12505);
                    tokenAbreviation = "FAMC";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenFAMF:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12506) : NORLADOR.LoadLanguageString(12506);
                    tokenAbreviation = "FAMF"; 
                    return true;
                case (int)ProcessingThread.type.tokenFAMS:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12507):NORLADOR.LoadLanguageString(12507);
                    tokenAbreviation = "FAMS";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenFCOM:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12508) : NORLADOR.LoadLanguageString(12508);
                    tokenAbreviation = "FCOM";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenFILE:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12509) : NORLADOR.LoadLanguageString(12509);
                    tokenAbreviation = "FILE";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenFORM:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12510) : NORLADOR.LoadLanguageString(12510);
                    tokenAbreviation = "FORM";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenGEDC:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12511) : NORLADOR.LoadLanguageString(12511);
                    tokenAbreviation = "GEDC"; 
                    return true;
                case (int)ProcessingThread.type.tokenGIVN:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12512) : NORLADOR.LoadLanguageString(12512);
                    tokenAbreviation = "GIVN";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenGRAD:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12513) : NORLADOR.LoadLanguageString(12513);
                    tokenAbreviation = "GRAD";  // 1 line
                    return true;
                // HEAD at offset 64 gets 12514, and TRLR at offset 124 gets 12574. Both are
                // outside IsNote, as are the header-related GEDC, CHAR, FILE and VERS.
                case (int)ProcessingThread.type.tokenHEAD:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12514) : NORLADOR.LoadLanguageString(12514);
                    tokenAbreviation = "HEAD"; 
                    return true;
                case (int)ProcessingThread.type.tokenHUSB:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12515) : NORLADOR.LoadLanguageString(12515);
                    tokenAbreviation = "HUSB";  // 1 line
                    return true;
                // IDNO (12516) is described here but absent from IsNote, whereas the next tag,
                // IMMI (12517), is listed there.
                case (int)ProcessingThread.type.tokenIDNO:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12516) : NORLADOR.LoadLanguageString(12516);
                    tokenAbreviation = "IDNO";
                    return true;
                case (int)ProcessingThread.type.tokenIMMI:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12517) : NORLADOR.LoadLanguageString(12517);
                    tokenAbreviation = "IMMI"; 
                    return true;
                // INDI (12518), like FAM, HUSB and WIFE, gets a description but returns false from
                // IsNote.
                case (int)ProcessingThread.type.tokenINDI:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12518) : NORLADOR.LoadLanguageString(12518);
                    tokenAbreviation = "INDI";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenLANG:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12519) : NORLADOR.LoadLanguageString(12519);
                    tokenAbreviation = "LANG"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenLEGA:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12520) : NORLADOR.LoadLanguageString(12520);
                    tokenAbreviation = "LEGA"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenMARB:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12521) : NORLADOR.LoadLanguageString(12521);
                    tokenAbreviation = "MARB";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenMARC:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12522) : NORLADOR.LoadLanguageString(12522);
                    tokenAbreviation = "MARC"; 
                    return true;
                case (int)ProcessingThread.type.tokenMARL:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12523) : NORLADOR.LoadLanguageString(12523);
                    tokenAbreviation = "MARL"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenMARR:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12524) : NORLADOR.LoadLanguageString(12524);
                    tokenAbreviation = "MARR";  
                    return true;
                case (int)ProcessingThread.type.tokenMARS:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12525) : NORLADOR.LoadLanguageString(12525);
                    tokenAbreviation = "MARS";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenMEDI:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12526) : NORLADOR.LoadLanguageString(12526);
                    tokenAbreviation = "MEDI"; // 1 line
                    return true;
                // NAME (12527) has a description but is absent from IsNote. The same holds for the
                // name-part tags NPFX, NSFX, SPFX and SURN, while GIVN and NICK are listed there.
                case (int)ProcessingThread.type.tokenNAME:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12527) : NORLADOR.LoadLanguageString(12527);
                    tokenAbreviation = "NAME";  
                    return true;
                case (int)ProcessingThread.type.tokenNATI:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12528) : NORLADOR.LoadLanguageString(12528);
                    tokenAbreviation = "NATI"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenNATU:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12529) : NORLADOR.LoadLanguageString(12529);
                    tokenAbreviation = "NATU"; 
                    return true;
                case (int)ProcessingThread.type.tokenNCHI:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12530) : NORLADOR.LoadLanguageString(12530);
                    tokenAbreviation = "NCHI"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenNICK:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12531) : NORLADOR.LoadLanguageString(12531);
                    tokenAbreviation = "NICK"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenNMR:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12532) : NORLADOR.LoadLanguageString(12532);
                    tokenAbreviation = "NMR"; // 1 line 
                    return true;
                // NOTE sits at offset 83, so 12450 + 83 = 12533.
                case (int)ProcessingThread.type.tokenNOTE:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12533) : NORLADOR.LoadLanguageString(12533);
                    tokenAbreviation = "NOTE"; // not 1 line
                    return true;
                case (int)ProcessingThread.type.tokenNPFX:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12534) : NORLADOR.LoadLanguageString(12534);
                    tokenAbreviation = "NPFX"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenNSFX:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12535) : NORLADOR.LoadLanguageString(12535);
                    tokenAbreviation = "NSFX"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenOBJE:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12536) : NORLADOR.LoadLanguageString(12536);
                    tokenAbreviation = "OBJE";  
                    return true;
                case (int)ProcessingThread.type.tokenOCCU:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12537) : NORLADOR.LoadLanguageString(12537);
                    tokenAbreviation = "OCCU"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenORDI:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12538) : NORLADOR.LoadLanguageString(12538);
                    tokenAbreviation = "ORDI"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenORDN:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12539) : NORLADOR.LoadLanguageString(12539);
                    tokenAbreviation = "ORDN"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenPAGE:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12540) : NORLADOR.LoadLanguageString(12540);
                    tokenAbreviation = "PAGE"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenPEDI:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12541) : NORLADOR.LoadLanguageString(12541);
                    tokenAbreviation = "PEDI";  // 1 line 
                    return true;
                case (int)ProcessingThread.type.tokenPHON:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12542) : NORLADOR.LoadLanguageString(12542);
                    tokenAbreviation = "PHON";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenPLAC:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12543) : NORLADOR.LoadLanguageString(12543);
                    tokenAbreviation = "PLAC"; // 1 line
                    return true;
                // POST (12544) is described here and named in the IsNote remark on ADDR, yet
                // IsNote has no case for it. IsNote(POST) therefore returns false, while CITY,
                // CTRY and STAE return true.
                case (int)ProcessingThread.type.tokenPOST:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12544) : NORLADOR.LoadLanguageString(12544);
                    tokenAbreviation = "POST"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenPROB:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12545) : NORLADOR.LoadLanguageString(12545);
                    tokenAbreviation = "PROB";  
                    return true;
                case (int)ProcessingThread.type.tokenPROP:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12546) : NORLADOR.LoadLanguageString(12546);
                    tokenAbreviation = "PROP";
                    return true;
                case (int)ProcessingThread.type.tokenPUBL:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12547) : NORLADOR.LoadLanguageString(12547);
                    tokenAbreviation = "PUBL";  
                    return true;
                case (int)ProcessingThread.type.tokenQUAY:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12548) : NORLADOR.LoadLanguageString(12548);
                    tokenAbreviation = "QUAY"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenREFN:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12549) : NORLADOR.LoadLanguageString(12549);
                    tokenAbreviation = "REFN";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenRELA:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12550) : NORLADOR.LoadLanguageString(12550);
                    tokenAbreviation = "RELA";  
                    return true;
                case (int)ProcessingThread.type.tokenRELI:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12551) : NORLADOR.LoadLanguageString(12551);
                    tokenAbreviation = "RELI"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenREPO:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12552) : NORLADOR.LoadLanguageString(12552);
                    tokenAbreviation = "REPO"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenRESI:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12553) : NORLADOR.LoadLanguageString(12553);
                    tokenAbreviation = "RESI";  
                    return true;
                case (int)ProcessingThread.type.tokenRESN:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12554) : NORLADOR.LoadLanguageString(12554);
                    tokenAbreviation = "RESN"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenRETI:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12555) : NORLADOR.LoadLanguageString(12555);
                    tokenAbreviation = "RETI"; // 1 line
                    return true;
                // RFN (12556) and RIN (12557) are both listed in IsNote, as is AFN (12455).
                case (int)ProcessingThread.type.tokenRFN:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12556) : NORLADOR.LoadLanguageString(12556);
                    tokenAbreviation = "RFN";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenRIN:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12557) : NORLADOR.LoadLanguageString(12557);
                    tokenAbreviation = "RIN"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenROLE:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12558) : NORLADOR.LoadLanguageString(12558);
                    tokenAbreviation = "ROLE";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenSEX:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12559) : NORLADOR.LoadLanguageString(12559);
                    tokenAbreviation = "SEX"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenSLGC:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12560) : NORLADOR.LoadLanguageString(12560);
                    tokenAbreviation = "SLGC";  // LDS Ordinance - 4 lines
                    return true;
                case (int)ProcessingThread.type.tokenSLGS:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12561) : NORLADOR.LoadLanguageString(12561);
                    tokenAbreviation = "SLGS"; // LDS Ordinance - 4 lines 
                    return true;
                // SOUR (12562) is both described here and listed in IsNote, as are PAGE, QUAY and
                // DATA.
                case (int)ProcessingThread.type.tokenSOUR:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12562) : NORLADOR.LoadLanguageString(12562);
                    tokenAbreviation = "SOUR";
                    return true;
                case (int)ProcessingThread.type.tokenSPFX:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12563) : NORLADOR.LoadLanguageString(12563);
                    tokenAbreviation = "SPFX"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenSSN:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12564) : NORLADOR.LoadLanguageString(12564);
                    tokenAbreviation = "SSN";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenSTAE:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12565) : NORLADOR.LoadLanguageString(12565);
                    tokenAbreviation = "STAE"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenSTAT:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12566) : NORLADOR.LoadLanguageString(12566);
                    tokenAbreviation = "STAT";  
                    return true;
                case (int)ProcessingThread.type.tokenSUBM:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12567) : NORLADOR.LoadLanguageString(12567);
                    tokenAbreviation = "SUBM"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenSUBN:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12568) : NORLADOR.LoadLanguageString(12568);
                    tokenAbreviation = "SUBN"; 
                    return true;
                case (int)ProcessingThread.type.tokenSURN:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12569) : NORLADOR.LoadLanguageString(12569);
                    tokenAbreviation = "SURN"; // 1 line
                    return true;
                // TEMP (12570) is the last of the six kinds shared by both suppression checks, and
                // it is also in IsNote.
                case (int)ProcessingThread.type.tokenTEMP:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12570) : NORLADOR.LoadLanguageString(12570);
                    tokenAbreviation = "TEMP"; // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenTEXT:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12571) : NORLADOR.LoadLanguageString(12571);
                    tokenAbreviation = "TEXT";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenTIME:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12572) : NORLADOR.LoadLanguageString(12572);
                    tokenAbreviation = "TIME";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenTITL:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12573) : NORLADOR.LoadLanguageString(12573);
                    tokenAbreviation = "TITL";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenTRLR:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12574) : NORLADOR.LoadLanguageString(12574);
                    tokenAbreviation = "TRLR"; 
                    return true;
                // TYPE (12575) and TIME (12572) are described here but neither is in IsNote.
                case (int)ProcessingThread.type.tokenTYPE:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12575) : NORLADOR.LoadLanguageString(12575);
                    tokenAbreviation = "TYPE"; 
                    return true;
                case (int)ProcessingThread.type.tokenVERS:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12576) : NORLADOR.LoadLanguageString(12576);
                    tokenAbreviation = "VERS";  // 1 line
                    return true;
                case (int)ProcessingThread.type.tokenWIFE:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12577) : NORLADOR.LoadLanguageString(12577);
                    tokenAbreviation = "WIFE";  // 1 line
                    return true;
                // WILL is the last case at 12578. Continuing the same numbering past it gives
                // 12579 for the next tag.
                case (int)ProcessingThread.type.tokenWILL:
                    tokenDescription = forDialog ? LoadDialogLanguageString(12578) : NORLADOR.LoadLanguageString(12578);
                    tokenAbreviation = "WILL"; 
                    return true;
            }

            // Reached only when tokenType matches none of the 129 cases, for example an int
            // outside the enum or an enum member with no case here. tokenDescription and
            // tokenAbreviation then keep whatever the caller passed in, so the return value has to
            // be tested before they are used.
            return false;
        }

        /// <summary>
        /// Returns true for 92 of the 129 token kinds that GetTokenDescription describes, and false
        /// for the other 37 and for any value not listed. It is static and reads no state. The
        /// excluded kinds include structural and link tags such as HEAD, TRLR, INDI, FAM, FAMC,
        /// FAMS, HUSB, WIFE and CHIL, and name parts such as NAME, SURN and NPFX.
        /// </summary>
        public static bool IsNote(int tokenType)
        {
            // All listed labels share the single return below, so adding a kind only needs another
            // case label in this group. A duplicate label for the same enum value would not
            // compile.
            switch (tokenType)
            {
                case (int)ProcessingThread.type.tokenABBR:
                case (int)ProcessingThread.type.tokenADDR: // contains ADR1, ADR2, CITY, CTRY, POST, STAE - some of which should be here
                case (int)ProcessingThread.type.tokenADR1:
                case (int)ProcessingThread.type.tokenADR2:
                case (int)ProcessingThread.type.tokenADOP:
                case (int)ProcessingThread.type.tokenAFN:
                case (int)ProcessingThread.type.tokenAGE:
                case (int)ProcessingThread.type.tokenAGNC:
                case (int)ProcessingThread.type.tokenALIA:
                case (int)ProcessingThread.type.tokenANCE:
                case (int)ProcessingThread.type.tokenANCI:
                case (int)ProcessingThread.type.tokenANUL:
                case (int)ProcessingThread.type.tokenASSO:
                case (int)ProcessingThread.type.tokenAUTH:
                case (int)ProcessingThread.type.tokenBAPL:
                case (int)ProcessingThread.type.tokenBAPM:
                case (int)ProcessingThread.type.tokenBARM:
                case (int)ProcessingThread.type.tokenBASM:
                case (int)ProcessingThread.type.tokenBIRT:
                case (int)ProcessingThread.type.tokenBLES:
                case (int)ProcessingThread.type.tokenBURI:
                case (int)ProcessingThread.type.tokenCALN:
                case (int)ProcessingThread.type.tokenCAST:
                case (int)ProcessingThread.type.tokenCAUS:
                case (int)ProcessingThread.type.tokenCENS:
                case (int)ProcessingThread.type.tokenCHAN:
                case (int)ProcessingThread.type.tokenCHR:
                case (int)ProcessingThread.type.tokenCHRA:
                case (int)ProcessingThread.type.tokenCITY:
                case (int)ProcessingThread.type.tokenCONF:
                case (int)ProcessingThread.type.tokenCONL:
                case (int)ProcessingThread.type.tokenCORP:
                case (int)ProcessingThread.type.tokenCREM:
                case (int)ProcessingThread.type.tokenCTRY:
                case (int)ProcessingThread.type.tokenDATA:
                case (int)ProcessingThread.type.tokenDATE:
                case (int)ProcessingThread.type.tokenDEAT:
                case (int)ProcessingThread.type.tokenDESC:
                case (int)ProcessingThread.type.tokenDESI:
                case (int)ProcessingThread.type.tokenDIV:
                case (int)ProcessingThread.type.tokenDIVF:
                case (int)ProcessingThread.type.tokenDSCR:
                case (int)ProcessingThread.type.tokenEDUC:
                case (int)ProcessingThread.type.tokenEMIG:
                case (int)ProcessingThread.type.tokenENDL:
                case (int)ProcessingThread.type.tokenENGA:
                case (int)ProcessingThread.type.tokenEVEN:
                // FAMF is the only FAM-prefixed kind listed; FAM, FAMC and FAMS fall through to
                // false.
                case (int)ProcessingThread.type.tokenFAMF:
                case (int)ProcessingThread.type.tokenFCOM:
                case (int)ProcessingThread.type.tokenGIVN:
                case (int)ProcessingThread.type.tokenGRAD:
                case (int)ProcessingThread.type.tokenIMMI:
                case (int)ProcessingThread.type.tokenLEGA:
                case (int)ProcessingThread.type.tokenMARB:
                case (int)ProcessingThread.type.tokenMARC:
                case (int)ProcessingThread.type.tokenMARL:
                case (int)ProcessingThread.type.tokenMARR:
                case (int)ProcessingThread.type.tokenMARS:
                case (int)ProcessingThread.type.tokenNATI:
                case (int)ProcessingThread.type.tokenNATU:
                case (int)ProcessingThread.type.tokenNICK:
                // NOTE is listed alongside event and attribute kinds, so a NOTE token and, for
                // example, a BIRT token both return true, and this method cannot tell them apart.
                case (int)ProcessingThread.type.tokenNOTE:
                case (int)ProcessingThread.type.tokenOCCU:
                case (int)ProcessingThread.type.tokenORDI:
                case (int)ProcessingThread.type.tokenORDN:
                case (int)ProcessingThread.type.tokenPAGE:
                case (int)ProcessingThread.type.tokenPEDI:
                case (int)ProcessingThread.type.tokenPLAC:
                case (int)ProcessingThread.type.tokenPROB:
                case (int)ProcessingThread.type.tokenPROP:
                case (int)ProcessingThread.type.tokenPUBL:
                case (int)ProcessingThread.type.tokenQUAY:
                case (int)ProcessingThread.type.tokenREFN:
                case (int)ProcessingThread.type.tokenRELA:
                case (int)ProcessingThread.type.tokenRELI:
                case (int)ProcessingThread.type.tokenREPO:
                case (int)ProcessingThread.type.tokenRESI:
                case (int)ProcessingThread.type.tokenRESN:
                case (int)ProcessingThread.type.tokenRETI:
                case (int)ProcessingThread.type.tokenRFN:
                case (int)ProcessingThread.type.tokenRIN:
                case (int)ProcessingThread.type.tokenROLE:
                // SLGC and SLGS, like BAPL, CONL, ENDL and TEMP, are listed here and also in both
                // suppression checks. Every kind those checks suppress is therefore also a note
                // kind.
                case (int)ProcessingThread.type.tokenSLGC:
                case (int)ProcessingThread.type.tokenSLGS:
                case (int)ProcessingThread.type.tokenSOUR:
                // STAE is listed, while POST from the same address group is not.
                case (int)ProcessingThread.type.tokenSTAE:
                case (int)ProcessingThread.type.tokenSTAT:
                case (int)ProcessingThread.type.tokenSUBM:
                case (int)ProcessingThread.type.tokenSUBN:
                case (int)ProcessingThread.type.tokenTEMP:
                case (int)ProcessingThread.type.tokenTEXT:
                case (int)ProcessingThread.type.tokenWILL:
                    return true;
            }
            // Kinds that are not listed and values outside the enum both end here.
            return false;
        }

        /// <summary>
        /// Instance method that reads no fields. It returns true only for BAPL, CONL, ENDL, SLGC,
        /// SLGS and TEMP, and false for anything else. It lists exactly the same six kinds as
        /// IsLDSSuppressionNoteForDeceased, so for any tokenType the two give the same answer;
        /// changing one list alone would make living and deceased handling differ.
        /// </summary>
        public bool IsLDSSuppressionNoteForLiving(int tokenType)
        {
            // these are items we want to supress for the living since there have been privacy issues and because they are LDS ordinances
            switch (tokenType)
            {
                case (int)ProcessingThread.type.tokenBAPL:
                case (int)ProcessingThread.type.tokenCONL:
                case (int)ProcessingThread.type.tokenENDL:
                case (int)ProcessingThread.type.tokenSLGC:
                case (int)ProcessingThread.type.tokenSLGS:
                case (int)ProcessingThread.type.tokenTEMP:
                    return true;
            }

            // Any other kind, including note kinds such as BIRT or NOTE, is not suppressed by this
            // check.
            return false;
        }

        /// <summary>
        /// Takes only the token kind, with no person data, so deciding whether a person counts as
        /// deceased is left to the caller. The six-kind list and the false default match the living
        /// check case for case.
        /// </summary>
        public bool IsLDSSuppressionNoteForDeceased(int tokenType)
        {
            // these are items we want to supress for the deceased since there are privacy issues
            switch (tokenType)
            {
                case (int)ProcessingThread.type.tokenBAPL:
                case (int)ProcessingThread.type.tokenCONL:
                case (int)ProcessingThread.type.tokenENDL:
                case (int)ProcessingThread.type.tokenSLGC:
                case (int)ProcessingThread.type.tokenSLGS:
                case (int)ProcessingThread.type.tokenTEMP:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Make the NOTES pages. Note - this method assumes there is an empty page to work with, but upon leaving
        /// the last notes page is empty.
        /// </summary>
        /// <returns>True if okay</returns>
        private bool MakeNotesPages()
        {
            // Set only when a page is opened; each page gets its own name from baseFile and the
            // page number.
            string fileName;
            string currentThreadStatus;
            // Count of entries on the current page, which MakeNotesForInd_or_Fam updates through
            // its ref argument. It decides when a page is full and whether a break follows an
            // entry. It is reset to 0 each time a page opens, so it counts per page, not in total.
            int notesOnPage = 0;
            // Count of pages opened so far. After an open, the current page's number is htmlPage -
            // 1, which is the value passed to MakeNotesForInd_or_Fam. Before the open, htmlPage +
            // 1 is the 1-based number shown in the title.
            int htmlPage = 0;

            try
            {
                // With both totals at zero, no file is written and the method still reports
                // success. When only level-0 notes exist, the method also returns true without
                // writing anything, because all page output below is inside the level-1 check.
                if (parentThread.totalLevel0Notes == 0 && parentThread.totalLevel1Notes == 0)
                {
                    return true; // nothing to do
                }

                // The current language's preface with "n" appended. For example, a preface of "ab"
                // gives "abn", and every notes file of that language starts with it.
                string baseFile = string.Format("{0}{1}",
                    parentThread.languagePreface[parentThread.currentOutputLanguage],
                    "n");

                // ordered by ID number
                if (parentThread.totalLevel1Notes > 0)
                {
                    // Individuals are scanned by list position from 0 to individualList.Count - 1,
                    // so their notes appear in list order.
                    int idCounter;
                    for (idCounter = 0; idCounter < this.individualList.Count; idCounter++)
                    {
                        individual_s anIndividual = this.GetIndividual(idCounter);

                        // Individuals with nothing to show neither open a page nor change
                        // notesOnPage, so they take no space in the page count.
                        if (!anIndividual.HasNotesToShow())
                        {
                            continue;
                        }

                        // it has to either be the first or we have to start it new                            
                        if (idCounter == 0 || (notesOnPage % parentThread.settings.groupsPerPageNotes) == 0)
                        {
                            // Closing is skipped while notesOnPage is 0, which is the case before
                            // the first page opens. With groupsPerPageNotes at 10, an open page
                            // whose count has reached 10 is closed here and the next file is
                            // opened. A groupsPerPageNotes of 0 makes a modulo test throw
                            // DivideByZeroException once one is evaluated, so the method then
                            // returns false through one of its handlers.
                            if (notesOnPage > 0)
                            {
                                // The number is htmlPage, the count of pages opened so far,
                                // which is the number of the page that filled up.
                                currentThreadStatus = string.Format(
                                    "{0} : {1}",
                                    LoadDialogLanguageString(GEDCOMConstants.TXT_2347_Doing_notes),
                                    htmlPage);
                                parentThread.UpdateStatusBar(30, currentThreadStatus, true);

                                // close the old file and start a new one
                                this.HTMLClose(parentThread.currentOutputLanguage);
                            }

                            // Output path text + baseFile + "_" + page number + "." + extension.
                            // With baseFile "abn" and extension "htm", the first page is
                            // "abn_0.htm" after the path text and the second is "abn_1.htm". The
                            // number is zero-based, while the title below shows htmlPage + 1, so
                            // file _0 is titled as page 1.
                            fileName = string.Format(
                                "{0}{1}_{2}.{3}",
                                parentThread._textBoxOutputFile.Text,
                                baseFile,
                                htmlPage,
                                parentThread.fileExentionString);
                            // The language's custom texts go before and after the page number,
                            // joined by single spaces, so empty custom texts leave a leading and a
                            // trailing space in the title.
                            string title = string.Format(
                                "{0} {1} {2}",
                                parentThread.customizePageSettings[parentThread.currentOutputLanguage].textBeforePageNumberNotes,
                                htmlPage + 1,
                                parentThread.customizePageSettings[parentThread.currentOutputLanguage].textAfterPageNumberNotes);

                            // Individual pages open with true, true for the two flags, while
                            // family pages open with false, false. This is one of the few
                            // differences between the two loops' page-opening code.
                            this.HTMLOpen(fileName, title, true, true, parentThread.currentOutputLanguage);

                            // Incremented after HTMLOpen, so during the writes below htmlPage - 1
                            // is the number in the open file's name.
                            htmlPage++; // bump it

                            // after bumping it, set notesOnPage to 0 since we are on a new HTML file now
                            notesOnPage = 0;

                            // Written once per page, right after it opens and before its first
                            // entry.
                            this.SendToOutputFile("<p>");
                        }

                        // Only the individual writes are wrapped. A failure here is reported under
                        // the name MakeNotesForInd_or_Fam() rather than MakeNotesPages(), and the
                        // method stops at once with false, without closing the page that is open.
                        try
                        {
                            // Passes the individual with a null family, the current page number
                            // and the running count by ref. The link and break follow only when
                            // the call returns true.
                            if (this.MakeNotesForInd_or_Fam(anIndividual, null, htmlPage - 1, ref notesOnPage, true))
                            {
                                HTMLLinkToBase();

                                // don't have a break after every sentence if the row is full
                                if ((notesOnPage % parentThread.settings.groupsPerPageNotes) != (parentThread.settings.groupsPerPageNotes - 1))
                                {
                                    // The break is left out when the count's remainder equals
                                    // groupsPerPageNotes - 1. With 10 per page, an entry that
                                    // leaves notesOnPage at 9, 19 and so on gets no break, while
                                    // 10 gives remainder 0 and does get one.
                                    HTMLBreak();
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            ProcessException("MakeNotesForInd_or_Fam()", exception);
                            return false;
                        }
                    }

                    // Families are written after all individuals and continue in the page the
                    // individual loop left open, so one page can hold both individuals and
                    // families.
                    int family_IDCounter;

                    for (family_IDCounter = 0; family_IDCounter < this.familyList.Count; family_IDCounter++)
                    {
                        family_s aFamily = this.GetFamily(family_IDCounter);

                        // Unlike the individual check, this one receives the privacy setting
                        // supressNotesContaining, so which families count as having notes can
                        // change with that setting.
                        if (!aFamily.HasNotesToShow(parentThread.privacySettings.supressNotesContaining))
                        {
                            continue;
                        }

                        // it has to either be the first or we have to start it new
                        if (notesOnPage == 0 || (notesOnPage % parentThread.settings.groupsPerPageNotes) == 0)
                        {
                            // The open test here checks notesOnPage == 0 instead of the loop
                            // index, so it also opens a first page when no individual had notes.
                            // If the individual loop left the count at a positive non-multiple,
                            // say 3 with 10 per page, the first family joins that page.
                            if (notesOnPage > 0)
                            {
                                currentThreadStatus = string.Format(
                                    "{0} : {1}",
                                    LoadDialogLanguageString(GEDCOMConstants.TXT_2347_Doing_notes),
                                    htmlPage);

                                parentThread.UpdateStatusBar(30, currentThreadStatus, true);

                                // close the old file and start a new one
                                this.HTMLClose(parentThread.currentOutputLanguage);
                            }

                            // Same naming as the individual pages, and the numbering continues
                            // from htmlPage: if the individual loop opened _0 and _1, the next
                            // family page is _2.
                            fileName = string.Format(
                                "{0}{1}_{2}.{3}",
                                parentThread._textBoxOutputFile.Text,
                                baseFile,
                                htmlPage,
                                parentThread.fileExentionString);
                            string title = string.Format(
                                "{0} {1} {2}",
                                parentThread.customizePageSettings[parentThread.currentOutputLanguage].textBeforePageNumberNotes,
                                htmlPage + 1,
                                parentThread.customizePageSettings[parentThread.currentOutputLanguage].textAfterPageNumberNotes);

                            // Opened with false, false, unlike the individual pages.
                            this.HTMLOpen(fileName, title, false, false, parentThread.currentOutputLanguage);

                            htmlPage++; // bump it

                            // after bumping it, set notesOnPage to 0 since we are on a new HTML file now
                            notesOnPage = 0;

                            this.SendToOutputFile("<p>");
                        }

                        // Same call as for individuals but with a null individual. There is no
                        // inner try here, so a failure goes to the outer handler instead.
                        if (this.MakeNotesForInd_or_Fam(null, aFamily, htmlPage - 1, ref notesOnPage, true))
                        {
                            HTMLLinkToBase();

                            // don't have a break after every sentence if the row is full
                            if ((notesOnPage % parentThread.settings.groupsPerPageNotes) != (parentThread.settings.groupsPerPageNotes - 1))
                            {
                                // The same remainder rule as for individuals decides whether a
                                // break follows a family entry.
                                HTMLBreak();
                            }
                        }
                    }

                    // Closes whichever page is current after both loops, if either loop opened one.
                    if (htmlPage > 0)
                        HTMLClose(parentThread.currentOutputLanguage);
                }

                // Reached after the final close, or directly when there are no level-1 notes.
                return true;
            }
            catch (Exception exception)
            {
                // Catches anything the inner handler did not, including every exception from the
                // family loop. It is reported under the name MakeNotesPages() and the method
                // returns false, with no close of an open page.
                ProcessException("MakeNotesPages()", exception);
                return false;
            }
        }

        /// <summary>
        /// Marks one character as used in notes and adds 1 to its notes count in
        /// characterUsageArray, so calling it twice with the same character counts it twice. The
        /// index comes from GetAlphaIndex on the one-character string, and both fields touched are
        /// the notes-specific ones, kept apart from any other usage counts in the same entry.
        /// </summary>
        private void CheckAlphaUsageNotes(char theChar)
        {
            int index = GetAlphaIndex(theChar.ToString());

            this.characterUsageArray[index].characterUsedNotes = true;

            this.characterUsageArray[index].characterCountNotes++;
        }

        #endregion
    }
}
