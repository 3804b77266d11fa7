using System.IO;
using System.Text;
using System.Windows.Forms;

namespace eSConv
{
    /// <summary>
    /// This class takes care of opening DataConvt.ini file
    /// </summary>
    public class CIniFile
    {
        /// <summary>
        /// Path to Ini file
        /// </summary>
        private string m_strPath;
        /// <summary>
        /// status
        /// </summary>
        /// <remarks>To check if flie exists or not</remarks>
        private bool m_bStatus;
        /// <summary>
        /// The XSL file name is empty in INI file
        /// </summary>
        private const string m_strErrorMsg = "The XSL file name is empty in INI file";
        /// <summary>
        /// Maximum length of the value read from the file
        /// </summary>
        private const int m_nMAXPATH = 256;
        /// <summary>
        /// Zero
        /// </summary>
        private const int m_nZero = 0;
        private const string m_strSlash = "\\";

        /// <summary>
        /// This method combines the path and the file data
        /// </summary>
        /// <param name="strINIPath"></param>
        public CIniFile(string strINIPath)
        {
            // The INI name is taken relative to the executable's folder, so callers pass only a
            // file name.
            m_strPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\";
            m_strPath += strINIPath;
            // The status is fixed at construction. A file created or deleted later is not noticed;
            // callers query it through fnGetStatus.
            if (File.Exists(m_strPath) == true)
            {
                m_bStatus = true;
            }
            else
            {
                m_bStatus = false;
            }
        }

        /// <summary>
        /// a function that takes care of writin the folder with existing information
        /// </summary>
        /// <remarks>Not Implemented</remarks>
        public static void fnIniWriteValue(){ }

        /// <summary>
        /// a function to read the file
        /// </summary>
        /// <param name="strSection"></param>
        /// <param name="strKey"></param>
        /// <param name="errLogging"></param>
        /// <returns></returns>
        public string fnIniReadValue(string strSection, string strKey, ref CErrLogging errLogging)
        {
            // Values longer than 255 characters are truncated by GetPrivateProfileString, because
            // the buffer holds 256 including the terminator.
            StringBuilder szValue = new StringBuilder(m_nMAXPATH);
            int nRetVal = NativeMethods.GetPrivateProfileString(strSection, strKey, null, szValue,
                m_nMAXPATH, m_strPath);
            // A zero return means a missing or empty key. It is logged but not thrown, so the
            // caller gets an empty string and has to check it.
            if (nRetVal == m_nZero)
            {
                errLogging.fnErrorLog(m_strErrorMsg);
            }
            return szValue.ToString();
        }

        public bool fnGetStatus()
        {
            return m_bStatus;
        }
    }
}
