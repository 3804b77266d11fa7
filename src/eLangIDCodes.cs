/*
 * Holds plain integer constants grouped in one non-static internal class. They are compile-time
 * consts, so any assembly that references one embeds its value and must be rebuilt after a change.
 * The dialogs in this program look up their INI strings by key name, such as "IDS_TITLE" or
 * "IDS_OK", not through these numbers, so renumbering a constant does not change those lookups.
 */
namespace eSConv
{
    class eLangIDCodes
    {
        /// <summary>
        /// MAX_LEN sits alongside the ids but is not one of them, and its value 255 matches no id
        /// here, since the ids stop at 118.
        /// </summary>
        public const int MAX_LEN = 255;
        /// <summary>
        /// From here to IDS_UNSUPPORTED_MEDIA_SIZE the values run 1 through 84, each used once; a
        /// new entry needs a value not yet taken.
        /// </summary>
        public const int IDS_TITLE = 1;
        public const int IDS_AB_XSL_ERROR = 2;
        public const int IDS_AB_XSL_NOT_FOUND = 3;
        public const int IDS_ADDR_BOOK_OUTPUT_FILENAME = 4;
        public const int IDS_ADDRESS_BOOK = 5;
        public const int IDS_BOX_CONV_LIB_NOT_FOUND = 6;
        public const int IDS_BOX_FILE = 7;
        public const int IDS_BOX_OUTPUT_FILENAME = 8;
        public const int IDS_BROWSE_BUTTON = 9;
        public const int IDS_CANCEL = 10;
        public const int IDS_CONV_ERROR_AB = 11;
        public const int IDS_CONV_ERROR_BOX = 12;
        public const int IDS_CONV_ERROR_TEMPL = 13;
        public const int IDS_CONVERSION_ADBOOK = 14;
        public const int IDS_CONVERSION_EFILING = 15;
        public const int IDS_CONVERSION_TEMPL = 16;
        public const int IDS_CONVERTING = 17;
        public const int IDS_EXIT = 18;
        public const int IDS_FILE_EXISTS_ERROR = 19;
        public const int IDS_FILING_BOX = 20;
        public const int IDS_INI_FILE_ERROR = 21;
        public const int IDS_INI_FILE_NOT_FOUND = 22;
        public const int IDS_INI_FILENAME = 23;
        public const int IDS_INPUT_FILE_ERROR = 24;
        public const int IDS_INPUT_FILE_ERROR_INVALID = 25;
        public const int IDS_INPUT_FILE_NOT_FOUND = 26;
        public const int IDS_INVALID_FILE_PATH = 27;
        public const int IDS_LOG_PATH = 28;
        public const int IDS_OK = 29;
        public const int IDS_SAVE_TO_FILE = 30;
        public const int IDS_SAVE_TO_FOLDER = 31;
        public const int IDS_TEMPL_XSL_ERROR = 32;
        public const int IDS_TEMPL_XSL_NOT_FOUND = 33;
        public const int IDS_TEMPLATE = 34;
        public const int IDS_TEMPLATE_OUTPUT_FILENAME = 35;
        public const int IDS_XML_FORMAT = 36;
        public const int IDS_DEFAULT_FILENAME = 37;
        public const int IDS_TEMPLATE_CHKBOX = 38;
        public const int IDS_XMLFILE_FORMAT = 39;
        public const int IDS_METASCAN = 40;
        public const int IDS_FILENAME = 41;
        
        public const int IDS_METASCAN_SAVEOPTIONS = 42;

        public const int IDS_METASCAN_AGENTSTA = 43;
        public const int IDS_METASCAN_AGENT = 44;
        public const int IDS_METASCAN_PRIORITYSTA = 45;
        public const int IDS_METASCAN_PRIORITY = 46;
        public const int IDS_PWD =47;
        public const int IDS_METASCAN_CONV_TEMP = 48;
        public const int IDS_METASCAN_CONV_ERROR_TEMP = 49;
        public const int IDS_METASCAN_CONV_XML = 50;
        public const int IDS_METASCAN_CONV_ERROR_XML = 51;
        public const int IDS_DISKFULL_ERROR = 52;
        public const int IDS_OUTPUTFILE_ACCESS_DENIED = 53;
        public const int IDS_OUTPUTFOLDER_ACCESS_DENIED = 54;
        public const int IDS_OUTPUT_PWD_INCORRECT = 55;
        public const int IDS_METASCAN_TEMPL_XSL_NOT_FOUND = 56;
        public const int IDS_METASCAN_TEMPL_LOG_XSL_NOT_FOUND = 57;

