/*
 * These end-to-end tests drive the real main dialog through the Driver helpers. Each test writes
 * its inputs into a fresh temporary folder, checks a conversion radio, fills the input and output
 * boxes and clicks OK while message boxes are closed automatically. It then compares the collected
 * message texts with the language file's texts for given keys and inspects the written output.
 * Expected messages are looked up through Message, so the assertions follow whatever the language
 * file holds. One theory overwrites a stylesheet beside the executable and restores it, so these
 * tests depend on the files shipped there.
 */
using System.IO;
using System.Linq;
using System.Xml;
using eSConv;
using Xunit;
using static Driver;

public class ConversionTests
{
    /// <summary>
    /// Two entries, each with name, email and fax. The second name contains a comma, which lets the
    /// CSV tests see that quoting keeps it in one field.
    /// </summary>
    const string AddressBook = "<AddressBook><Entry><Name>Ann</Name><Email>ann@example.org</Email><Fax>0123</Fax></Entry>" +
                               "<Entry><Name>Bob, Jr.</Name><Email>bob@example.org</Email><Fax>0456</Fax></Entry></AddressBook>";
    /// <summary>
    /// A header with a name and colour mode, plus two queues. It serves as the template input, the
    /// MetaScan template input, the input that is no address book in refusal tests, and the plain
    /// text that Encrypt scrambles.
    /// </summary>
    public const string Template = "<Template><Header><Name>Scan</Name><ColorMode>Color</ColorMode></Header><Queues>" +
                                   "<Queue><Name>Q1</Name><Resolution>200</Resolution><Destination>SMB</Destination></Queue>" +
                                   "<Queue><Name>Q2</Name><Resolution>300</Resolution><Destination>Mail</Destination></Queue></Queues></Template>";

