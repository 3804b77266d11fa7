/*
 * These tests cover the main dialog's own behaviour. They check captions from the language file,
 * the From and Target lists and how they refill, which conversion radios each target enables, and
 * when OK is enabled. They also check the temp.ini switch, the exit when the configuration file is
 * missing, and that every error code resolves to a message. Controls and fields are reached
 * through Driver's reflection on private instance fields.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using eSConv;
using Xunit;
using static Driver;

public class DialogTests
{
    [Fact]
    public void StartShowsTheLanguageFileAndFillsBothLists()
    {
        using (CConvMainDlg dlg = Open())
        {
            Assert.Equal(Message("IDS_TITLE"), dlg.Text);
            Assert.Equal("Address Book", Get<RadioButton>(dlg, "MAIN_DLG_AB_RADIO_BTN").Text);
            Assert.Equal("Target", Get<Label>(dlg, "TARGETCONTROLLER_LABEL").Text);
            Assert.Equal("Browse...", Get<Button>(dlg, "MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN").Text);
            ComboBox from = Get<ComboBox>(dlg, "FROMCONTROLLER_COMBO");
            // The default From model is eB230, offering 7 models. Its target list has 8 entries,
            // and the static selection starts at eB231.
            Assert.Equal(7, from.Items.Count);
            Assert.Equal("eB230", from.Text);
            Assert.Equal(8, Get<ComboBox>(dlg, "TARGETCONTROLLER_COMBO").Items.Count);
            Assert.Equal("eB231", CConvMainDlg.m_szComboBoxSelection);
            Assert.True(Get<RadioButton>(dlg, "MAIN_DLG_TEMPLATE_RADIO_BTN").Enabled);
        }
    }

    [Fact]
    public void TempIniSwitchesTheTemplateOff()
    {
        // TEMP is redirected to a fresh folder holding temp.ini and restored in finally, because
        // other tests read TEMP too.
        string temp = Environment.GetEnvironmentVariable("TEMP");
        string folder = NewFolder();
        File.WriteAllText(Path.Combine(folder, "temp.ini"), "[Template]\nEnable=OFF\n");
        Environment.SetEnvironmentVariable("TEMP", folder);
        try
        {
            using (CConvMainDlg dlg = Open())
            {
                Assert.False(Get<RadioButton>(dlg, "MAIN_DLG_TEMPLATE_RADIO_BTN").Enabled);
                Assert.False(Get<Label>(dlg, "MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT").Enabled);
                // Another target offers the template again, but temp.ini keeps it off.
                Get<ComboBox>(dlg, "TARGETCONTROLLER_COMBO").SelectedIndex = 0;
                Assert.False(Get<RadioButton>(dlg, "MAIN_DLG_TEMPLATE_RADIO_BTN").Enabled);
            }
        }
        finally
        {
            Environment.SetEnvironmentVariable("TEMP", temp);
        }
    }

    [Fact]
    public void MissingConfigurationFileEndsInItsMessage()
    {
        // The program exits after the message, so it runs in a process of its own, from a
        // folder without the configuration file; its log records the message it shows.
        string folder = NewFolder();
        // Only these three files are copied, so the configuration file is absent in the new
        // folder.
        foreach (string name in new[] { "eSConv.exe", "DataConvt_Language.ini", "libkernel32.so" })
        {
            File.Copy(Path.Combine(ExeFolder, name), Path.Combine(folder, name));
        }
        // Runs under mono with the copy folder as working directory.
        Process program = Process.Start(new ProcessStartInfo("mono", "eSConv.exe") { WorkingDirectory = folder, UseShellExecute = false });
        try
        {
            string log = "";
            // Polls every 100 ms, up to 300 times (about 30 seconds), rereading each .log file
            // until the message appears.
            for (int wait = 0; wait < 300 && !log.Contains(Message("IDS_ESCONV_FILE_NOT_FOUND")); wait++)
            {
                Thread.Sleep(100);
                foreach (string file in Directory.GetFiles(folder, "*.log"))
                {
                    log = File.ReadAllText(file);
                }
            }
            Assert.Contains(Message("IDS_ESCONV_FILE_NOT_FOUND"), log);
        }
        finally
        {
            // Kill runs in finally because the program may still be open after showing its
            // message.
            program.Kill();
        }
    }

    [Fact]
    public void FromModelRefillsTargetBySeries()
    {
        using (CConvMainDlg dlg = Open())
        {
            ComboBox from = Get<ComboBox>(dlg, "FROMCONTROLLER_COMBO");
            ComboBox target = Get<ComboBox>(dlg, "TARGETCONTROLLER_COMBO");
            // The target list size depends on the From model: CJ gives 3 targets, Reuss 5 and
            // eB230 8. None disables the target list.
            from.SelectedIndex = from.FindStringExact("CJ");
            Assert.Equal(3, target.Items.Count);
            from.SelectedIndex = from.FindStringExact("Reuss");
            Assert.Equal(5, target.Items.Count);
            Assert.True(target.Enabled);
            from.SelectedIndex = from.FindStringExact("eB230");
            Assert.Equal(8, target.Items.Count);
            from.SelectedIndex = from.FindStringExact("None");
            Assert.False(target.Enabled);
        }
    }

    [Fact]
    public void TargetOffersTheConversionsItTakes()
    {
        using (CConvMainDlg dlg = Open())
        {
            ComboBox target = Get<ComboBox>(dlg, "TARGETCONTROLLER_COMBO");
            string[] radios = { "MAIN_DLG_AB_RADIO_BTN", "MAIN_DLG_TEMPLATE_RADIO_BTN", "MAIN_DLG_EFILING_RADIO_BTN", "MAIN_DLG_METASCAN_RADIO_BTN" };
            // Each character matches a radio in the order of radios, with 1 meaning enabled. For
            // example, CJ's "1100" enables address book and template only.
            foreach (var (name, offered) in new[] { ("PHD1", "1000"), ("CJ", "1100"), ("Shashta", "1111") })
            {
                target.SelectedIndex = target.FindStringExact(name);
                for (int radio = 0; radio < radios.Length; radio++)
                {
                    Assert.True((offered[radio] == '1') == Get<RadioButton>(dlg, radios[radio]).Enabled, name + " " + radios[radio]);
                }
            }
            // The address book radio remains checked after these target changes.
            Assert.True(Get<RadioButton>(dlg, "MAIN_DLG_AB_RADIO_BTN").Checked);
        }
    }

    [Fact]
    public void OkIsEnabledOnlyForAnExistingInputAndFittingNames()
    {
        string folder = NewFolder();
        string input = Path.Combine(folder, "in.xml");
        File.WriteAllText(input, "<AddressBook/>");
        // The empty zip only has to exist for the e-filing check.
        File.WriteAllText(Path.Combine(folder, "in.zip"), "");
        using (CConvMainDlg dlg = Open())
        {
            Button ok = Get<Button>(dlg, "MAIN_DLG_OK_BTN");
            TextBox inBox = Get<TextBox>(dlg, "MAIN_DLG_AB_IN_FILE_EDITBOX");
            TextBox outBox = Get<TextBox>(dlg, "MAIN_DLG_AB_OUT_FILE_EDITBOX");
            Get<RadioButton>(dlg, "MAIN_DLG_AB_RADIO_BTN").Checked = true;
            inBox.Text = input;
            outBox.Text = Path.Combine(folder, "out.xml");
            Assert.True(ok.Enabled);
            outBox.Text = "";
            // An empty output box disables OK.
            Assert.False(ok.Enabled);
            outBox.Text = Path.Combine(folder, "out.csv");
            // A .csv output on the default target disables OK.
            Assert.False(ok.Enabled);
            inBox.Text = Path.Combine(folder, "missing.xml");
            Assert.False(ok.Enabled);
            inBox.Text = "   ";
            // A whitespace-only input is cleared to an empty box.
            Assert.Equal("", inBox.Text);

            ComboBox target = Get<ComboBox>(dlg, "TARGETCONTROLLER_COMBO");
            target.SelectedIndex = target.FindStringExact("PHD");
            inBox.Text = input;
            outBox.Text = Path.Combine(folder, "out.csv");
            // The PHD target accepts a .csv output.
            Assert.True(ok.Enabled);

            target.SelectedIndex = target.FindStringExact("eB231");
            Get<RadioButton>(dlg, "MAIN_DLG_EFILING_RADIO_BTN").Checked = true;
            Get<TextBox>(dlg, "MAIN_DLG_EFILING_IN_FILE_EDITBOX").Text = Path.Combine(folder, "in.zip");
            Get<TextBox>(dlg, "MAIN_DLG_EFILING_OUT_FILE_EDITBOX").Text = Path.Combine(folder, "out.xml");
            // E-filing rejects an .xml output and accepts a .zip.
            Assert.False(ok.Enabled);
            Get<TextBox>(dlg, "MAIN_DLG_EFILING_OUT_FILE_EDITBOX").Text = Path.Combine(folder, "out.zip");
            Assert.True(ok.Enabled);
        }
    }

    [Fact]
    public void EveryErrorCodeHasItsMessage()
    {
        CErrLogging log = new CErrLogging(NewFolder());
        CErrorHandler handler = new CErrorHandler(ref log);
        string message = null;
        handler.fnHandleError(eErrorCodes.TDC_OUTPUT_PWD_INCORRECT, ref message);
        // One known text is checked directly before the loop.
        Assert.Equal("The password is incorrect.", message);
        // Every code except success must resolve. A code missing from the key map makes
        // fnHandleError throw, and a missing key yields "Invalid String!!!".
        foreach (eErrorCodes code in Enum.GetValues(typeof(eErrorCodes)))
        {
            if (code != eErrorCodes.TDC_ERROR_SUCCESS)
            {
                handler.fnHandleError(code, ref message);
                Assert.NotEqual("Invalid String!!!", message);
            }
        }
    }
}