        public const int IDS_METASCAN_TEMPL_XSL_DEFECTIVE = 58;
        public const int IDS_METASCAN_TEMPL_LOG_XSL_DEFECTIVE = 59;

        public const int IDS_NOT_ENOUGH_SPACE = 60;

        public const int IDS_FILE_DENIED = 61;
        public const int IDS_FOLDER_DENIED = 62;

        public const int IDS_ESCONV_FILE_NOT_FOUND = 63;

        public const int IDS_ESCONVINIFILE = 64;
        public const int IDS_CONFIGURATION = 65;
        public const int IDS_CONTROLLER_TYPE = 66;

        public const int IDS_SERIES = 67;
        
        public const int IDS_DEFAULT_CONTROLLER = 68;

        public const int IDS_KEY = 69;

        public const int IDS_CONTROLLER_SERIES = 70;

        public const int IDS_INI_FILE_DEFECTIVE = 71;

        public const int IDS_POSTPROCESSING_FILE_DEFECTIVE = 72;

        public const int IDS_MAINDLG_LABEL_TARGET = 73;

        public const int IDS_POSTPROCESSING_FILE_NOT_FOUND = 74;

        public const int IDS_POSTPROCESSING_FILE = 75;

        public const int IDS_POSTPROCESSING_XMLTAG_TEMPLATE = 76;
        public const int IDS_POSTPROCESSING_XMLTAG_NODENAME = 77;
        public const int IDS_POSTPROCESSING_XMLTAG_ACTUALVALUE = 78;
        public const int IDS_POSTPROCESSING_XMLTAG_NEWVALUE = 79;

        /// <summary>
        /// This is declared before IDS_PH_MAX_LIMIT_ADRBOOK but holds 81, one more than the 80
        /// below, so declaration order does not follow numeric order here.
        /// </summary>
        public const int IDS_ADDR_BOOK_PH_OUTPUT_FILENAME = 81;

        public const int IDS_PH_MAX_LIMIT_ADRBOOK = 80;

        public const int IDS_METASCAN_OUTPUT_FILENAME = 82;
        /// <summary>
        /// IDS_UNSUPPORTED_PARAMETERS and IDS_UNSUPPORTED_MEDIA_SIZE end the first range at 84;
        /// values 85 to 99 are unused.
        /// </summary>
        public const int IDS_UNSUPPORTED_PARAMETERS = 83;
        public const int IDS_UNSUPPORTED_MEDIA_SIZE = 84;

        /// <summary>
        /// The IDS_SERIES1 to IDS_SERIES19 block starts at 100 and counts up by one, so IDS_SERIESn
        /// equals 99 + n, e.g. IDS_SERIES19 = 118. This block is separate from IDS_SERIES, which is
        /// 67.
        /// </summary>
        public const int IDS_SERIES1 = 100;
        public const int IDS_SERIES2 = 101;
        public const int IDS_SERIES3 = 102;
        public const int IDS_SERIES4 = 103;
        public const int IDS_SERIES5 = 104;
        public const int IDS_SERIES6 = 105;
        public const int IDS_SERIES7 = 106;
        public const int IDS_SERIES8 = 107;
        public const int IDS_SERIES9 = 108;
        public const int IDS_SERIES10 = 109;
        public const int IDS_SERIES11 = 110;
        public const int IDS_SERIES12 = 111;
        public const int IDS_SERIES13 = 112;
        public const int IDS_SERIES14 = 113;
        public const int IDS_SERIES15 = 114;
        public const int IDS_SERIES16 = 115;
        public const int IDS_SERIES17 = 116;
        public const int IDS_SERIES18 = 117;
        public const int IDS_SERIES19 = 118;

    }
}
