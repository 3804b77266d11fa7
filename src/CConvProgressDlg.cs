/*
 * Shows a fixed-size dialog with a status label and a progress bar that runs from 0 to 100, for a
 * caller to drive step by step. On load it takes its caption and status text from
 * DataConvt_Language.ini next to the executable, through CConvMainDlg.GetIniValue. fnTick advances
 * the bar one step at a time and closes the form once the bar is full, and fnSetPos jumps straight
 * to a value. fnDisplayGraphicsPercent and fnDisplayGraphicsDocs paint a text overlay onto the
 * bar. The form has no control box, and its key handler marks Alt+F4 and Escape as handled.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

namespace eSConv
{
    /// <summary>
    /// This class takes care of the progress bar
    /// </summary>
    public class CConvProgressDlg : Form
    {
        public CConvProgressDlg()
        {
            InitializeComponent();
        }

        private const String m_ksConverting = "CONVERTING";
        string szLangIniFilePath;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label PROG_DLG_STAT_TEXT;
        private System.Windows.Forms.ProgressBar PROG_DLG_PROGRESS_BAR;

        private void fnProgressDlgLoad(object sender, EventArgs e)
        {
            //load the language resource file here
            String appPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            // The path is built by plain concatenation. Unlike PasswordDlg, this method does not
            // check that the file exists before reading it.
            szLangIniFilePath = appPath + "\\" + "DataConvt_Language.ini";
            
            String szReadFromIni;
            szReadFromIni = CConvMainDlg.GetIniValue("STRINGS", "IDS_TITLE", szLangIniFilePath);
            this.Text = szReadFromIni;

            szReadFromIni = CConvMainDlg.GetIniValue("STRINGS", "IDS_CONVERTING", szLangIniFilePath);
            this.PROG_DLG_STAT_TEXT.Text = szReadFromIni;
            // With range 0..100 and step 1, fnTick needs 100 calls to go from 0 to full, and the
            // 101st call closes the form; in this range fnPercentCompleted equals Value.
            this.PROG_DLG_PROGRESS_BAR.Maximum = 100;
            this.PROG_DLG_PROGRESS_BAR.Minimum = 0;
            this.PROG_DLG_PROGRESS_BAR.Step = 1;
        }
        void fnOnClickUserCancel(object sender, KeyEventArgs e)
        {
            // && binds tighter than ||, so this reads as (F4 with Alt) or Escape; Escape matches
            // whatever modifiers are held.
            if ((e.KeyCode == Keys.F4) && (e.Alt) || (e.KeyCode == Keys.Escape))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When Value is below Maximum, this refreshes the label and performs one step. Once Value
        /// has reached Maximum, it closes the form instead of stepping, e.g. Value 100 of 100 leads
        /// to Close.
        /// </summary>
        public void fnTick()
        {
            if (PROG_DLG_PROGRESS_BAR.Value < PROG_DLG_PROGRESS_BAR.Maximum)
            {
                this.PROG_DLG_STAT_TEXT.Refresh();
                this.PROG_DLG_PROGRESS_BAR.PerformStep();
            }
            else
            {
                this.Close();
            }
        }
        public int fnGetMax()
        {
            return this.PROG_DLG_PROGRESS_BAR.Maximum;
        }
        public int fnGetValue()
        {
            return this.PROG_DLG_PROGRESS_BAR.Value;
        }
        public int fnGetStep()
        {
            return this.PROG_DLG_PROGRESS_BAR.Step;
        }
        public int fnSetPos(int nValue)
        {
            // The ProgressBar.Value setter throws ArgumentOutOfRangeException outside
            // Minimum..Maximum, so nValue must stay within 0..100.
            this.PROG_DLG_PROGRESS_BAR.Value = nValue;
            return this.PROG_DLG_PROGRESS_BAR.Value;
        }
        public int fnPercentCompleted()
        {
            // The cast to double avoids integer division, and the result truncates: Value 2 with
            // Maximum 3 gives 0.666 * 100 = 66.
            return (int)(((double)this.PROG_DLG_PROGRESS_BAR.Value / this.PROG_DLG_PROGRESS_BAR.Maximum) * 100);
        }
        public void fnDisplayGraphicsPercent(int nPercent)
        {
            // Refresh repaints the bar first, which wipes any earlier overlay. Text drawn through
            // CreateGraphics does not persist, so the next repaint of the bar erases it. With the
            // 327x16 bar the text starts at (153, 1).
            this.PROG_DLG_PROGRESS_BAR.Refresh();
            String s;
            s = nPercent.ToString();
            s = s + "%";
            using (Graphics g = this.PROG_DLG_PROGRESS_BAR.CreateGraphics())
            using (Font f = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular))
            g.DrawString(s, f, Brushes.Black,
            new PointF(this.PROG_DLG_PROGRESS_BAR.Width / 2 - 10, this.PROG_DLG_PROGRESS_BAR.Height / 2 - 7));
        }
        public void fnDisplayGraphicsDocs(int nNumDocs, int nTotalDocs)
        {
            String s;
            this.PROG_DLG_PROGRESS_BAR.Refresh();
            s = nNumDocs.ToString() + "/" + nTotalDocs.ToString();
            using (Graphics g = this.PROG_DLG_PROGRESS_BAR.CreateGraphics())
            using (Font f = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular))
            g.DrawString(s, f, Brushes.Black, 
            new PointF(this.PROG_DLG_PROGRESS_BAR.Width / 2 - 10, this.PROG_DLG_PROGRESS_BAR.Height / 2 - 7));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PROG_DLG_STAT_TEXT = new System.Windows.Forms.Label();
            this.PROG_DLG_PROGRESS_BAR = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // PROG_DLG_STAT_TEXT
            // 
            this.PROG_DLG_STAT_TEXT.AutoSize = true;
            this.PROG_DLG_STAT_TEXT.Location = new System.Drawing.Point(50, 22);
            this.PROG_DLG_STAT_TEXT.Name = "PROG_DLG_STAT_TEXT";
            this.PROG_DLG_STAT_TEXT.Size = new System.Drawing.Size(67, 13);
            this.PROG_DLG_STAT_TEXT.TabIndex = 0;
            this.PROG_DLG_STAT_TEXT.Text = "Converting...";
            // 
            // PROG_DLG_PROGRESS_BAR
            // 
            this.PROG_DLG_PROGRESS_BAR.Location = new System.Drawing.Point(50, 41);
            this.PROG_DLG_PROGRESS_BAR.Name = "PROG_DLG_PROGRESS_BAR";
            this.PROG_DLG_PROGRESS_BAR.Size = new System.Drawing.Size(327, 16);
            this.PROG_DLG_PROGRESS_BAR.TabIndex = 1;
            // 
            // CConvProgressDlg
            // 
            this.ClientSize = new System.Drawing.Size(421, 92);
            this.ControlBox = false;
            this.Controls.Add(this.PROG_DLG_PROGRESS_BAR);
            this.Controls.Add(this.PROG_DLG_STAT_TEXT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "CConvProgressDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SOLVIMEX Data Converter";
            this.Load += new System.EventHandler(this.fnProgressDlgLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fnOnClickUserCancel);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
