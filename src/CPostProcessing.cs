using System;
using System.IO;
using System.Xml;

namespace eSConv
{
    /// <summary>
    /// Class CPostProcessing have all the  function to handle all the post processing data stored in postprocessing.xml
    /// to modify the output after conversion. 
    /// </summary>
    public class CPostProcessing
    {
        private String m_OutXMLPath;
        private String m_PostProcessXMLPath;
        private String dllLangLibrary;
        private String xmltagnameTemplate;
        private String xmltagnameNodeName;
        private String xmltagnameActualValue;
        private String xmltagnameNewValue;
        XmlDocument xmlConvertedXmlObj;
        XmlDocument xmlPostProcessingXmlObj;
        XmlDoc xmlDocObj;
        DCXmlParser dcxmlParserObj;
        String szLangIniFilePath;

        #region CONSTRUCTORS

        public CPostProcessing()
        {
        }

        #endregion

        #region PUBLIC_METHODS

        //Initializing the CPostProcessing Class after validating the both the files are present.
        /*!
         * \brief
         * fnInitializePostProcessing function has the validation to make sure the complete processing can only move forward if the
         * Output Xml and the postprocessing.xml are present and initializes some of the needed variables to be moved forward in
         * this function.
         * 
         * \param szOutXMLPath
         * String type parameter szOutXMLPath contains the path of the convertedoutput.xml file
         * 
         * \param szPostProcessXMLPath
         * String type parameter szPostProcessXMLPath contains the path of the postprocessing.xml file
         * 
         * \returns
         * Integer return value which returns 0 if successful or error Code in case of failure.
         */
        public int fnInitializePostProcessing(String szOutXMLPath, String szPostProcessXMLPath)
        {
            //Variable iRetValue has the value returned by function FileErrorHandling
            int iRetValue = 0;

            // Both files must pass the existence check before any state is stored; on the first
            // failure the second file is not checked and its code is returned.
            iRetValue = FileErrorHandling(szOutXMLPath);
            
            if(0 == iRetValue)
            {
                iRetValue = FileErrorHandling(szPostProcessXMLPath);

                if(0 == iRetValue)
                {
                    // Paths are kept only after both checks pass, so the later read and save steps
                    // always use validated paths.
                    m_OutXMLPath = szOutXMLPath;
                    m_PostProcessXMLPath = szPostProcessXMLPath;
                    xmlDocObj = new XmlDoc();
                    dcxmlParserObj = new DCXmlParser();
                    
                    // A constructor call never yields null in C#, so this branch cannot return
                    // -120 as written.
                    if((xmlDocObj == null) || (dcxmlParserObj == null))
                    {
                        return (int)eErrorCodes.TDC_ERROR_AB_CONV_FAIL;
                    }
                    
                    // Without the ini file the tag names stay unset, and the template conversion
                    // is reported as failed.
                    if (!LoadStringsFromLangIni())
                    {
                        return (int)eErrorCodes.TDC_ERROR_TEMPL_CONV_FAIL;
                    }
                }
            }

            return iRetValue;
        }
        
