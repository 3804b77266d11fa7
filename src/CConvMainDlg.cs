using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Text;

namespace eSConv
{
    public partial class CConvMainDlg : System.Windows.Forms.Form
    {
        #region Declaration

        /// <summary>
        /// Fills the target-device combo from the configuration file named in the language file and
        /// selects its default entry. Any missing or defective setting shows a message and ends the
        /// whole process, so the dialog never opens with a partial list.
        /// </summary>
        public void fnupdateTargetControllerList()
      {
          string szClassInfo = null;
          string szIniFilePath = null;
          int nLoopC = 0;

          szClassInfo = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
          // The language file must sit beside the executable; every label below, including the
          // configuration file name, is read from it.
          szLangIniFilePath = szClassInfo + "\\DataConvt_Language.ini";

          CErrorHandler errHandler = new CErrorHandler(ref m_errLogging);

          StringBuilder szTemp = new StringBuilder(255);
          StringBuilder szConfigurationTemp = new StringBuilder(255);
          StringBuilder szControllerTemp = new StringBuilder(255);
          StringBuilder szSeriesTemp = new StringBuilder(255);
          StringBuilder szControllerSeriesTemp = new StringBuilder(255);
          StringBuilder szDefaultControllerTemp = new StringBuilder(255);
          StringBuilder szKeyTemp = new StringBuilder(255);
          StringBuilder szErrorMsg = new StringBuilder(255);

          szTemp.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_ESCONVINIFILE", szLangIniFilePath));
          szConfigurationTemp.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_CONFIGURATION", szLangIniFilePath));
          szControllerTemp.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_CONTROLLER_TYPE", szLangIniFilePath));
          szSeriesTemp.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_SERIES", szLangIniFilePath));
          szControllerSeriesTemp.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_CONTROLLER_SERIES", szLangIniFilePath));
          szDefaultControllerTemp.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_DEFAULT_CONTROLLER", szLangIniFilePath));
          szKeyTemp.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_KEY", szLangIniFilePath));

          m_szStreSConvIniFile = szTemp.ToString();

          m_szStrConfiguration = szConfigurationTemp.ToString();
          m_szStrControllerType = szControllerTemp.ToString();
          m_szStrSeries = szSeriesTemp.ToString();
          m_szStrControllerSeries = szControllerSeriesTemp.ToString();
          m_szStrDefaultController = szDefaultControllerTemp.ToString();
          m_szStrKey = szKeyTemp.ToString();

          // Plain concatenation with no separator, so the IDS_ESCONVINIFILE value must itself
          // begin with a backslash or the path will run into the folder name.
          szIniFilePath = szClassInfo + m_szStreSConvIniFile;

          string szErrMsg = null;

              // A missing configuration file falls to the else branch and exits the process; it is
              // not treated as an empty list.
              if ((File.Exists(szIniFilePath)) && (Directory.Exists(szClassInfo)))
              {
                  // The FileInfo is only built to check the path; on any path error the method
                  // returns with the combo left as it was, unlike the other failures, which exit.
                  try
                  {
                      FileInfo inFileInfo = new FileInfo(szIniFilePath);
                  }

                  catch (PathTooLongException)
                  {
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

                  // Cleared before filling so that calling this again does not add duplicate
                  // entries.
                  TARGETCONTROLLER_COMBO.Items.Clear();

                  // A count of zero or less counts as a defective configuration, not an empty
                  // list.
                  if (m_nMaxControllerTypeTarget > 0)
                  {
                      for (nLoopC = 0; nLoopC < m_nMaxControllerTypeTarget; nLoopC++)
                      {
                          StringBuilder szBuffTemp = new StringBuilder(255);
                          // Series keys start at 1: with a base key "Series" and a count of 3, the
                          // keys read are Series1, Series2, Series3.
                          int nSeriesNumber = nLoopC + 1;
                          string szSeries = null;
                          string szSeriesValue = null;

                          //Building series key string
                          szSeries = m_szStrSeries + nSeriesNumber.ToString();
                          // The configuration file holds a number per series, and that number is
                          // used as a key in the language file for the display text. A missing or
                          // non-numeric value reads as 0 and ends the process.
                          int nResult = GetPrivateProfileInt(m_szStrControllerSeriesT, szSeries, 0, szIniFilePath);
                          if (nResult > 0)
                          {

                              szSeriesValue = nResult.ToString();
                              // GetIniValue never returns an empty string, so this length check
                              // does not catch a missing language key; a missing key adds "Invalid
                              // String!!!" to the list.
                              szBuffTemp.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, szSeriesValue, szLangIniFilePath));

                              int nBuffTempLength = szBuffTemp.Length;

                              if (nBuffTempLength != 0)
                              {
                                  TARGETCONTROLLER_COMBO.Items.Add(szBuffTemp);
                              }

                              else
                              {
                                  // szErrorMsg is shared and only ever appended to, so this
                                  // message is added after whatever it already holds.
                                  szErrorMsg.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, "IDS_INI_FILE_DEFECTIVE", szLangIniFilePath)); //Internal data error
                                  fnDisplayMessageBox(szErrorMsg.ToString());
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

              StringBuilder szReturnTemp = new StringBuilder(255);
              // The default device is stored the same way as the series entries: a number in the
              // configuration file mapped to display text in the language file.
              int nResultDefault = GetPrivateProfileInt(m_szStrDefaultController, m_szStrKey, 0, szIniFilePath);
              if (nResultDefault > 0)
              {
                  string szDefKeyValue;
                  szDefKeyValue = nResultDefault.ToString();
                  szReturnTemp.Append(CConvMainDlg.GetIniValue(m_strLangIniHeader, szDefKeyValue, szLangIniFilePath));

                  int nReturnTempLength = szReturnTemp.Length;

                  if (nReturnTempLength != 0)
                  {
                      // Text is set before DropDownStyle becomes DropDownList; with that style the
                      // shown text has to match a list item, so the default name has to be one of
                      // the series names added above.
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
            string temp;
            string temp2;
            // If TEMP is unset the path becomes just "\temp.ini" at the root of the current drive.
            temp2 = System.Environment.GetEnvironmentVariable("TEMP");
            string TemppathPath = temp2 + "\\temp.ini";

            string s1 = m_ksTempl;
            string s2 = "Enable";

            if (File.Exists(TemppathPath))
            {
                temp = GetIniValue(s1, s2, TemppathPath);

                // Only the two cases defined by OFF and off are matched; other spellings leave the
                // template controls enabled.
                if (CConvMainDlg.OFF == temp || CConvMainDlg.off == temp)
                {
                    return (true);
                }

                return (false);
            }

            return false;
        }


        /// <summary>
        /// Reads at most 255 characters, because the buffer of 256 includes the terminating null. A
        /// missing or empty value returns "Invalid String!!!" rather than null or an empty string,
        /// so callers never get null and show that text as the label.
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
                return ("Invalid String!!!");
            }
        }

        public string GetFilePath()
        {
          return szLangIniFilePath;
        }

        #endregion

        #region Methods

        #region Main Menu

        /// <summary>
        /// Disabling the template controls comes first and does not depend on the language file, so
        /// it happens even when that file is missing.
        /// </summary>
        private void fnMainDlgLoad(Object sender, EventArgs e)
        {
            bool flag = IniReadValue();

            if (true == flag)
            {
                MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT.Enabled = false;
                MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT.Enabled = false;
                MAIN_DLG_TEMPLATE_RADIO_BTN.Enabled = false;
            }

            // A missing language file closes the form after the message, whose English text is
            // fixed because no labels can be read.
            if (File.Exists(szLangIniFilePath))
            {
                StringBuilder szBuff = new StringBuilder();
                szBuff.Capacity = 255;
                szBuff.Append(GetIniValue(m_strLangIniHeader, "IDS_TITLE", szLangIniFilePath));
                this.Text = szBuff.ToString();

                //Address Book
                String temp = GetIniValue(m_strLangIniHeader, "IDS_ADDRESS_BOOK", szLangIniFilePath);
                MAIN_DLG_AB_RADIO_BTN.Text = temp.ToString();
                string temp1 = GetIniValue(m_strLangIniHeader, "IDS_ADDRESS_BOOK", szLangIniFilePath);
                MAIN_DLG_AB_IN_FILE_STAT_TEXT.Text = temp1.ToString();
                string temp2 = GetIniValue(m_strLangIniHeader, "IDS_SAVE_TO_FILE", szLangIniFilePath);
                MAIN_DLG_AB_OUT_FILE_STAT_TEXT.Text = temp2.ToString();
                //Efiling
                String temp3 = GetIniValue(m_strLangIniHeader, "IDS_BROWSE_BUTTON", szLangIniFilePath);
                // One browse label is shared by every Browse button across all four conversions.
                MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.Text = temp3.ToString();
                MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.Text = temp3.ToString();
                METASCAN_XML_OUT_FOLDER_BROWSE_BTN.Text = temp3.ToString();
                METASCAN_TEMP_IN_FILE_BROWSE_BTN.Text = temp3.ToString();
                METASCAN_XML_IN_FOLDER_BROWSE_BTN.Text = temp3.ToString();
                MAIN_DLG_AB_IN_FILE_BROWSE_BTN.Text = temp3.ToString();
                MAIN_DLG_AB_OUT_FILE_BROWSE_BTN.Text = temp3.ToString();
                MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN.Text = temp3.ToString();
                MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN.Text = temp3.ToString();
                METASCAN_TEMP_OUT_FILE_BROWSE_BTN.Text = temp3.ToString();
                
                //Template Driver
                String temp4 = GetIniValue(m_strLangIniHeader, "IDS_TEMPLATE", szLangIniFilePath);
                MAIN_DLG_TEMPLATE_RADIO_BTN.Text = temp4.ToString();
                string temp6 = GetIniValue(m_strLangIniHeader, "IDS_SAVE_TO_FILE", szLangIniFilePath);
                MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT.Text = temp6.ToString();
                MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT.Text = temp4.ToString();
                //Fax Business Machine
                MAIN_DLG_BOX_OUT_FILE_STAT_TEXT.Text = temp6.ToString();


                String temp7 = GetIniValue(m_strLangIniHeader, "IDS_FILING_BOX", szLangIniFilePath);
                MAIN_DLG_EFILING_RADIO_BTN.Text = temp7.ToString();
                string temp8 = GetIniValue(m_strLangIniHeader, "IDS_BOX_FILE", szLangIniFilePath);
                MAIN_DLG_BOX_IN_FILE_STAT_TEXT.Text = temp8.ToString();
				
																		  
                // METASCAN /////////////////                                                 
                String temp9 = GetIniValue(m_strLangIniHeader, "IDS_SAVE_TO_FOLDER", szLangIniFilePath);
                METASCAN_XML_OUT_FOLDER_STAT_TEXT.Text = temp9.ToString();
                // temp10 is read here but only the later IDS_XML_FORMAT read is applied to a
                // control.
                string temp10 = GetIniValue(m_strLangIniHeader, "IDS_XML_FORMAT", szLangIniFilePath);
                string temp11 = GetIniValue(m_strLangIniHeader, "IDS_OK", szLangIniFilePath);
                MAIN_DLG_OK_BTN.Text = temp11.ToString();
                String temp12 = GetIniValue(m_strLangIniHeader, "IDS_EXIT", szLangIniFilePath);
                MAIN_DLG_EXIT_BTN.Text = temp12.ToString();
                ////////////////////////////////////////
                MAIN_DLG_AB_RADIO_BTN.Checked = false;
                
                String temp13 = GetIniValue(m_strLangIniHeader, "IDS_METASCAN", szLangIniFilePath);
                MAIN_DLG_METASCAN_RADIO_BTN.Text = temp13.ToString();
                String temp14 = GetIniValue(m_strLangIniHeader, "IDS_XML_FORMAT", szLangIniFilePath);
                METASCAN_XML_RADIO.Text = temp14.ToString();
                
                //Literal "\n" sequences in the ini text are turned into line breaks
                String temp15 = GetIniValue(m_strLangIniHeader, "IDS_XMLFILE_FORMAT", szLangIniFilePath);
                temp15 = temp15.Replace(@"\n", "\n");
                METASCAN_XML_IN_FOLDER_STAT_TEXT.Text = temp15.ToString();
                String temp16 = GetIniValue(m_strLangIniHeader, "IDS_TEMPLATE_CHKBOX", szLangIniFilePath);
                METASCAN_TEMP_RADIO.Text = temp16.ToString();
                String temp17 = GetIniValue(m_strLangIniHeader, "IDS_FILENAME", szLangIniFilePath);
                METASCAN_TEMP_IN_FILE_STAT_TEXT.Text = temp17.ToString();
                String temp18 = GetIniValue(m_strLangIniHeader, "IDS_SAVE_TO_FILE", szLangIniFilePath);
                METASCAN_TEMP_OUT_FILE_STAT_TEXT.Text = temp18.ToString();
                String temp19 = GetIniValue(m_strLangIniHeader, "IDS_METASCAN_SAVEOPTIONS", szLangIniFilePath);
                METASCA_TEMP_LIMIT__STAT_TEXT.Text = temp19.ToString();
                String temp20 = GetIniValue(m_strLangIniHeader, "IDS_METASCAN_AGENTSTA", szLangIniFilePath);
                METASCA_TEMP_PANEL_LIMIT1_STAT_TEXT.Text = temp20.ToString();
                String temp21 = GetIniValue(m_strLangIniHeader, "IDS_METASCAN_AGENT", szLangIniFilePath);
                METASCA_TEMP_PANEL_LIMIT1_AGENT.Text = temp21.ToString();
                String temp22 = GetIniValue(m_strLangIniHeader, "IDS_METASCAN_PRIORITYSTA", szLangIniFilePath);
                METASCA_TEMP_PANEL_LIMIT2_STAT_TEXT.Text = temp22.ToString();
                String temp23 = GetIniValue(m_strLangIniHeader, "IDS_METASCAN_PRIORITY", szLangIniFilePath);
                METASCA_TEMP_PANEL_LIMIT2_PRIORITY.Text = temp23.ToString();

                //Select Target controller
                String temp24 = GetIniValue(m_strLangIniHeader, "IDS_MAINDLG_LABEL_TARGET", szLangIniFilePath);
                TARGETCONTROLLER_LABLE.Text = temp24.ToString();
            }
            else
            {
                MessageBox.Show("Language ini not found", "Error");
                this.Close();
            }

        }

        #endregion
        #region Address book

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
            szBuffFileName.Capacity = 255;

            // Only when isPhoenixDragon returns a positive value does the suggested address-book
            // name get a yyMMdd date and the CSV extension; for example, prefix "AddrBook_" on the
            // 5th of March 2024 gives "AddrBook_240305" followed by m_ksExtCSV.
            if (isPhoenixDragon() > 0)
            {
                szBuffFileName.Append(GetIniValue(m_strLangIniHeader, "IDS_ADDR_BOOK_PH_OUTPUT_FILENAME", szLangIniFilePath));
                // DateTime.Today uses the local date, so the suggested name follows the PC clock.
                szBuffFileName.Append(DateTime.Today.ToString("yyMMdd"));
                szBuffFileName.Append(m_ksExtCSV);
            }
            else
            {
                szBuffFileName.Append(GetIniValue(m_strLangIniHeader, "IDS_ADDR_BOOK_OUTPUT_FILENAME", szLangIniFilePath));
            }

            fnFileSaveSelection(MAIN_DLG_AB_OUT_FILE_EDITBOX,
                true,
                szBuffFileName.ToString().Trim(),
                false,
                false
                );
        }

        #endregion
        #region Template Convertor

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
            StringBuilder szBuffFileName = new StringBuilder();
            szBuffFileName.Capacity = 255;
            szBuffFileName.Append(GetIniValue(m_strLangIniHeader, "IDS_TEMPLATE_OUTPUT_FILENAME", szLangIniFilePath));

            fnFileSaveSelection(MAIN_DLG_TEMPL_OUT_FILE_EDITBOX,
                true,
                szBuffFileName.ToString(),
                false,
                false);
        }
        #endregion
        #region Template file size

        /// <summary>
        /// Adds up only the files directly in the folder; subfolders are not counted. A missing
        /// folder gives 0.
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
                            // Skips entries that are gone by the time the list is walked. A file
                            // deleted between this check and reading its Length still throws
                            // FileNotFoundException.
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
    #endregion


    }

}
