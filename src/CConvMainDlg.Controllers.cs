using System;
using System.Windows.Forms;
using System.Text;
using static eSConv.NativeMethods;

namespace eSConv
{
		public partial class CConvMainDlg : System.Windows.Forms.Form
    {
        #region MAIN DIALOG Handlers
        /*************************************************************************\
                       *<Function Name>
				fnEnableAddressBookOnly()
				*<description>
				Disables all controls in /eFiling/Template/METASCAN Panels
				*<Parameters>
				void
				*</Parameters>
				*</description>
				*</Function Name>
				*<Return values>
				void
		*</Return values>
		*<History>
				*<Modification>Created.</Modification>
				*</History>
				*<Warnings and Notes>
			</Warnings and Notes>
      \***************************************************************************/

        public void fnEnableAddressBookOnly()
        {
            // Clearing Checked before setting it again makes the radio button raise CheckedChanged
            // even when it was already checked, so its handlers always run. It is enabled before
            // being checked again.
            MAIN_DLG_AB_RADIO_BTN.Checked = false;
            MAIN_DLG_AB_RADIO_BTN.Enabled = true;
            MAIN_DLG_AB_RADIO_BTN.Checked = true;
            MAIN_DLG_EFILING_RADIO_BTN.Enabled = false;
            MAIN_DLG_EFILING_IN_FILE_EDITBOX.Enabled = false;
            MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_EFILING_OUT_FILE_EDITBOX.Enabled = false;
            MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_BOX_IN_FILE_STAT_TEXT.Enabled = false;
            MAIN_DLG_BOX_OUT_FILE_STAT_TEXT.Enabled = false;
            MAIN_DLG_TEMPLATE_RADIO_BTN.Enabled = false;
            MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT.Enabled = false;
            MAIN_DLG_TEMPL_OUT_FILE_STAT_TEXT.Enabled = false;
            MAIN_DLG_TEMPL_IN_FILE_EDITBOX.Enabled = false;
            MAIN_DLG_TEMPL_OUT_FILE_EDITBOX.Enabled = false;
            MAIN_DLG_TEMPL_IN_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_TEMPL_OUT_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_METASCAN_RADIO_BTN.Enabled = false;
            METASCAN_XML_RADIO.Enabled = false;
            METASCAN_XML_IN_FOLDER_STAT_TEXT.Enabled = false;
            METASCAN_XML_OUT_FOLDER_STAT_TEXT.Enabled = false;
            METASCAN_XML_IN_FOLDER_EDITBOX.Enabled = false;
            METASCAN_XML_OUT_FOLDER_EDITBOX.Enabled = false;
            METASCAN_XML_IN_FOLDER_BROWSE_BTN.Enabled = false;
            METASCAN_XML_OUT_FOLDER_BROWSE_BTN.Enabled = false;
            METASCAN_TEMP_RADIO.Enabled = false;
            METASCAN_TEMP_IN_FILE_STAT_TEXT.Enabled = false;
            METASCAN_TEMP_OUT_FILE_STAT_TEXT.Enabled = false;
            METASCAN_TEMP_IN_FILE_BROWSE_BTN.Enabled = false;
            METASCAN_TEMP_OUT_FILE_BROWSE_BTN.Enabled = false;
            METASCAN_TEMP_IN_FILE_EDITBOX.Enabled = false;
            METASCAN_TEMP_OUT_FILE_EDITBOX.Enabled = false;
            METASCAN_TEMP_PANEL.Enabled = false;
        }