        //This function is to get language string for xml tags.
        private bool LoadStringsFromLangIni()
        {

            //Variable strPath contains the path to the ini file to be used during running the datconvt.exe
            String strPath;
           
            //Get the Application path
            strPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            // The ini file is looked up next to the executable, not in the working directory.
            szLangIniFilePath = strPath + "\\DataConvt_Language.ini";
            
            if (File.Exists(szLangIniFilePath))
            {
                //Get the language string for xml tag Template
                xmltagnameTemplate = CConvMainDlg.GetIniValue("STRINGS", "IDS_POSTPROCESSING_XMLTAG_TEMPLATE", szLangIniFilePath);

                //Get the language string for xml tag nodename
                xmltagnameNodeName = CConvMainDlg.GetIniValue("STRINGS", "IDS_POSTPROCESSING_XMLTAG_NODENAME", szLangIniFilePath);

                //Get the language string for xml tag actualvalue
                xmltagnameActualValue = CConvMainDlg.GetIniValue("STRINGS", "IDS_POSTPROCESSING_XMLTAG_ACTUALVALUE", szLangIniFilePath);

                //Get the language string for xml tag newvalue
                xmltagnameNewValue = CConvMainDlg.GetIniValue("STRINGS", "IDS_POSTPROCESSING_XMLTAG_NEWVALUE", szLangIniFilePath);

                // All four tag names are needed to match the rule nodes; any missing one makes the
                // load report failure.
                if((null != xmltagnameTemplate) && (null != xmltagnameNodeName) && (null != xmltagnameActualValue) && (null != xmltagnameNewValue))
                {
                    return true;
                }

                else
                {
                    return false;
                }

            }

            else
            {
                return false;
            }
        }//End of LoadStringsFromLangIni

        //This function handles all the file specific errors.
        /*!
         * \brief
         * FileErrorHandling function is called just to handle the file specific errors and it is called in all the function in which 
         * we are trying to read the file, it returns an error code specific to error occured.
         * 
         * \param szFilePath
         * Contains the path of the file we want to validate.
         * 
         * \returns
         * Integer return value which returns 0 if successful or error Code in case of failure.
         */
        public int FileErrorHandling(String szFilePath)
        {
            try
            {
                // A missing file and any path error the check catches all map to the same code,
                // -150, so callers cannot tell them apart.
                if (File.Exists(szFilePath))
                {
                   // Building the FileInfo is done only for the exceptions it raises on a bad
                   // path; the object itself is not used.
                   new FileInfo(szFilePath);
                }
                
                else
                {
                    return (int)eErrorCodes.TDC_ERROR_FILE_PATH;
                }

            }

            catch (PathTooLongException)
            {
                return (int)eErrorCodes.TDC_ERROR_FILE_PATH;
            }

            catch(DirectoryNotFoundException)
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

            catch(FileNotFoundException)
            {
                return (int)eErrorCodes.TDC_ERROR_FILE_PATH;
            }
            
            return 0;
        }
        
        //Start the Postprocessing for changing the some of the parameter based on the need
        /*!
         * \brief
         * StartConvertedXmlProcessing function is being called from the convmaindlg.cs file to start the processing to do 
         * with Output xml.
         * 
         * \param selectedControllerName
         * This name is the node name of the Target in Output Xml which contains the target on which conversion run is done
         * e.g. <Dualbatch720>, <Hm3200> etc.
         * 
         * \returns
         * Integer return value which returns 0 if successful or error Code in case of failure.
         */
        public int StartConvertedXmlProcessing(String selectedControllerName)
        {
            // A null controller name stops processing before either document is created.
            if (null == selectedControllerName)
            {
                return (int)eErrorCodes.TDC_ERROR_CONTROLLERNAME_BLANK;
            }

            // Both documents are recreated on every run so rules and output from an earlier run do
            // not carry over.
            xmlConvertedXmlObj = new XmlDocument();
            xmlPostProcessingXmlObj = new XmlDocument();

            // The output file is reloaded and rewritten inside the rule processing; the save below
            // writes the last loaded state once more.
            int iRetValue = ReadPostProcessingXML(selectedControllerName);
            
            // Save the changed variables to the output xml.
            if ((0 == iRetValue) && (null != xmlConvertedXmlObj) && (null != xmlConvertedXmlObj.DocumentElement))
            {
                // The save runs only when every rule passed and an output document was actually
                // loaded; with zero matching targets the output document stays empty and nothing
                // is saved.
                iRetValue = xmlDocObj.XmlSave(m_OutXMLPath, ref xmlConvertedXmlObj);
            }

            return iRetValue;
        }
        
