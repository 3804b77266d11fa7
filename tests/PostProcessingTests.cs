/*
 * Tests the post-processing step, which rewrites values in converted template XML according to a
 * rules file. The first test drives the main dialog end to end. It then replaces the rules file
 * next to the executable with a broken one and restores it in a finally block. The second test
 * calls the post-processing class directly through a helper that returns its status code.
 */
using System.IO;
using System.Xml;
using eSConv;
using Xunit;
using static Driver;

public class PostProcessingTests
{
    [Fact]
    public void TemplateForATargetWithRulesGetsItsValuesRewritten()
    {
        string folder = NewFolder();
        string output = Path.Combine(folder, "out.xml");
        using (CConvMainDlg dlg = Open("eB231"))
        {
            var messages = Convert(dlg, "MAIN_DLG_TEMPLATE_RADIO_BTN", "MAIN_DLG_TEMPL_IN_FILE_EDITBOX",
                ConversionTests.Write(folder, "t.xml", ConversionTests.Template), "MAIN_DLG_TEMPL_OUT_FILE_EDITBOX", output);
            Assert.Equal(new[] { Message("IDS_CONVERSION_TEMPL") }, messages);
        }
        XmlDocument doc = new XmlDocument();
        doc.Load(output);
        // The tag rule
        Assert.Equal("FullColor", doc.SelectSingleNode("/TemplateGroup/Properties/ColorMode").InnerText);
        // The Queues rule, and a value it does not list
        Assert.Equal("NetworkFolder", doc.SelectSingleNode("/TemplateGroup/Queues/Queue[1]/Agent").InnerText);
        Assert.Equal("Mail", doc.SelectSingleNode("/TemplateGroup/Queues/Queue[2]/Agent").InnerText);

        string shipped = File.ReadAllText(Path.Combine(ExeFolder, "Postprocessing.xml"));
        // The unclosed root element makes the rules file unparsable, which the dialog reports as a
        // defective post-processing file.
        File.WriteAllText(Path.Combine(ExeFolder, "Postprocessing.xml"), "<PostProcessing>");
        try
        {
            using (CConvMainDlg dlg = Open("eB231"))
            {
                var messages = Convert(dlg, "MAIN_DLG_TEMPLATE_RADIO_BTN", "MAIN_DLG_TEMPL_IN_FILE_EDITBOX",
                    Path.Combine(folder, "t.xml"), "MAIN_DLG_TEMPL_OUT_FILE_EDITBOX", output);
                Assert.Equal(new[] { Message("IDS_POSTPROCESSING_FILE_DEFECTIVE") }, messages);
            }
        }
        finally
        {
            // Restores the original rules even when an assertion above fails, so later tests that
            // read this file see its real content.
            File.WriteAllText(Path.Combine(ExeFolder, "Postprocessing.xml"), shipped);
        }
    }

    /// <summary>
    /// Its ColorMode value, Color, is the value that the Values fragment lists as the actual value.
    /// </summary>
    const string Converted = "<TemplateGroup><Properties><ColorMode>Color</ColorMode></Properties></TemplateGroup>";

    static int Run(string rules, string target = "T1", bool deleteRules = false)
    {
        string folder = NewFolder();
        string output = ConversionTests.Write(folder, "out.xml", Converted);
        string rulesFile = ConversionTests.Write(folder, "Postprocessing.xml", rules);
        CPostProcessing postProcessing = new CPostProcessing();
        // Initialization must return 0 before processing starts, and the rules file is deleted
        // only between the two calls.
        Assert.Equal(0, postProcessing.fnInitializePostProcessing(output, rulesFile));
        if (deleteRules)
        {
            File.Delete(rulesFile);
        }
        return postProcessing.StartConvertedXmlProcessing(target);
    }

    /// <summary>
    /// Wraps the parts in a single rule under T1, the default target of Run.
    /// </summary>
    static string Rule(string parts) => "<PostProcessing><T1><Rule>" + parts + "</Rule></T1></PostProcessing>";

    const string Values = "<ActualValue><V>Color</V></ActualValue><NewValue><V>Mono</V></NewValue>";

    [Fact]
    public void DefectiveRulesAndMissingFilesEndInTheirCodes()
    {
        // A rule with Template, NodeName and one value each succeeds; the -114 cases lack
        // Template, list two actual values against one new value, repeat T1, or leave the XML
        // unclosed.
        Assert.Equal(0, Run(Rule("<Template/><NodeName>ColorMode</NodeName>" + Values)));
        Assert.Equal(-114, Run(Rule("<NodeName>ColorMode</NodeName>" + Values)));
        Assert.Equal(-114, Run(Rule("<Template/><NodeName>ColorMode</NodeName><ActualValue><V>Color</V><V>Gray</V></ActualValue><NewValue><V>Mono</V></NewValue>")));
        Assert.Equal(-114, Run("<PostProcessing><T1/><T1/></PostProcessing>"));
        Assert.Equal(-114, Run("<PostProcessing>"));
        Assert.Equal(-215, Run(Rule(""), deleteRules: true));
        // A null target gives -214, while a rules file deleted after initialization gives -215.
        Assert.Equal(-214, Run(Rule(""), target: null));
    }
}
