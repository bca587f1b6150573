/*
 * Lets the user edit the application settings in a property grid bound straight to
 * Settings.Default, so every edit changes the shared settings object as soon as it is made. OK
 * saves the values and pushes the grid colour to the plot, while any other way of closing reloads
 * the stored values in FrmPreferencesFormClosing. That handler reads DialogResult, so both buttons
 * set it before calling Close.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;

namespace ECG_Logger_Viewer
{
    public partial class frmPreferences : Form
    {
        public frmPreferences()
        {
            InitializeComponent();
        }

        void FrmPreferencesLoad(object sender, EventArgs e)
        {
            this.CenterToParent();

            // Setting BrowsableAttributes to this collection makes the grid show only properties
            // that carry a user-scoped setting attribute, so application-scoped settings never
            // appear for editing.
            UserScopedSettingAttribute scopedAttribute = new UserScopedSettingAttribute();
            AttributeCollection collection = new AttributeCollection(scopedAttribute);

            PropertyGrid1.SelectedObject = Settings.Default;
            PropertyGrid1.BrowsableAttributes = collection;
            PropertyGrid1.CollapseAllGridItems();

            Lang_Form();
        }

        void BtCancelClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        void FrmPreferencesFormClosing(object sender, FormClosingEventArgs e)
        {
            // Unless OK saved them, the stored values are reloaded so that edits already made in
            // the grid are discarded, on Cancel as on the title bar's close.
            if (this.DialogResult != DialogResult.OK)
                Utility.Read_Params(false);
        }

        void BtOKClick(object sender, EventArgs e)
        {
            Utility.Write_Params();
            // Of all the saved settings, only the grid colour is handed on to the plot here; the
            // other values are just written out.
            Plot.Set_Grid_Color(Settings.Default.Grid_Color);

            // DialogResult must be OK before Close, or the closing handler would reload the stored
            // values over what was just saved.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region Cultures

        void Lang_Form()
        {
            this.Text = Globals.LgRM.GetString("FrmPref_01");
            LbTitle.Text = Globals.LgRM.GetString("FrmPref_02");
            LbWarning.Text = Globals.LgRM.GetString("FrmPref_03");

            ToolTip toolComment = new ToolTip();
            toolComment.SetToolTip(BtOK, Globals.LgRM.GetString("FrmPref_04"));
        }

        #endregion
    }
}
