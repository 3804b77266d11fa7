using System;
using System.Text;
using System.IO;
using System.Xml;

namespace eSConv
{
    /// <summary>
    /// If the Xml path is valid, this class read the contents 
    /// of the xml file given and generate the xml document object. 
    /// If the Xml path is not proper, it returns an error messege.
    /// </summary>
    /// 
    internal class XmlDoc
    {
        #region CONSTRUCTORS

        public XmlDoc()
        {
            // The log file goes to the executable's folder, and so does the ini file that supplies
            // the post-processing file name.
            filePathExecutable = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

            errLogging   = new CErrLogging(filePathExecutable);

            //Variable strPath contains the path to the ini file to be used during running the datconvt.exe
            String strPath;

            //Get the Application path
            strPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            szLangIniFilePath = strPath + "\\DataConvt_Language.ini";

            // Without the ini file this name stays null, and no path counts as the post-processing
            // file in XmlLoad and FileErrorHandling.
            if (File.Exists(szLangIniFilePath))
            {
                // This name decides in XmlLoad and FileErrorHandling whether a path is the
                // post-processing file, which changes whitespace handling and error codes.
                filenamePostProcessingXml = CConvMainDlg.GetIniValue("STRINGS", "IDS_POSTPROCESSING_FILE", szLangIniFilePath);
            }
        }

        #endregion

        #region PUBLIC_METHODS

        // Open the document specified as a parameter.
        public int XmlLoad(String xmlFilePath, ref XmlDocument xmlDocumentObj)
        {   
            //Variable iStatus contains the return status of the function.
            int iStatus = FileErrorHandling(xmlFilePath);

            if(0 == iStatus)
            {
                // Whitespace is dropped only for the rules file; the output file keeps its
                // formatting when it is saved back.
                if ((null != filenamePostProcessingXml) && xmlFilePath.Contains(filenamePostProcessingXml))
                {
                    xmlDocumentObj.PreserveWhitespace = false;
                }
                else
                {
                    xmlDocumentObj.PreserveWhitespace = true;
                }
                
                try
                {
                    // A null resolver stops the document load from fetching external DTDs or
                    // entities.
                    xmlDocumentObj.XmlResolver = null;
                    xmlDocumentObj.Load(xmlFilePath);
                }
                
                catch (XmlException exception)
                {
                    // A parse error is only logged; the return code below then comes from whether
                    // a root element exists.
                    errLogging.fnErrorLog(exception.Message);
                }

                // A failed Load can leave the root from an earlier load of the same object, so
                // this check can report success on old content.
                if((null != xmlDocumentObj) && (null != xmlDocumentObj.DocumentElement)) 
                {
                    return 0;
                }

                else
                {
                    // A failure for the post-processing file gives -114; a failure for any other
                    // file gives -113.
                    if ((null != filenamePostProcessingXml) && xmlFilePath.Contains(filenamePostProcessingXml))
                    {
                        return (int)eErrorCodes.TDC_ERROR_DEFECTIVE_POSTPROCESSING_FILE;
                    }
                    else
                    {
                        return (int)eErrorCodes.TDC_ERROR_INPUT_FILE_DEFECT;
                    }
                }
            }
            
            else
            {
                return iStatus;
            }
            
        }
   
        // Save the xml to a specified file specified as parameter
        public int XmlSave(String savePath, ref XmlDocument xmlDocObject)
        {
            if(null == savePath)
            {
                return (int)eErrorCodes.TDC_ERROR_INVALID_OUTPUT_FILE_SELECTED;
            }

            // Save writes over the whole file; an IO error here throws instead of returning a
            // code.
            xmlDocObject.Save(savePath);
            
            return 0;
        }
        
        // Handling file based errors
        public int FileErrorHandling(String filePath)
        {
            //Function File.Exists checks if the file given as parameter exists or not, if not returns false
            if (File.Exists(filePath))
            {
                try
                {
                    new FileInfo(filePath);
                }
                
                catch(PathTooLongException)
                {
                    return (int)eErrorCodes.TDC_ERROR_FILE_PATH;
                }

                catch (DirectoryNotFoundException)
                {
                    return (int)eErrorCodes.TDC_ERROR_FILE_PATH;
                }

                catch (NotSupportedException)
                {
                    return (int)eErrorCodes.TDC_ERROR_FILE_PATH;
                }

                catch (ArgumentException)
                {
                    return (int)eErrorCodes.TDC_ERROR_FILE_PATH;
                }

                catch (UnauthorizedAccessException)
                {
                    return (int)eErrorCodes.TDC_ERROR_FILE_PATH;
                }
                return 0;
            }
            else
            {
                // The file kind is recognised by substring, so any path containing the configured
                // post-processing name gets -215.
                if ((null != filenamePostProcessingXml) && filePath.Contains(filenamePostProcessingXml))
                {
                   return (int)eErrorCodes.TDC_POSTPROCESSING_FILE_NOT_FOUND;
                }
                else
                {
                    return (int)eErrorCodes.TDC_ERROR_INPUT_FILE_NOT_FOUND;
                }
            }
        }
        
        #endregion

        #region PRIVATE_DATA_MEMBERS

        String filePathExecutable;
        CErrLogging errLogging;
        String filenamePostProcessingXml;
        String szLangIniFilePath;
        #endregion        

    }//End of class XmlDoc

}
