using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eSConv;
using Xunit;

// The dialogs share the static selections of CConvMainDlg, TEMP and the files beside the exe.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the main dialog as Program does, works its controls and answers the dialogs it opens.
/// </summary>
static class Driver
{
    public static string ExeFolder => Path.GetDirectoryName(Application.ExecutablePath);

    public static T Get<T>(object form, string name) =>
        (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    public static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "esconv-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    /// <summary>The dialog, shown, with the target chosen from the default From model's list.</summary>
    public static CConvMainDlg Open(string target = null)
    {
        CConvMainDlg dlg = new CConvMainDlg();
        dlg.Show();
        if (target != null)
        {
            ComboBox combo = Get<ComboBox>(dlg, "TARGETCONTROLLER_COMBO");
            combo.SelectedIndex = combo.FindStringExact(target);
        }
        return dlg;
    }

    /// <summary>
    /// Runs action, closing each message box it opens (their texts are returned) and answering
    /// the password dialog with password, or Cancel when it is null.
    /// </summary>
    public static List<string> Answer(Action action, string password = null)
    {
        List<string> messages = new List<string>();
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    messages.Add(Get<string>(form, "msgbox_text"));
                    form.Close();
                }
                else if (form is PasswordDlg && form.Visible)
                {
                    if (password == null)
                    {
                        Get<Button>(form, "TEMP_PWDDLG_CANCELBTN").PerformClick();
                    }
                    else
                    {
                        Get<TextBox>(form, "TEMP_PWDDLG_EDITBOX").Text = password;
                        Get<Button>(form, "TEMP_PWDDLG_OKBTN").PerformClick();
                    }
                }
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
        return messages;
    }

    /// <summary>Checks the radio, fills the two boxes and clicks OK.</summary>
    public static List<string> Convert(CConvMainDlg dlg, string radio, string inBox, string inPath,
        string outBox, string outPath, string password = null)
    {
        Get<RadioButton>(dlg, radio).Checked = true;
        Get<TextBox>(dlg, inBox).Text = inPath;
        Get<TextBox>(dlg, outBox).Text = outPath;
        return Answer(() => Get<Button>(dlg, "MAIN_DLG_OK_BTN").PerformClick(), password);
    }

    public static string Message(string key) =>
        CConvMainDlg.GetIniValue("STRINGS", key, ExeFolder + "\\DataConvt_Language.ini");
}