        //Read the postprocessing xml to get the target on which conversion is running and # Actual and New value.
        /*!
         * \brief
         * ReadPostProcessingXML function is called to read the Post Processing Xml (Postprocessing.xml)
         * 
         * \param selectedControllerName
         * This name is the node name of the Target in Output Xml which contains the target on which conversion run is done
         * e.g. <Dualbatch720>, <Hm3200> etc.
         * 
         * \returns
         * Integer return value which returns 0 if successful or error Code in case of failure.
         */
        public int ReadPostProcessingXML(String selectedControllerName)
        {
            int iRetValue;
            if (null != xmlDocObj)
            {
                // Only a missing or unparsable post-processing file stops here; other load codes
                // fall through and are caught by the root element check below.
                iRetValue = xmlDocObj.XmlLoad(m_PostProcessXMLPath, ref xmlPostProcessingXmlObj);
                if ((int)eErrorCodes.TDC_ERROR_DEFECTIVE_POSTPROCESSING_FILE == iRetValue)
                {
                    return (int)eErrorCodes.TDC_ERROR_DEFECTIVE_POSTPROCESSING_FILE;
                }
                else if ((int)eErrorCodes.TDC_POSTPROCESSING_FILE_NOT_FOUND == iRetValue)
                {
                   return (int)eErrorCodes.TDC_POSTPROCESSING_FILE_NOT_FOUND;
                }
              
            }

            // An empty name is rejected here too, unlike StartConvertedXmlProcessing, which checks
            // only for null.
            if ((null == selectedControllerName) || ("" == selectedControllerName))                 // Check for no Target chosen.
            {
                return (int)eErrorCodes.TDC_ERROR_CONTROLLERNAME_BLANK;
            }
            
            XmlNode m_RootPostProcessingXmlNode = xmlPostProcessingXmlObj.DocumentElement; // root element of Post Processing Xml

            // Starts as failure so that an empty or unloaded post-processing document returns
            // -114.
            int iRetValueFromProcessingMethod = (int)eErrorCodes.TDC_ERROR_DEFECTIVE_POSTPROCESSING_FILE;

            // Check if rootelement/Selected Target Element has child contents.
            if (null != m_RootPostProcessingXmlNode)
            {
                // The count is computed but not used; only the presence of a root element decides
                // whether processing continues.
                int iNodeCount = m_RootPostProcessingXmlNode.ChildNodes.Count;       
            }
            
            else
            {
                return iRetValueFromProcessingMethod;
            }

            // Parse various nodes in Post Processing Xml Doc.
            XmlNodeList selectedControllerInPostProcessingXmlNode = dcxmlParserObj.ParseXmlDoc(xmlPostProcessingXmlObj, selectedControllerName);

            // Exactly one target node is required; two or more matches for the same controller
            // name return -114 without applying any rule.
            if (1 == selectedControllerInPostProcessingXmlNode.Count )                          // Check if Target Node is single node
            {
                for(int iSelectedControllerCounter = 0; iSelectedControllerCounter < selectedControllerInPostProcessingXmlNode.Count; iSelectedControllerCounter++)
                {
                    int iTargetContentsCount = selectedControllerInPostProcessingXmlNode[iSelectedControllerCounter].ChildNodes.Count;
                    // Rules are applied in document order, and each one reloads and saves the
                    // output file, so a later rule sees the results of earlier ones.
                    for(int iTargetContentsCounter = 0; iTargetContentsCounter < iTargetContentsCount; iTargetContentsCounter++)
                    { 
                        // if Conditions are not satisfied.
                        if((GetConditionNodes(selectedControllerInPostProcessingXmlNode[iSelectedControllerCounter].ChildNodes[iTargetContentsCounter])) == false)
                        {
                            // The first invalid rule stops processing, but rules before it have
                            // already been saved to the output file.
                            iRetValueFromProcessingMethod = (int)eErrorCodes.TDC_ERROR_DEFECTIVE_POSTPROCESSING_FILE;
                            return iRetValueFromProcessingMethod;                               // Return back    
                        }
                        
                        // Conditions are satisfied.
                        iRetValueFromProcessingMethod = 0;

                        // Process the output Xml based on template specified; an output file that
                        // cannot be loaded stops here with its code.
                        iRetValueFromProcessingMethod = ReadOutXml(selectedControllerInPostProcessingXmlNode[iSelectedControllerCounter].ChildNodes[iTargetContentsCounter]);
                        if (0 != iRetValueFromProcessingMethod)
                        {
                            return iRetValueFromProcessingMethod;
                        }
                    }
                }
            }
            else if(0 == selectedControllerInPostProcessingXmlNode.Count )                      // Check if Target Node is zero
            {
                // A controller with no rules in the post-processing file counts as success, with
                // nothing changed.
                iRetValueFromProcessingMethod = 0;
            }

            return iRetValueFromProcessingMethod;        
        }
             
