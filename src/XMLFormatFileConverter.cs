using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Xsl;
using System.Windows.Forms;

namespace eSConv
{
    /// <summary>
    /// This class takes care of converting the file to XML format
    /// </summary>
    public class XMLFormatFileConverter
    {
        /// <summary>
        /// To Report an logging
        /// </summary>
        private CErrLogging m_errLogging;
        /// <summary>
        /// Enum for status
        /// </summary>
        private enConvStatus m_enumConvStatus;

        private string sourceDirectory;
        // XSL file
        private string m_strXSLFile;
        private string destinationDirectory;
        private string p_xmlfile;

        //get the current file object
        public string get_p_xmlfile()
        {
            return p_xmlfile;
        }

        //get the conversion status of all files
        public enConvStatus get_enumConvStatus()
        {
            return m_enumConvStatus;
        }

        /// <summary>
        /// Take care of queues
        /// </summary>
        private Queue queues = new Queue();

        /// <summary>
        /// The destination files this conversion has written
        /// </summary>
        private List<String> outputs = new List<String>();

        /// <summary>
        /// After a failed conversion, deletes the files it has written; the rest of the
        /// destination folder stays as it was.
        /// </summary>
        public void fnDeleteOutput()
        {
            foreach (String path in outputs)
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Matches old placeholders written as comments, for example &lt;!--$NAME1$--&gt;. The
        /// group keeps the upper-case name and any trailing digits.
        /// </summary>
        private readonly string HOLDER_SYNTAX_OLD = "<!--\\$([A-Z]+\\d*)\\$-->";

        /// <summary>
        /// Rewrites each old placeholder as ${NAME1}. In Regex.Replace, "$$" would be a literal
        /// dollar and $1 is the captured name.
        /// </summary>
        private readonly string HOLDER_SYNTAX_NEW = "${$1}";

        /// <summary>
        /// Applied in this order after the syntax rewrite. The first column is a regex, so the $
        /// and braces are escaped, and the replacements insert ${...} placeholders that are not
        /// expanded again.
        /// </summary>
        private readonly string[][] KEYWORDS = new string[][] {new string[] { @"\${TEMPVER}", "1.0" },
                                                               new string[] { @"\${WORKFLOW}", "${TEMPGROUPNAME} ${TEMPNAME}" },
                                                               new string[] { @"\${HOST}", "${NETBIOSNAME}" }};

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sourceDirectory"></param>
        /// <param name="destinationDirectory"></param>
        /// <param name="errLogging"></param>
        /// <param name="enumConvStatus"></param>
        /// <param name="strXSLFile"></param>
        public XMLFormatFileConverter(String sourceDirectory, String destinationDirectory, 
            ref CErrLogging errLogging, ref enConvStatus enumConvStatus, String strXSLFile)
        {
            this.sourceDirectory = sourceDirectory;
            this.destinationDirectory = destinationDirectory;
            // The queue is per instance, but each call to getXMLFormatFileTotal or Convert appends
            // to it again. Calling both on one instance lists every file twice.
            this.queues.Clear();
            this.m_errLogging = errLogging;
            this.m_enumConvStatus = enumConvStatus;
            if (null == strXSLFile)
            {
                // A null XSL path falls back to MetaScanTemplate.xsl beside the executable.
                this.m_strXSLFile = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "MetaScanTemplate.xsl";               
            }
            else
            {
                this.m_strXSLFile = strXSLFile;
            }
        }

        /// <summary>
        /// constructor 2
        /// </summary>
        /// <param name="sourceDirectory"></param>
        public XMLFormatFileConverter(String sourceDirectory)
        {
            this.sourceDirectory = sourceDirectory;
            this.queues.Clear();
        }

        /// <summary>
        /// to find the total number of the file
        /// </summary>
        /// <returns></returns>
        public int getXMLFormatFileTotal()
        {
            // Walks the whole tree, so the count includes XML files in every subfolder.
            GetFilesFromDirectories(sourceDirectory, "*.xml");
            return queues.Count;
        }

        /// <summary>
        /// Convert to XML format file
        /// </summary>
        public void Convert()
        {
            GetFilesFromDirectories(sourceDirectory, "*.xml");
            m_enumConvStatus = enConvStatus.SUCCESS;
            try
            {
                if (0 == queues.Count)
                {
                    // An empty source tree is reported as FileNotFoundException so the caller can
                    // tell "nothing to convert" apart from a conversion failure.
                    throw (new FileNotFoundException());
                }
                foreach (String filename in queues)
                {
                    this.p_xmlfile = filename;

                    StreamReader inputReader = new StreamReader(filename);
                    String readText = inputReader.ReadToEnd();
                    inputReader.Close();
                    // The placeholder-rewritten text is what the transform below reads.
                    String modifiedText = Regex.Replace(readText, HOLDER_SYNTAX_OLD, HOLDER_SYNTAX_NEW);
                    foreach (String[] array in KEYWORDS)
                    {
                        modifiedText = Regex.Replace(modifiedText, array[0], array[1]);
                    }


                    FileInfo readFile = new FileInfo(filename);
                    //remove base directory
                    int index = sourceDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).Length;
                    // Strips the source root so the same relative path is rebuilt under the
                    // destination. For example, with source C:\in or C:\in\, the file C:\in\a\b.xml
                    // becomes destination + \a\b.xml. This requires every queued file to start with
                    // sourceDirectory.
                    string substring = filename.Remove(0, index);
                    String path = destinationDirectory + substring;
                    FileInfo destFile = new FileInfo(path);
                    try
                    {
                        DirectoryInfo di = new DirectoryInfo(destFile.DirectoryName);
                        // The destination subfolder is created before the transform because
                        // XmlWriter.Create does not create folders.
                        if (!di.Exists)
                        {
                            di.Create();
                        }
                    }

                    catch (PathTooLongException e)
                    {
                        throw e;
                    }

                    outputs.Add(path);
                    // Failures inside the transform are recorded in the status field and do not
                    // throw, so the loop continues with the next file.
                    fnXslTransform_folder(modifiedText, path);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets all the file from the directory
        /// </summary>
        /// <param name="baseDirectory"></param>
        /// <param name="pattern"></param>
        private void GetFilesFromDirectories(String baseDirectory, String pattern)
        {
            // Files are queued depth-first, with a folder's own files before those in its
            // subfolders. That order is the order of conversion.
            String[] files = Directory.GetFiles(baseDirectory, pattern);
            foreach (String filename in files)
            {
                try
                {
                    queues.Enqueue(filename);
                }
                catch (UnauthorizedAccessException e)
                {
                    throw e;
                }
            }
            String[] subDirectories = Directory.GetDirectories(baseDirectory);
            foreach (String subDirectory in subDirectories)
            {
                try
                {
                    GetFilesFromDirectories(subDirectory, pattern);
                }
                catch (UnauthorizedAccessException e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// This method takes care of the folders that needs to be transformed
        /// </summary>
        /// <param name="src">the XML text to transform</param>
        /// <param name="dest"></param>
        public void fnXslTransform_folder(String src, String dest)
        {
            XslCompiledTransform xslt = new XslCompiledTransform();
            try
            {
                m_errLogging.fnErrorLog("Load XSL file");
				// This setting disables the XSLT document() function and enables embedded script
				// blocks.
				XsltSettings xsltSettings = new XsltSettings(false, true);
				xslt.Load(m_strXSLFile,xsltSettings, new XmlUrlResolver());
            }
            catch (System.Xml.Xsl.XsltException)
            {
                m_errLogging.fnErrorLog("caught exception - error XSL file format");
                m_enumConvStatus = enConvStatus.ERROR_METAXSL;
                return;
            }
            try
            {
                m_errLogging.fnErrorLog("Transform start");
                // The writer is closed on every path, so a failed transform leaves no file locked.
                XmlWriter xmlWtr = XmlWriter.Create(dest);
                try
                {
                    xslt.Transform(XmlReader.Create(new StringReader(src)), xmlWtr);
                }
                catch (InvalidOperationException)
                {
                    m_errLogging.fnErrorLog("caught exception - error XSL file format");
                    m_enumConvStatus = enConvStatus.ERROR_METAXSL;
                    // A runtime failure while applying the stylesheet counts as an XSL fault, the
                    // same as a load failure.
                    return;
                }
                finally
                {
                    xmlWtr.Close();
                }
                m_errLogging.fnErrorLog("Transform complete");
            }
            catch (System.Xml.Xsl.XsltException e)
            {
                m_errLogging.fnErrorLog("Caught exception in Transform - XSL file format error");
                // Stylesheet errors during the transform are reported as a conversion error, not a
                // stylesheet-format error.
                m_enumConvStatus = enConvStatus.ERROR_CONV;
                return;
            }
            catch (System.Xml.XmlException e)
            {
                m_errLogging.fnErrorLog("Caught exception in Transform- Input file format error");
                m_enumConvStatus = enConvStatus.ERROR_INPUT;
                return;
            }
            catch (System.IO.IOException e)
            {
                m_errLogging.fnErrorLog("Caught exception in Transform- IOException while transform");
                // Any IOException, including a full disk or a locked output file, is reported as
                // corrupt input.
                m_enumConvStatus = enConvStatus.ERROR_CURRUPT_INPUT;
                return;
            }
        }
    }
}