        /*************************************************************************\
                       *<Function Name>
				fnEnableAddressBookAndTemplate()
				*<description>
				Enables the Template ReadioButton. And DisableAll controls in /eFiling/METASCAN Panels
				*<Parameters>
				void
				*</Parameters>
				*</description>
				*</Function Name>
				*<Return values>
				void
		*</Return values>
		*<History>
				*<Modification>Created.</Modification>
				*</History>
				*<Warnings and Notes>
			</Warnings and Notes>
      \***************************************************************************/
        public void fnEnableAddressBookAndTemplate()
        {
            // Same clear, enable, check sequence as fnEnableAddressBookOnly, so the AB option's
            // CheckedChanged handlers run on every call.
            MAIN_DLG_AB_RADIO_BTN.Checked = false;
            MAIN_DLG_AB_RADIO_BTN.Enabled = true;
            MAIN_DLG_AB_RADIO_BTN.Checked = true;
            MAIN_DLG_EFILING_RADIO_BTN.Enabled = false;
            MAIN_DLG_EFILING_IN_FILE_EDITBOX.Enabled = false;
            MAIN_DLG_EFILING_IN_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_EFILING_OUT_FILE_EDITBOX.Enabled = false;
            MAIN_DLG_EFILING_OUT_FILE_BROWSE_BTN.Enabled = false;
            MAIN_DLG_BOX_IN_FILE_STAT_TEXT.Enabled = false;
            MAIN_DLG_BOX_OUT_FILE_STAT_TEXT.Enabled = false;
            // This differs from fnEnableAddressBookOnly: the Template radio button stays selectable.
            // The Template edit boxes, browse buttons and labels are not touched here and keep
            // whatever state they had.
            MAIN_DLG_TEMPLATE_RADIO_BTN.Enabled = true;
            MAIN_DLG_METASCAN_RADIO_BTN.Enabled = false;
            METASCAN_XML_RADIO.Enabled = false;
            METASCAN_XML_IN_FOLDER_STAT_TEXT.Enabled = false;
            METASCAN_XML_OUT_FOLDER_STAT_TEXT.Enabled = false;
            METASCAN_XML_IN_FOLDER_EDITBOX.Enabled = false;
            METASCAN_XML_OUT_FOLDER_EDITBOX.Enabled = false;
            METASCAN_XML_IN_FOLDER_BROWSE_BTN.Enabled = false;
            METASCAN_XML_OUT_FOLDER_BROWSE_BTN.Enabled = false;
            METASCAN_TEMP_RADIO.Enabled = false;
            METASCAN_TEMP_IN_FILE_STAT_TEXT.Enabled = false;
            METASCAN_TEMP_OUT_FILE_STAT_TEXT.Enabled = false;
            METASCAN_TEMP_IN_FILE_BROWSE_BTN.Enabled = false;
            METASCAN_TEMP_OUT_FILE_BROWSE_BTN.Enabled = false;
            METASCAN_TEMP_IN_FILE_EDITBOX.Enabled = false;
            METASCAN_TEMP_OUT_FILE_EDITBOX.Enabled = false;
            METASCAN_TEMP_PANEL.Enabled = false;
        }

        /*************************************************************************\
                       *<Function Name>
				fnEnableAllConversions()
				*<description>
				Enables all  controls in /eFiling/Template/METASCAN Panels
				*<Parameters>
				void
				*</Parameters>
				*</description>
				*</Function Name>
				*<Return values>
				void
		*</Return values>
		*<History>
				*<Modification>Created.</Modification>
				*</History>
				*<Warnings and Notes>
			</Warnings and Notes>
      \***************************************************************************/
        public void fnEnableAllConversions()
        {
            // Same clear, enable, check sequence as the other handlers, so the AB option's
            // CheckedChanged handlers fire.
            MAIN_DLG_AB_RADIO_BTN.Checked = false;
            MAIN_DLG_AB_RADIO_BTN.Enabled = true;
            MAIN_DLG_AB_RADIO_BTN.Checked = true;
            // Only the option radio buttons and the METASCAN template panel are enabled here. The
            // eFiling, Template and METASCAN XML edit boxes, browse buttons and labels keep their
            // previous state.
            MAIN_DLG_METASCAN_RADIO_BTN.Enabled = true;
            MAIN_DLG_EFILING_RADIO_BTN.Enabled = true;
            MAIN_DLG_TEMPLATE_RADIO_BTN.Enabled = true;
            METASCAN_XML_RADIO.Enabled = true;
            METASCAN_TEMP_RADIO.Enabled = true;
            METASCAN_TEMP_PANEL.Enabled = true;
        }
        #endregion MAIN DIALOG Handlers
        #region MAIN DIALOG Handlers

        private void FROMCONTROLLER_LABEL_Click(object sender, System.EventArgs e)
        {

        }

        private void FROMCONTROLLER_COMBO_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string strGetInitialModelName = null;