        //Get the condition nodes in postprocessing.xml which needs to get validated
        /*!
         * \brief
         * GetConditionNodes function is called to get all the nodes in post processing xml (Postprocessing.xml), The post
         * processing xml contains node for each target with some other child nodes as well out of these node one contains
         * all the condition which needs to be meet to change some parameters in output xml
         * 
         * \param xmlNodeToBeValidated
         * This is the node containing the condition which needs to be met.
         * 
         * \returns
         * bool return value which returns true if condition met and false if err occured.
         */
        private bool GetConditionNodes(XmlNode xmlNodeToBeValidated)
        {
            if(null == xmlNodeToBeValidated)
            {
                return false;
            }

            // A valid rule node must have exactly four children, presumably template, node name,
            // actual value and new value; any other count rejects the rule.
            int iNodeCount = xmlNodeToBeValidated.ChildNodes.Count;

            // xmlNode ( read from postprocessing.xml) incorrect, having no child nodes or having incorrect child nodes
            
            if(4 != iNodeCount)
            {
                return false;
            }

            //Variable xmlTemplateNode containing the template value Post Processing xml file.
            XmlNodeList xmlTemplateNode  = dcxmlParserObj.ParseXmlNodeAsXmlElement(xmlNodeToBeValidated, xmltagnameTemplate);

            // Process for Template:

            if( 1 == xmlTemplateNode.Count )
            {
                // Variable xmlNameTagNode containing the nodename in Post Processing xml file
                XmlNodeList xmlNameTagNode = dcxmlParserObj.ParseXmlNodeAsXmlElement(xmlNodeToBeValidated, xmltagnameNodeName);
                String xmlNameTagValue = null;

                // The node name must appear once and must not be empty.
                if( 1 == xmlNameTagNode.Count )                                                             // Node name should only be one.
                {
                    xmlNameTagValue = dcxmlParserObj.GetNodeText(xmlNameTagNode[xmlNameTagNode.Count - 1]);

                    // A node name of only whitespace passes this check, because only the exact
                    // empty string is rejected.
                    if("" == xmlNameTagValue)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                // Variable xmlActualValueNode containing the actual value Post Processing xml file
                XmlNodeList xmlActualValueNode = dcxmlParserObj.ParseXmlNodeAsXmlElement(xmlNodeToBeValidated, xmltagnameActualValue);

                // Variable xmlNewValueNode containing the new value in Post Processing xml file
                XmlNodeList xmlNewValueNode    = dcxmlParserObj.ParseXmlNodeAsXmlElement(xmlNodeToBeValidated, xmltagnameNewValue);

                // Node name should only be one and only one for actual value & new value.
                if( ( 1 == xmlActualValueNode.Count) && (1 == xmlNewValueNode.Count ) )
                {
                    // Actual values & New values must exist ie. CHILD_COUNT > 0
                    if((true == xmlActualValueNode[xmlActualValueNode.Count-1].HasChildNodes) && 
                        (true == xmlNewValueNode[xmlNewValueNode.Count-1].HasChildNodes))
                    {
                        int xmlActualValueChildCount = xmlActualValueNode[xmlActualValueNode.Count-1].ChildNodes.Count;

                        int xmlNewValueChildCount = xmlNewValueNode[xmlNewValueNode.Count-1].ChildNodes.Count;

                        // Number of Actual Values and New Values should be same.
                        if(xmlActualValueChildCount == xmlNewValueChildCount)
                        {
                            // The loop checks that no actual value and no new value is empty

                            bool checkForEmptyChildValues = false;

                            // Every pair must have non-empty text on both sides; one empty entry
                            // rejects the whole rule.
                            for(int actualValueCounter = 0; actualValueCounter < xmlActualValueChildCount; actualValueCounter++)
                            {
                                String tempActualValue = dcxmlParserObj.GetNodeText(xmlActualValueNode[xmlActualValueNode.Count - 1].ChildNodes[actualValueCounter]);
                                String tempNewValue = dcxmlParserObj.GetNodeText(xmlNewValueNode[xmlNewValueNode.Count - 1].ChildNodes[actualValueCounter]);

                                if(("" != tempActualValue) && ("" != tempNewValue))
                                {
                                    checkForEmptyChildValues = true;
                                }
                                else
                                {
                                    checkForEmptyChildValues = false;
                                    return checkForEmptyChildValues;
                                }
                            }

                            // The result is true only if the loop ran at least once, which the
                            // HasChildNodes check above guarantees.
                            return checkForEmptyChildValues;
                        }
                    }
                }
            }

            // Reached when the template tag count is not one, or the value lists are missing,
            // empty or of different sizes.
            return false;
        }//End of GetConditionNodes

        //This function call the function to do the desired changes in Output xml.
        /*!
         * \brief
         * ReadOutXml function is called to read the output xml (ConvertedOutput.xml), In this function we are deciding which
         * processing function is the right function to be called.
         * 
         * \param xmlInputNode
         * input node is the node conating the template value on the basis of the template value the processing function will
         * be decided.
         * 
         * \returns
         * Integer return value which returns 0 if successful or error Code in case of failure.
         */
        private int ReadOutXml(XmlNode xmlInputNode)
        {
            // Intialize variables
            int iRetValue = 0;

            if(null == xmlInputNode)
            {
                iRetValue = (int)eErrorCodes.TDC_ERROR_DEFECTIVE_POSTPROCESSING_FILE;
                return iRetValue;
            }

            //Loading the Converted Output Xml

            iRetValue = xmlDocObj.XmlLoad(m_OutXMLPath, ref xmlConvertedXmlObj);

            // Only a parse failure (-113) and a missing file (-103) stop here; any other code,
            // such as -150, continues with whatever the document already held.
            if((int)eErrorCodes.TDC_ERROR_INPUT_FILE_DEFECT == iRetValue)
            {
                return (int)eErrorCodes.TDC_ERROR_INPUT_FILE_DEFECT;
            }
            
            else if((int)eErrorCodes.TDC_ERROR_INPUT_FILE_NOT_FOUND == iRetValue)
            {
                return (int)eErrorCodes.TDC_ERROR_INPUT_FILE_NOT_FOUND;
            }

            // Check for the Template value
            XmlNodeList xmlTemplateNode  = dcxmlParserObj.ParseXmlNodeAsXmlElement(xmlInputNode, xmltagnameTemplate);

            int templateCount = xmlTemplateNode.Count;

            // A non-empty template selects the template pass over Queues children; an empty or
            // missing template falls back to a plain replacement by tag name.
            if((1 == templateCount) && ("" != dcxmlParserObj.GetNodeText(xmlTemplateNode[templateCount - 1])))
            {
                //Do the template based processing in this function.
                ProcessConvertedOutXmlForTemplate(xmlConvertedXmlObj, xmlInputNode);
            }

            else
            {
                //Do the simple tag based processing in this function.
                ProcessConvertedOutXml(xmlConvertedXmlObj, xmlInputNode);
            }

            return iRetValue;
        }
        
        //This function is called when !Template --> change output for a particular Tag e.g. Last Line Overtravel
        /*!
         * \brief
         * ProcessConvertedOutXml function is when the processing needs to be done only for simple tag not to do the massive
         * changes in some of the parameters like registration.
         * 
         * \param xmlConvertedXml
         * Particular node which needs to be replaced in the ouput Xml e.g. <LastLineOvertravel>
         * 
         * \param xmlInputNode
         * The node contains all the following:
         *    <NodeName><![CDATA[CONDITIONFUNCTION(TARGETNAME)]]></NodeName>
                <ActualValue>
                    <CONVERTEDVALUE></CONVERTEDVALUE>
                </ActualValue>
                <NewValue>
                    <NEWVALUE></NEWVALUE>
                </NewValue>
         * 
         * \returns
         * boolean value returns true if successful or error else.
         */
        private bool ProcessConvertedOutXml(XmlDocument xmlConvertedXml, XmlNode xmlInputNode)
        {
            bool bRetVal = false;

            // The output document must have a root element, so a failed load leaves the file
            // untouched.
            if( ( null == xmlConvertedXml ) || ( null == xmlConvertedXml.DocumentElement ) || ( null == xmlInputNode ) )
            {
                return bRetVal;
            }

            // Check for the node name value.

            XmlNodeList xmlNameTagNode = dcxmlParserObj.ParseXmlNodeAsXmlElement(xmlInputNode, xmltagnameNodeName);

            int nameTagNodeCount = xmlNameTagNode.Count;
            // Here InnerText is read directly, while GetConditionNodes used GetNodeText; the two
            // might not give the same text.
            if( (1 == nameTagNodeCount) && ("" != xmlNameTagNode[nameTagNodeCount - 1].InnerText))
            {
                String nameTagNodeValue = xmlNameTagNode[nameTagNodeCount - 1].InnerText;
                XmlNodeList xmlNodeNameInConvertedXml = dcxmlParserObj.ParseXmlDoc(xmlConvertedXml, nameTagNodeValue);

                int xmlNodeNameInConvertedXmlCount = xmlNodeNameInConvertedXml.Count;

                // changing the contents of Output Xml for all the occurances

                for(int nodeCounter = 0; nodeCounter < xmlNodeNameInConvertedXmlCount; nodeCounter++)
                {
                    String newNodeValue = xmlNodeNameInConvertedXml[nodeCounter].InnerText;

                    // ParseXmlNode takes the current text and, through the ref argument, gives
                    // back the text to write; the mapping from old to new values comes from the
                    // rule node.
                    dcxmlParserObj.ParseXmlNode(xmlInputNode, ref newNodeValue);
                    
                    xmlNodeNameInConvertedXml[nodeCounter].InnerText = newNodeValue;
                }

                // Saving the Output Xml
                if( (null != xmlConvertedXml) && (null != xmlConvertedXml.DocumentElement) )
                {
                    // The file is written once after all matches are changed, so a failure during
                    // the loop leaves the file on disk unchanged.
                    xmlConvertedXml.Save(m_OutXMLPath);
                }
                
                bRetVal = true;
            }

            return bRetVal;
        }//End of ProcessConvertedOutXml
        
        //Function is called to modify the values in output xml when there is need for registration addition of tag, and when there is need to change lot of params using template
        /*!
         * \brief
         * ProcessConvertedOutXmlForTemplate function is called when we have to modify the full output xml e.g. change params
         * in all the registrations based on some condition.
         * Template is the function name which needs to be passed to convmaindll to get the actual value of parameters.
         * Conversion engine does the magic if the function name is passed to the convmaindll and gets the actualvalue and
         * put in the output xml, simple right :) :)
         * 
         * \param xmlConvertedXmlDoc
         * Node which is childnode of the root node e.g. <Registrations> in output xml.
         * 
         * \param xmlInputNode
         * Node contains the functionname and tags (tagname to search in output xml for e.g. NewReg)
         * 
         * \returns
         * boolean value returns true if successful or error else.
         */
        private bool ProcessConvertedOutXmlForTemplate(XmlDocument xmlConvertedXmlDoc, XmlNode xmlInputNode)
        {
            bool bRetVal = false;

            if ((null == xmlConvertedXmlDoc) || (null == xmlConvertedXmlDoc.DocumentElement) || (null == xmlInputNode))
            {
                return bRetVal;
            }

            // Check for the tag value.

            XmlNodeList xmlTemplateNode = dcxmlParserObj.ParseXmlNodeAsXmlElement(xmlInputNode, xmltagnameTemplate);

            // No count check is made here; the caller only reaches this method after seeing
            // exactly one non-empty template node.
            String tagWhichContainsTemplateValue = xmlTemplateNode[xmlTemplateNode.Count - 1].InnerText;

            // Variable xmlNodeNameInConvertedXml contains all nodes with templatename in it e.g. Only 1 for Registration.
            XmlNodeList xmlNodeNameInConvertedXml = dcxmlParserObj.ParseXmlDoc(xmlConvertedXmlDoc, tagWhichContainsTemplateValue);

            int xmlNodeNameInConvertedXmlCount = xmlNodeNameInConvertedXml.Count;

            // When the template tag does not occur in the output, nothing is changed or saved.
            if(0 >= xmlNodeNameInConvertedXmlCount)
            {
                bRetVal = false;
                return bRetVal;
            }

            XmlNodeList xmlNameTagNode = dcxmlParserObj.ParseXmlNodeAsXmlElement(xmlInputNode, xmltagnameNodeName);

            // The node name was checked to occur exactly once in GetConditionNodes, so the last
            // entry is that single node.
            String tagWhichContainsTagValueApartTemplate = xmlNameTagNode[xmlNameTagNode.Count - 1].InnerText;

            for (int nodeCounter = 0; nodeCounter < xmlNodeNameInConvertedXmlCount; nodeCounter++)
            {
                // Only template nodes whose direct parent is named Queues are changed; the same
                // tag elsewhere in the output is skipped.
                if("Queues" == (xmlNodeNameInConvertedXml[nodeCounter].ParentNode.LocalName))
                {
                    //Find the node value in each tag e.g. NewReg
                    XmlNodeList xmlNameNodeToChangeValueFor = dcxmlParserObj.ParseXmlNodeAsXmlElement(xmlNodeNameInConvertedXml[nodeCounter], tagWhichContainsTagValueApartTemplate);

                    // A Queues entry without the named child stops processing and returns false;
                    // entries already changed in memory are not saved.
                    if(1 > xmlNameNodeToChangeValueFor.Count)
                    {
                        bRetVal = false;
                        return bRetVal;
                    }

                    // If a template node holds several matching children, only the last one is
                    // rewritten.
                    String tagValueApartTemplate = xmlNameNodeToChangeValueFor[xmlNameNodeToChangeValueFor.Count - 1].InnerText;

                    dcxmlParserObj.ParseXmlNode(xmlInputNode, ref tagValueApartTemplate);

                    xmlNameNodeToChangeValueFor[xmlNameNodeToChangeValueFor.Count - 1].InnerText = tagValueApartTemplate;
                }
            }

            if((null != xmlConvertedXmlDoc) && (null != xmlConvertedXmlDoc.DocumentElement))
            {
                xmlConvertedXmlDoc.Save(m_OutXMLPath);
                bRetVal = true;
            }

            return bRetVal;
        }//End of ProcessConvertedOutXmlForTemplate
        
        #endregion

        #region PUBLIC_DATA_MEMBERS

        #endregion

        #region PRIVATE_DATA_MEMBERS

        #endregion

    }

}
