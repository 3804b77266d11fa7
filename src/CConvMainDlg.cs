/*
 * Main window of a file converter. It reads its captions, controller lists and model names from a
 * language ini, and the controller series from a configuration ini, using the Win32 profile
 * functions. The chosen target controller decides which conversion kinds are enabled. The radio
 * buttons and path text boxes decide whether OK is enabled, through fnValidateFileExt.
 * fnMainOKClick maps the checked radio to an eConvType and fills the path, XSL and DLL fields,
 * then runs the Box or the other conversion on a worker. It then reads m_enumConvStatus back and
 * shows the matching language text. m_szComboBoxSelection, which the Target handler stores, is
 * shared by isPhoenixDragon, fnValidateFileExt and the template post-processing.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Text;
using System.ComponentModel;
using System.Xml;
using System.Xml.XPath;
using static eSConv.NativeMethods;

namespace eSConv
{
    public partial class CConvMainDlg : System.Windows.Forms.Form
    {
        #region Declaration

        /// <summary>
        /// Section of the language file that holds every text looked up with it in this class.
        /// </summary>
        private const string m_strLangIniHeader = "STRINGS";
        /// <summary>
        /// Serves both as the section name in temp.ini and as the XSL key for template conversion
        /// in DataConvt.ini.
        /// </summary>
        private const string m_ksTempl = "Template";
        /// <summary>
        /// XSL key in DataConvt.ini for the address book conversion.
        /// </summary>
        private const string m_ksAddBook = "AddressBook";
        /// <summary>
        /// Output extension accepted only for targets where isPhoenixDragon is above zero; it is
        /// also appended to their suggested address book name.
        /// </summary>
        private const string m_ksExtCSV = ".csv";
        /// <summary>
        /// Extensions are compared case-insensitively in fnValidateFileExt, so ".XML" fits as well
        /// as ".xml".
        /// </summary>
        private const string m_ksExtXML = ".xml";
        private const string m_ksExtTBF = ".tbf";
        /// <summary>
        /// Standard numeric format string with three decimal places.
        /// </summary>
        private const string m_ksTimeFormat = "F3";
        private const string m_ksTimeTaken = "Time taken for conversion (s): ";
        /// <summary>
        /// Returned by GetIniValue whenever nothing was read, so callers compare against it to
        /// detect a missing key; a real value with this exact text cannot be told apart.
        /// </summary>
        private const string m_ksInvalidString = "Invalid String!!!";
        /// <summary>
        /// IniReadValue accepts only these two spellings; "Off" or "OFF " do not match.
        /// </summary>
        public const string OFF = "OFF";
        public const string off = "off";
        // Windows error codes returned by the Box library
        private const uint ERROR_NOT_SUPPORTED = 50;
        private const uint ERROR_INVALID_PARAMETER = 87;
        private const uint ERROR_FILE_CORRUPT = 1392;
        private const uint ERROR_INCORRECT_SIZE = 1462;

        /// <summary>
        /// Full path of DataConvt_Language.ini beside the executable; set in the constructor, set
        /// again by fnupdateTargetControllerList and exposed by GetFilePath.
        /// </summary>
        private string szLangIniFilePath;
        /// <summary>
        /// Exe folder plus the IDS_ESCONVINIFILE text, joined with no separator, so that text must
        /// itself begin with a path separator.
        /// </summary>
        private string m_szIniFilePath;
        /// <summary>
        /// Same language value as the one used for m_szIniFilePath, kept as the relative part for
        /// fnupdateTargetControllerList.
        /// </summary>
        private string m_szStreSConvIniFile;
        /// <summary>
        /// Section and key names for the configuration file; they are read from the language file
        /// rather than fixed here.
        /// </summary>
        private string m_szStrConfiguration;
        private string m_szStrControllerType;
        private string m_szStrSeries;
        private string m_szStrControllerSeries;
        private string m_szStrDefaultController;
        private string m_szStrKey;
        /// <summary>
        /// Number of Target entries fnupdateTargetControllerList reads; zero or less leads to the
        /// defective-file message and process exit.
        /// </summary>
        private int m_nMaxControllerTypeTarget;
        /// <summary>
        /// Configuration section that holds the Target series keys.
        /// </summary>
        private string m_szStrControllerSeriesT;
        /// <summary>
        /// Model names read from numbered language keys; they are compared with the Target combo
        /// text by exact string equality.
        /// </summary>
        private string m_szModelNameReuss;
        private string m_szModelNameWeiss2;
        private string m_szModelNameShashta;
        private string m_szModelNameShashtina;
        private string m_szModelNameCJ;
        private string m_szModelNamePHD;
        private string m_szModelNamePHD1;
        private string m_szModelNamePHD2;

        /// <summary>
        /// Created once in the constructor and passed by reference to each CErrorHandler and
        /// CIniFile, so all messages go to one log.
        /// </summary>
        private CErrLogging m_errLogging;
        /// <summary>
        /// Its integer value indexes szXslKeys, eXslNotFound, szSuccessKeys and szErrorKeys in
        /// fnMainOKClick, so the order of those arrays must follow the enum values.
        /// </summary>
        private eConvType m_eConvSel;
        /// <summary>
        /// Result of the last conversion, written by the conversion code and read in fnMainOKClick
        /// to pick the message.
        /// </summary>
        private enConvStatus m_enumConvStatus;
        private string m_strInFilePath;
        private string m_strOutFilePath;
        /// <summary>
        /// Set only when a template is decrypted to a temporary file; reset to null at the start of
        /// each run and deleted after it.
        /// </summary>
        private string m_strTempFilePath;
        private string m_strXSLFile;
        private string m_strXSLFile2;
        private string m_strHashDllPath;
        private string m_strEncDllPath;
        private string m_meta_selectedAgent;
        private string m_meta_priorityDestination;
        private bool m_DisplayDiscardedMessage;
        /// <summary>
        /// Progress counters for the Box conversion, reset to zero before each run.
        /// </summary>
        private int m_nPercentComplete;
        private uint pdwPercentComplete;
        private uint pdwNumDocs;
        private uint pdwTotalDocs;
        /// <summary>
        /// Event handles created anew for each Box run in fnMainOKClick.
        /// </summary>
        private IntPtr AbortHandle;
        private IntPtr StatusHandle;
        /// <summary>
        /// fnMainOKClick polls IsBusy on this worker to wait for the Box conversion to end.
        /// </summary>
        private BackgroundWorker bw;
        private string process_xmlfile;
        private TimeSpan totalTimeTakenForConversion;

        /// <summary>
        /// Builds the dialog, fills the From list from the configuration file named in the language
        /// file and selects its first entry, whose handler fills the Target list.
        /// </summary>
        public CConvMainDlg()
        {
            // Must run first: every later line touches designer-created controls.
            InitializeComponent();
            string szExeFolder = Path.GetDirectoryName(Application.ExecutablePath);
            // The logger exists before anything below can report a message.
            m_errLogging = new CErrLogging(szExeFolder);
            szLangIniFilePath = szExeFolder + "\\DataConvt_Language.ini";
            // A missing IDS_ESCONVINIFILE key yields the exe folder plus m_ksInvalidString; that
            // file does not exist, so the count below reads 0 and the From list stays empty.
            m_szIniFilePath = szExeFolder + GetIniValue(m_strLangIniHeader, "IDS_ESCONVINIFILE", szLangIniFilePath);
            m_szStrConfiguration = GetIniValue(m_strLangIniHeader, "IDS_CONFIGURATION", szLangIniFilePath);
            m_szStrControllerType = GetIniValue(m_strLangIniHeader, "IDS_CONTROLLER_TYPE", szLangIniFilePath);
            m_szStrControllerSeries = GetIniValue(m_strLangIniHeader, "IDS_CONTROLLER_SERIES", szLangIniFilePath);
            m_szStrSeries = GetIniValue(m_strLangIniHeader, "IDS_SERIES", szLangIniFilePath);
            // The keys "102" to "109" are language-file keys whose texts are the model names
            // compared against the Target selection.
            m_szModelNameReuss = GetIniValue(m_strLangIniHeader, "102", szLangIniFilePath);
            m_szModelNameWeiss2 = GetIniValue(m_strLangIniHeader, "103", szLangIniFilePath);
            m_szModelNameShashta = GetIniValue(m_strLangIniHeader, "104", szLangIniFilePath);
            m_szModelNameShashtina = GetIniValue(m_strLangIniHeader, "105", szLangIniFilePath);
            m_szModelNameCJ = GetIniValue(m_strLangIniHeader, "106", szLangIniFilePath);
            m_szModelNamePHD = GetIniValue(m_strLangIniHeader, "107", szLangIniFilePath);
            m_szModelNamePHD1 = GetIniValue(m_strLangIniHeader, "108", szLangIniFilePath);
            m_szModelNamePHD2 = GetIniValue(m_strLangIniHeader, "109", szLangIniFilePath);
            // Both combos must already hold items from the designer, or setting index 0 throws
            // ArgumentOutOfRangeException.
            METASCAN_TEMP_PANEL_LIMIT1_COMBO.SelectedIndex = 0;
            METASCAN_TEMP_PANEL_LIMIT2_COMBO.SelectedIndex = 0;

            // Like the Target list, the From list holds numbers that are language-file keys.
            int nFromCount = GetPrivateProfileInt(m_szStrConfiguration, m_szStrControllerType, 0, m_szIniFilePath);
            // Series keys are 1-based: with a count of 3, Series1, Series2 and Series3 are read.
            // Each integer found is looked up as a language key; a missing SeriesN reads as 0, and
            // the entry then shows the language text under key "0" or m_ksInvalidString.
            for (int nSeriesNumber = 1; nSeriesNumber <= nFromCount; nSeriesNumber++)
            {
                int nResult = GetPrivateProfileInt(m_szStrControllerSeries, m_szStrSeries + nSeriesNumber.ToString(), 0, m_szIniFilePath);
                FROMCONTROLLER_COMBO.Items.Add(GetIniValue(m_strLangIniHeader, nResult.ToString(), szLangIniFilePath));
            }
            // With no From entry (no configuration file) the handler runs anyway and ends in its
            // message.
            if (FROMCONTROLLER_COMBO.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, whose handler fills the Target
                // list.
                FROMCONTROLLER_COMBO.SelectedIndex = 0;
            }
            else
            {
                FROMCONTROLLER_COMBO_SelectedIndexChanged(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Re-reads the section and key names, checks that the configuration file exists, and fills
        /// TARGETCONTROLLER_COMBO with m_nMaxControllerTypeTarget entries mapped through the
        /// language file. It then shows the default controller. A bad path returns with a message
        /// and leaves the list untouched. Any missing or unreadable entry shows the defective-file
        /// message and ends the whole process through Environment.Exit(0), so the caller never gets
        /// control back.
        /// </summary>
        public void fnupdateTargetControllerList()
      {
          string szExeFolder = null;
          string szIniFilePath = null;
          int nLoopC = 0;

          szExeFolder = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
          // Overwrites the field with the same path the constructor built.
          szLangIniFilePath = szExeFolder + "\\DataConvt_Language.ini";

          CErrorHandler errHandler = new CErrorHandler(ref m_errLogging);

          StringBuilder szErrorMsg = new StringBuilder(eLangIDCodes.MAX_LEN);

          m_szStreSConvIniFile = CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_ESCONVINIFILE", szLangIniFilePath);

          m_szStrConfiguration = CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_CONFIGURATION", szLangIniFilePath);
          m_szStrControllerType = CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_CONTROLLER_TYPE", szLangIniFilePath);
          m_szStrSeries = CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_SERIES", szLangIniFilePath);
          m_szStrControllerSeries = CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_CONTROLLER_SERIES", szLangIniFilePath);
          m_szStrDefaultController = CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_DEFAULT_CONTROLLER", szLangIniFilePath);
          m_szStrKey = CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_KEY", szLangIniFilePath);

          // Same join as m_szIniFilePath: exe folder plus the language value, with no separator
          // added.
          szIniFilePath = szExeFolder + m_szStreSConvIniFile;

          string szErrMsg = null;

              if ((File.Exists(szIniFilePath)) && (Directory.Exists(szExeFolder)))
              {
                  try
                  {
                      // The FileInfo object is discarded; only the exceptions its constructor
                      // throws for a malformed path are used.
                      new FileInfo(szIniFilePath);
                  }

                  catch (PathTooLongException)
                  {
                      // Each catch reports the same path error and returns before the Target list
                      // is cleared.
                      errHandler.fnHandleError(eErrorCodes.TDC_ERROR_FILE_PATH, ref szErrMsg);
                      fnDisplayMessageBox(szErrMsg);
                      return;

                  }
                  catch (DirectoryNotFoundException)
                  {
                      errHandler.fnHandleError(eErrorCodes.TDC_ERROR_FILE_PATH, ref szErrMsg);
                      fnDisplayMessageBox(szErrMsg);
                      return;
                  }
                  catch (NotSupportedException)
                  {
                      errHandler.fnHandleError(eErrorCodes.TDC_ERROR_FILE_PATH, ref szErrMsg);
                      fnDisplayMessageBox(szErrMsg);
                      return;
                  }
                  catch (ArgumentException)
                  {
                      errHandler.fnHandleError(eErrorCodes.TDC_ERROR_FILE_PATH, ref szErrMsg);
                      fnDisplayMessageBox(szErrMsg);
                      return;
                  }
                  catch (UnauthorizedAccessException)
                  {
                     errHandler.fnHandleError(eErrorCodes.TDC_ERROR_FILE_PATH, ref szErrMsg);
                     fnDisplayMessageBox(szErrMsg);
                     return;
                  }

                  // Cleared before refilling, so repeated calls, one per From change, do not pile
                  // up entries.
                  TARGETCONTROLLER_COMBO.Items.Clear();

                  if (m_nMaxControllerTypeTarget > 0)
                  {
                      for (nLoopC = 0; nLoopC < m_nMaxControllerTypeTarget; nLoopC++)
                      {
                          // A fresh builder for each entry, because the builder object itself is
                          // added as the item and shows through its ToString.
                          StringBuilder szBuffTemp = new StringBuilder(eLangIDCodes.MAX_LEN);
                          int nSeriesNumber = nLoopC + 1;
                          string szSeries = null;
                          string szSeriesValue = null;

                          //Building series key string
                          szSeries = m_szStrSeries + nSeriesNumber.ToString();
                          // GetPrivateProfileInt gives the default 0 for a missing or non-numeric
                          // value, so 0 or a negative value counts as a defective file.
                          int nResult = GetPrivateProfileInt(m_szStrControllerSeriesT, szSeries, 0, szIniFilePath);
                          if (nResult > 0)
                          {

                              szSeriesValue = nResult.ToString();
                              // GetIniValue never returns an empty string: a missing language key
                              // reads as its placeholder text, which is checked for too.
                              szBuffTemp.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, szSeriesValue, szLangIniFilePath));

                              int nBuffTempLength = szBuffTemp.Length;

                              // The length test and the placeholder test together reject a series
                              // number that has no text in the language file.
                              if ((nBuffTempLength != 0) && (szBuffTemp.ToString() != m_ksInvalidString))
                              {
                                  TARGETCONTROLLER_COMBO.Items.Add(szBuffTemp);
                              }

                              else
                              {
                                  szErrorMsg.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_INI_FILE_DEFECTIVE", szLangIniFilePath)); //Internal data error
                                  fnDisplayMessageBox(szErrorMsg.ToString());
                                  // Environment.Exit ends the process at once with exit code 0;
                                  // nothing after this line, nor the caller, runs.
                                  Environment.Exit(0);

                              }
                          }

                          else
                          {
                              szErrorMsg.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_INI_FILE_DEFECTIVE", szLangIniFilePath)); //Internal data error
                              fnDisplayMessageBox(szErrorMsg.ToString());
                              Environment.Exit(0);
                          }
                      }
                  }

                  else
                  {
                      szErrorMsg.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_INI_FILE_DEFECTIVE", szLangIniFilePath)); //Internal data error
                      fnDisplayMessageBox(szErrorMsg.ToString());
                      Environment.Exit(0);
                  }
              }

              else
              {
                  szErrorMsg.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_ESCONV_FILE_NOT_FOUND", szLangIniFilePath));
                  fnDisplayMessageBox(szErrorMsg.ToString());
                  Environment.Exit(0);
              }

              StringBuilder szReturnTemp = new StringBuilder(eLangIDCodes.MAX_LEN);
              // The default controller is a number in the configuration file, looked up as a
              // language key in the same way as the series entries.
              int nResultDefault = GetPrivateProfileInt(m_szStrDefaultController, m_szStrKey, 0, szIniFilePath);
              if (nResultDefault > 0)
              {
                  string szDefKeyValue;
                  szDefKeyValue = nResultDefault.ToString();
                  szReturnTemp.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, szDefKeyValue, szLangIniFilePath));

                  int nReturnTempLength = szReturnTemp.Length;

                  if ((nReturnTempLength != 0) && (szReturnTemp.ToString() != m_ksInvalidString))
                  {
                      // Sets the shown text to the default; DropDownList is applied afterwards, so
                      // from then on only listed items can be chosen.
                      TARGETCONTROLLER_COMBO.Text = szReturnTemp.ToString();
                      TARGETCONTROLLER_COMBO.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                          | System.Windows.Forms.AnchorStyles.Left)
                          | System.Windows.Forms.AnchorStyles.Right;
                      TARGETCONTROLLER_COMBO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                      TARGETCONTROLLER_COMBO.FormattingEnabled = false;
                  }
                  else
                  {
                      szErrorMsg.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_INI_FILE_DEFECTIVE", szLangIniFilePath)); //Internal data error
                      fnDisplayMessageBox(szErrorMsg.ToString());
                      Environment.Exit(0);

                  }
              }

              else
              {
                  szErrorMsg.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_INI_FILE_DEFECTIVE", szLangIniFilePath));
                  fnDisplayMessageBox(szErrorMsg.ToString());
                  Environment.Exit(0);
              }
     }

        // IniReadValue must return true when OFF is returned in temp.ini. This function takes the TEMP path and retrieves the visibility of the Template dialog.
        public bool IniReadValue()
        {
            // If TEMP is unset the variable reads as null and the path becomes "\temp.ini" on the
            // current drive.
            string szTempIniPath = System.Environment.GetEnvironmentVariable("TEMP") + "\\temp.ini";

            if (File.Exists(szTempIniPath))
            {
                // A missing Enable key reads as m_ksInvalidString, which is not OFF, so the method
                // returns false.
                string temp = GetIniValue(m_ksTempl, "Enable", szTempIniPath);

                if (CConvMainDlg.OFF == temp || CConvMainDlg.off == temp)
                {
                    return (true);
                }

                return (false);
            }

            return false;
        }


        /// <summary>
        /// Reads one value into a 256-character buffer with a null default, so values longer than
        /// 255 characters are cut. Zero characters copied means a missing file, a missing key or an
        /// empty value. All three return m_ksInvalidString, never an empty string.
        /// </summary>
        public static string GetIniValue(string section, string key, string filename)
        {
            int MAX_SIZE = 256;

            StringBuilder buff = new StringBuilder(MAX_SIZE);
            string defaultString = null;

            int valueLength = GetPrivateProfileString(section, key, defaultString, buff, MAX_SIZE, filename);
            if (valueLength > 0)
            {
                return (buff.ToString());
            }
            else
            {
                return (m_ksInvalidString);
            }
        }

        /// <summary>
        /// Language file path as last set by the constructor or fnupdateTargetControllerList.
        /// </summary>
        public string GetFilePath()
        {
          return szLangIniFilePath;
        }

        #endregion

        #region Methods

        #region Main Menu

        /// <summary>
        /// Disables the template controls when temp.ini says OFF, then sets every caption from the
        /// language file. Without that file it shows a fixed English message and closes the form.
        /// </summary>
        private void fnMainDlgLoad(Object sender, EventArgs e)
        {
            if (IniReadValue())
            {
                MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT.Enabled = false;
                MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT.Enabled = false;
                MAIN_DLG_TEMPLATE_RADIO_BTN.Enabled = false;
            }

            // When the file is missing, the constructor's lookups have already read
            // m_ksInvalidString; only this check stops the window from opening.
            if (File.Exists(szLangIniFilePath))
            {
                this.Text = GetIniValue(m_strLangIniHeader, "IDS_TITLE", szLangIniFilePath);

                //Address Book
                MAIN_DLG_AB_RADIO_BTN.Text = GetIniValue(m_strLangIniHeader, "IDS_ADDRESS_BOOK", szLangIniFilePath);
                MAIN_DLG_AB_IN_FILE_STAT_TEXT.Text = GetIniValue(m_strLangIniHeader, "IDS_ADDRESS_BOOK", szLangIniFilePath);
                MAIN_DLG_AB_OUT_FILE_STAT_TEXT.Text = GetIniValue(m_strLangIniHeader, "IDS_SAVE_TO_FILE", szLangIniFilePath);
                //Efiling
                String szBrowseText = GetIniValue(m_strLangIniHeader, "IDS_BROWSE_BUTTON", szLangIniFilePath);
                MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.Text = szBrowseText;
                MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.Text = szBrowseText;
                METASCAN_XML_OUT_FOLDER_BROWSE_BTN.Text = szBrowseText;
                METASCAN_TEMP_IN_FILE_BROWSE_BTN.Text = szBrowseText;
                METASCAN_XML_IN_FOLDER_BROWSE_BTN.Text = szBrowseText;
                MAIN_DLG_AB_IN_FILE_BROWSE_BTN.Text = szBrowseText;
                MAIN_DLG_AB_OUT_FILE_BROWSE_BTN.Text = szBrowseText;
                MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN.Text = szBrowseText;
                MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN.Text = szBrowseText;
                METASCAN_TEMP_OUT_FILE_BROWSE_BTN.Text = szBrowseText;
                
                //Template Driver
                String szTemplateText = GetIniValue(m_strLangIniHeader, "IDS_TEMPLATE", szLangIniFilePath);
                MAIN_DLG_TEMPLATE_RADIO_BTN.Text = szTemplateText;
                string szSaveToFileText = GetIniValue(m_strLangIniHeader, "IDS_SAVE_TO_FILE", szLangIniFilePath);
                MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT.Text = szSaveToFileText;
                MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT.Text = szTemplateText;
                //Fax Business Machine
                MAIN_DLG_BOX_OUT_FILE_STAT_TEXT.Text = szSaveToFileText;


                MAIN_DLG_EFILING_RADIO_BTN.Text = GetIniValue(m_strLangIniHeader, "IDS_FILING_BOX", szLangIniFilePath);
                MAIN_DLG_BOX_IN_FILE_STAT_TEXT.Text = GetIniValue(m_strLangIniHeader, "IDS_BOX_FILE", szLangIniFilePath);
				
																		  
                // METASCAN /////////////////                                                 
                METASCAN_XML_OUT_FOLDER_STAT_TEXT.Text = GetIniValue(m_strLangIniHeader, "IDS_SAVE_TO_FOLDER", szLangIniFilePath);
                MAIN_DLG_OK_BTN.Text = GetIniValue(m_strLangIniHeader, "IDS_OK", szLangIniFilePath);
                MAIN_DLG_EXIT_BTN.Text = GetIniValue(m_strLangIniHeader, "IDS_EXIT", szLangIniFilePath);
                ////////////////////////////////////////
                MAIN_DLG_AB_RADIO_BTN.Checked = false;
                
                MAIN_DLG_METASCAN_RADIO_BTN.Text = GetIniValue(m_strLangIniHeader, "IDS_METASCAN", szLangIniFilePath);
                METASCAN_XML_RADIO.Text = GetIniValue(m_strLangIniHeader, "IDS_XML_FORMAT", szLangIniFilePath);
                
                //Literal "\n" sequences in the ini text are turned into line breaks
                String szXmlFileFormatText = GetIniValue(m_strLangIniHeader, "IDS_XMLFILE_FORMAT", szLangIniFilePath);
                // A value written as "Line one\nLine two" with a literal backslash-n in the ini
                // file shows as two lines.
                szXmlFileFormatText = szXmlFileFormatText.Replace(@"\n", "\n");
                METASCAN_XML_IN_FOLDER_STAT_TEXT.Text = szXmlFileFormatText;
                METASCAN_TEMP_RADIO.Text = GetIniValue(m_strLangIniHeader, "IDS_TEMPLATE_CHKBOX", szLangIniFilePath);
                METASCAN_TEMP_IN_FILE_STAT_TEXT.Text = GetIniValue(m_strLangIniHeader, "IDS_FILENAME", szLangIniFilePath);
                METASCAN_TEMP_OUT_FILE_STAT_TEXT.Text = GetIniValue(m_strLangIniHeader, "IDS_SAVE_TO_FILE", szLangIniFilePath);
                METASCA_TEMP_LIMIT__STAT_TEXT.Text = GetIniValue(m_strLangIniHeader, "IDS_METASCAN_SAVEOPTIONS", szLangIniFilePath);
                METASCA_TEMP_PANEL_LIMIT1_STAT_TEXT.Text = GetIniValue(m_strLangIniHeader, "IDS_METASCAN_AGENTSTA", szLangIniFilePath);
                METASCA_TEMP_PANEL_LIMIT1_AGENT.Text = GetIniValue(m_strLangIniHeader, "IDS_METASCAN_AGENT", szLangIniFilePath);
                METASCA_TEMP_PANEL_LIMIT2_STAT_TEXT.Text = GetIniValue(m_strLangIniHeader, "IDS_METASCAN_PRIORITYSTA", szLangIniFilePath);
                METASCA_TEMP_PANEL_LIMIT2_PRIORITY.Text = GetIniValue(m_strLangIniHeader, "IDS_METASCAN_PRIORITY", szLangIniFilePath);

                //Select Target controller
                TARGETCONTROLLER_LABEL.Text = GetIniValue(m_strLangIniHeader, "IDS_MAINDLG_LABEL_TARGET", szLangIniFilePath);
            }
            else
            {
                // Fixed English text, since the language file that would hold a translated one is
                // missing.
                MessageBox.Show("Language ini not found", "Error");
                this.Close();
            }

        }

        #endregion
        #region Address book

        /// <summary>
        /// Open dialog for the address book input, with no suggested name and the XML filter.
        /// </summary>
        private void fnMainABInFileBrowseClick(Object sender, EventArgs e)
        {
            fnFileSelection(MAIN_DLG_AB_IN_FILE_EDITBOX,
                false,
                null,
                false,
                false);
        }

        private void fnMainABOutFileBrowseClick(Object sender, EventArgs e)
        {
            StringBuilder szBuffFileName = new StringBuilder();
            szBuffFileName.Capacity = eLangIDCodes.MAX_LEN;

            // For targets where isPhoenixDragon is above zero, the name is the language prefix,
            // then two-digit year, month and day, then .csv; all other targets get a fixed name
            // from the language file.
            if (isPhoenixDragon() > 0)
            {
                szBuffFileName.Append(GetIniValue(m_strLangIniHeader, "IDS_ADDR_BOOK_PH_OUTPUT_FILENAME", szLangIniFilePath));
                // DateTime.Today is the local date, so the digits follow the machine's clock.
                szBuffFileName.Append(DateTime.Today.ToString("yyMMdd"));
                szBuffFileName.Append(m_ksExtCSV);
            }
            else
            {
                szBuffFileName.Append(GetIniValue(m_strLangIniHeader, "IDS_ADDR_BOOK_OUTPUT_FILENAME", szLangIniFilePath));
            }

            // bSave is true, so a save dialog opens; Trim drops spaces around the language text.
            fnFileSaveSelection(MAIN_DLG_AB_OUT_FILE_EDITBOX,
                true,
                szBuffFileName.ToString().Trim(),
                false,
                false
                );
        }

        #endregion
        #region Template Convertor

        /// <summary>
        /// Open dialog for the template input; it uses the same XML, TBF and CSV filter as the
        /// address book.
        /// </summary>
        private void fnMainTemplInFileBrowseClick(Object sender, EventArgs e)
        {
            fnFileSelection(MAIN_DLG_TEMPL_IN_FILE_EDITBOX,
                false,
                null,
                false,
                true);
        }

        private void fnMainTemplOutFileBrowseClick(Object sender, EventArgs e)
        {
            fnFileSaveSelection(MAIN_DLG_TEMPL_OUT_FILE_EDITBOX,
                true,
                GetIniValue(m_strLangIniHeader, "IDS_TEMPLATE_OUTPUT_FILENAME", szLangIniFilePath),
                false,
                false);
        }
        #endregion
        #region Template file size

        /// <summary>
        /// Sums the lengths of the files directly inside the folder, without subfolders; a missing
        /// folder gives 0. fnMainOKClick uses the sum as the space the XML folder conversion needs.
        /// </summary>
        protected static long CalculateFolderSize(string folder)
        {
            long folderSize = 0;
                if (!Directory.Exists(folder))
                    return folderSize;
                else
                {
                        foreach (string file in Directory.GetFiles(folder))
                        {
                            // An entry that is no longer present as a file when it is reached is
                            // skipped instead of measured.
                            if (File.Exists(file))
                            {
                                FileInfo finfo = new FileInfo(file);
                                folderSize +=  finfo.Length;
                            }
                        }
                }
            return folderSize;
        }
        #endregion
        #region Dialog handlers

        private void TARGETCONTROLLER_COMBO_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored first, because isPhoenixDragon and the template post-processing read this
            // field rather than the combo.
            m_szComboBoxSelection = TARGETCONTROLLER_COMBO.Text;

            // Phoenix Dragon targets take the address book only, CJ the address book and template,
            // every other target all conversions.
            if (isPhoenixDragon() > 0)
            {
                fnEnableAddressBookOnly();
            }
            else if (m_szComboBoxSelection == m_szModelNameCJ)
            {
                fnEnableAddressBookAndTemplate();
            }
            else
            {
                fnEnableAllConversions();
            }
            // A template switched off by temp.ini stays off.
            MAIN_DLG_TEMPLATE_RADIO_BTN.Enabled = MAIN_DLG_TEMPLATE_RADIO_BTN.Enabled && !IniReadValue();
        }

        /// <summary>
        /// 1, 2 or 3 for the Phoenix Dragon targets PHD, PHD1 and PHD2; 0 for any other target.
        /// </summary>
        public int isPhoenixDragon()
        {
            // The tests run in order, so if two language names are equal the lower number is
            // returned.
            if (m_szComboBoxSelection == m_szModelNamePHD)
            {
                return 1;
            }
            if (m_szComboBoxSelection == m_szModelNamePHD1)
            {
                return 2;
            }
            if (m_szComboBoxSelection == m_szModelNamePHD2)
            {
                return 3;
            }
            return 0;
        }

        /// <summary>
        /// Enables only the address book boxes and buttons, disables the template, Box and METASCAN
        /// controls, then revalidates the paths to set OK.
        /// </summary>
        private void fnMainABRadioCheckChanged(object sender, EventArgs e)
        {
            MAIN_DLG_AB_IN_FILE_EDITBOX.Enabled = true;
            MAIN_DLG_AB_OUT_FILE_EDITBOX.Enabled = true;
            MAIN_DLG_TEMPL_IN_FILE_EDITBOX.Enabled = false;
            MAIN_DLG_TEMPL_OUT_FILE_EDITBOX.Enabled = false;

            MAIN_DLG_AB_IN_FILE_BROWSE_BTN.Enabled = true;
            MAIN_DLG_AB_OUT_FILE_BROWSE_BTN.Enabled = true;
            MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN.Enabled = false;

            MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_EFILING_IN_FILE_EDITBOX.Enabled = false;
            MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_EFILING_OUT_FILE_EDITBOX.Enabled = false;

            METASCAN_PANEL.Enabled = false;
            // The return value is ignored here, so a path that cannot be parsed stays in the box
            // and only OK is disabled.
            fnValidateFileExt(MAIN_DLG_AB_IN_FILE_EDITBOX, MAIN_DLG_AB_OUT_FILE_EDITBOX, false);
        }

        private void fnMainTemplRadioCheckChanged(object sender, EventArgs e)
        {
            MAIN_DLG_AB_IN_FILE_EDITBOX.Enabled = false;
            MAIN_DLG_AB_OUT_FILE_EDITBOX.Enabled = false;
            MAIN_DLG_TEMPL_IN_FILE_EDITBOX.Enabled = true;
            MAIN_DLG_TEMPL_OUT_FILE_EDITBOX.Enabled = true;

            MAIN_DLG_AB_IN_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_AB_OUT_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN.Enabled = true;
            MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN.Enabled = true;

            MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_EFILING_IN_FILE_EDITBOX.Enabled = false;
            MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_EFILING_OUT_FILE_EDITBOX.Enabled = false;

            METASCAN_PANEL.Enabled = false;
            fnValidateFileExt(MAIN_DLG_TEMPL_IN_FILE_EDITBOX, MAIN_DLG_TEMPL_OUT_FILE_EDITBOX, false);
        }

        /// <summary>
        /// Each text handler validates the pair and clears the box just edited when its text cannot
        /// be a path. Clear raises TextChanged again with empty text, which validates, so this
        /// stops after one round.
        /// </summary>
        private void fnMainABInFileEditTextChanged(object sender, EventArgs e)
        {
            if (!fnValidateFileExt(MAIN_DLG_AB_IN_FILE_EDITBOX, MAIN_DLG_AB_OUT_FILE_EDITBOX, false))
            {
                MAIN_DLG_AB_IN_FILE_EDITBOX.Clear();
            }
        }

        private void fnMainABOutFileEditTextChanged(object sender, EventArgs e)
        {
            if (!fnValidateFileExt(MAIN_DLG_AB_IN_FILE_EDITBOX, MAIN_DLG_AB_OUT_FILE_EDITBOX, false))
            {
                MAIN_DLG_AB_OUT_FILE_EDITBOX.Clear();
            }
        }

        private void fnMainTemplInFileEditTextChanged(object sender, EventArgs e)
        {
            if (!fnValidateFileExt(MAIN_DLG_TEMPL_IN_FILE_EDITBOX, MAIN_DLG_TEMPL_OUT_FILE_EDITBOX, false))
            {
                MAIN_DLG_TEMPL_IN_FILE_EDITBOX.Clear();
            }
        }

        private void fnMainTemplOutFileEditTextChanged(object sender, EventArgs e)
        {
            if (!fnValidateFileExt(MAIN_DLG_TEMPL_IN_FILE_EDITBOX, MAIN_DLG_TEMPL_OUT_FILE_EDITBOX, false))
            {
                MAIN_DLG_TEMPL_OUT_FILE_EDITBOX.Clear();
            }
        }

        /// <summary>
        /// Enables OK when the input exists and both names fit the conversion: .zip for the Box,
        /// .xml or .tbf in and .xml out otherwise, and .csv out only for Phoenix Dragon targets.
        /// Returns false only for text that cannot be a path, which the caller clears.
        /// </summary>
        private bool fnValidateFileExt(TextBox inTextBox, TextBox outTextBox, bool bBox)
        {
            try
            {
                // Empty boxes are skipped, because GetFullPath throws for an empty string.
                foreach (TextBox textBox in new TextBox[] { inTextBox, outTextBox })
                {
                    if (0 != textBox.Text.Length)
                    {
                        // The result is unused; the call only raises ArgumentException for text
                        // that is not a path. Only that exception is caught, and any other
                        // exception GetFullPath throws passes to the caller.
                        Path.GetFullPath(textBox.Text);
                    }
                }
            }
            catch (ArgumentException)
            {
                MAIN_DLG_OK_BTN.Enabled = false;
                return false;
            }
            // An empty box gives an empty extension, which never fits, so OK stays disabled until
            // both names are filled.
            string szInExt = Path.GetExtension(inTextBox.Text);
            string szOutExt = Path.GetExtension(outTextBox.Text);

            bool bNamesFit;
            if (bBox)
            {
                bNamesFit = szInExt.Equals(".zip", StringComparison.OrdinalIgnoreCase) &&
                            szOutExt.Equals(".zip", StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                // Input "a.XML" with output "b.csv" fits when isPhoenixDragon returns 2, and does
                // not fit when it returns 0; output "b.xml" fits for any target.
                bNamesFit = (szInExt.Equals(m_ksExtXML, StringComparison.OrdinalIgnoreCase) ||
                             szInExt.Equals(m_ksExtTBF, StringComparison.OrdinalIgnoreCase)) &&
                            (szOutExt.Equals(m_ksExtXML, StringComparison.OrdinalIgnoreCase) ||
                             (szOutExt.Equals(m_ksExtCSV, StringComparison.OrdinalIgnoreCase) && isPhoenixDragon() > 0));
            }
            // Only the input must exist; the output file may not exist yet.
            MAIN_DLG_OK_BTN.Enabled = bNamesFit && File.Exists(inTextBox.Text);
            return true;
        }

        /// <summary>
        /// Opens the file dialog (a save dialog when bSave) with the suggested name and puts the
        /// chosen path in the text box.
        /// </summary>
        private void fnFileSelection(TextBox textBox, bool bSave, string szFileName, bool bBox, bool bTemplate)
        {
            FileDialog fileDialog;
            if (bSave)
            {
                fileDialog = new SaveFileDialog();
            }
            else
            {
                fileDialog = new OpenFileDialog();
            }
            // A null suggestion leaves the dialog's name field empty.
            fileDialog.FileName = szFileName;
            if (bBox)
            {
                fileDialog.Filter = "Box (*.zip)|*.zip";
            }
            else
            {
                // XML, TBF and CSV share one filter entry, with All as the second; Box conversions
                // see only .zip.
                fileDialog.Filter = "XML (*.xml;*.tbf;*.csv)|*.xml;*.tbf;*.csv|All (*.*)|*.*";
            }
            // Cancel leaves the box unchanged; setting Text raises its TextChanged handler, which
            // revalidates.
            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                textBox.Text = fileDialog.FileName;
            }
        }

        /// <summary>
        /// Forwards every argument unchanged to fnFileSelection.
        /// </summary>
        private void fnFileSaveSelection(TextBox textBox, bool bSave, string szFileName, bool bBox, bool bTemplate)
        {
            fnFileSelection(textBox, bSave, szFileName, bBox, bTemplate);
        }

        private void fnFolderSelection(TextBox textBox)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            // The dialog starts at the box's current text; on Cancel the box keeps it.
            folderDialog.SelectedPath = textBox.Text;
            if (folderDialog.ShowDialog(this) == DialogResult.OK)
            {
                textBox.Text = folderDialog.SelectedPath;
            }
        }

        /// <summary>
        /// False, after its message, when the output file or the folder it goes to cannot be
        /// written.
        /// </summary>
        private bool fnCheckFolderAttr(string strPath)
        {
            string szErrMsg = null;
            CErrorHandler errHandler = new CErrorHandler(ref m_errLogging);
            // A directory path is checked as it is; a file path is checked through its folder, so
            // "C:\out\ab.xml" checks "C:\out".
            string szFolder = Directory.Exists(strPath) ? strPath : Path.GetDirectoryName(strPath);
            // An existing read-only output file is reported as file access denied, before the
            // folder is looked at.
            if (File.Exists(strPath) && (File.GetAttributes(strPath) & FileAttributes.ReadOnly) != 0)
            {
                errHandler.fnHandleError(eErrorCodes.TDC_OUTPUTFILE_ACCESS_DENIED, ref szErrMsg);
            }
            else if (!Directory.Exists(szFolder) || (File.GetAttributes(szFolder) & FileAttributes.ReadOnly) != 0)
            {
                errHandler.fnHandleError(eErrorCodes.TDC_OUTPUTFOLDER_ACCESS_DENIED, ref szErrMsg);
            }
            else
            {
                return true;
            }
            fnDisplayMessageBox(szErrMsg);
            return false;
        }

        /// <summary>
        /// Every message shown through here is also written to the log, titled with the language
        /// IDS_TITLE.
        /// </summary>
        private void fnDisplayMessageBox(string szMessage)
        {
            m_errLogging.fnErrorLog(szMessage);
            MessageBox.Show(szMessage, GetIniValue(m_strLangIniHeader, "IDS_TITLE", szLangIniFilePath));
        }

        private void fnMainExitClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The Priority choice is offered only when the agent includes Save as file.
        /// </summary>
        private void METASCAN_TEMP_PANEL_LIMIT1_COMBO_SelectedValueChanged(object sender, EventArgs e)
        {
            m_meta_selectedAgent = METASCAN_TEMP_PANEL_LIMIT1_COMBO.Text;
            // StartsWith here is case- and culture-sensitive, so the item text must begin with
            // exactly this phrase.
            METASCAN_TEMP_PANEL_LIMIT2_COMBO.Enabled = m_meta_selectedAgent.StartsWith("Save as file");
        }

        #endregion

        #region OK

        /// <summary>
        /// Runs the chosen conversion: checks the input, the output location, the free space and
        /// the XSL files, converts on a worker thread behind the progress dialog and ends in the
        /// message of the result.
        /// </summary>
        private void fnMainOKClick(object sender, EventArgs e)
        {
            CErrorHandler errHandler = new CErrorHandler(ref m_errLogging);
            string szErrMsg = null;
            string szExeFolder = Path.GetDirectoryName(Application.ExecutablePath);
            TextBox inTextBox;
            TextBox outTextBox;

            // The address book boxes are the ones enabled when no kind is chosen yet.
            if (MAIN_DLG_TEMPLATE_RADIO_BTN.Checked)
            {
                // Checked in this order: template, Box, METASCAN template, then METASCAN with the
                // template radio off, which means the XML folder conversion.
                m_eConvSel = eConvType.TDC_TEMPL_CONV;
                inTextBox = MAIN_DLG_TEMPL_IN_FILE_EDITBOX;
                outTextBox = MAIN_DLG_TEMPL_OUT_FILE_EDITBOX;
            }
            else if (MAIN_DLG_EFILING_RADIO_BTN.Checked)
            {
                m_eConvSel = eConvType.TDC_BOX_CONV;
                inTextBox = MAIN_DLG_EFILING_IN_FILE_EDITBOX;
                outTextBox = MAIN_DLG_EFILING_OUT_FILE_EDITBOX;
            }
            else if (MAIN_DLG_METASCAN_RADIO_BTN.Checked && METASCAN_TEMP_RADIO.Checked)
            {
                m_eConvSel = eConvType.TDC_MEATSCANTEMP_CONV;
                inTextBox = METASCAN_TEMP_IN_FILE_EDITBOX;
                outTextBox = METASCAN_TEMP_OUT_FILE_EDITBOX;
            }
            else if (MAIN_DLG_METASCAN_RADIO_BTN.Checked)
            {
                m_eConvSel = eConvType.TDC_XMLFORMATFILE_CONV;
                inTextBox = METASCAN_XML_IN_FOLDER_EDITBOX;
                outTextBox = METASCAN_XML_OUT_FOLDER_EDITBOX;
            }
            else
            {
                m_eConvSel = eConvType.TDC_ADRBOOK_CONV;
                inTextBox = MAIN_DLG_AB_IN_FILE_EDITBOX;
                outTextBox = MAIN_DLG_AB_OUT_FILE_EDITBOX;
            }
            // The paths are captured now, so later edits of the boxes do not reach the running
            // conversion.
            m_strInFilePath = inTextBox.Text;
            m_strOutFilePath = outTextBox.Text;
            // Reset for each run, so no earlier temporary file is deleted and no earlier
            // discarded-entries notice repeats.
            m_strTempFilePath = null;
            m_DisplayDiscardedMessage = false;
            m_errLogging.fnErrorLog("Conversion " + m_eConvSel + ": " + m_strInFilePath + " -> " + m_strOutFilePath);

            // The XML format conversion takes folders for both input and output; every other kind
            // takes files.
            bool bFolder = (eConvType.TDC_XMLFORMATFILE_CONV == m_eConvSel);
            if (bFolder ? !Directory.Exists(m_strInFilePath) : !File.Exists(m_strInFilePath))
            {
                errHandler.fnHandleError(bFolder ? eErrorCodes.TDC_ERROR_INPUT_FOLDER : eErrorCodes.TDC_ERROR_INPUT_FILE_NOT_FOUND, ref szErrMsg);
                fnDisplayMessageBox(szErrMsg);
                return;
            }
            // Folders go through fnPathCheck and files through fnCheckFolderAttr; on failure this
            // method returns without a message of its own.
            if (bFolder ? !fnPathCheck(m_strOutFilePath) : !fnCheckFolderAttr(m_strOutFilePath))
            {
                return;
            }

            ulong ulFreeBytes;
            ulong ulTotalBytes;
            ulong ulTotalFreeBytes;
            // The input size serves as the space needed: a 5 MB input with 3 MB free gives the
            // disk-full message.
            long lInputSize = bFolder ? CalculateFolderSize(m_strInFilePath) : new FileInfo(m_strInFilePath).Length;
            // A zero return means the free-space query failed; the size test is then skipped and
            // the conversion goes ahead.
            if ((0 != GetDiskFreeSpaceEx(bFolder ? m_strOutFilePath : Path.GetDirectoryName(m_strOutFilePath),
                    out ulFreeBytes, out ulTotalBytes, out ulTotalFreeBytes)) && (ulFreeBytes < (ulong)lInputSize))
            {
                errHandler.fnHandleError(eErrorCodes.TDC_ERROR_DISK_FULL, ref szErrMsg);
                fnDisplayMessageBox(szErrMsg);
                return;
            }

            if (eConvType.TDC_BOX_CONV == m_eConvSel)
            {
                // LoadLibrary resolves the name through the DLL search order; this only tests that
                // the Box library can be loaded.
                if (IntPtr.Zero == LoadLibrary("ebBoxBRD.dll"))
                {
                    errHandler.fnHandleError(eErrorCodes.TDC_ERROR_BOX_LIB_NOT_FOUND, ref szErrMsg);
                    fnDisplayMessageBox(szErrMsg);
                    return;
                }
                // The hash DLL is a full file path, while the encryption path is just the exe
                // folder with a trailing backslash.
                m_strHashDllPath = szExeFolder + "\\eSThs.dll";
                m_strEncDllPath = szExeFolder + "\\";
                pdwPercentComplete = 0;
                pdwNumDocs = 0;
                pdwTotalDocs = 0;
                // Manual-reset events: once the conversion thread has signalled its end, the wait
                // of the progress loop never blocks again.
                AbortHandle = CreateEvent(IntPtr.Zero, true, false, null);
                StatusHandle = CreateEvent(IntPtr.Zero, true, false, null);
                // Starts the Box conversion on the worker and returns at once; the loop below
                // waits for it.
                fnBackGroundThreadConvertBox();
                // The progress dialog closes at 100 %, which the library may report before it
                // returns: the result is read once the worker has seen the thread end.
                while (bw.IsBusy)
                {
                    // DoEvents keeps the window and the progress dialog painting during the wait;
                    // the 10 ms sleep keeps the loop from spinning the CPU.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }
            else
            {
                // XSL names in DataConvt.ini, by conversion kind
                string[] szXslKeys = { m_ksAddBook, m_ksTempl, null, "MetaScanTemplate", "XMLFormatFile" };
                // The null key and the 0 error at the Box index are never read, because Box
                // conversions take the other branch.
                eErrorCodes[] eXslNotFound = { eErrorCodes.TDC_ERROR_AB_XSL_NOT_FOUND, eErrorCodes.TDC_ERROR_TEMPL_XSL_NOT_FOUND, 0,
                    eErrorCodes.TDC_ERROR_METASCAN_TEMPL_XSL_NOT_FOUND, eErrorCodes.TDC_ERROR_METASCAN_TEMPL_XSL_NOT_FOUND };
                CIniFile iniFile = new CIniFile("DataConvt.ini");
                // If DataConvt.ini cannot be read, the path is empty; File.Exists then fails and
                // the kind's XSL-not-found message is shown.
                m_strXSLFile = iniFile.fnGetStatus() ? iniFile.fnIniReadValue("XSL", szXslKeys[(int)m_eConvSel], ref m_errLogging) : "";
                // The log XSL is read for every kind, but it is required only for the METASCAN
                // template conversion.
                m_strXSLFile2 = iniFile.fnGetStatus() ? iniFile.fnIniReadValue("XSL", "MetaScanLog", ref m_errLogging) : "";
                if (!File.Exists(m_strXSLFile))
                {
                    errHandler.fnHandleError(eXslNotFound[(int)m_eConvSel], ref szErrMsg);
                    fnDisplayMessageBox(szErrMsg);
                    return;
                }
                if ((eConvType.TDC_MEATSCANTEMP_CONV == m_eConvSel) && !File.Exists(m_strXSLFile2))
                {
                    errHandler.fnHandleError(eErrorCodes.TDC_ERROR_METASCAN_TEMPL_LOG_XSL_NOT_FOUND, ref szErrMsg);
                    fnDisplayMessageBox(szErrMsg);
                    return;
                }
                // The priority is sent only when the agent text starts with "Save as file";
                // otherwise it is empty.
                m_meta_priorityDestination = METASCAN_TEMP_PANEL_LIMIT2_COMBO.Enabled ? METASCAN_TEMP_PANEL_LIMIT2_COMBO.Text : "";

                // A template that holds a header but does not read as XML is encrypted: it is
                // decrypted into %TEMP%\temp.tbf with the password, which is then converted.
                if ((eConvType.TDC_TEMPL_CONV == m_eConvSel) && File.ReadAllText(m_strInFilePath).Contains("</Header>") && !fnIsXml(m_strInFilePath))
                {
                    // When decryption fails this method just returns and adds no message of its
                    // own.
                    if (!fnEncTempConv(m_strInFilePath))
                    {
                        return;
                    }
                    // The path in m_strInFilePath is parsed again after decryption; if it still is
                    // not XML, the password is taken as wrong and the temporary file is removed.
                    if (!fnIsXml(m_strInFilePath))
                    {
                        File.Delete(m_strTempFilePath);
                        errHandler.fnHandleError(eErrorCodes.TDC_OUTPUT_PWD_INCORRECT, ref szErrMsg);
                        fnDisplayMessageBox(szErrMsg);
                        return;
                    }
                }
                fnBackGroundThreadConvertOther();
                // The decrypted temporary file is deleted after the conversion, whatever its
                // result.
                if (null != m_strTempFilePath)
                {
                    File.Delete(m_strTempFilePath);
                }
            }

            // A converted template is post-processed for the target.
            if ((eConvType.TDC_TEMPL_CONV == m_eConvSel) && (enConvStatus.SUCCESS == m_enumConvStatus))
            {
                CPostProcessing postProcessing = new CPostProcessing();
                // Any non-zero result from either post-processing step is cast to eErrorCodes,
                // shown, and the success message is skipped.
                int nRetValue = postProcessing.fnInitializePostProcessing(m_strOutFilePath,
                    szExeFolder + "\\" + GetIniValue(m_strLangIniHeader, "IDS_POSTPROCESSING_FILE", szLangIniFilePath));
                if (0 == nRetValue)
                {
                    // The post-processing is driven by the Target combo text stored when the
                    // Target changed.
                    nRetValue = postProcessing.StartConvertedXmlProcessing(m_szComboBoxSelection);
                }
                if (0 != nRetValue)
                {
                    errHandler.fnHandleError((eErrorCodes)nRetValue, ref szErrMsg);
                    fnDisplayMessageBox(szErrMsg);
                    return;
                }
            }

            // Both arrays are indexed by (int)m_eConvSel: a successful template conversion shows
            // IDS_CONVERSION_TEMPL, and a failed Box conversion with no specific status shows
            // IDS_CONV_ERROR_BOX.
            string[] szSuccessKeys = { "IDS_CONVERSION_ADBOOK", "IDS_CONVERSION_TEMPL", "IDS_CONVERSION_EFILING", "IDS_METASCAN_CONV_TEMP", "IDS_METASCAN_CONV_XML" };
            string[] szErrorKeys = { "IDS_CONV_ERROR_AB", "IDS_CONV_ERROR_TEMPL", "IDS_CONV_ERROR_BOX", "IDS_METASCAN_CONV_ERROR_TEMP", "IDS_METASCAN_CONV_ERROR_XML" };
            string szKey;
            switch (m_enumConvStatus)
            {
                case enConvStatus.SUCCESS:
                    szKey = szSuccessKeys[(int)m_eConvSel];
                    break;
                case enConvStatus.ERROR_INPUT:
                    szKey = "IDS_INPUT_FILE_ERROR";
                    break;
                case enConvStatus.ERROR_OUTPUT:
                    szKey = "IDS_OUTPUTFOLDER_ACCESS_DENIED";
                    break;
                case enConvStatus.ERROR_XSL:
                    // The address book has its own XSL error text; every other kind uses the
                    // template one.
                    szKey = (eConvType.TDC_ADRBOOK_CONV == m_eConvSel) ? "IDS_AB_XSL_ERROR" : "IDS_TEMPL_XSL_ERROR";
                    break;
                case enConvStatus.ERROR_METAXSL:
                    szKey = "IDS_METASCAN_TEMPL_XSL_DEFECTIVE";
                    break;
                case enConvStatus.ERROR_LOGXSL:
                    szKey = "IDS_METASCAN_TEMPL_LOG_XSL_DEFECTIVE";
                    break;
                case enConvStatus.ERROR_UNSPUUROTED_PARAMETERS:
                    szKey = "IDS_UNSUPPORTED_PARAMETERS";
                    break;
                case enConvStatus.ERROR_INCORRECT_MEDIA_SIZE:
                    szKey = "IDS_UNSUPPORTED_MEDIA_SIZE";
                    break;
                default:
                    // Any status without its own case falls back to the generic error text of the
                    // conversion kind.
                    szKey = szErrorKeys[(int)m_eConvSel];
                    break;
            }
            m_errLogging.fnErrorLog("Conversion ended: " + m_enumConvStatus);
            fnDisplayMessageBox(GetIniValue(m_strLangIniHeader, szKey, szLangIniFilePath));
            // Shown after the result when the conversion has set the flag.
            if (m_DisplayDiscardedMessage)
            {
                fnDisplayMessageBox(GetIniValue(m_strLangIniHeader, "IDS_PH_MAX_LIMIT_ADRBOOK", szLangIniFilePath));
            }
        }

        /// <summary>
        /// Parses the whole file with XPathDocument; only XmlException counts as "not XML", and
        /// other errors such as a missing or locked file propagate.
        /// </summary>
        private static bool fnIsXml(string strPath)
        {
            try
            {
                new XPathDocument(strPath);
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        #endregion
    #endregion


    }

}
