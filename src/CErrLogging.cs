using System;
using System.IO;
using System.Text;

namespace eSConv
{
    // Summary description for Class CErrLogging
    public class CErrLogging
    {
        #region CONSTRUCTORS

        // Summary description for Constructor CErrLogging
        public CErrLogging(String strPath)
        {
            // Log File name is eSMartConverter_LOG appended by current date time
            String strPathexe = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            szLangIniFilePath = strPathexe + "\\DataConvt_Language.ini";

            strPath += "\\";
            strPath += CConvMainDlg.GetIniValue("STRINGS", "IDS_LOG_PATH", szLangIniFilePath);
            // One log file per instance, named by prefix and creation second, for example
            // prefix20240131-142005.log; instances made in the same second share a file.
            strPath += DateTime.Now.ToString("yyyyMMdd-HHmmss");
            strPath += m_ksLogFileExt;  // append log file extension
            m_ksLogFile = strPath;
            // Current date time for log file
            fnGetTime();
        } // End of constructor CErrLogging

        #endregion

        #region PUBLIC_METHODS

        // Function to get Date and Time
        private void fnGetTime()
        {
            // Each entry is prefixed with local short date and long time using the current
            // culture, then " ==> ".
            m_strLogFormat = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + m_ksArrow;
        }// End of function fnGetTime

        // Function to log Messages to eSMartConverter_LOG
        public void fnErrorLog(String strErrMsg)
        {
            // For adding date time
            fnGetTime();

            // Write to log file eSMartConverter_LOG
            try
            {
                // The first message creates the file and later messages append to it; each write
                // opens and closes the file.
                if (!File.Exists(m_ksLogFile))
                {
                    using (StreamWriter strmwrFile = File.CreateText(m_ksLogFile))
                    {
                        strmwrFile.WriteLine(m_strLogFormat + strErrMsg);
                        strmwrFile.Flush();
                        strmwrFile.Close();
                    }
                }
                else
                {
                    using (StreamWriter strmwrFile = File.AppendText(m_ksLogFile))
                    {
                        strmwrFile.WriteLine(m_strLogFormat + strErrMsg);
                        strmwrFile.Flush();
                        strmwrFile.Close();
                    }
                }
            }
            catch (IOException ex)
            {
                // Rethrowing with throw ex resets the stack trace to this line.
                throw ex;
            }
        }// End of function fnErrorLog
        #endregion

        #region CONSTANT MEMBERS
        const String m_ksSpace      = " ";
        const String m_ksArrow      = " ==> ";
        private const String m_strSlash = "\\";
        #endregion

        #region PRIVATE_DATA_MEMBERS
        private String m_ksLogFileExt = ".log";          // Log File extension

        private String m_ksLogFile;		                    // Holds Log File Path and Name

        private String m_strLogFormat;                       // Log File Date Time Format

        String szLangIniFilePath;
        #endregion

    } // End of Class CErrLogging
} // End of Namespace eSConv
