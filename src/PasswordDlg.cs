/*
 * Asks the user for a password in a masked text box. The OK button is enabled only while the box
 * is non-empty. OK, by button or by Enter, copies the text to m_strPassword, sets m_OkBtnClked and
 * closes the form, while Cancel or Escape closes it without touching either field. The caller
 * reads those two public fields after the dialog closes. Captions come from DataConvt_Language.ini
 * when that file exists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace eSConv
{
    public class PasswordDlg : Form
    {
        public String m_strPassword;
        /// <summary>
        /// This stays at its default of false unless the OK path ran, which lets a caller tell OK
        /// apart from Cancel, Escape or the close box.
        /// </summary>
        public Boolean m_OkBtnClked;
        string szLangIniFilePath;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox TEMP_PWDDLG_EDITBOX;
        private System.Windows.Forms.Label TEMP_PASSWORD_STAT_TEXT;
        private System.Windows.Forms.Button TEMP_PWDDLG_OKBTN;
        private System.Windows.Forms.Button TEMP_PWDDLG_CANCELBTN;

        public PasswordDlg()
        {
            InitializeComponent();
        }

        private void PasswordDlg_Load(object sender, EventArgs e)
        {
            String appPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            szLangIniFilePath = appPath + "\\" + "DataConvt_Language.ini";
            // When the language file is missing, the designer texts "Ok", "Cancel" and "Password"
            // stay in place.
            if (File.Exists(szLangIniFilePath) == true)
            {
                String szReadFromIni;                
                szReadFromIni = CConvMainDlg.GetIniValue("STRINGS", "IDS_PWD", szLangIniFilePath);
                this.Text = szReadFromIni;
				// The same IDS_PWD string serves as both the window title and the label.
				this.TEMP_PASSWORD_STAT_TEXT.Text = szReadFromIni;
          
                szReadFromIni = CConvMainDlg.GetIniValue("STRINGS", "IDS_OK", szLangIniFilePath);
				this.TEMP_PWDDLG_OKBTN.Text = szReadFromIni;

                szReadFromIni = CConvMainDlg.GetIniValue("STRINGS", "IDS_CANCEL", szLangIniFilePath);
				this.TEMP_PWDDLG_CANCELBTN.Text = szReadFromIni;
            }
			// The box starts empty, so OK starts disabled; TextChanged turns it on again once text
			// appears.
			this.TEMP_PWDDLG_OKBTN.Enabled = false;
			this.TEMP_PWDDLG_EDITBOX.Select();
			this.TEMP_PWDDLG_EDITBOX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckKeys);
        }
        private void TEMP_PWDDLG_OKBTN_Click(object sender, EventArgs e)
        {
            this.m_strPassword = TEMP_PWDDLG_EDITBOX.Text;
            this.m_OkBtnClked = true;
            this.Close();
            return;
        }
        private void TEMP_PWDDLG_EDITBOX_TextChanged(object sender, EventArgs e)
        {
            String temp = TEMP_PWDDLG_EDITBOX.Text;
            if (String.IsNullOrEmpty(temp))
            {
                this.TEMP_PWDDLG_OKBTN.Enabled = false;
            }
            else
            {
                this.TEMP_PWDDLG_OKBTN.Enabled = true;
            }
        }

        private void TEMP_PWDDLG_CANCELBTN_Click(object sender, EventArgs e)
        {
            this.Close();
            return;
        }

        private void CheckKeys(object sender, KeyPressEventArgs e)
        {
            // For OK: Empty and Non-empty
            if (e.KeyChar == '\r') // Enter
            {
                // This calls the click handler directly, which skips the button's Enabled state,
                // so Enter on an empty box sets m_strPassword to "" and m_OkBtnClked to true.
                TEMP_PWDDLG_OKBTN_Click(sender, e);
            }
        }
        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form receives Escape even while the
        /// text box has focus.
        /// </summary>
        private void PasswordDlg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();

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
            this.TEMP_PWDDLG_EDITBOX = new System.Windows.Forms.TextBox();
            this.TEMP_PASSWORD_STAT_TEXT = new System.Windows.Forms.Label();
            this.TEMP_PWDDLG_OKBTN = new System.Windows.Forms.Button();
            this.TEMP_PWDDLG_CANCELBTN = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TEMP_PWDDLG_EDITBOX
            // 
            this.TEMP_PWDDLG_EDITBOX.Location = new System.Drawing.Point(88, 48);
            this.TEMP_PWDDLG_EDITBOX.Name = "TEMP_PWDDLG_EDITBOX";
            this.TEMP_PWDDLG_EDITBOX.Size = new System.Drawing.Size(211, 20);
            this.TEMP_PWDDLG_EDITBOX.TabIndex = 0;
            this.TEMP_PWDDLG_EDITBOX.UseSystemPasswordChar = true;
            this.TEMP_PWDDLG_EDITBOX.TextChanged += new System.EventHandler(this.TEMP_PWDDLG_EDITBOX_TextChanged);
            // 
            // TEMP_PASSWORD_STAT_TEXT
            // 
            this.TEMP_PASSWORD_STAT_TEXT.AutoSize = true;
            this.TEMP_PASSWORD_STAT_TEXT.Location = new System.Drawing.Point(12, 51);
            this.TEMP_PASSWORD_STAT_TEXT.Name = "TEMP_PASSWORD_STAT_TEXT";
            this.TEMP_PASSWORD_STAT_TEXT.Size = new System.Drawing.Size(53, 13);
            this.TEMP_PASSWORD_STAT_TEXT.TabIndex = 0;
            this.TEMP_PASSWORD_STAT_TEXT.Text = "Password";
            // 
            // TEMP_PWDDLG_OKBTN
            // 
            this.TEMP_PWDDLG_OKBTN.Location = new System.Drawing.Point(122, 90);
            this.TEMP_PWDDLG_OKBTN.Name = "TEMP_PWDDLG_OKBTN";
            this.TEMP_PWDDLG_OKBTN.Size = new System.Drawing.Size(85, 21);
            this.TEMP_PWDDLG_OKBTN.TabIndex = 1;
            this.TEMP_PWDDLG_OKBTN.Text = "Ok";
            this.TEMP_PWDDLG_OKBTN.UseVisualStyleBackColor = true;
            this.TEMP_PWDDLG_OKBTN.Click += new System.EventHandler(this.TEMP_PWDDLG_OKBTN_Click);
            // 
            // TEMP_PWDDLG_CANCELBTN
            // 
            this.TEMP_PWDDLG_CANCELBTN.Location = new System.Drawing.Point(213, 90);
            this.TEMP_PWDDLG_CANCELBTN.Name = "TEMP_PWDDLG_CANCELBTN";
            this.TEMP_PWDDLG_CANCELBTN.Size = new System.Drawing.Size(86, 21);
            this.TEMP_PWDDLG_CANCELBTN.TabIndex = 2;
            this.TEMP_PWDDLG_CANCELBTN.Text = "Cancel";
            this.TEMP_PWDDLG_CANCELBTN.UseVisualStyleBackColor = true;
            this.TEMP_PWDDLG_CANCELBTN.Click += new System.EventHandler(this.TEMP_PWDDLG_CANCELBTN_Click);
            // 
            // PasswordDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 123);
            this.Controls.Add(this.TEMP_PWDDLG_CANCELBTN);
            this.Controls.Add(this.TEMP_PWDDLG_OKBTN);
            this.Controls.Add(this.TEMP_PASSWORD_STAT_TEXT);
            this.Controls.Add(this.TEMP_PWDDLG_EDITBOX);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordDlg";
            this.Text = "PasswordDlg";
            this.Load += new System.EventHandler(this.PasswordDlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PasswordDlg_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