    /// <summary>
    /// Creates any subfolder contained in name first, so a relative name like sub/inner.xml works.
    /// Returns the full path so it can be passed straight to Convert.
    /// </summary>
    public static string Write(string folder, string name, string text)
    {
        string path = Path.Combine(folder, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    /// <summary>
    /// Load throws on malformed XML, so an output that is not well-formed fails the test at this
    /// point.
    /// </summary>
    static XmlDocument Load(string path)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(path);
        return doc;
    }

    [Fact]
    public void AddressBookBecomesTheTargetsXml()
    {
        string folder = NewFolder();
        string output = Path.Combine(folder, "out.xml");
        // With no target given, the dialog keeps the target it selects at start-up.
        using (CConvMainDlg dlg = Open())
        {
            var messages = Convert(dlg, "MAIN_DLG_AB_RADIO_BTN", "MAIN_DLG_AB_IN_FILE_EDITBOX", Write(folder, "ab.xml", AddressBook),
                "MAIN_DLG_AB_OUT_FILE_EDITBOX", output);
            // Exactly one message is expected. Any extra box, such as an error after the success,
            // makes the lists differ.
            Assert.Equal(new[] { Message("IDS_CONVERSION_ADBOOK") }, messages);
        }
        XmlDocument doc = Load(output);
        // The count attribute holds the number of entries, here 2. Contact ids start at 1, so id 2
        // is the second entry.
        Assert.Equal("2", doc.SelectSingleNode("/Contacts/@count").Value);
        Assert.Equal("bob@example.org", doc.SelectSingleNode("/Contacts/Contact[@id='2']/MailAddress").InnerText);
    }

    [Fact]
    public void TemplateForATargetWithoutRulesStaysAsConverted()
    {
        string folder = NewFolder();
        string output = Path.Combine(folder, "out.xml");
        // Chooses the target named eB230. The assertions below check that header and queue values
        // land unchanged in the TemplateGroup tree.
        using (CConvMainDlg dlg = Open("eB230"))
        {
            var messages = Convert(dlg, "MAIN_DLG_TEMPLATE_RADIO_BTN", "MAIN_DLG_TEMPL_IN_FILE_EDITBOX", Write(folder, "t.xml", Template),
                "MAIN_DLG_TEMPL_OUT_FILE_EDITBOX", output);
            Assert.Equal(new[] { Message("IDS_CONVERSION_TEMPL") }, messages);
        }
        XmlDocument doc = Load(output);
        Assert.Equal("Scan", doc.SelectSingleNode("/TemplateGroup/Properties/TemplateName").InnerText);
        Assert.Equal("Color", doc.SelectSingleNode("/TemplateGroup/Properties/ColorMode").InnerText);
        // XPath positions start at 1, so Queue[1] is Q1, whose Destination appears here as Agent.
        Assert.Equal("SMB", doc.SelectSingleNode("/TemplateGroup/Queues/Queue[1]/Agent").InnerText);
    }

    [Fact]
    public void MetaScanTemplateCarriesTheAgentAndPriority()
    {
        string folder = NewFolder();
        string output = Path.Combine(folder, "meta.xml");
        using (CConvMainDlg dlg = Open())
        {
            // The main MetaScan radio is checked before its panel's combos are worked. Convert
            // checks the template sub-radio afterwards.
            Get<System.Windows.Forms.RadioButton>(dlg, "MAIN_DLG_METASCAN_RADIO_BTN").Checked = true;
            var agent = Get<System.Windows.Forms.ComboBox>(dlg, "METASCAN_TEMP_PANEL_LIMIT1_COMBO");
            var priority = Get<System.Windows.Forms.ComboBox>(dlg, "METASCAN_TEMP_PANEL_LIMIT2_COMBO");
            agent.SelectedIndex = 1;
            // With agent index 1, the priority combo stays disabled.
            Assert.False(priority.Enabled);
            // Agent index 2 enables priority. The two indexes give the agent and priority texts
            // asserted below.
            agent.SelectedIndex = 2;
            priority.SelectedIndex = 4;
            var messages = Convert(dlg, "METASCAN_TEMP_RADIO", "METASCAN_TEMP_IN_FILE_EDITBOX", Write(folder, "t.xml", Template),
                "METASCAN_TEMP_OUT_FILE_EDITBOX", output);
            Assert.Equal(new[] { Message("IDS_METASCAN_CONV_TEMP") }, messages);
        }
        XmlDocument doc = Load(output);
        Assert.Equal("Save as file & Email", doc.SelectSingleNode("/MetaScanTemplate/Agent").InnerText);
        Assert.Equal("local folder > Remote 1 > Remote 2", doc.SelectSingleNode("/MetaScanTemplate/Priority").InnerText);
        // There is one Step per queue in Template.
        Assert.Equal(2, doc.SelectNodes("/MetaScanTemplate/Step").Count);
        // The log sits beside the output, named after it with .log appended, and repeats the
        // chosen agent and priority.
        string log = File.ReadAllText(output + ".log");
        Assert.Contains("Agent: Save as file & Email", log);
        Assert.Contains("Priority: local folder > Remote 1 > Remote 2", log);
    }

    [Fact]
    public void XmlFormatFilesKeepTheirTreeAndGetThePlaceholdersRewritten()
    {
        string input = NewFolder();
        string output = NewFolder();
        // Each Field holds only a comment placeholder. The output is expected to rename the tree
        // to MetaScanFormat and Property and to replace $TEMPVER$ with 1.0, $WORKFLOW$ with the
        // template group and name variables, and $USERNAME$ with its variable form.
        const string format = "<XMLFormat><Field name=\"Version\"><!--$TEMPVER$--></Field><Field name=\"Workflow\"><!--$WORKFLOW$--></Field>" +
                              "<Field name=\"User\"><!--$USERNAME$--></Field></XMLFormat>";
        Write(input, "top.xml", format);
        // The same file is placed in a subfolder so the test can show that the folder tree is
        // mirrored into the output.
        Write(input, Path.Combine("sub", "inner.xml"), format);
        using (CConvMainDlg dlg = Open())
        {
            Get<System.Windows.Forms.RadioButton>(dlg, "MAIN_DLG_METASCAN_RADIO_BTN").Checked = true;
            var messages = Convert(dlg, "METASCAN_XML_RADIO", "METASCAN_XML_IN_FOLDER_EDITBOX", input, "METASCAN_XML_OUT_FOLDER_EDITBOX", output);
            Assert.Equal(new[] { Message("IDS_METASCAN_CONV_XML") }, messages);
        }
        // Every file is checked at the same relative path under the output folder as under the
        // input folder.
        foreach (string name in new[] { "top.xml", Path.Combine("sub", "inner.xml") })
        {
            XmlDocument doc = Load(Path.Combine(output, name));
            Assert.Equal("1.0", doc.SelectSingleNode("/MetaScanFormat/Property[@name='Version']").InnerText);
            Assert.Equal("${TEMPGROUPNAME} ${TEMPNAME}", doc.SelectSingleNode("/MetaScanFormat/Property[@name='Workflow']").InnerText);
            Assert.Equal("${USERNAME}", doc.SelectSingleNode("/MetaScanFormat/Property[@name='User']").InnerText);
        }
    }

    [Fact]
    public void AFailedXmlFormatFileReachesTheStatus()
    {
        string input = NewFolder();
        Write(input, "good.xml", "<XMLFormat><Field name=\"A\">a</Field></XMLFormat>");
        // This XML is cut off and cannot be parsed, while good.xml can.
        Write(input, Path.Combine("sub", "bad.xml"), "<XMLFormat><Field>");
        string output = NewFolder();
        // This file is not produced by the conversion; the last assertion checks that it survives.
        string mine = Write(output, "mine.txt", "kept");
        using (CConvMainDlg dlg = Open())
        {
            Get<System.Windows.Forms.RadioButton>(dlg, "MAIN_DLG_METASCAN_RADIO_BTN").Checked = true;
            var messages = Convert(dlg, "METASCAN_XML_RADIO", "METASCAN_XML_IN_FOLDER_EDITBOX", input, "METASCAN_XML_OUT_FOLDER_EDITBOX", output);
            // The only box shown is the input file error.
            Assert.Equal(new[] { Message("IDS_INPUT_FILE_ERROR") }, messages);
            // The output of the failed file is closed again.
            File.Open(Path.Combine(output, "sub", "bad.xml"), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();

            // A failure that ends the conversion (here: no XML file at all) leaves the rest of the output folder.
            messages = Convert(dlg, "METASCAN_XML_RADIO", "METASCAN_XML_IN_FOLDER_EDITBOX", NewFolder(), "METASCAN_XML_OUT_FOLDER_EDITBOX", output);
            // An empty input folder ends in the MetaScan XML conversion error.
            Assert.Equal(new[] { Message("IDS_METASCAN_CONV_ERROR_XML") }, messages);
            // Unchanged content shows that a failed run leaves the output folder's other files in
            // place.
            Assert.Equal("kept", File.ReadAllText(mine));
        }
    }

    [Fact]
    public void InputThatIsGoneOrNoXmlEndsInItsMessage()
    {
        string folder = NewFolder();
        string input = Write(folder, "ab.xml", AddressBook);
        string output = Path.Combine(folder, "out.xml");
        using (CConvMainDlg dlg = Open())
        {
            // The boxes are filled while the file still exists, so OK becomes enabled.
            Get<System.Windows.Forms.TextBox>(dlg, "MAIN_DLG_AB_IN_FILE_EDITBOX").Text = input;
            Get<System.Windows.Forms.TextBox>(dlg, "MAIN_DLG_AB_OUT_FILE_EDITBOX").Text = output;
            // Deleting the input after OK is enabled makes the click reach the conversion with a
            // missing input file.
            File.Delete(input);
            // Answer is called directly, not Convert, because Convert would set the boxes again.
            var messages = Answer(() => Get<System.Windows.Forms.Button>(dlg, "MAIN_DLG_OK_BTN").PerformClick());
            Assert.Equal(new[] { Message("IDS_INPUT_FILE_NOT_FOUND") }, messages);

            // Text that is not XML gives the input file error.
            messages = Convert(dlg, "MAIN_DLG_AB_RADIO_BTN", "MAIN_DLG_AB_IN_FILE_EDITBOX", Write(folder, "no.xml", "this is no XML"),
                "MAIN_DLG_AB_OUT_FILE_EDITBOX", output);
            Assert.Equal(new[] { Message("IDS_INPUT_FILE_ERROR") }, messages);
        }
    }

    /// <summary>
    /// Each row swaps one stylesheet beside the executable for one containing an unknown xsl
    /// element and expects that stylesheet's own error message.
    /// </summary>
    [Theory]
    [InlineData("AddressBook.xsl", "MAIN_DLG_AB_RADIO_BTN", "MAIN_DLG_AB_IN_FILE_EDITBOX", "MAIN_DLG_AB_OUT_FILE_EDITBOX", "IDS_AB_XSL_ERROR")]
    [InlineData("MetaScanTemplate.xsl", "METASCAN_TEMP_RADIO", "METASCAN_TEMP_IN_FILE_EDITBOX", "METASCAN_TEMP_OUT_FILE_EDITBOX", "IDS_METASCAN_TEMPL_XSL_DEFECTIVE")]
    public void DefectiveXslEndsInItsMessage(string xsl, string radio, string inBox, string outBox, string key)
    {
        string folder = NewFolder();
        // The shipped content is read first so the finally block can put it back for later tests.
        string shipped = File.ReadAllText(Path.Combine(ExeFolder, xsl));
        File.WriteAllText(Path.Combine(ExeFolder, xsl), "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:bad/></xsl:stylesheet>");
        try
        {
            using (CConvMainDlg dlg = Open())
            {
                // The main MetaScan radio is checked only for the MetaScan row, because the
                // template sub-radio belongs to its panel. For the address book row it is set to
                // false.
                Get<System.Windows.Forms.RadioButton>(dlg, "MAIN_DLG_METASCAN_RADIO_BTN").Checked = radio.StartsWith("METASCAN");
                var messages = Convert(dlg, radio, inBox, Write(folder, "in.xml", Template), outBox, Path.Combine(folder, "out.xml"));
                Assert.Equal(new[] { Message(key) }, messages);
            }
        }
        finally
        {
            File.WriteAllText(Path.Combine(ExeFolder, xsl), shipped);
        }
    }

    /// <summary>
    /// With the target PHD, the header and rows include the fax column. With PHD1 they omit it. The
    /// PHD1 row shows that a name with a comma stays one quoted field.
    /// </summary>
    [Theory]
    [InlineData("PHD", "Name,Email,Fax", "\"Ann\",\"ann@example.org\",\"0123\"")]
    [InlineData("PHD1", "Name,Email", "\"Bob, Jr.\",\"bob@example.org\"")]
    public void PhoenixDragonAddressBookBecomesCsv(string target, string header, string row)
    {
        string folder = NewFolder();
        string output = Path.Combine(folder, "out.csv");
        using (CConvMainDlg dlg = Open(target))
        {
            // The .tbf extension still converts, because CJ_xmltocsv loads the file as XML
            // whatever its extension.
            var messages = Convert(dlg, "MAIN_DLG_AB_RADIO_BTN", "MAIN_DLG_AB_IN_FILE_EDITBOX", Write(folder, "ab.tbf", AddressBook),
                "MAIN_DLG_AB_OUT_FILE_EDITBOX", output);
            Assert.Equal(new[] { Message("IDS_CONVERSION_ADBOOK") }, messages);
        }
        string[] lines = File.ReadAllLines(output);
        // One header line plus one line for each of the two entries.
        Assert.Equal(3, lines.Length);
        Assert.Equal(header, lines[0]);
        Assert.Contains(row, lines);
    }

    [Fact]
    public void CsvLeavesOutEntriesPastTheLimitAndRefusesWhatIsNoAddressBook()
    {
        string folder = NewFolder();
        string output = Path.Combine(folder, "out.csv");
        // Builds 503 entries without Fax, three more than the limit.
        string entries = string.Concat(Enumerable.Range(1, CJ_xmltocsv.m_knMaxAddressBookEntries + 3)
            .Select(n => "<Entry><Name>N" + n + "</Name><Email>n" + n + "@example.org</Email></Entry>"));
        using (CConvMainDlg dlg = Open("PHD2"))
        {
            var messages = Convert(dlg, "MAIN_DLG_AB_RADIO_BTN", "MAIN_DLG_AB_IN_FILE_EDITBOX", Write(folder, "big.xml", "<AddressBook>" + entries + "</AddressBook>"),
                "MAIN_DLG_AB_OUT_FILE_EDITBOX", output);
            // The success box is followed by the limit box, because entries were excluded.
            Assert.Equal(new[] { Message("IDS_CONVERSION_ADBOOK"), Message("IDS_PH_MAX_LIMIT_ADRBOOK") }, messages);
            // The 500 kept entries plus the header give 501 lines. The 3 excluded entries appear
            // in no row.
            Assert.Equal(CJ_xmltocsv.m_knMaxAddressBookEntries + 1, File.ReadAllLines(output).Length);

            // Template's root is not AddressBook, so read_xml returns -1 and the input file error
            // follows.
            messages = Convert(dlg, "MAIN_DLG_AB_RADIO_BTN", "MAIN_DLG_AB_IN_FILE_EDITBOX", Write(folder, "t.xml", Template),
                "MAIN_DLG_AB_OUT_FILE_EDITBOX", output);
            Assert.Equal(new[] { Message("IDS_INPUT_FILE_ERROR") }, messages);
        }
    }

    /// <summary>The template with every byte after its header XOR-ed with the MD5 of the password.</summary>
    static string Encrypt(string folder, string password)
    {
        // The key is the 16-byte MD5 of the password's UTF-8 bytes.
        byte[] key = System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
        byte[] plain = System.Text.Encoding.UTF8.GetBytes(Template);
        // Template is ASCII, so the character index of the end of the header equals its byte index
        // in the UTF-8 bytes.
        int start = Template.IndexOf("</Header>") + "</Header>".Length;
        for (int i = start; i < plain.Length; i++)
        {
            // The key repeats every 16 bytes. For example, the byte at start + 17 is XOR-ed with
            // key[1].
            plain[i] ^= key[(i - start) % 16];
        }
        // Written with the .tbf extension.
        string path = Path.Combine(folder, "enc.tbf");
        File.WriteAllBytes(path, plain);
        return path;
    }

    [Fact]
    public void EncryptedTemplateConvertsWithItsPasswordOnly()
    {
        string folder = NewFolder();
        string plainOutput = Path.Combine(folder, "plain.xml");
        string output = Path.Combine(folder, "out.xml");
        string input = Encrypt(folder, "secret");
        using (CConvMainDlg dlg = Open("eB230"))
        {
            // A plain conversion of the same template gives the expected result for the decrypted
            // run.
            Convert(dlg, "MAIN_DLG_TEMPLATE_RADIO_BTN", "MAIN_DLG_TEMPL_IN_FILE_EDITBOX", Write(folder, "t.xml", Template),
                "MAIN_DLG_TEMPL_OUT_FILE_EDITBOX", plainOutput);
            // A null password makes Answer press Cancel. No box appears and no output is written.
            Assert.Empty(Convert(dlg, "MAIN_DLG_TEMPLATE_RADIO_BTN", "MAIN_DLG_TEMPL_IN_FILE_EDITBOX", input,
                "MAIN_DLG_TEMPL_OUT_FILE_EDITBOX", output, null));
            Assert.False(File.Exists(output));
            // A wrong password shows the incorrect-password message and still writes nothing.
            Assert.Equal(new[] { Message("IDS_OUTPUT_PWD_INCORRECT") }, Convert(dlg, "MAIN_DLG_TEMPLATE_RADIO_BTN", "MAIN_DLG_TEMPL_IN_FILE_EDITBOX", input,
                "MAIN_DLG_TEMPL_OUT_FILE_EDITBOX", output, "wrong"));
            Assert.False(File.Exists(output));
            Assert.Equal(new[] { Message("IDS_CONVERSION_TEMPL") }, Convert(dlg, "MAIN_DLG_TEMPLATE_RADIO_BTN", "MAIN_DLG_TEMPL_IN_FILE_EDITBOX", input,
                "MAIN_DLG_TEMPL_OUT_FILE_EDITBOX", output, "secret"));
        }
        // Decrypting with the right password gives byte-for-byte the plain conversion's text.
        Assert.Equal(File.ReadAllText(plainOutput), File.ReadAllText(output));
        // The conversion leaves no temp.tbf behind in TEMP.
        Assert.False(File.Exists(Path.Combine(System.Environment.GetEnvironmentVariable("TEMP"), "temp.tbf")));
    }

    [Fact]
    public void BoxConvertsAZipAndRefusesWhatIsNoZip()
    {
        string folder = NewFolder();
        string zip = Path.Combine(folder, "box.zip");
        string output = Path.Combine(folder, "out.zip");
        // The archive is built with three entries, each holding its own name.
        using (var archive = System.IO.Compression.ZipFile.Open(zip, System.IO.Compression.ZipArchiveMode.Create))
        {
            foreach (string name in new[] { "doc1.pdf", "doc2.pdf", "doc3.pdf" })
            {
                using (var writer = new StreamWriter(archive.CreateEntry(name).Open()))
                {
                    writer.Write(name);
                }
            }
        }
        using (CConvMainDlg dlg = Open())
        {
            var messages = Convert(dlg, "MAIN_DLG_EFILING_RADIO_BTN", "MAIN_DLG_EFILING_IN_FILE_EDITBOX", zip, "MAIN_DLG_EFILING_OUT_FILE_EDITBOX", output);
            Assert.Equal(new[] { Message("IDS_CONVERSION_EFILING") }, messages);
            // Both document counters on the dialog equal the three entries.
            Assert.Equal(3u, Get<uint>(dlg, "pdwNumDocs"));
            Assert.Equal(3u, Get<uint>(dlg, "pdwTotalDocs"));
            // The output is expected to be an identical copy of the input archive.
            Assert.Equal(File.ReadAllBytes(zip), File.ReadAllBytes(output));

            // A file that is not a zip ends in the input file error.
            messages = Convert(dlg, "MAIN_DLG_EFILING_RADIO_BTN", "MAIN_DLG_EFILING_IN_FILE_EDITBOX", Write(folder, "no.zip", "no zip"),
                "MAIN_DLG_EFILING_OUT_FILE_EDITBOX", Path.Combine(folder, "out2.zip"));
            Assert.Equal(new[] { Message("IDS_INPUT_FILE_ERROR") }, messages);
        }
    }
}
