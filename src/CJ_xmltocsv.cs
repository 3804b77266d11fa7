using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace eSConv
{
    /// <summary>
    /// Writes an address book (.xml or .tbf) as the CSV that Phoenix Dragon targets import.
    /// </summary>
    public class CJ_xmltocsv
    {
        /// <summary>
        /// Entries a Phoenix Dragon address book holds; those past it are left out.
        /// </summary>
        public const int m_knMaxAddressBookEntries = 500;

        private string m_strInFilePath;
        private string m_strOutFilePath;
        private bool m_bWithFaxKit;
        private List<string[]> m_listEntries = new List<string[]>();
        private int m_nExcludedItems;

        public CJ_xmltocsv(string strInFilePath, string strOutFilePath)
        {
            m_strInFilePath = strInFilePath;
            m_strOutFilePath = strOutFilePath;
        }

        /// <summary>
        /// Reads the entries; 0, or -1 for input that is no address book.
        /// </summary>
        public int read_xml(bool with_fax_kit)
        {
            m_bWithFaxKit = with_fax_kit;
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(m_strInFilePath);
            }
            catch (XmlException)
            {
                return -1;
            }
            if ("AddressBook" != xmlDoc.DocumentElement.Name)
            {
                return -1;
            }
            foreach (XmlNode xmlEntry in xmlDoc.DocumentElement.SelectNodes("Entry"))
            {
                if (m_listEntries.Count < m_knMaxAddressBookEntries)
                {
                    m_listEntries.Add(new string[] { fnText(xmlEntry, "Name"), fnText(xmlEntry, "Email"), fnText(xmlEntry, "Fax") });
                }
                else
                {
                    m_nExcludedItems++;
                }
            }
            return 0;
        }

        /// <summary>
        /// A header and one row per entry; the fax column only with the fax kit.
        /// </summary>
        public void write_to_csv()
        {
            int nColumns = m_bWithFaxKit ? 3 : 2;
            StringBuilder szCsv = new StringBuilder();
            szCsv.AppendLine(m_bWithFaxKit ? "Name,Email,Fax" : "Name,Email");
            foreach (string[] szEntry in m_listEntries)
            {
                for (int nColumn = 0; nColumn < nColumns; nColumn++)
                {
                    szCsv.Append(nColumn > 0 ? ",\"" : "\"").Append(szEntry[nColumn].Replace("\"", "\"\"")).Append("\"");
                }
                szCsv.AppendLine();
            }
            File.WriteAllText(m_strOutFilePath, szCsv.ToString());
        }

        public int getExcludedItem()
        {
            return m_nExcludedItems;
        }

        private static string fnText(XmlNode xmlEntry, string strName)
        {
            XmlNode xmlNode = xmlEntry.SelectSingleNode(strName);
            return (null == xmlNode) ? "" : xmlNode.InnerText;
        }
    }
}
