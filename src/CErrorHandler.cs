/*
 * Maps each error code to a key in the language file beside the executable, reads that key's text
 * from the STRINGS section, hands the text back through the ref parameter and writes it to the log
 * given at construction. The key map is static and shared by every instance, while the log is set
 * once per instance. A code with no entry in the map makes the dictionary indexer throw
 * KeyNotFoundException before anything is read or logged.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace eSConv
{
    /// <summary>
    /// Gives the language file's message for an error code, and logs it.
    /// </summary>
    public class CErrorHandler
    {
        /// <summary>
        /// Set only by the constructor. fnHandleError writes every message it resolves here.
        /// </summary>
        private CErrLogging m_errLogging;

        /// <summary>
        /// The language file key of each error code's message
        /// </summary>
        private static readonly Dictionary<eErrorCodes, string> m_dictMessageKeys = new Dictionary<eErrorCodes, string>
        {
            { eErrorCodes.TDC_ERROR_CONFIG_INI_NOT_FOUND, "IDS_INI_FILE_NOT_FOUND" },
            { eErrorCodes.TDC_ERROR_AB_XSL_NOT_FOUND, "IDS_AB_XSL_NOT_FOUND" },
            { eErrorCodes.TDC_ERROR_TEMPL_XSL_NOT_FOUND, "IDS_TEMPL_XSL_NOT_FOUND" },
            { eErrorCodes.TDC_ERROR_INPUT_FILE_NOT_FOUND, "IDS_INPUT_FILE_NOT_FOUND" },
            { eErrorCodes.TDC_ERROR_INVALID_OUTPUT_FILE_SELECTED, "IDS_INVALID_FILE_PATH" },
            { eErrorCodes.TDC_ERROR_CONFIG_INI_DEFECT, "IDS_INI_FILE_ERROR" },
            { eErrorCodes.TDC_ERROR_AB_XSL_DEFECT, "IDS_AB_XSL_ERROR" },
            { eErrorCodes.TDC_ERROR_TEMPL_XSL_DEFECT, "IDS_TEMPL_XSL_ERROR" },
            { eErrorCodes.TDC_ERROR_INPUT_FILE_DEFECT, "IDS_INPUT_FILE_ERROR" },
            { eErrorCodes.TDC_ERROR_DEFECTIVE_POSTPROCESSING_FILE, "IDS_POSTPROCESSING_FILE_DEFECTIVE" },
            { eErrorCodes.TDC_ERROR_AB_CONV_FAIL, "IDS_CONV_ERROR_AB" },
            { eErrorCodes.TDC_ERROR_TEMPL_CONV_FAIL, "IDS_CONV_ERROR_TEMPL" },
            { eErrorCodes.TDC_ERROR_E_FILING_CONV_FAIL, "IDS_CONV_ERROR_BOX" },
            { eErrorCodes.TDC_ERROR_FILE_PATH, "IDS_INVALID_FILE_PATH" },
            { eErrorCodes.TDC_ERROR_BOX_LIB_NOT_FOUND, "IDS_BOX_CONV_LIB_NOT_FOUND" },
            { eErrorCodes.TDC_ERROR_UNAUTH_ACESS_EXP, "IDS_FILE_DENIED" },
            { eErrorCodes.TDC_ERROR_DISK_FULL, "IDS_DISKFULL_ERROR" },
            { eErrorCodes.TDC_OUTPUTFILE_ACCESS_DENIED, "IDS_OUTPUTFILE_ACCESS_DENIED" },
            { eErrorCodes.TDC_OUTPUTFOLDER_ACCESS_DENIED, "IDS_OUTPUTFOLDER_ACCESS_DENIED" },
            { eErrorCodes.TDC_OUTPUT_PWD_INCORRECT, "IDS_OUTPUT_PWD_INCORRECT" },
            { eErrorCodes.TDC_ERROR_METASCAN_TEMPL_XSL_NOT_FOUND, "IDS_METASCAN_TEMPL_XSL_NOT_FOUND" },
            { eErrorCodes.TDC_ERROR_METASCAN_TEMPL_LOG_XSL_NOT_FOUND, "IDS_METASCAN_TEMPL_LOG_XSL_NOT_FOUND" },
            { eErrorCodes.TDC_ERROR_DISK_FULL_IN_C_DRIVE, "IDS_NOT_ENOUGH_SPACE" },
            { eErrorCodes.TDC_METASCAN_TEMPL_XSL_DEFECTIVE, "IDS_METASCAN_TEMPL_XSL_DEFECTIVE" },
            { eErrorCodes.TDC_METASCAN_TEMPL_LOG_XSL_DEFECTIVE, "IDS_METASCAN_TEMPL_LOG_XSL_DEFECTIVE" },
            { eErrorCodes.TDC_ERROR_INPUT_FOLDER, "IDS_INPUT_FILE_ERROR_INVALID" },
            { eErrorCodes.TDC_ERROR_INPUT_FILE, "IDS_INPUT_FILE_NOT_FOUND" },
            { eErrorCodes.TDC_ERROR_CONTROLLERNAME_BLANK, "IDS_CONTROLLERNAME_BLANK" },
            { eErrorCodes.TDC_POSTPROCESSING_FILE_NOT_FOUND, "IDS_POSTPROCESSING_FILE_NOT_FOUND" }
        };

        /// <summary>
        /// Only stores the log. The language file is not touched until fnHandleError runs, so a
        /// missing file shows up on the first handled error, not here.
        /// </summary>
        public CErrorHandler(ref CErrLogging errLogging)
        {
            m_errLogging = errLogging;
        }

        /// <summary>
        /// Puts the message of eErrorCode in strErrMsg and logs it.
        /// </summary>
        public void fnHandleError(eErrorCodes eErrorCode, ref string strErrMsg)
        {
            // The language file is found next to the running executable rather than in the working
            // directory. It is located again on every call, so each message reflects the file as
            // it is at that moment.
            string szLangIniFilePath = Path.GetDirectoryName(Application.ExecutablePath) + "\\DataConvt_Language.ini";
            // Codes that share a key get the same text. For example, TDC_ERROR_INPUT_FILE and
            // TDC_ERROR_INPUT_FILE_NOT_FOUND both read IDS_INPUT_FILE_NOT_FOUND.
            strErrMsg = CConvMainDlg.GetIniValue("STRINGS", m_dictMessageKeys[eErrorCode], szLangIniFilePath);
            // The log line is the code's enum name, a colon and the text. For example,
            // TDC_OUTPUT_PWD_INCORRECT logs as "TDC_OUTPUT_PWD_INCORRECT: The password is
            // incorrect." when the language file holds the text the tests expect.
            m_errLogging.fnErrorLog(eErrorCode.ToString() + ": " + strErrMsg);
        }
    }
}