            // Retrieves the selected item in 'FROMCONTROLLER_COMBO' combobox
            m_szInComboBoxSelection = FROMCONTROLLER_COMBO.Text;

            //******************Retrive Object name from language inifile for all controls : STRINGS***
            // Language string "119" is the combo entry that stands for no model chosen. The
            // selection is compared with it as text, so the entry in the language file must match
            // the combo item exactly.
            strGetInitialModelName = GetIniValue(m_strLangIniHeader, "119", szLangIniFilePath);

            // When the no-model entry is selected, the target combo is disabled. Its list is still
            // refreshed further down through the DEFAULT branch, because this entry is excluded
            // from the eB23X test.
            if (m_szInComboBoxSelection == strGetInitialModelName)
            {
                // disables the second combobox 'TARGETCONTROLLER_COMBO'
                TARGETCONTROLLER_COMBO.Enabled = false;
            }
            else
                // enables the second combobox 'TARGETCONTROLLER_COMBO'
                TARGETCONTROLLER_COMBO.Enabled = true;
            
            //If selected controller is none of the listed models : eB23X based controller
            if ((m_szInComboBoxSelection != strGetInitialModelName) &&
                (m_szInComboBoxSelection != m_szModelNameReuss) &&
                (m_szInComboBoxSelection != m_szModelNameWeiss2) &&
                (m_szInComboBoxSelection != m_szModelNameShashta) &&
                (m_szInComboBoxSelection != m_szModelNameShashtina) &&
                (m_szInComboBoxSelection != m_szModelNameCJ) &&
                (m_szInComboBoxSelection != m_szModelNamePHD) &&
                (m_szInComboBoxSelection != m_szModelNamePHD1) &&
                (m_szInComboBoxSelection != m_szModelNamePHD2)) 
            {
                // GetPrivateProfileInt returns 0 when the section or key is missing, so the target
                // list is refreshed with a count of 0.
                m_nMaxControllerTypeTarget = GetPrivateProfileInt(m_szStrConfiguration, "TController_Type_2", 0, m_szIniFilePath);
                // The series is set before the refresh, which appears to read it. Each branch
                // returns early so the DEFAULT assignment below does not overwrite it.
                m_szStrControllerSeriesT = "eB23X";
                fnupdateTargetControllerList();
                return;
            }
            
            //If CJ
            if (m_szInComboBoxSelection == m_szModelNameCJ) 
            {
                // CJ has its own key in the settings file. If that key is missing, the count falls
                // back to 0, as in the other branches.
                m_nMaxControllerTypeTarget = GetPrivateProfileInt(m_szStrConfiguration, "TController_Type_CJ", 0, m_szIniFilePath);
                m_szStrControllerSeriesT = "CJ";
                fnupdateTargetControllerList();
                return;
            }

            // This branch covers the remaining named models (Reuss, Weiss2, Shashta, Shashtina,
            // PHD, PHD1, PHD2) and also the no-model entry.
            m_nMaxControllerTypeTarget = GetPrivateProfileInt(m_szStrConfiguration, "TController_Type_Def", 0, m_szIniFilePath);
            m_szStrControllerSeriesT = "DEFAULT";
            fnupdateTargetControllerList();
        }

        #endregion MAIN DIALOG Handlers

       
        private void TARGETCONTROLLER_GROUPBOX_Enter(object sender, System.EventArgs e)
        {
        }

        private void METASCAN_TEMP_PANEL_LIMIT1_COMBO_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void METASCAN_TEMP_PANEL_LIMIT2_COMBO_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        #region METASCAN Handlers

        private void FROMCONTROLLER_GROUPBOX_Enter(object sender, System.EventArgs e)
        {

        }

        #endregion METASCAN Handlers

        private void MAIN_DLG_AB_IN_FILE_STAT_TEXT_Click(object sender, System.EventArgs e)
        {

        }

        private void MAIN_DLG_TEMPL_IN_FILE_STAT_TEXT_Click(object sender, System.EventArgs e)
        {
        }

        private void MAIN_DLG_AB_OUT_FILE_STAT_TEXT_Click(object sender, System.EventArgs e)
        {

        }

        private void TARGETCONTROLLER_LABEL_Click(object sender, System.EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components, so it is checked before
            // Dispose. Base disposal always runs, whether or not disposing is true.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
