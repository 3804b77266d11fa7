using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace eSConv
{
	/// <summary>
	/// CConvMainDlg の概要の説明です。
	/// </summary>
  public partial class CConvMainDlg : System.Windows.Forms.Form
  {
    void InitializeComponent()
    {
      MAIN_DLG_EXIT_BTN = new System.Windows.Forms.Button();
      MAIN_DLG_OK_BTN = new System.Windows.Forms.Button();
      MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN = new System.Windows.Forms.Button();
      MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN = new System.Windows.Forms.Button();
      MAIN_DLG_AB_OUT_FILE_BROWSE_BTN = new System.Windows.Forms.Button();
      MAIN_DLG_AB_IN_FILE_BROWSE_BTN = new System.Windows.Forms.Button();
      MAIN_DLG_TEMPL_OUT_FILE_EDITBOX = new System.Windows.Forms.TextBox();
      MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT = new System.Windows.Forms.Label();
      MAIN_DLG_TEMPL_IN_FILE_EDITBOX = new System.Windows.Forms.TextBox();
      MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT = new System.Windows.Forms.Label();
      MAIN_DLG_TEMPLATE_RADIO_BTN = new System.Windows.Forms.RadioButton();
      MAIN_DLG_AB_OUT_FILE_STAT_TEXT = new System.Windows.Forms.Label();
      MAIN_DLG_AB_OUT_FILE_EDITBOX = new System.Windows.Forms.TextBox();
      MAIN_DLG_AB_IN_FILE_STAT_TEXT = new System.Windows.Forms.Label();
      MAIN_DLG_AB_IN_FILE_EDITBOX = new System.Windows.Forms.TextBox();
      MAIN_DLG_AB_RADIO_BTN = new System.Windows.Forms.RadioButton();
      MAIN_DLG_FILE_MENU = new System.Windows.Forms.ToolStripMenuItem();
      MAIN_DLG_MENU_EXIT = new System.Windows.Forms.ToolStripMenuItem();
      MAIN_DLG_MENU = new System.Windows.Forms.MenuStrip();
      MAIN_DLG_METASCAN_RADIO_BTN = new System.Windows.Forms.RadioButton();
      MAIN_DLG_BOX_IN_FILE_STAT_TEXT = new System.Windows.Forms.Label();
      MAIN_DLG_BOX_OUT_FILE_STAT_TEXT = new System.Windows.Forms.Label();
      MAIN_DLG_EFILING_IN_FILE_EDITBOX = new System.Windows.Forms.TextBox();
      MAIN_DLG_EFILING_OUT_FILE_EDITBOX = new System.Windows.Forms.TextBox();
      MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN = new System.Windows.Forms.Button();
      MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN = new System.Windows.Forms.Button();
      MAIN_DLG_EFILING_RADIO_BTN = new System.Windows.Forms.RadioButton();
      METASCAN_TEMP_IN_FILE_EDITBOX = new System.Windows.Forms.TextBox();
      METASCAN_XML_IN_FOLDER_EDITBOX = new System.Windows.Forms.TextBox();
      METASCAN_TEMP_IN_FILE_BROWSE_BTN = new System.Windows.Forms.Button();
      METASCAN_XML_IN_FOLDER_BROWSE_BTN = new System.Windows.Forms.Button();
      METASCAN_XML_OUT_FOLDER_STAT_TEXT = new System.Windows.Forms.Label();
      METASCAN_XML_OUT_FOLDER_EDITBOX = new System.Windows.Forms.TextBox();
      METASCAN_XML_OUT_FOLDER_BROWSE_BTN = new System.Windows.Forms.Button();
      METASCAN_XML_RADIO = new System.Windows.Forms.RadioButton();
      METASCAN_XML_IN_FOLDER_STAT_TEXT = new System.Windows.Forms.Label();
      METASCAN_TEMP_RADIO = new System.Windows.Forms.RadioButton();
      METASCAN_TEMP_IN_FILE_STAT_TEXT = new System.Windows.Forms.Label();
      METASCAN_TEMP_OUT_FILE_STAT_TEXT = new System.Windows.Forms.Label();
      METASCAN_TEMP_OUT_FILE_EDITBOX = new System.Windows.Forms.TextBox();
      METASCAN_TEMP_OUT_FILE_BROWSE_BTN = new System.Windows.Forms.Button();
      METASCAN_TEMP_PANEL = new System.Windows.Forms.Panel();
      METASCAN_TEMP_PANEL_LIMIT2_COMBO = new System.Windows.Forms.ComboBox();
      METASCAN_TEMP_PANEL_LIMIT1_COMBO = new System.Windows.Forms.ComboBox();
      METASCA_TEMP_PANEL_LIMIT2_PRIORITY = new System.Windows.Forms.Label();
      METASCA_TEMP_PANEL_LIMIT2_STAT_TEXT = new System.Windows.Forms.Label();
      METASCA_TEMP_PANEL_LIMIT1_AGENT = new System.Windows.Forms.Label();
      METASCA_TEMP_PANEL_LIMIT1_STAT_TEXT = new System.Windows.Forms.Label();
      METASCA_TEMP_LIMIT__STAT_TEXT = new System.Windows.Forms.Label();
      METASCAN_PANEL = new System.Windows.Forms.Panel();
			this.TARGETCONTROLLER_COMBO = new System.Windows.Forms.ComboBox();
			this.TARGETCONTROLLER_LABEL = new System.Windows.Forms.Label();
			this.TARGETCONTROLLER_GROUPBOX = new System.Windows.Forms.GroupBox();
      FROMCONTROLLER_GROUPBOX = new System.Windows.Forms.GroupBox();
      FROMCONTROLLER_LABEL = new System.Windows.Forms.Label();
      FROMCONTROLLER_COMBO = new System.Windows.Forms.ComboBox();

      MAIN_DLG_MENU.SuspendLayout();
      METASCAN_TEMP_PANEL.SuspendLayout();
      METASCAN_PANEL.SuspendLayout();
      TARGETCONTROLLER_GROUPBOX.SuspendLayout();
      FROMCONTROLLER_GROUPBOX.SuspendLayout();
      this.SuspendLayout();
      // 
      // MAIN_DLG_EXIT_BTN
      // 
      MAIN_DLG_EXIT_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      MAIN_DLG_EXIT_BTN.CausesValidation = false;
      MAIN_DLG_EXIT_BTN.Location = new System.Drawing.Point(446, 604);
      MAIN_DLG_EXIT_BTN.Name = "MAIN_DLG_EXIT_BTN";
      MAIN_DLG_EXIT_BTN.Size = new System.Drawing.Size(78, 20);
      MAIN_DLG_EXIT_BTN.TabIndex = 2;
      MAIN_DLG_EXIT_BTN.Text = "Exit";
      MAIN_DLG_EXIT_BTN.Click += new System.EventHandler(this.fnMainExitClick);
      MAIN_DLG_EXIT_BTN.UseVisualStyleBackColor = true;
	  // 
      // TARGETCONTROLLER_COMBO
      // 
	  TARGETCONTROLLER_COMBO.Location = new System.Drawing.Point(98, 10);
      TARGETCONTROLLER_COMBO.Name = "TARGETCONTROLLER_COMBO";
      TARGETCONTROLLER_COMBO.Size = new System.Drawing.Size(319, 21);
      TARGETCONTROLLER_COMBO.TabIndex = 0;
	  TARGETCONTROLLER_COMBO.SelectedIndexChanged += new System.EventHandler(this.TARGETCONTROLLER_COMBO_SelectedIndexChanged);

	  // 
      // TARGETCONTROLLER_LABEL
      // 
      TARGETCONTROLLER_LABEL.Location = new System.Drawing.Point(16, 14);
      TARGETCONTROLLER_LABEL.Name = "TARGETCONTROLLER_LABEL";
      TARGETCONTROLLER_LABEL.Size = new System.Drawing.Size(70, 13);
      TARGETCONTROLLER_LABEL.TabIndex = 0;
      TARGETCONTROLLER_LABEL.Text = "Target";
      TARGETCONTROLLER_LABEL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	  TARGETCONTROLLER_LABEL.Click += new System.EventHandler(this.TARGETCONTROLLER_LABEL_Click);

	  // 
      // TARGETCONTROLLER_GROUPBOX
      // 
      TARGETCONTROLLER_GROUPBOX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
	  TARGETCONTROLLER_GROUPBOX.Controls.Add(this.TARGETCONTROLLER_LABEL);
      TARGETCONTROLLER_GROUPBOX.Controls.Add(this.TARGETCONTROLLER_COMBO);
      TARGETCONTROLLER_GROUPBOX.Location = new System.Drawing.Point(12, 66);
      TARGETCONTROLLER_GROUPBOX.Margin = new System.Windows.Forms.Padding(0);
      TARGETCONTROLLER_GROUPBOX.Name = "TARGETCONTROLLER_GROUPBOX";
      TARGETCONTROLLER_GROUPBOX.Size = new System.Drawing.Size(512, 39);
      TARGETCONTROLLER_GROUPBOX.TabIndex = 0;
      TARGETCONTROLLER_GROUPBOX.TabStop = false;
	  TARGETCONTROLLER_GROUPBOX.Enter += new System.EventHandler(this.TARGETCONTROLLER_GROUPBOX_Enter);

      // 
	  // FROMCONTROLLER_GROUPBOX
	  // 
	  FROMCONTROLLER_GROUPBOX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      FROMCONTROLLER_GROUPBOX.Controls.Add(this.FROMCONTROLLER_LABEL);
      FROMCONTROLLER_GROUPBOX.Controls.Add(this.FROMCONTROLLER_COMBO);
      FROMCONTROLLER_GROUPBOX.Location = new System.Drawing.Point(12, 26);
      FROMCONTROLLER_GROUPBOX.Margin = new System.Windows.Forms.Padding(0);
      FROMCONTROLLER_GROUPBOX.Name = "FROMCONTROLLER_GROUPBOX";
      FROMCONTROLLER_GROUPBOX.Size = new System.Drawing.Size(512, 39);
      FROMCONTROLLER_GROUPBOX.TabIndex = 51;
      FROMCONTROLLER_GROUPBOX.TabStop = false;
      FROMCONTROLLER_GROUPBOX.Enter += new System.EventHandler(this.FROMCONTROLLER_GROUPBOX_Enter);
      // 
      // FROMCONTROLLER_LABEL
      // 
      FROMCONTROLLER_LABEL.Location = new System.Drawing.Point(16, 14);
      FROMCONTROLLER_LABEL.Name = "FROMCONTROLLER_LABEL";
      FROMCONTROLLER_LABEL.Size = new System.Drawing.Size(70, 13);
      FROMCONTROLLER_LABEL.TabIndex = 0;
      FROMCONTROLLER_LABEL.Text = "From";
      FROMCONTROLLER_LABEL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      FROMCONTROLLER_LABEL.Click += new System.EventHandler(this.FROMCONTROLLER_LABEL_Click);
      // 
      // FROMCONTROLLER_COMBO
      // 
      FROMCONTROLLER_COMBO.Location = new System.Drawing.Point(98, 10);
      FROMCONTROLLER_COMBO.Name = "FROMCONTROLLER_COMBO";
      FROMCONTROLLER_COMBO.Size = new System.Drawing.Size(319, 21);
      FROMCONTROLLER_COMBO.TabIndex = 48;
      FROMCONTROLLER_COMBO.SelectedIndexChanged += new System.EventHandler(this.FROMCONTROLLER_COMBO_SelectedIndexChanged);


      // 
      // MAIN_DLG_OK_BTN
      // 
      MAIN_DLG_OK_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      MAIN_DLG_OK_BTN.Enabled = false;
      MAIN_DLG_OK_BTN.Location = new System.Drawing.Point(351, 604);
      MAIN_DLG_OK_BTN.Name = "MAIN_DLG_OK_BTN";
      MAIN_DLG_OK_BTN.Size = new System.Drawing.Size(78, 20);
      MAIN_DLG_OK_BTN.TabIndex = 1;
      MAIN_DLG_OK_BTN.Text = "OK";
      MAIN_DLG_OK_BTN.Click += new System.EventHandler(this.fnMainOKClick);
      MAIN_DLG_OK_BTN.UseVisualStyleBackColor = true;
      // 
      // MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN
      // 
      MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN.Location = new System.Drawing.Point(446, 228);
      MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN.Name = "MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN";
      MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN.Size = new System.Drawing.Size(78, 20);
      MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN.TabIndex = 19;
      MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN.Text = "Browse";
      MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN.Click += new System.EventHandler(this.fnMainTemplOutFileBrowseClick);
      MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN.UseVisualStyleBackColor = true;
      // 
      // MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN
      // 
      MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN.Location = new System.Drawing.Point(446, 202);
      MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN.Name = "MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN";
      MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN.Size = new System.Drawing.Size(78, 20);
      MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN.TabIndex = 16;
      MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN.Text = "Browse";
      MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN.Click += new System.EventHandler(this.fnMainTemplInFileBrowseClick);
      MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN.UseVisualStyleBackColor = true;
      // 
      // MAIN_DLG_AB_OUT_FILE_BROWSE_BTN
      // 
      MAIN_DLG_AB_OUT_FILE_BROWSE_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      MAIN_DLG_AB_OUT_FILE_BROWSE_BTN.Location = new System.Drawing.Point(446, 161);
      MAIN_DLG_AB_OUT_FILE_BROWSE_BTN.Name = "MAIN_DLG_AB_OUT_FILE_BROWSE_BTN";
      MAIN_DLG_AB_OUT_FILE_BROWSE_BTN.Size = new System.Drawing.Size(78, 20);
      MAIN_DLG_AB_OUT_FILE_BROWSE_BTN.TabIndex = 13;
      MAIN_DLG_AB_OUT_FILE_BROWSE_BTN.Text = "Browse";
      MAIN_DLG_AB_OUT_FILE_BROWSE_BTN.Click += new System.EventHandler(this.fnMainABOutFileBrowseClick);
      MAIN_DLG_AB_OUT_FILE_BROWSE_BTN.UseVisualStyleBackColor = true;
      // 
      // MAIN_DLG_AB_IN_FILE_BROWSE_BTN
      // 
      MAIN_DLG_AB_IN_FILE_BROWSE_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      MAIN_DLG_AB_IN_FILE_BROWSE_BTN.Location = new System.Drawing.Point(446, 135);
      MAIN_DLG_AB_IN_FILE_BROWSE_BTN.Name = "MAIN_DLG_AB_IN_FILE_BROWSE_BTN";
      MAIN_DLG_AB_IN_FILE_BROWSE_BTN.Size = new System.Drawing.Size(78, 20);
      MAIN_DLG_AB_IN_FILE_BROWSE_BTN.TabIndex = 10;
      MAIN_DLG_AB_IN_FILE_BROWSE_BTN.Text = "Browse";
      MAIN_DLG_AB_IN_FILE_BROWSE_BTN.Click += new System.EventHandler(this.fnMainABInFileBrowseClick);
      MAIN_DLG_AB_IN_FILE_BROWSE_BTN.UseVisualStyleBackColor = true;
      // 
      // MAIN_DLG_TEMPL_OUT_FILE_EDITBOX
      // 
      MAIN_DLG_TEMPL_OUT_FILE_EDITBOX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
      MAIN_DLG_TEMPL_OUT_FILE_EDITBOX.Location = new System.Drawing.Point(110, 228);
      MAIN_DLG_TEMPL_OUT_FILE_EDITBOX.Name = "MAIN_DLG_TEMPL_OUT_FILE_EDITBOX";
      MAIN_DLG_TEMPL_OUT_FILE_EDITBOX.Size = new System.Drawing.Size(319, 20);
      MAIN_DLG_TEMPL_OUT_FILE_EDITBOX.TabIndex = 18;
      MAIN_DLG_TEMPL_OUT_FILE_EDITBOX.TextChanged += new System.EventHandler(this.fnMainTemplOutFileEditTextChanged);
      // 
      // MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT
      // 
      MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
												| System.Windows.Forms.AnchorStyles.Left)));
      MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT.AutoSize = true;
      MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT.Location = new System.Drawing.Point(34, 231);
      MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT.Name = "MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT";
      MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT.Size = new System.Drawing.Size(60, 13);
      MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT.TabIndex = 17;
      MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT.Text = "Save to file";
      // 
      // MAIN_DLG_TEMPL_IN_FILE_EDITBOX
      // 
      MAIN_DLG_TEMPL_IN_FILE_EDITBOX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
      MAIN_DLG_TEMPL_IN_FILE_EDITBOX.Location = new System.Drawing.Point(110, 202);
      MAIN_DLG_TEMPL_IN_FILE_EDITBOX.Name = "MAIN_DLG_TEMPL_IN_FILE_EDITBOX";
      MAIN_DLG_TEMPL_IN_FILE_EDITBOX.Size = new System.Drawing.Size(319, 20);
      MAIN_DLG_TEMPL_IN_FILE_EDITBOX.TabIndex = 15;
      MAIN_DLG_TEMPL_IN_FILE_EDITBOX.TextChanged += new System.EventHandler(this.fnMainTemplInFileEditTextChanged);
      // 
      // MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT
      // 
      MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
												| System.Windows.Forms.AnchorStyles.Left)));
      MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT.AutoSize = true;
      MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT.Cursor = System.Windows.Forms.Cursors.Default;
      MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT.ForeColor = System.Drawing.SystemColors.ControlText;
      MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT.Location = new System.Drawing.Point(34, 206);
      MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT.Name = "MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT";
      MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT.Size = new System.Drawing.Size(51, 13);
      MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT.TabIndex = 14;
      MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT.Text = m_ksTempl;
      MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT.Click += new System.EventHandler(this.MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT_Click);
      // 
      // MAIN_DLG_TEMPLATE_RADIO_BTN
      // 
      MAIN_DLG_TEMPLATE_RADIO_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
									| System.Windows.Forms.AnchorStyles.Left)));
      MAIN_DLG_TEMPLATE_RADIO_BTN.AutoSize = true;
      MAIN_DLG_TEMPLATE_RADIO_BTN.Location = new System.Drawing.Point(12, 184);
      MAIN_DLG_TEMPLATE_RADIO_BTN.Name = "MAIN_DLG_TEMPLATE_RADIO_BTN";
      MAIN_DLG_TEMPLATE_RADIO_BTN.Size = new System.Drawing.Size(69, 17);
      MAIN_DLG_TEMPLATE_RADIO_BTN.TabIndex = 4;
      MAIN_DLG_TEMPLATE_RADIO_BTN.TabStop = true;
      MAIN_DLG_TEMPLATE_RADIO_BTN.Text = m_ksTempl;
      MAIN_DLG_TEMPLATE_RADIO_BTN.CheckedChanged += new System.EventHandler(this.fnMainTemplRadioCheckChanged);
      MAIN_DLG_TEMPLATE_RADIO_BTN.UseVisualStyleBackColor = true;
      // 
      // MAIN_DLG_AB_OUT_FILE_STAT_TEXT
      // 
      MAIN_DLG_AB_OUT_FILE_STAT_TEXT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
												| System.Windows.Forms.AnchorStyles.Left)));
      MAIN_DLG_AB_OUT_FILE_STAT_TEXT.AutoSize = true;
      MAIN_DLG_AB_OUT_FILE_STAT_TEXT.Location = new System.Drawing.Point(34, 164);
      MAIN_DLG_AB_OUT_FILE_STAT_TEXT.Name = "MAIN_DLG_AB_OUT_FILE_STAT_TEXT";
      MAIN_DLG_AB_OUT_FILE_STAT_TEXT.Size = new System.Drawing.Size(60, 13);
      MAIN_DLG_AB_OUT_FILE_STAT_TEXT.TabIndex = 11;
      MAIN_DLG_AB_OUT_FILE_STAT_TEXT.Text = "Save to file";
      MAIN_DLG_AB_OUT_FILE_STAT_TEXT.Click += new System.EventHandler(this.MAIN_DLG_AB_OUT_FILE_STAT_TEXT_Click);
      // 
      // MAIN_DLG_AB_OUT_FILE_EDITBOX
      // 
      MAIN_DLG_AB_OUT_FILE_EDITBOX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
      MAIN_DLG_AB_OUT_FILE_EDITBOX.Location = new System.Drawing.Point(110, 161);
      MAIN_DLG_AB_OUT_FILE_EDITBOX.Name = "MAIN_DLG_AB_OUT_FILE_EDITBOX";
      MAIN_DLG_AB_OUT_FILE_EDITBOX.Size = new System.Drawing.Size(319, 20);
      MAIN_DLG_AB_OUT_FILE_EDITBOX.TabIndex = 12;
      MAIN_DLG_AB_OUT_FILE_EDITBOX.TextChanged += new System.EventHandler(this.fnMainABOutFileEditTextChanged);
      // 
      // MAIN_DLG_AB_IN_FILE_STAT_TEXT
      // 
      MAIN_DLG_AB_IN_FILE_STAT_TEXT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
												| System.Windows.Forms.AnchorStyles.Left)));
      MAIN_DLG_AB_IN_FILE_STAT_TEXT.AutoSize = true;
      MAIN_DLG_AB_IN_FILE_STAT_TEXT.Location = new System.Drawing.Point(33, 138);
      MAIN_DLG_AB_IN_FILE_STAT_TEXT.Name = "MAIN_DLG_AB_IN_FILE_STAT_TEXT";
      MAIN_DLG_AB_IN_FILE_STAT_TEXT.Size = new System.Drawing.Size(70, 13);
      MAIN_DLG_AB_IN_FILE_STAT_TEXT.TabIndex = 8;
      MAIN_DLG_AB_IN_FILE_STAT_TEXT.Text = m_ksAddBook;
      MAIN_DLG_AB_IN_FILE_STAT_TEXT.Click += new System.EventHandler(this.MAIN_DLG_AB_IN_FILE_STAT_TEXT_Click);
      // 
      // MAIN_DLG_AB_IN_FILE_EDITBOX
      // 
      MAIN_DLG_AB_IN_FILE_EDITBOX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
      MAIN_DLG_AB_IN_FILE_EDITBOX.Location = new System.Drawing.Point(110, 135);
      MAIN_DLG_AB_IN_FILE_EDITBOX.Name = "MAIN_DLG_AB_IN_FILE_EDITBOX";
      MAIN_DLG_AB_IN_FILE_EDITBOX.Size = new System.Drawing.Size(319, 20);
      MAIN_DLG_AB_IN_FILE_EDITBOX.TabIndex = 9;
      MAIN_DLG_AB_IN_FILE_EDITBOX.TextChanged += new System.EventHandler(this.fnMainABInFileEditTextChanged);
      // 
      // MAIN_DLG_AB_RADIO_BTN
      // 
      MAIN_DLG_AB_RADIO_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
									| System.Windows.Forms.AnchorStyles.Left)));
      MAIN_DLG_AB_RADIO_BTN.AutoSize = true;
      MAIN_DLG_AB_RADIO_BTN.Location = new System.Drawing.Point(12, 116);
      MAIN_DLG_AB_RADIO_BTN.Name = "MAIN_DLG_AB_RADIO_BTN";
      MAIN_DLG_AB_RADIO_BTN.Size = new System.Drawing.Size(88, 17);
      MAIN_DLG_AB_RADIO_BTN.TabIndex = 3;
      MAIN_DLG_AB_RADIO_BTN.Text = m_ksAddBook;
      MAIN_DLG_AB_RADIO_BTN.CheckedChanged += new System.EventHandler(this.fnMainABRadioCheckChanged);
      MAIN_DLG_AB_RADIO_BTN.UseVisualStyleBackColor = true;
      MAIN_DLG_AB_RADIO_BTN.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MAIN_DLG_AB_RADIO_BTN_PreviewKeyDown);
      // 
      // MAIN_DLG_FILE_MENU
      // 
      MAIN_DLG_FILE_MENU.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            MAIN_DLG_MENU_EXIT});
      MAIN_DLG_FILE_MENU.Name = "MAIN_DLG_FILE_MENU";
      MAIN_DLG_FILE_MENU.Size = new System.Drawing.Size(37, 20);
      MAIN_DLG_FILE_MENU.Text = "File";
      // 
      // MAIN_DLG_MENU_EXIT
      // 
      MAIN_DLG_MENU_EXIT.Name = "MAIN_DLG_MENU_EXIT";
      MAIN_DLG_MENU_EXIT.Size = new System.Drawing.Size(92, 22);
      MAIN_DLG_MENU_EXIT.Text = "Exit";
      MAIN_DLG_MENU_EXIT.Click += new System.EventHandler(this.fnMainDlgMenuExitClick);
      // 
      // MAIN_DLG_MENU
      // 
      MAIN_DLG_MENU.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            MAIN_DLG_FILE_MENU});
      MAIN_DLG_MENU.Location = new System.Drawing.Point(0, 0);
      MAIN_DLG_MENU.Name = "MAIN_DLG_MENU";
      MAIN_DLG_MENU.Size = new System.Drawing.Size(562, 24);
      MAIN_DLG_MENU.TabIndex = 45;
      MAIN_DLG_MENU.Text = "menuStrip1";
      // 
      // MAIN_DLG_METASCAN_RADIO_BTN
      // 
      MAIN_DLG_METASCAN_RADIO_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
										| System.Windows.Forms.AnchorStyles.Left) 
										| System.Windows.Forms.AnchorStyles.Right)));
      MAIN_DLG_METASCAN_RADIO_BTN.AutoSize = true;
      MAIN_DLG_METASCAN_RADIO_BTN.Location = new System.Drawing.Point(14, 251);
      MAIN_DLG_METASCAN_RADIO_BTN.Name = "MAIN_DLG_METASCAN_RADIO_BTN";
      MAIN_DLG_METASCAN_RADIO_BTN.Size = new System.Drawing.Size(74, 17);
      MAIN_DLG_METASCAN_RADIO_BTN.TabIndex = 5;
      MAIN_DLG_METASCAN_RADIO_BTN.TabStop = true;
      MAIN_DLG_METASCAN_RADIO_BTN.Text = "MetaScan";
      MAIN_DLG_METASCAN_RADIO_BTN.CheckedChanged += new System.EventHandler(this.fnMainMetaScanRadioCheckedChanged);
      MAIN_DLG_METASCAN_RADIO_BTN.UseVisualStyleBackColor = true;
      // 
      // MAIN_DLG_BOX_IN_FILE_STAT_TEXT
      // 
      MAIN_DLG_BOX_IN_FILE_STAT_TEXT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
												| System.Windows.Forms.AnchorStyles.Left)));
      MAIN_DLG_BOX_IN_FILE_STAT_TEXT.AutoSize = true;
      MAIN_DLG_BOX_IN_FILE_STAT_TEXT.Location = new System.Drawing.Point(34, 546);
      MAIN_DLG_BOX_IN_FILE_STAT_TEXT.Name = "MAIN_DLG_BOX_IN_FILE_STAT_TEXT";
      MAIN_DLG_BOX_IN_FILE_STAT_TEXT.Size = new System.Drawing.Size(44, 13);
      MAIN_DLG_BOX_IN_FILE_STAT_TEXT.TabIndex = 39;
      MAIN_DLG_BOX_IN_FILE_STAT_TEXT.Text = "Box File";
      // 
      // MAIN_DLG_BOX_OUT_FILE_STAT_TEXT
      // 
      MAIN_DLG_BOX_OUT_FILE_STAT_TEXT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
												| System.Windows.Forms.AnchorStyles.Left)));
      MAIN_DLG_BOX_OUT_FILE_STAT_TEXT.AutoSize = true;
      MAIN_DLG_BOX_OUT_FILE_STAT_TEXT.Location = new System.Drawing.Point(34, 572);
      MAIN_DLG_BOX_OUT_FILE_STAT_TEXT.Name = "MAIN_DLG_BOX_OUT_FILE_STAT_TEXT";
      MAIN_DLG_BOX_OUT_FILE_STAT_TEXT.Size = new System.Drawing.Size(60, 13);
      MAIN_DLG_BOX_OUT_FILE_STAT_TEXT.TabIndex = 42;
      MAIN_DLG_BOX_OUT_FILE_STAT_TEXT.Text = "Save to file";
      // 
      // MAIN_DLG_EFILING_IN_FILE_EDITBOX
      // 
      MAIN_DLG_EFILING_IN_FILE_EDITBOX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
      MAIN_DLG_EFILING_IN_FILE_EDITBOX.Enabled = false;
      MAIN_DLG_EFILING_IN_FILE_EDITBOX.Location = new System.Drawing.Point(110, 543);
      MAIN_DLG_EFILING_IN_FILE_EDITBOX.Name = "MAIN_DLG_EFILING_IN_FILE_EDITBOX";
      MAIN_DLG_EFILING_IN_FILE_EDITBOX.Size = new System.Drawing.Size(319, 20);
      MAIN_DLG_EFILING_IN_FILE_EDITBOX.TabIndex = 40;
      MAIN_DLG_EFILING_IN_FILE_EDITBOX.TextChanged += new System.EventHandler(this.fnMainEfilingInFileEditTextChanged);
      // 
      // MAIN_DLG_EFILING_OUT_FILE_EDITBOX
      // 
      MAIN_DLG_EFILING_OUT_FILE_EDITBOX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
										| System.Windows.Forms.AnchorStyles.Left) 
										| System.Windows.Forms.AnchorStyles.Right)));
      MAIN_DLG_EFILING_OUT_FILE_EDITBOX.Enabled = false;
      MAIN_DLG_EFILING_OUT_FILE_EDITBOX.Location = new System.Drawing.Point(110, 569);
      MAIN_DLG_EFILING_OUT_FILE_EDITBOX.Name = "MAIN_DLG_EFILING_OUT_FILE_EDITBOX";
      MAIN_DLG_EFILING_OUT_FILE_EDITBOX.Size = new System.Drawing.Size(319, 20);
      MAIN_DLG_EFILING_OUT_FILE_EDITBOX.TabIndex = 43;
      MAIN_DLG_EFILING_OUT_FILE_EDITBOX.TextChanged += new System.EventHandler(this.fnMainEfilingOutFileEditTextChanged);
      // 
      // MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN
      // 
      MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.Enabled = false;
      MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.Location = new System.Drawing.Point(446, 543);
      MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.Name = "MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN";
      MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.Size = new System.Drawing.Size(78, 20);
      MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.TabIndex = 41;
      MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.Text = "Browse";
      MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.Click += new System.EventHandler(this.fnMainEfilingInFileBrowseClick);
      MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.UseVisualStyleBackColor = true;
      // 
      // MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN
      // 
      MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.Enabled = false;
      MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.Location = new System.Drawing.Point(447, 569);
      MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.Name = "MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN";
      MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.Size = new System.Drawing.Size(78, 20);
      MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.TabIndex = 44;
      MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.Text = "Browse";
      MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.Click += new System.EventHandler(this.fnMainEfilingOutFileBrowseClick);
      MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.UseVisualStyleBackColor = true;
      // 
      // MAIN_DLG_EFILING_RADIO_BTN
      // 
      MAIN_DLG_EFILING_RADIO_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
									| System.Windows.Forms.AnchorStyles.Left)));
      MAIN_DLG_EFILING_RADIO_BTN.AutoSize = true;
      MAIN_DLG_EFILING_RADIO_BTN.Location = new System.Drawing.Point(12, 526);
      MAIN_DLG_EFILING_RADIO_BTN.Name = "MAIN_DLG_EFILING_RADIO_BTN";
      MAIN_DLG_EFILING_RADIO_BTN.Size = new System.Drawing.Size(76, 17);
      MAIN_DLG_EFILING_RADIO_BTN.TabIndex = 6;
      MAIN_DLG_EFILING_RADIO_BTN.TabStop = true;
      MAIN_DLG_EFILING_RADIO_BTN.Text = "e-FilingBox";
      MAIN_DLG_EFILING_RADIO_BTN.CheckedChanged += new System.EventHandler(this.fnMainEfilingRadioCheckChanged);
      MAIN_DLG_EFILING_RADIO_BTN.UseVisualStyleBackColor = true;
      MAIN_DLG_EFILING_RADIO_BTN.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MAIN_DLG_EFILING_RADIO_BTN_PreviewKeyDown);
      // 
      // METASCAN_TEMP_IN_FILE_EDITBOX
      // 
      METASCAN_TEMP_IN_FILE_EDITBOX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      METASCAN_TEMP_IN_FILE_EDITBOX.Location = new System.Drawing.Point(108, 98);
      METASCAN_TEMP_IN_FILE_EDITBOX.Name = "METASCAN_TEMP_IN_FILE_EDITBOX";
      METASCAN_TEMP_IN_FILE_EDITBOX.Size = new System.Drawing.Size(319, 20);
      METASCAN_TEMP_IN_FILE_EDITBOX.TabIndex = 27;
      METASCAN_TEMP_IN_FILE_EDITBOX.TextChanged += new System.EventHandler(METASCAN_TEMP_IN_FILE_EDITBOX_TextChanged);
      // 
      // METASCAN_XML_IN_FOLDER_EDITBOX
      // 
      METASCAN_XML_IN_FOLDER_EDITBOX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      METASCAN_XML_IN_FOLDER_EDITBOX.Location = new System.Drawing.Point(108, 28);
      METASCAN_XML_IN_FOLDER_EDITBOX.Name = "METASCAN_XML_IN_FOLDER_EDITBOX";
      METASCAN_XML_IN_FOLDER_EDITBOX.Size = new System.Drawing.Size(319, 20);
      METASCAN_XML_IN_FOLDER_EDITBOX.TabIndex = 21;
      METASCAN_XML_IN_FOLDER_EDITBOX.TextChanged += new System.EventHandler(METASCAN_XML_IN_FOLDER_EDITBOX_TextChanged);
      // 
      // METASCAN_TEMP_IN_FILE_BROWSE_BTN
      // 
      METASCAN_TEMP_IN_FILE_BROWSE_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      METASCAN_TEMP_IN_FILE_BROWSE_BTN.Location = new System.Drawing.Point(445, 98);
      METASCAN_TEMP_IN_FILE_BROWSE_BTN.Name = "METASCAN_TEMP_IN_FILE_BROWSE_BTN";
      METASCAN_TEMP_IN_FILE_BROWSE_BTN.Size = new System.Drawing.Size(78, 20);
      METASCAN_TEMP_IN_FILE_BROWSE_BTN.TabIndex = 28;
      METASCAN_TEMP_IN_FILE_BROWSE_BTN.Text = "Browse";
      METASCAN_TEMP_IN_FILE_BROWSE_BTN.Click += new System.EventHandler(METASCAN_TEMP_IN_FILE_BROWSE_BTN_Click);
      METASCAN_TEMP_IN_FILE_BROWSE_BTN.UseVisualStyleBackColor = true;
      // 
      // METASCAN_XML_IN_FOLDER_BROWSE_BTN
      // 
      METASCAN_XML_IN_FOLDER_BROWSE_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      METASCAN_XML_IN_FOLDER_BROWSE_BTN.Location = new System.Drawing.Point(445, 28);
      METASCAN_XML_IN_FOLDER_BROWSE_BTN.Name = "METASCAN_XML_IN_FOLDER_BROWSE_BTN";
      METASCAN_XML_IN_FOLDER_BROWSE_BTN.Size = new System.Drawing.Size(78, 20);
      METASCAN_XML_IN_FOLDER_BROWSE_BTN.TabIndex = 22;
      METASCAN_XML_IN_FOLDER_BROWSE_BTN.Text = "Browse";
      METASCAN_XML_IN_FOLDER_BROWSE_BTN.Click += new System.EventHandler(METASCAN_XML_IN_FOLDER_BROWSE_BTN_Click);
      METASCAN_XML_IN_FOLDER_BROWSE_BTN.UseVisualStyleBackColor = true;
      // 
      // METASCAN_XML_OUT_FOLDER_STAT_TEXT
      // 
      METASCAN_XML_OUT_FOLDER_STAT_TEXT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      METASCAN_XML_OUT_FOLDER_STAT_TEXT.AutoSize = true;
      METASCAN_XML_OUT_FOLDER_STAT_TEXT.Location = new System.Drawing.Point(32, 56);
      METASCAN_XML_OUT_FOLDER_STAT_TEXT.Name = "METASCAN_XML_OUT_FOLDER_STAT_TEXT";
      METASCAN_XML_OUT_FOLDER_STAT_TEXT.Size = new System.Drawing.Size(73, 13);
      METASCAN_XML_OUT_FOLDER_STAT_TEXT.TabIndex = 23;
      METASCAN_XML_OUT_FOLDER_STAT_TEXT.Text = "Save to folder";
      // 
      // METASCAN_XML_OUT_FOLDER_EDITBOX
      // 
      METASCAN_XML_OUT_FOLDER_EDITBOX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      METASCAN_XML_OUT_FOLDER_EDITBOX.Location = new System.Drawing.Point(108, 53);
      METASCAN_XML_OUT_FOLDER_EDITBOX.Name = "METASCAN_XML_OUT_FOLDER_EDITBOX";
      METASCAN_XML_OUT_FOLDER_EDITBOX.Size = new System.Drawing.Size(319, 20);
      METASCAN_XML_OUT_FOLDER_EDITBOX.TabIndex = 24;
      METASCAN_XML_OUT_FOLDER_EDITBOX.TextChanged += new System.EventHandler(METASCAN_XML_OUT_FOLDER_EDITBOX_TextChanged);
      // 
      // METASCAN_XML_OUT_FOLDER_BROWSE_BTN
      // 
      METASCAN_XML_OUT_FOLDER_BROWSE_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      METASCAN_XML_OUT_FOLDER_BROWSE_BTN.Location = new System.Drawing.Point(445, 53);
      METASCAN_XML_OUT_FOLDER_BROWSE_BTN.Name = "METASCAN_XML_OUT_FOLDER_BROWSE_BTN";
      METASCAN_XML_OUT_FOLDER_BROWSE_BTN.Size = new System.Drawing.Size(78, 20);
      METASCAN_XML_OUT_FOLDER_BROWSE_BTN.TabIndex = 25;
      METASCAN_XML_OUT_FOLDER_BROWSE_BTN.Text = "Browse";
      METASCAN_XML_OUT_FOLDER_BROWSE_BTN.Click += new System.EventHandler(METASCAN_XML_SAVE_FOLDER_BROWSE_BTN_Click);
      METASCAN_XML_OUT_FOLDER_BROWSE_BTN.UseVisualStyleBackColor = true;
      // 
      // METASCAN_XML_RADIO
      // 
      METASCAN_XML_RADIO.AutoSize = true;
      METASCAN_XML_RADIO.Location = new System.Drawing.Point(12, 4);
      METASCAN_XML_RADIO.Name = "METASCAN_XML_RADIO";
      METASCAN_XML_RADIO.Size = new System.Drawing.Size(101, 17);
      METASCAN_XML_RADIO.TabIndex = 7;
      METASCAN_XML_RADIO.TabStop = true;
      METASCAN_XML_RADIO.Text = "XML Format File";
      METASCAN_XML_RADIO.CheckedChanged += new System.EventHandler(METASCAN_XML_RADIO_CheckedChanged);
      METASCAN_XML_RADIO.UseVisualStyleBackColor = true;
      METASCAN_XML_RADIO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(METASCAN_XML_RADIO_PreviewKeyDown);
      // 
      // METASCAN_XML_IN_FOLDER_STAT_TEXT
      // 
      METASCAN_XML_IN_FOLDER_STAT_TEXT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      METASCAN_XML_IN_FOLDER_STAT_TEXT.AutoSize = true;
      METASCAN_XML_IN_FOLDER_STAT_TEXT.Location = new System.Drawing.Point(32, 24);
      METASCAN_XML_IN_FOLDER_STAT_TEXT.Name = "METASCAN_XML_IN_FOLDER_STAT_TEXT";
      METASCAN_XML_IN_FOLDER_STAT_TEXT.Size = new System.Drawing.Size(64, 26);
      METASCAN_XML_IN_FOLDER_STAT_TEXT.TabIndex = 20;
      METASCAN_XML_IN_FOLDER_STAT_TEXT.Text = "XML Format\r\nFile folder";
      METASCAN_XML_IN_FOLDER_STAT_TEXT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // METASCAN_TEMP_RADIO
      // 
      METASCAN_TEMP_RADIO.AutoSize = true;
      METASCAN_TEMP_RADIO.Location = new System.Drawing.Point(12, 79);
      METASCAN_TEMP_RADIO.Name = "METASCAN_TEMP_RADIO";
      METASCAN_TEMP_RADIO.Size = new System.Drawing.Size(124, 17);
      METASCAN_TEMP_RADIO.TabIndex = 8;
      METASCAN_TEMP_RADIO.TabStop = true;
      METASCAN_TEMP_RADIO.Text = "Meta Scan Template";
      METASCAN_TEMP_RADIO.CheckedChanged += new System.EventHandler(METASCAN_TEMP_RADIO_CheckedChanged);
      METASCAN_TEMP_RADIO.UseVisualStyleBackColor = true;
      METASCAN_TEMP_RADIO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(METASCAN_TEMP_RADIO_PreviewKeyDown);
      // 
      // METASCAN_TEMP_IN_FILE_STAT_TEXT
      // 
      METASCAN_TEMP_IN_FILE_STAT_TEXT.AutoSize = true;
      METASCAN_TEMP_IN_FILE_STAT_TEXT.Location = new System.Drawing.Point(31, 99);
      METASCAN_TEMP_IN_FILE_STAT_TEXT.Name = "METASCAN_TEMP_IN_FILE_STAT_TEXT";
      METASCAN_TEMP_IN_FILE_STAT_TEXT.Size = new System.Drawing.Size(54, 13);
      METASCAN_TEMP_IN_FILE_STAT_TEXT.TabIndex = 26;
      METASCAN_TEMP_IN_FILE_STAT_TEXT.Text = "File Name";
      // 
      // METASCAN_TEMP_OUT_FILE_STAT_TEXT
      // 
      METASCAN_TEMP_OUT_FILE_STAT_TEXT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      METASCAN_TEMP_OUT_FILE_STAT_TEXT.AutoSize = true;
      METASCAN_TEMP_OUT_FILE_STAT_TEXT.Location = new System.Drawing.Point(31, 127);
      METASCAN_TEMP_OUT_FILE_STAT_TEXT.Name = "METASCAN_TEMP_OUT_FILE_STAT_TEXT";
      METASCAN_TEMP_OUT_FILE_STAT_TEXT.Size = new System.Drawing.Size(60, 13);
      METASCAN_TEMP_OUT_FILE_STAT_TEXT.TabIndex = 29;
      METASCAN_TEMP_OUT_FILE_STAT_TEXT.Text = "Save to file";
      // 
      // METASCAN_TEMP_OUT_FILE_EDITBOX
      // 
      METASCAN_TEMP_OUT_FILE_EDITBOX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      METASCAN_TEMP_OUT_FILE_EDITBOX.Location = new System.Drawing.Point(108, 124);
      METASCAN_TEMP_OUT_FILE_EDITBOX.Name = "METASCAN_TEMP_OUT_FILE_EDITBOX";
      METASCAN_TEMP_OUT_FILE_EDITBOX.Size = new System.Drawing.Size(319, 20);
      METASCAN_TEMP_OUT_FILE_EDITBOX.TabIndex = 30;
      METASCAN_TEMP_OUT_FILE_EDITBOX.TextChanged += new System.EventHandler(METASCAN_TEMP_OUT_FILE_EDITBOX_TextChanged);
      // 
      // METASCAN_TEMP_OUT_FILE_BROWSE_BTN
      // 
      METASCAN_TEMP_OUT_FILE_BROWSE_BTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      METASCAN_TEMP_OUT_FILE_BROWSE_BTN.Location = new System.Drawing.Point(445, 124);
      METASCAN_TEMP_OUT_FILE_BROWSE_BTN.Name = "METASCAN_TEMP_OUT_FILE_BROWSE_BTN";
      METASCAN_TEMP_OUT_FILE_BROWSE_BTN.Size = new System.Drawing.Size(78, 20);
      METASCAN_TEMP_OUT_FILE_BROWSE_BTN.TabIndex = 31;
      METASCAN_TEMP_OUT_FILE_BROWSE_BTN.Text = "Browse";
      METASCAN_TEMP_OUT_FILE_BROWSE_BTN.UseVisualStyleBackColor = true;
      METASCAN_TEMP_OUT_FILE_BROWSE_BTN.Click += new System.EventHandler(METASCAN_TEMP_OUT_FILE_BROWSE_BTN_Click);
      // 
      // METASCAN_TEMP_PANEL
      // 
      METASCAN_TEMP_PANEL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      METASCAN_TEMP_PANEL.Controls.Add(METASCAN_TEMP_PANEL_LIMIT2_COMBO);
      METASCAN_TEMP_PANEL.Controls.Add(METASCAN_TEMP_PANEL_LIMIT1_COMBO);
      METASCAN_TEMP_PANEL.Controls.Add(METASCA_TEMP_PANEL_LIMIT2_PRIORITY);
      METASCAN_TEMP_PANEL.Controls.Add(METASCA_TEMP_PANEL_LIMIT2_STAT_TEXT);
      METASCAN_TEMP_PANEL.Controls.Add(METASCA_TEMP_PANEL_LIMIT1_AGENT);
      METASCAN_TEMP_PANEL.Controls.Add(METASCA_TEMP_PANEL_LIMIT1_STAT_TEXT);
      METASCAN_TEMP_PANEL.Controls.Add(METASCA_TEMP_LIMIT__STAT_TEXT);
      METASCAN_TEMP_PANEL.Location = new System.Drawing.Point(1, 146);
      METASCAN_TEMP_PANEL.Name = "METASCAN_TEMP_PANEL";
      METASCAN_TEMP_PANEL.Size = new System.Drawing.Size(556, 105);
      METASCAN_TEMP_PANEL.TabIndex = 47;
      // 
      // METASCAN_TEMP_PANEL_LIMIT2_COMBO
      // 
      METASCAN_TEMP_PANEL_LIMIT2_COMBO.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      METASCAN_TEMP_PANEL_LIMIT2_COMBO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      METASCAN_TEMP_PANEL_LIMIT2_COMBO.FormattingEnabled = true;
      METASCAN_TEMP_PANEL_LIMIT2_COMBO.Items.AddRange(new object[] {
            "Remote 1 > Remote 2 > local folder",
            "Remote 1 > local folder > Remote 2",
            "Remote 2 > Remote 1 > local folder",
            "Remote 2 > local folder > Remote 1",
            "local folder > Remote 1 > Remote 2",
            "local folder > Remote 2 > Remote 1",
            "Do not convert"});
      METASCAN_TEMP_PANEL_LIMIT2_COMBO.Location = new System.Drawing.Point(107, 80);
      METASCAN_TEMP_PANEL_LIMIT2_COMBO.Name = "METASCAN_TEMP_PANEL_LIMIT2_COMBO";
      METASCAN_TEMP_PANEL_LIMIT2_COMBO.Size = new System.Drawing.Size(277, 21);
      METASCAN_TEMP_PANEL_LIMIT2_COMBO.TabIndex = 38;
      METASCAN_TEMP_PANEL_LIMIT2_COMBO.SelectedIndexChanged += new System.EventHandler(METASCAN_TEMP_PANEL_LIMIT2_COMBO_SelectedIndexChanged);
      // 
      // METASCAN_TEMP_PANEL_LIMIT1_COMBO
      // 
      METASCAN_TEMP_PANEL_LIMIT1_COMBO.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      METASCAN_TEMP_PANEL_LIMIT1_COMBO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      METASCAN_TEMP_PANEL_LIMIT1_COMBO.FormattingEnabled = true;
      METASCAN_TEMP_PANEL_LIMIT1_COMBO.Items.AddRange(new object[] {
            "Save as file",
            "Email",
            "Save as file & Email",
            "Do not convert"});
      METASCAN_TEMP_PANEL_LIMIT1_COMBO.Location = new System.Drawing.Point(107, 36);
      METASCAN_TEMP_PANEL_LIMIT1_COMBO.Name = "METASCAN_TEMP_PANEL_LIMIT1_COMBO";
      METASCAN_TEMP_PANEL_LIMIT1_COMBO.Size = new System.Drawing.Size(277, 21);
      METASCAN_TEMP_PANEL_LIMIT1_COMBO.TabIndex = 35;
      METASCAN_TEMP_PANEL_LIMIT1_COMBO.SelectedIndexChanged += new System.EventHandler(METASCAN_TEMP_PANEL_LIMIT1_COMBO_SelectedIndexChanged);
      METASCAN_TEMP_PANEL_LIMIT1_COMBO.SelectedValueChanged += new System.EventHandler(METASCAN_TEMP_PANEL_LIMIT1_COMBO_SelectedValueChanged);
      // 
      // METASCA_TEMP_PANEL_LIMIT2_PRIORITY
      // 
      METASCA_TEMP_PANEL_LIMIT2_PRIORITY.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      METASCA_TEMP_PANEL_LIMIT2_PRIORITY.AutoSize = true;
      METASCA_TEMP_PANEL_LIMIT2_PRIORITY.Location = new System.Drawing.Point(52, 83);
      METASCA_TEMP_PANEL_LIMIT2_PRIORITY.Name = "METASCA_TEMP_PANEL_LIMIT2_PRIORITY";
      METASCA_TEMP_PANEL_LIMIT2_PRIORITY.Size = new System.Drawing.Size(38, 13);
      METASCA_TEMP_PANEL_LIMIT2_PRIORITY.TabIndex = 37;
      METASCA_TEMP_PANEL_LIMIT2_PRIORITY.Text = "Priority";
      // 
      // METASCA_TEMP_PANEL_LIMIT2_STAT_TEXT
      // 
      METASCA_TEMP_PANEL_LIMIT2_STAT_TEXT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      METASCA_TEMP_PANEL_LIMIT2_STAT_TEXT.AutoSize = true;
      METASCA_TEMP_PANEL_LIMIT2_STAT_TEXT.Location = new System.Drawing.Point(31, 60);
      METASCA_TEMP_PANEL_LIMIT2_STAT_TEXT.Name = "METASCA_TEMP_PANEL_LIMIT2_STAT_TEXT";
      METASCA_TEMP_PANEL_LIMIT2_STAT_TEXT.Size = new System.Drawing.Size(520, 13);
      METASCA_TEMP_PANEL_LIMIT2_STAT_TEXT.TabIndex = 36;
      METASCA_TEMP_PANEL_LIMIT2_STAT_TEXT.Text = "Select a priority of the destinations to be set when multipe destinations are spec" +
    "ified for the Save as file agent";
      // 
      // METASCA_TEMP_PANEL_LIMIT1_AGENT
      // 
      METASCA_TEMP_PANEL_LIMIT1_AGENT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      METASCA_TEMP_PANEL_LIMIT1_AGENT.AutoSize = true;
      METASCA_TEMP_PANEL_LIMIT1_AGENT.Location = new System.Drawing.Point(52, 39);
      METASCA_TEMP_PANEL_LIMIT1_AGENT.Name = "METASCA_TEMP_PANEL_LIMIT1_AGENT";
      METASCA_TEMP_PANEL_LIMIT1_AGENT.Size = new System.Drawing.Size(35, 13);
      METASCA_TEMP_PANEL_LIMIT1_AGENT.TabIndex = 34;
      METASCA_TEMP_PANEL_LIMIT1_AGENT.Text = "Agent";
      // 
      // METASCA_TEMP_PANEL_LIMIT1_STAT_TEXT
      // 
      METASCA_TEMP_PANEL_LIMIT1_STAT_TEXT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      METASCA_TEMP_PANEL_LIMIT1_STAT_TEXT.AutoSize = true;
      METASCA_TEMP_PANEL_LIMIT1_STAT_TEXT.Location = new System.Drawing.Point(31, 20);
      METASCA_TEMP_PANEL_LIMIT1_STAT_TEXT.Name = "METASCA_TEMP_PANEL_LIMIT1_STAT_TEXT";
      METASCA_TEMP_PANEL_LIMIT1_STAT_TEXT.Size = new System.Drawing.Size(452, 13);
      METASCA_TEMP_PANEL_LIMIT1_STAT_TEXT.TabIndex = 33;
      METASCA_TEMP_PANEL_LIMIT1_STAT_TEXT.Text = "Select a agent to be set when the Email and Save as file agents are specified at " +
    "the same time";
      // 
      // METASCA_TEMP_LIMIT__STAT_TEXT
      // 
      METASCA_TEMP_LIMIT__STAT_TEXT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      METASCA_TEMP_LIMIT__STAT_TEXT.AutoSize = true;
      METASCA_TEMP_LIMIT__STAT_TEXT.Location = new System.Drawing.Point(30, 5);
      METASCA_TEMP_LIMIT__STAT_TEXT.Name = "METASCA_TEMP_LIMIT__STAT_TEXT";
      METASCA_TEMP_LIMIT__STAT_TEXT.Size = new System.Drawing.Size(351, 13);
      METASCA_TEMP_LIMIT__STAT_TEXT.TabIndex = 32;
      METASCA_TEMP_LIMIT__STAT_TEXT.Text = "The eBX template cannot specify muliple folders to save the scan images";
      // 
      // METASCAN_PANEL
      // 
      METASCAN_PANEL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      METASCAN_PANEL.Controls.Add(METASCAN_TEMP_PANEL);
      METASCAN_PANEL.Controls.Add(METASCAN_TEMP_OUT_FILE_BROWSE_BTN);
      METASCAN_PANEL.Controls.Add(METASCAN_TEMP_OUT_FILE_EDITBOX);
      METASCAN_PANEL.Controls.Add(METASCAN_TEMP_OUT_FILE_STAT_TEXT);
      METASCAN_PANEL.Controls.Add(METASCAN_TEMP_IN_FILE_STAT_TEXT);
      METASCAN_PANEL.Controls.Add(METASCAN_TEMP_RADIO);
      METASCAN_PANEL.Controls.Add(METASCAN_XML_IN_FOLDER_STAT_TEXT);
      METASCAN_PANEL.Controls.Add(METASCAN_XML_RADIO);
      METASCAN_PANEL.Controls.Add(METASCAN_XML_OUT_FOLDER_BROWSE_BTN);
      METASCAN_PANEL.Controls.Add(METASCAN_XML_OUT_FOLDER_EDITBOX);
      METASCAN_PANEL.Controls.Add(METASCAN_XML_OUT_FOLDER_STAT_TEXT);
      METASCAN_PANEL.Controls.Add(METASCAN_XML_IN_FOLDER_BROWSE_BTN);
      METASCAN_PANEL.Controls.Add(METASCAN_TEMP_IN_FILE_BROWSE_BTN);
      METASCAN_PANEL.Controls.Add(METASCAN_XML_IN_FOLDER_EDITBOX);
      METASCAN_PANEL.Controls.Add(METASCAN_TEMP_IN_FILE_EDITBOX);
      METASCAN_PANEL.Enabled = false;
      METASCAN_PANEL.Location = new System.Drawing.Point(2, 270);
      METASCAN_PANEL.Name = "METASCAN_PANEL";
      METASCAN_PANEL.Size = new System.Drawing.Size(560, 250);
      METASCAN_PANEL.TabIndex = 46;
      METASCAN_PANEL.Paint += new System.Windows.Forms.PaintEventHandler(METASCAN_PANEL_Paint);
      // 
      // CConvMainDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      AutoScroll = true;
      ClientSize = new System.Drawing.Size(562, 631);
      Controls.Add(FROMCONTROLLER_GROUPBOX);
      Controls.Add(TARGETCONTROLLER_GROUPBOX);
      Controls.Add(METASCAN_PANEL);
      Controls.Add(MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN);
      Controls.Add(MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN);
      Controls.Add(MAIN_DLG_EFILING_OUT_FILE_EDITBOX);
      Controls.Add(MAIN_DLG_EFILING_IN_FILE_EDITBOX);
      Controls.Add(MAIN_DLG_BOX_OUT_FILE_STAT_TEXT);
      Controls.Add(MAIN_DLG_BOX_IN_FILE_STAT_TEXT);
      Controls.Add(MAIN_DLG_EFILING_RADIO_BTN);
      Controls.Add(MAIN_DLG_METASCAN_RADIO_BTN);
      Controls.Add(MAIN_DLG_EXIT_BTN);
      Controls.Add(MAIN_DLG_OK_BTN);
      Controls.Add(MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN);
      Controls.Add(MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN);
      Controls.Add(MAIN_DLG_AB_OUT_FILE_BROWSE_BTN);
      Controls.Add(MAIN_DLG_AB_IN_FILE_BROWSE_BTN);
      Controls.Add(MAIN_DLG_TEMPL_OUT_FILE_EDITBOX);
      Controls.Add(MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT);
      Controls.Add(MAIN_DLG_TEMPL_IN_FILE_EDITBOX);
      Controls.Add(MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT);
      Controls.Add(MAIN_DLG_TEMPLATE_RADIO_BTN);
      Controls.Add(MAIN_DLG_AB_OUT_FILE_STAT_TEXT);
      Controls.Add(MAIN_DLG_AB_OUT_FILE_EDITBOX);
      Controls.Add(MAIN_DLG_AB_IN_FILE_STAT_TEXT);
      Controls.Add(MAIN_DLG_AB_IN_FILE_EDITBOX);
      Controls.Add(MAIN_DLG_AB_RADIO_BTN);
      Controls.Add(MAIN_DLG_MENU);
      MainMenuStrip = MAIN_DLG_MENU;
      MinimumSize = new System.Drawing.Size(500, 500);
      Name = "CConvMainDlg";
      SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      Text = "SOLVIMEX Data Converter";
      Load += new System.EventHandler(this.fnMainDlgLoad);
      MAIN_DLG_MENU.ResumeLayout(false);
      MAIN_DLG_MENU.PerformLayout();
      METASCAN_TEMP_PANEL.ResumeLayout(false);
      METASCAN_TEMP_PANEL.PerformLayout();
      METASCAN_PANEL.ResumeLayout(false);
      METASCAN_PANEL.PerformLayout();
	  TARGETCONTROLLER_GROUPBOX.ResumeLayout(false);
      FROMCONTROLLER_GROUPBOX.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button MAIN_DLG_EXIT_BTN;
    private System.Windows.Forms.Button MAIN_DLG_OK_BTN;
    private System.Windows.Forms.Button MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN;
    private System.Windows.Forms.Button MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN;
    private System.Windows.Forms.Button MAIN_DLG_AB_OUT_FILE_BROWSE_BTN;
    private System.Windows.Forms.Button MAIN_DLG_AB_IN_FILE_BROWSE_BTN;
    private System.Windows.Forms.TextBox MAIN_DLG_TEMPL_OUT_FILE_EDITBOX;
    private System.Windows.Forms.Label MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT;
    private System.Windows.Forms.TextBox MAIN_DLG_TEMPL_IN_FILE_EDITBOX;
    private System.Windows.Forms.Label MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT;
    private System.Windows.Forms.RadioButton MAIN_DLG_TEMPLATE_RADIO_BTN;
    private System.Windows.Forms.Label MAIN_DLG_AB_OUT_FILE_STAT_TEXT;
    private System.Windows.Forms.TextBox MAIN_DLG_AB_OUT_FILE_EDITBOX;
    private System.Windows.Forms.Label MAIN_DLG_AB_IN_FILE_STAT_TEXT;
    private System.Windows.Forms.TextBox MAIN_DLG_AB_IN_FILE_EDITBOX;
    private System.Windows.Forms.RadioButton MAIN_DLG_AB_RADIO_BTN;
    private System.Windows.Forms.ToolStripMenuItem MAIN_DLG_FILE_MENU;
    private System.Windows.Forms.ToolStripMenuItem MAIN_DLG_MENU_EXIT;
    private System.Windows.Forms.MenuStrip MAIN_DLG_MENU;
    private System.Windows.Forms.RadioButton MAIN_DLG_METASCAN_RADIO_BTN;
    private System.Windows.Forms.Label MAIN_DLG_BOX_IN_FILE_STAT_TEXT;
    private System.Windows.Forms.Label MAIN_DLG_BOX_OUT_FILE_STAT_TEXT;
    private System.Windows.Forms.TextBox MAIN_DLG_EFILING_IN_FILE_EDITBOX;
    private System.Windows.Forms.TextBox MAIN_DLG_EFILING_OUT_FILE_EDITBOX;
    private System.Windows.Forms.Button MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN;
    private System.Windows.Forms.Button MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN;
    private System.Windows.Forms.RadioButton MAIN_DLG_EFILING_RADIO_BTN;
    private System.Windows.Forms.TextBox METASCAN_TEMP_IN_FILE_EDITBOX;
    private System.Windows.Forms.TextBox METASCAN_XML_IN_FOLDER_EDITBOX;
    private System.Windows.Forms.Button METASCAN_TEMP_IN_FILE_BROWSE_BTN;
    private System.Windows.Forms.Button METASCAN_XML_IN_FOLDER_BROWSE_BTN;
    private System.Windows.Forms.Label METASCAN_XML_OUT_FOLDER_STAT_TEXT;
    private System.Windows.Forms.TextBox METASCAN_XML_OUT_FOLDER_EDITBOX;
    private System.Windows.Forms.Button METASCAN_XML_OUT_FOLDER_BROWSE_BTN;
    private System.Windows.Forms.RadioButton METASCAN_XML_RADIO;
    private System.Windows.Forms.Label METASCAN_XML_IN_FOLDER_STAT_TEXT;
    private System.Windows.Forms.RadioButton METASCAN_TEMP_RADIO;
    private System.Windows.Forms.Label METASCAN_TEMP_IN_FILE_STAT_TEXT;
    private System.Windows.Forms.Label METASCAN_TEMP_OUT_FILE_STAT_TEXT;
    private System.Windows.Forms.TextBox METASCAN_TEMP_OUT_FILE_EDITBOX;
    private System.Windows.Forms.Button METASCAN_TEMP_OUT_FILE_BROWSE_BTN;
    private System.Windows.Forms.Panel METASCAN_TEMP_PANEL;
    private System.Windows.Forms.ComboBox METASCAN_TEMP_PANEL_LIMIT2_COMBO;
    private System.Windows.Forms.ComboBox METASCAN_TEMP_PANEL_LIMIT1_COMBO;
    private System.Windows.Forms.Label METASCA_TEMP_PANEL_LIMIT2_PRIORITY;
    private System.Windows.Forms.Label METASCA_TEMP_PANEL_LIMIT2_STAT_TEXT;
    private System.Windows.Forms.Label METASCA_TEMP_PANEL_LIMIT1_AGENT;
    private System.Windows.Forms.Label METASCA_TEMP_PANEL_LIMIT1_STAT_TEXT;
    private System.Windows.Forms.Label METASCA_TEMP_LIMIT__STAT_TEXT;
    private System.Windows.Forms.Panel METASCAN_PANEL;
    private System.Windows.Forms.ComboBox TARGETCONTROLLER_COMBO;
    private System.Windows.Forms.Label TARGETCONTROLLER_LABEL;
    private System.Windows.Forms.GroupBox TARGETCONTROLLER_GROUPBOX;
    private System.Windows.Forms.GroupBox FROMCONTROLLER_GROUPBOX;
    private System.Windows.Forms.Label FROMCONTROLLER_LABEL;
    private System.Windows.Forms.ComboBox FROMCONTROLLER_COMBO;

  }
}
