/*
 * Runs a file conversion on a worker thread while a modal progress dialog stays on screen, and
 * holds the dialog's handlers that switch which path fields are enabled. fnThreadConversion takes
 * one of three routes from m_eConvSel: the native box conversion, XMLFormatFileConverter, or a CSV
 * or XSLT transform. Each route records its outcome in m_enumConvStatus. Each BackgroundWorker
 * setup starts that thread, then shows CConvProgressDlg until bw_RunWorkerCompleted closes it. The
 * box route drives its progress from counters and event handles shared with the native call; the
 * other route reports stepped values. fnEncTempConv and fnDecryptEncTempFile point m_strInFilePath
 * at a decrypted temporary copy before conversion.
 */
namespace eSConv
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Security;
    using System.Xml.Xsl;
    using System.Text;
    using System.Security.Permissions;
    using System.Diagnostics;
    using System.Threading;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Xml.XPath;
    using System.Security.Cryptography;
    using Microsoft.Win32;

    public partial class CConvMainDlg : Form
    {
		/// <summary>
		/// Thread body started by both DoWork handlers, which poll IsAlive to learn when it ends.
		/// Callers read the outcome from m_enumConvStatus, which starts as START and is set on
		/// every route. The XML-format-file catch blocks return at once, so for those failures the
		/// elapsed time is neither stored nor logged.
		/// </summary>
		private void fnThreadConversion()
		{
			Stopwatch stopwatch = Stopwatch.StartNew();
			m_enumConvStatus = enConvStatus.START;
			if (eConvType.TDC_BOX_CONV == m_eConvSel)
			{
				// Captured before the native call so the current directory can be reset to the
				// executable's folder afterwards, whatever the call leaves it at.
				string directoryName = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

				uint dwRet = 0;
                m_errLogging.fnErrorLog("Box Library conversion API call");
				// AbortHandle and StatusHandle are shared with bw_DoWorkConvertBox, and the three
				// ref counters are the values its progress handler reads while this call is still
				// running.
				dwRet = NativeMethods.ebBoxConvert(m_strInFilePath, m_strOutFilePath, m_strHashDllPath, AbortHandle, StatusHandle, ref pdwPercentComplete, ref pdwNumDocs, ref pdwTotalDocs, m_strEncDllPath, m_szComboBoxSelection);
                m_errLogging.fnErrorLog("Box Library conversion API returned");
				// Wakes the progress loop, which then sees this thread end.
				NativeMethods.SetEvent(StatusHandle);
				Directory.SetCurrentDirectory(directoryName);

				// Maps the native return code: 0 is success, and the four named codes pick
				// specific statuses. Any other nonzero code falls to ERROR_CONV.
				if (dwRet == 0)
				{
					m_enumConvStatus = enConvStatus.SUCCESS;
				}
				else if (ERROR_NOT_SUPPORTED == dwRet ||
						 ERROR_FILE_CORRUPT == dwRet)
				{
					m_enumConvStatus = enConvStatus.ERROR_INPUT;
				}
				else if (ERROR_INVALID_PARAMETER == dwRet)
				{
					m_enumConvStatus = enConvStatus.ERROR_UNSPUUROTED_PARAMETERS;
				}
				else if (ERROR_INCORRECT_SIZE == dwRet)
				{
					m_enumConvStatus = enConvStatus.ERROR_INCORRECT_MEDIA_SIZE;
				}
				else
				{
					m_enumConvStatus = enConvStatus.ERROR_CONV;
				}
			}
			else if (eConvType.TDC_XMLFORMATFILE_CONV == m_eConvSel)
			{
				// The converter receives the log and the status by ref. The status is then read
				// back through get_enumConvStatus once Convert returns normally.
				XMLFormatFileConverter form_xml = new XMLFormatFileConverter(m_strInFilePath, m_strOutFilePath, ref m_errLogging, ref m_enumConvStatus, m_strXSLFile);
				try
				{
                    m_errLogging.fnErrorLog("XML FORMAT FILETransform start");
					form_xml.Convert();
                    m_errLogging.fnErrorLog("Transform complete");
					m_enumConvStatus = form_xml.get_enumConvStatus();
				}
				catch (System.IO.PathTooLongException)
				{
					// On each failure the converter's process_xmlfile value is kept before
					// fnDeleteOutput runs. Path and access errors map to ERROR_OUTPUT; anything
					// else maps to ERROR_CONV.
					process_xmlfile = form_xml.get_p_xmlfile();
					form_xml.fnDeleteOutput();
					m_enumConvStatus = enConvStatus.ERROR_OUTPUT;
					return;
				}
				catch (System.UnauthorizedAccessException)
				{
					process_xmlfile = form_xml.get_p_xmlfile();
					form_xml.fnDeleteOutput();
					m_enumConvStatus = enConvStatus.ERROR_OUTPUT;
					return;
				}
				catch (Exception)
				{
					process_xmlfile = form_xml.get_p_xmlfile();
					form_xml.fnDeleteOutput();
					m_enumConvStatus = enConvStatus.ERROR_CONV;
					return;
				}
			}
			else
			{
				String inExt = System.IO.Path.GetExtension(m_strInFilePath);
				String outExt = System.IO.Path.GetExtension(m_strOutFilePath);
				int ret = 0;
				// The CSV route is taken only when the input extension matches m_ksExtXML or
				// m_ksExtTBF and the output extension matches m_ksExtCSV, compared ignoring case.
				// Every other pair goes through the XSL stylesheet.
				if (   ((inExt.Equals(m_ksExtXML, StringComparison.OrdinalIgnoreCase))
				    || (inExt.Equals(m_ksExtTBF, StringComparison.OrdinalIgnoreCase)))
				    && outExt.Equals(m_ksExtCSV, StringComparison.OrdinalIgnoreCase))
				{
					// isPhoenixDragon may be called up to three times. A result of 1 passes true
					// to fnCsvTransform, while 2 and 3 pass false. Any other value leaves ret at
					// 0, so the status below becomes SUCCESS with no transform run.
					if (isPhoenixDragon()==1)
					{
						ret = fnCsvTransform(true);
					}
					else if (isPhoenixDragon()==2)
					{
						ret = fnCsvTransform(false);
					}
                    else if (isPhoenixDragon() == 3)
                    {
                        ret = fnCsvTransform(false);
                    }
					if ( 0 == ret )
					{
                        m_errLogging.fnErrorLog("Transform complete");
						m_enumConvStatus = enConvStatus.SUCCESS;
					}
					else
					{
                        m_errLogging.fnErrorLog("Defective Input file format");
						m_enumConvStatus = enConvStatus.ERROR_INPUT;
					}
				}
				else
				{
					fnXslTransform();
				}
			}
			// The elapsed time is kept in totalTimeTakenForConversion before the reset. It is then
			// formatted with m_ksTimeFormat in the current culture and appended to m_ksTimeTaken
			// for the log.
			stopwatch.Stop();
            TimeSpan ts = stopwatch.Elapsed;
            totalTimeTakenForConversion = ts;
            stopwatch.Reset();
            string timeTaken = ts.TotalSeconds.ToString(m_ksTimeFormat, System.Globalization.CultureInfo.CurrentCulture);
			string strLogTimeTaken = m_ksTimeTaken + timeTaken;
			m_errLogging.fnErrorLog(strLogTimeTaken);
			m_errLogging.fnErrorLog("Conversion thread is complete");
        }

		/// <summary>
		/// Returns read_xml's code unchanged, and the CSV is written only when that code is 0. A
		/// positive excluded-item count sets m_DisplayDiscardedMessage, so the dialog can report
		/// items left out of the CSV.
		/// </summary>
		private int fnCsvTransform(bool with_fax_kit)
		{
			CJ_xmltocsv csvWriter = new CJ_xmltocsv(m_strInFilePath, m_strOutFilePath);

			int ret = csvWriter.read_xml(with_fax_kit);
			if (ret == 0)
			{
				csvWriter.write_to_csv();
				if (csvWriter.getExcludedItem() > 0)
				{
					m_DisplayDiscardedMessage = true;
				}
			}
			return ret;
		}

		/// <summary>
		/// Loads m_strXSLFile with script enabled and a URL resolver, then transforms the input
		/// into the output file. Load failures and transform failures each end in their own status.
		/// In MetaScan template mode, a second stylesheet also writes a log file next to the
		/// output.
		/// </summary>
		private void fnXslTransform()
		{
            XslCompiledTransform xslt = new XslCompiledTransform();
            string strMetaScanTempXslFile = "MetaScanTemplate.xsl";
            // An exact, case-sensitive string comparison against the bare file name. A full path
            // to the same stylesheet takes the else branch, which reports load errors as ERROR_XSL
            // instead of ERROR_METAXSL.
            if (m_strXSLFile == strMetaScanTempXslFile)
			{
                try
                {
                    m_errLogging.fnErrorLog("Load XSL file");
                    XsltSettings xslts = new XsltSettings();
                    xslts.EnableScript = true;
                    xslt.Load(m_strXSLFile, xslts, new XmlUrlResolver());
                }
                catch (XsltException)
			    {
                    m_errLogging.fnErrorLog("caught exception - error XSL file format");
				    m_enumConvStatus = enConvStatus.ERROR_METAXSL;
				    return;
			    }
			}
			else
			{
                try
                {
                    m_errLogging.fnErrorLog("Load XSL file");
                    XsltSettings xslts = new XsltSettings();
                    xslts.EnableScript = true;
                    xslt.Load(m_strXSLFile, xslts, new XmlUrlResolver());
                }
                catch (XsltException)
			    {
                    m_errLogging.fnErrorLog("caught exception - error XSL file format");
				    m_enumConvStatus = enConvStatus.ERROR_XSL;
				    return;
			    }
			}
			try
			{
                // Modes other than TDC_MEATSCANTEMP_CONV need only a plain file-to-file transform
                // with no stylesheet parameters.
                if (m_eConvSel != eConvType.TDC_MEATSCANTEMP_CONV)
                {
                    m_errLogging.fnErrorLog("Transform start");
                    xslt.Transform(m_strInFilePath, m_strOutFilePath);
                    m_errLogging.fnErrorLog("Transform complete");
                    m_enumConvStatus = enConvStatus.SUCCESS;
                }
                else
                {
                    m_errLogging.fnErrorLog("Transform start");
                    // The same argument list is passed to both the main stylesheet and the log
                    // stylesheet, so the parameter names must match in both.
                    XsltArgumentList xslarg = new XsltArgumentList();
                    xslarg.AddParam("selectedAgent", "", m_meta_selectedAgent);
                    xslarg.AddParam("priorityDestination", "", m_meta_priorityDestination);
                    XmlWriter writer = XmlWriter.Create(m_strOutFilePath);
                    try
                    {
                        xslt.Transform(m_strInFilePath, xslarg, writer);
                    }
                    catch (InvalidOperationException)
                    {
                        // Only an InvalidOperationException from this transform is mapped here.
                        // Xslt, Xml and IO exceptions reach the outer catch blocks, after the
                        // finally has closed the writer.
                        m_errLogging.fnErrorLog("caught exception - error XSL file format");
                        m_enumConvStatus = enConvStatus.ERROR_METAXSL;
                        return;
                    }
                    finally
                    {
                        writer.Close();
                    }
                    m_errLogging.fnErrorLog("Transform complete");
                    //create Log file
                    try
                    {
                        m_errLogging.fnErrorLog("Output log start");
                        // Second pass: m_strXSLFile2 is applied to the same input and parameters,
                        // and its text goes to the output path with ".log" appended. For example,
                        // out.xml gets out.xml.log.
                        XslCompiledTransform logXslt = new XslCompiledTransform();
                        m_errLogging.fnErrorLog("Load XSL file");
                        XsltSettings xslts = new XsltSettings();
                        xslts.EnableScript = true;
                        logXslt.Load(m_strXSLFile2, xslts, new XmlUrlResolver());
                        String filePath = m_strOutFilePath + ".log";
                        using (StreamWriter w = new StreamWriter(filePath))
                        {
                            logXslt.Transform(m_strInFilePath, xslarg, w);
                        }
                        m_errLogging.fnErrorLog("Output log complete");
                        m_enumConvStatus = enConvStatus.SUCCESS;
                    }
                    catch (XsltException)
                    {
                        // Only a stylesheet error in this log pass yields ERROR_LOGXSL. Other
                        // exceptions here fall through to the outer handlers below.
                        m_errLogging.fnErrorLog("caught exception - error XSL file format");
                        m_enumConvStatus = enConvStatus.ERROR_LOGXSL;
                        return;
                    }
                }
			}
            catch (XsltException)
			{
				// Outer mapping of failures: stylesheet errors give ERROR_CONV, malformed input
				// XML gives ERROR_INPUT, and IO errors give ERROR_CURRUPT_INPUT.
				m_errLogging.fnErrorLog("Caught exception in Transform - XSL file format error");
				m_enumConvStatus = enConvStatus.ERROR_CONV;
			}
			catch (XmlException)
			{
				m_errLogging.fnErrorLog("Caught exception in Transform- Input file format error");
				m_enumConvStatus = enConvStatus.ERROR_INPUT;
			}
            catch (IOException)
            {
                m_errLogging.fnErrorLog("Caught exception in Transform- IOException while transform");
                m_enumConvStatus = enConvStatus.ERROR_CURRUPT_INPUT;
            }
		}

        /// <summary>
        /// Selecting the e-filing mode enables only the e-filing path boxes and buttons, disables
        /// the other groups and the MetaScan panel, then rechecks the current paths.
        /// </summary>
        private void fnMainEfilingRadioCheckChanged(object sender, EventArgs e)
        {
            MAIN_DLG_AB_IN_FILE_EDITBOX.Enabled = false;
            MAIN_DLG_AB_OUT_FILE_EDITBOX.Enabled = false;
            MAIN_DLG_TEMPL_IN_FILE_EDITBOX.Enabled = false;
            MAIN_DLG_TEMPL_OUT_FILE_EDITBOX.Enabled = false;

            MAIN_DLG_AB_IN_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_AB_OUT_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN.Enabled = false;

            MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.Enabled = true;
            MAIN_DLG_EFILING_IN_FILE_EDITBOX.Enabled = true;
            MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.Enabled = true;
            MAIN_DLG_EFILING_OUT_FILE_EDITBOX.Enabled = true;

            METASCAN_PANEL.Enabled = false;
            fnValidateFileExt(MAIN_DLG_EFILING_IN_FILE_EDITBOX, MAIN_DLG_EFILING_OUT_FILE_EDITBOX, true);
        }

		private void fnMainEfilingInFileBrowseClick(object sender, EventArgs e)
		{
			fnFileSelection(MAIN_DLG_EFILING_IN_FILE_EDITBOX, false, null, true, false);
		}

		private void fnMainEfilingOutFileBrowseClick(object sender, EventArgs e)
		{
			fnFileSaveSelection(MAIN_DLG_EFILING_OUT_FILE_EDITBOX, true, GetIniValue(m_strLangIniHeader, "IDS_BOX_OUTPUT_FILENAME", szLangIniFilePath), true, false);
		}

		/// <summary>
		/// A path that fails fnValidateFileExt is cleared. Clearing changes the text, so this
		/// handler runs again with an empty box.
		/// </summary>
		private void fnMainEfilingInFileEditTextChanged(object sender, EventArgs e)
		{
			if (!fnValidateFileExt(MAIN_DLG_EFILING_IN_FILE_EDITBOX, MAIN_DLG_EFILING_OUT_FILE_EDITBOX, true))
			{
				MAIN_DLG_EFILING_IN_FILE_EDITBOX.Clear();
			}
		}

		private void fnMainEfilingOutFileEditTextChanged(object sender, EventArgs e)
		{
			if (!fnValidateFileExt(MAIN_DLG_EFILING_IN_FILE_EDITBOX, MAIN_DLG_EFILING_OUT_FILE_EDITBOX, true))
			{
				MAIN_DLG_EFILING_OUT_FILE_EDITBOX.Clear();
			}
		}

		private void fnMainDlgMenuExitClick(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Enables the MetaScan panel and keeps exactly one sub-mode selected: XML folder mode
		/// unless template mode is already checked. The check that follows matches the chosen
		/// sub-mode, and all non-MetaScan path controls are disabled.
		/// </summary>
		private void fnMainMetaScanRadioCheckedChanged(object sender, EventArgs e)
		{
			METASCAN_PANEL.Enabled = true;

            if (METASCAN_TEMP_RADIO.Checked == false)
            {
                METASCAN_XML_RADIO.Checked = true;
                METASCAN_TEMP_RADIO.Checked = false;
                fnValidateFolderExt(METASCAN_XML_IN_FOLDER_EDITBOX, METASCAN_XML_OUT_FOLDER_EDITBOX);
            }
            else
            {
                METASCAN_XML_RADIO.Checked = false;
                METASCAN_TEMP_RADIO.Checked = true;
				fnValidateFileExt(METASCAN_TEMP_IN_FILE_EDITBOX, METASCAN_TEMP_OUT_FILE_EDITBOX, false);
            }
            
			MAIN_DLG_AB_IN_FILE_EDITBOX.Enabled = false;
			MAIN_DLG_AB_IN_FILE_BROWSE_BTN.Enabled = false;
			MAIN_DLG_AB_OUT_FILE_EDITBOX.Enabled = false;
			MAIN_DLG_AB_OUT_FILE_BROWSE_BTN.Enabled = false;
			MAIN_DLG_TEMPL_IN_FILE_EDITBOX.Enabled = false;
			MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN.Enabled = false;
			MAIN_DLG_TEMPL_OUT_FILE_EDITBOX.Enabled = false;
			MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN.Enabled = false;
			MAIN_DLG_EFILING_IN_FILE_EDITBOX.Enabled = false;
			MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.Enabled = false;
			MAIN_DLG_EFILING_OUT_FILE_EDITBOX.Enabled = false;
			MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.Enabled = false;
		}

		private void fnMetaScanTemplInFileBrowseClick(object sender, EventArgs e)
		{
			fnFileSelection(METASCAN_TEMP_IN_FILE_EDITBOX, false, null, false, false);
		}

		private void fnMetaScanXMLFormatlInFileBrowseClick(object sender, EventArgs e)
		{
			fnFileSelection(METASCAN_XML_IN_FOLDER_EDITBOX, false, null, false, false);
		}

		private void fnMetaScanSaveFolderBrowseClick(object sender, EventArgs e)
		{
			fnFileSelection(METASCAN_XML_OUT_FOLDER_EDITBOX, true, GetIniValue(m_strLangIniHeader, "IDS_DEFAULT_FILENAME", szLangIniFilePath), false, false);
		}

		private void fnMetaScanTempCheckBoxClick(object sender, EventArgs e)
		{

		}

		private void fnMetaScanXMLFormatCheckBoxClick(object sender, EventArgs e)
		{

		}

		private void fnMainMetaScanTemplFileEditTextChanged(object sender, EventArgs e)
		{
			fnValidateFileExt(METASCAN_TEMP_IN_FILE_EDITBOX, METASCAN_XML_OUT_FOLDER_EDITBOX, false);
		}

		private void fnMainMetaScanOutFileEditTextChanged(object sender, EventArgs e)
		{
			fnValidateFileExt(METASCAN_TEMP_IN_FILE_EDITBOX, METASCAN_XML_OUT_FOLDER_EDITBOX, false);
		}

		private void METASCAN_XML_SAVE_FOLDER_BROWSE_BTN_Click(object sender, EventArgs e)
		{
			fnFolderSelection(METASCAN_XML_OUT_FOLDER_EDITBOX);
		}

		private void METASCAN_PANEL_Paint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// Switches the MetaScan panel to folder mode by enabling only the XML folder controls and
		/// disabling the template controls and panel. The folder pair is then revalidated to set
		/// the OK button.
		/// </summary>
		private void METASCAN_XML_RADIO_CheckedChanged(object sender, EventArgs e)
		{
            METASCAN_XML_IN_FOLDER_STAT_TEXT.Enabled = true;
            METASCAN_XML_IN_FOLDER_EDITBOX.Enabled = true;
            METASCAN_XML_IN_FOLDER_BROWSE_BTN.Enabled = true;
            METASCAN_XML_OUT_FOLDER_STAT_TEXT.Enabled = true;
            METASCAN_XML_OUT_FOLDER_EDITBOX.Enabled = true;
            METASCAN_XML_OUT_FOLDER_BROWSE_BTN.Enabled = true;
            
            METASCAN_TEMP_IN_FILE_STAT_TEXT.Enabled = false;
            METASCAN_TEMP_IN_FILE_EDITBOX.Enabled = false;
            METASCAN_TEMP_IN_FILE_BROWSE_BTN.Enabled = false;
            METASCAN_TEMP_OUT_FILE_STAT_TEXT.Enabled = false;
            METASCAN_TEMP_OUT_FILE_EDITBOX.Enabled = false;
            METASCAN_TEMP_OUT_FILE_BROWSE_BTN.Enabled = false;

            METASCAN_TEMP_PANEL.Enabled = false;
			fnValidateFolderExt(METASCAN_XML_IN_FOLDER_EDITBOX, METASCAN_XML_OUT_FOLDER_EDITBOX);
		}

		/// <summary>
		/// The mirror of the folder-mode handler: it enables only the template file controls and
		/// panel, then revalidates the template file pair.
		/// </summary>
		private void METASCAN_TEMP_RADIO_CheckedChanged(object sender, EventArgs e)
		{
			METASCAN_XML_IN_FOLDER_STAT_TEXT.Enabled = false;
			METASCAN_XML_IN_FOLDER_EDITBOX.Enabled = false;
			METASCAN_XML_IN_FOLDER_BROWSE_BTN.Enabled = false;
			METASCAN_XML_OUT_FOLDER_STAT_TEXT.Enabled = false;
			METASCAN_XML_OUT_FOLDER_EDITBOX.Enabled = false;
			METASCAN_XML_OUT_FOLDER_BROWSE_BTN.Enabled = false;

			METASCAN_TEMP_IN_FILE_STAT_TEXT.Enabled = true;
			METASCAN_TEMP_IN_FILE_EDITBOX.Enabled = true;
			METASCAN_TEMP_IN_FILE_BROWSE_BTN.Enabled = true;
			METASCAN_TEMP_OUT_FILE_STAT_TEXT.Enabled = true;
			METASCAN_TEMP_OUT_FILE_EDITBOX.Enabled = true;
			METASCAN_TEMP_OUT_FILE_BROWSE_BTN.Enabled = true;
            METASCAN_TEMP_PANEL.Enabled = true;
			fnValidateFileExt(METASCAN_TEMP_IN_FILE_EDITBOX, METASCAN_TEMP_OUT_FILE_EDITBOX, false);
			

		}

		private void METASCAN_TEMP_IN_FILE_BROWSE_BTN_Click(object sender, EventArgs e)
		{
			fnFileSelection(METASCAN_TEMP_IN_FILE_EDITBOX, false, null, false, false);
		}

		private void METASCAN_TEMP_OUT_FILE_BROWSE_BTN_Click(object sender, EventArgs e)
		{
			fnFileSaveSelection(METASCAN_TEMP_OUT_FILE_EDITBOX, true, GetIniValue(m_strLangIniHeader, "IDS_METASCAN_OUTPUT_FILENAME", szLangIniFilePath), false, false);
		}


		private void METASCAN_XML_IN_FOLDER_BROWSE_BTN_Click(object sender, EventArgs e)
		{
			fnFolderSelection(METASCAN_XML_IN_FOLDER_EDITBOX);
		}

		private void METASCAN_TEMP_IN_FILE_EDITBOX_TextChanged(object sender, EventArgs e)
		{
			if (!fnValidateFileExt(METASCAN_TEMP_IN_FILE_EDITBOX, METASCAN_TEMP_OUT_FILE_EDITBOX, false))
			{
				METASCAN_TEMP_IN_FILE_EDITBOX.Clear();
			}
		}

		private void METASCAN_TEMP_OUT_FILE_EDITBOX_TextChanged(object sender, EventArgs e)
		{
			if (!fnValidateFileExt(METASCAN_TEMP_IN_FILE_EDITBOX, METASCAN_TEMP_OUT_FILE_EDITBOX, false))
			{
				METASCAN_TEMP_OUT_FILE_EDITBOX.Clear();
			}
		}

		private void METASCAN_XML_IN_FOLDER_EDITBOX_TextChanged(object sender, EventArgs e)
		{
			fnValidateFolderExt(METASCAN_XML_IN_FOLDER_EDITBOX, METASCAN_XML_OUT_FOLDER_EDITBOX);
		}

		private void METASCAN_XML_OUT_FOLDER_EDITBOX_TextChanged(object sender, EventArgs e)
		{
			fnValidateFolderExt(METASCAN_XML_IN_FOLDER_EDITBOX, METASCAN_XML_OUT_FOLDER_EDITBOX);
		}

		/// <summary>
		/// Drives the OK button from whether both text boxes name existing directories.
		/// </summary>
		private void fnValidateFolderExt(TextBox inTextBox, TextBox outTextBox)
		{
			// When isPhoenixDragon returns a positive value, this branch can only disable OK, and
			// only when both folders exist. Otherwise OK is left as it was.
			if (isPhoenixDragon() > 0)
			{
				if (System.IO.Directory.Exists(inTextBox.Text) &&
					(System.IO.Directory.Exists(outTextBox.Text))
					)
				{
					MAIN_DLG_OK_BTN.Enabled = false;
				}
			}
			else
			{
				if (System.IO.Directory.Exists(inTextBox.Text) &&
                    (System.IO.Directory.Exists(outTextBox.Text))
					)
				{
					MAIN_DLG_OK_BTN.Enabled = true;
				}
				else
				{
					MAIN_DLG_OK_BTN.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Asks for a password and turns it into a 16-byte key, then decrypts m_strInFilePath into
		/// a temp file. It returns false only when the dialog is closed without OK. The filepath
		/// argument is not read.
		/// </summary>
		private bool fnEncTempConv(String filepath)
		{
			PasswordDlg passwordDlg = new PasswordDlg();
			passwordDlg.ShowDialog(this);
			if (!passwordDlg.m_OkBtnClked)
			{
				return false;
			}
			else
			{
				// Resets the flag on the dialog instance so a stale OK is not seen if the flag is
				// read again.
				passwordDlg.m_OkBtnClked = false;
			}
			string passwordString = passwordDlg.m_strPassword;
			
			// The UTF-8 bytes are copied into a zero-filled 256-byte buffer. Passwords whose UTF-8
			// form is longer than 256 bytes throw here.
			byte[] password = new byte[256];
			UTF8Encoding utf8Converter = new UTF8Encoding();
			utf8Converter.GetBytes(passwordString).CopyTo(password, 0);
			byte[] devValue = new byte[16];
			// The first key uses passwordString.Length as the byte count, which is a count of
			// characters. For "abc" this gives 3 bytes, and the 16-byte result goes into devValue.
			NativeMethods.MD5_entry(password, passwordString.Length, devValue);

			// Keeps the encrypted file's path, because fnDecryptEncTempFile replaces
			// m_strInFilePath with the temp file.
			string strtempFile = m_strInFilePath;
			fnDecryptEncTempFile(devValue);

			// The decrypted file is accepted if it parses as XML. On a parse error, decryption is
			// repeated from the original file with a key built over all 256 buffer bytes, zero
			// padding included. The second result is not checked, and true is returned either way.
			try
			{
				new XPathDocument(m_strInFilePath);
			}
			catch (XmlException)
			{
				NativeMethods.MD5_entry(password, 256, devValue);
				m_strInFilePath = strtempFile;
				fnDecryptEncTempFile(devValue);
			}			
			return true;
		}

		/// <summary>
		/// Writes a decrypted copy to temp.tbf under the TEMP directory and points m_strInFilePath
		/// at it. The text up to and including "&lt;/Header&gt;" is copied as-is. Every later byte
		/// is XORed with the key byte at its position within its 16-byte block.
		/// </summary>
		private void fnDecryptEncTempFile(byte[] sbpassword)
		{
			string envVar;
			envVar = System.Environment.GetEnvironmentVariable("TEMP");
			m_strTempFilePath = envVar + "\\temp.tbf";
			string tempFile = m_strTempFilePath;
			StreamReader tempXml = new StreamReader(m_strInFilePath);
			string tempXmlString = tempXml.ReadToEnd();
			tempXml.Close();
			int index = tempXmlString.IndexOf("</Header>");
			// 9 is the length of "</Header>", so index now points just past the marker.
			// writeString keeps that prefix.
			index += 9;
			string writeString = tempXmlString.Remove(index);
			FileStream fpTempFile = File.Create(tempFile);
			FileStream fs = new FileStream(m_strInFilePath, FileMode.Open, FileAccess.Read);
			try
			{
				// The character index found in the text is reused as a byte offset into the raw
				// file. The two line up only when every character before the marker is a single
				// byte.
				int length = (int)fs.Length;
				Byte[] bytes = new Byte[length];
				int[] output = new int[16];
				int readLen = 1;
				byte[] writeBytes = new byte[16];
				int read = 0;
				int j=0;
				fpTempFile.Write(Encoding.ASCII.GetBytes(writeString), 0, writeString.Length);
				// Reads the rest of the file into bytes at offset read. The do-while then decrypts
				// in 16-byte blocks from index, and readLen bounds each block.
				while ((readLen = fs.Read(bytes, read, length - read)) > 0)
				{
					read += readLen;
					do
					{
						Byte[] decByte = new byte[16];
						for (j = 0; j < 16; j++)
						{
							// A final short block stops early. Only j bytes are written, so a
							// 5-byte tail writes 5 bytes, not 16.
							if (index + j >= readLen)
							{
								break;
							}
							output[j] = bytes[index + j] ^ sbpassword[j];
							// XOR of two bytes fits in one byte, so the first byte of the int's
							// bytes is the result, as the runtime's byte order is little-endian.
							writeBytes = BitConverter.GetBytes(output[j]);
							decByte[j] = writeBytes[0];
						}
						index += 16;
						fpTempFile.Write(decByte, 0, j);
					} while (index < readLen);
				}
			}
			finally
			{
				fpTempFile.Close();
				fs.Close();
			}
			m_strInFilePath = tempFile;
		}

		/// <summary>
		/// Builds a BackgroundWorker for non-box conversions and starts it. ShowDialog then blocks
		/// this handler until bw_RunWorkerCompleted closes the progress dialog.
		/// </summary>
		private void fnBackGroundThreadConvertOther()
		{
			bw = new BackgroundWorker();
			bw.WorkerReportsProgress = true;
			bw.WorkerSupportsCancellation = true;
			bw.DoWork += new DoWorkEventHandler(bw_DoWorkConvertOther);
			bw.ProgressChanged += new ProgressChangedEventHandler(bwAsync_ProgressChanged_ConvertOther);
			bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

			m_fmProgress = new CConvProgressDlg();
			bw.RunWorkerAsync();
			m_fmProgress.ShowDialog(this);
		}

		/// <summary>
		/// Starts fnThreadConversion on its own thread. It then reports stepped percentages up to
		/// three fifths of the dialog's maximum and spins until the thread ends. The rest up to the
		/// maximum is reported only on SUCCESS.
		/// </summary>
		private void bw_DoWorkConvertOther(object sender, DoWorkEventArgs e)
		{
			Thread oThread = new Thread(new ThreadStart(fnThreadConversion));
			oThread.Start();
			int nPercentComplete;
			// With a maximum of 100 and a step of 10, this reports 0 through 50. After the thread
			// ends, a successful run reports 60 through 90.
			for (nPercentComplete = 0; nPercentComplete < ((m_fmProgress.fnGetMax()) * 3) / 5; nPercentComplete += m_fmProgress.fnGetStep())
			{
				// The progress handler reads m_nPercentComplete, not the reported value.
				// ReportProgress runs that handler later on the UI thread, so it may see a later
				// value.
				m_nPercentComplete = nPercentComplete;
				bw.ReportProgress(nPercentComplete);
			}
			while (oThread.IsAlive)
			{
				Thread.Sleep(1);
			}
			if (m_enumConvStatus == enConvStatus.SUCCESS)
			{
				for (; nPercentComplete < (m_fmProgress.fnGetMax()); nPercentComplete += m_fmProgress.fnGetStep())
				{
					m_nPercentComplete = nPercentComplete;
					bw.ReportProgress(nPercentComplete);
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread: it moves the bar to m_nPercentComplete, ticks the dialog, and
		/// redraws the percentage text only when the dialog is visible.
		/// </summary>
		private void bwAsync_ProgressChanged_ConvertOther(object sender, ProgressChangedEventArgs e)
		{
			m_fmProgress.fnSetPos(m_nPercentComplete);
			m_fmProgress.fnTick();
			if (m_fmProgress.Visible == true)
			{
				m_fmProgress.fnDisplayGraphicsPercent(m_nPercentComplete);
			}
		}

		/// <summary>
		/// Same setup as the non-box worker, but the box handlers report the counters the native
		/// conversion updates.
		/// </summary>
		private void fnBackGroundThreadConvertBox()
		{
			bw = new BackgroundWorker();
			bw.WorkerReportsProgress = true;
			bw.WorkerSupportsCancellation = true;
			bw.DoWork += new DoWorkEventHandler(bw_DoWorkConvertBox);
			bw.ProgressChanged += new ProgressChangedEventHandler(bwAsync_ProgressChanged_ConvertBox);
			bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

			m_fmProgress = new CConvProgressDlg();
			bw.RunWorkerAsync();
			m_fmProgress.ShowDialog(this);
		}

		/// <summary>
		/// Loops until the conversion thread has ended. Each pass sleeps, then blocks until
		/// StatusHandle or AbortHandle is signalled, and reports pdwPercentComplete.
		/// </summary>
		private void bw_DoWorkConvertBox(object sender, DoWorkEventArgs e)
		{
			Thread oThread = new Thread(new ThreadStart(fnThreadConversion));
			oThread.Start();
			while (true)
			{
				Thread.Sleep(100);
				IntPtr[] hHandles = new IntPtr[2];
				hHandles[0] = StatusHandle;
				hHandles[1] = AbortHandle;
				// 0xFFFFFFFF is the Win32 INFINITE timeout, and false wakes on whichever handle is
				// signalled first. fnThreadConversion sets StatusHandle after the native call
				// returns, which wakes this wait at the end.
				NativeMethods.WaitForMultipleObjects(2, hHandles, false, 0xFFFFFFFF);
				// Checked after waking and before reporting, so the last loop does not report
				// progress once the thread has finished.
				if (oThread.IsAlive == false)
				{
					break;
				}
				int percentComplete = System.Convert.ToInt32(pdwPercentComplete);
				bw.ReportProgress(percentComplete);
			}
		}

		/// <summary>
		/// Reads the shared native counters directly, not the event argument, and shows documents
		/// done out of total only while the dialog is visible.
		/// </summary>
		private void bwAsync_ProgressChanged_ConvertBox(object sender, ProgressChangedEventArgs e)
		{
			int percentComplete = System.Convert.ToInt32(pdwPercentComplete);
			m_fmProgress.fnSetPos(percentComplete);
			m_fmProgress.fnTick();
			int numDocs = System.Convert.ToInt32(pdwNumDocs);
			int totalDocs = System.Convert.ToInt32(pdwTotalDocs);
			if (m_fmProgress.Visible==true)
			{
				m_fmProgress.fnDisplayGraphicsDocs(numDocs, totalDocs);
			}
		}

		/// <summary>
		/// Completion handler shared by both workers. It closes the progress dialog and clears the
		/// field, which ends the ShowDialog that started the worker.
		/// </summary>
		private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (m_fmProgress != null)
			{
				// Close, not Hide: under Mono a hidden modal dialog leaves its owner disabled.
				m_fmProgress.Close();
				m_fmProgress = null;
			}
		}

		/// <summary>
		/// The Up arrow on this radio selects e-filing mode by clicking its button and moves focus
		/// to the box input label.
		/// </summary>
		private void MAIN_DLG_AB_RADIO_BTN_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Up)
			{
				MAIN_DLG_EFILING_RADIO_BTN.PerformClick();
				MAIN_DLG_BOX_IN_FILE_STAT_TEXT.Select();
			}
		}

		private void MAIN_DLG_EFILING_RADIO_BTN_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Down)
			{
				MAIN_DLG_EXIT_BTN.Select();
			}
		}

		private void METASCAN_XML_RADIO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Up)
			{
				METASCAN_TEMP_RADIO.PerformClick();
				METASCAN_TEMP_IN_FILE_STAT_TEXT.Select();
			}
		}

		/// <summary>
		/// The Down arrow moves from template mode to XML folder mode by clicking that radio, then
		/// focuses the output folder browse button.
		/// </summary>
		private void METASCAN_TEMP_RADIO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Down)
			{
				METASCAN_XML_RADIO.PerformClick();
				METASCAN_XML_OUT_FOLDER_BROWSE_BTN.Select();
			}
		}

		/// <summary>
		/// Returns false after showing the TDC_ERROR_FILE_PATH message if the path does not parse
		/// as a URI or its parent folder cannot be created. Otherwise it returns
		/// fnCheckFolderAttr's verdict.
		/// </summary>
		private bool fnPathCheck(string filepath)
		{
			String buf = null;
			CErrorHandler errHandle = new CErrorHandler(ref m_errLogging);
			try
			{
				// The constructed Uri is discarded. Only a parse failure matters, and it also
				// clears both MetaScan folder boxes.
				new Uri(filepath);
			}
			catch (Exception)
			{
				errHandle.fnHandleError(eErrorCodes.TDC_ERROR_FILE_PATH, ref buf);
				fnDisplayMessageBox(buf);
				METASCAN_XML_IN_FOLDER_EDITBOX.Clear();
				METASCAN_XML_OUT_FOLDER_EDITBOX.Clear();
				return false;
			}

			string dirName;

			// Incorrect input dir path
			try
			{
				// CreateDirectory makes any missing parent folders and does nothing when they
				// exist. For a root path, GetDirectoryName gives null, and the resulting
				// ArgumentNullException is caught as an ArgumentException.
				dirName = System.IO.Path.GetDirectoryName(filepath);
				Directory.CreateDirectory(dirName);
			}
			catch (System.IO.PathTooLongException)
			{
				errHandle.fnHandleError(eErrorCodes.TDC_ERROR_FILE_PATH, ref buf);
				fnDisplayMessageBox(buf);
				return false;
			}
			catch (System.IO.DirectoryNotFoundException)
			{
				errHandle.fnHandleError(eErrorCodes.TDC_ERROR_FILE_PATH, ref buf);
				fnDisplayMessageBox(buf);
				return false;
			}
			catch (System.NotSupportedException)
			{
				errHandle.fnHandleError(eErrorCodes.TDC_ERROR_FILE_PATH, ref buf);
				fnDisplayMessageBox(buf);
				return false;
			}
			catch (ArgumentException)
			{
				errHandle.fnHandleError(eErrorCodes.TDC_ERROR_FILE_PATH, ref buf);
				fnDisplayMessageBox(buf);
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				errHandle.fnHandleError(eErrorCodes.TDC_ERROR_FILE_PATH, ref buf);
				fnDisplayMessageBox(buf);
				return false;
			}
			catch (Exception)
			{
				errHandle.fnHandleError(eErrorCodes.TDC_ERROR_FILE_PATH, ref buf);
				fnDisplayMessageBox(buf);
				return false;
			}
			return fnCheckFolderAttr(filepath);
		}
    }
}
