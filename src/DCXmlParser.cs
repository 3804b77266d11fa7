using System.IO;
using System.Xml;

namespace eSConv
{
    /// <summary>
    /// Finds the nodes and values that the post-processing rules name.
    /// </summary>
    public class DCXmlParser
    {
        /// <summary>
        /// Every element of the document with the tag name
        /// </summary>
        public XmlNodeList ParseXmlDoc(XmlDocument xmlDoc, string strTagName)
        {
            return xmlDoc.GetElementsByTagName(strTagName);
        }

        /// <summary>
        /// Every element below the node with the tag name
        /// </summary>
        public XmlNodeList ParseXmlNodeAsXmlElement(XmlNode xmlNode, string strTagName)
        {
            return ((XmlElement)xmlNode).GetElementsByTagName(strTagName);
        }

        public string GetNodeText(XmlNode xmlNode)
        {
            return xmlNode.InnerText;
        }

        /// <summary>
        /// Replaces strValue by the new value of the rule that stands at the position of the
        /// actual value equal to it; a value the rule does not list stays as it is.
        /// </summary>
        public void ParseXmlNode(XmlNode xmlRuleNode, ref string strValue)
        {
            string szLangIniFilePath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\DataConvt_Language.ini";
            XmlNode xmlActualValues = ParseXmlNodeAsXmlElement(xmlRuleNode, CConvMainDlg.GetIniValue("STRINGS", "IDS_POSTPROCESSING_XMLTAG_ACTUALVALUE", szLangIniFilePath))[0];
            XmlNode xmlNewValues = ParseXmlNodeAsXmlElement(xmlRuleNode, CConvMainDlg.GetIniValue("STRINGS", "IDS_POSTPROCESSING_XMLTAG_NEWVALUE", szLangIniFilePath))[0];
            for (int nValue = 0; nValue < xmlActualValues.ChildNodes.Count; nValue++)
            {
                if (GetNodeText(xmlActualValues.ChildNodes[nValue]) == strValue)
                {
                    strValue = GetNodeText(xmlNewValues.ChildNodes[nValue]);
                    return;
                }
            }
        }
    }
}
