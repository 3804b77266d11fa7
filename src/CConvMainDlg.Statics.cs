using System.Windows.Forms;

namespace eSConv
{
    /// <summary>
    /// This class shows the UI for the converter UI
    /// </summary>
    /// <remarks> It includes all the business logic required</remarks>
    public partial class CConvMainDlg : Form
    {
        /// <summary>
        /// Static, so the combo box choices are shared by every instance and reachable from other
        /// classes without a reference to the main dialog.
        /// </summary>
        public static string m_szComboBoxSelection = null;
        public static string m_szInComboBoxSelection = null;
        /// <summary>
        /// Static, so only one progress dialog can be referenced at a time.
        /// </summary>
        static CConvProgressDlg m_fmProgress = null;
    }
}
