/*
 * Supplies editors for settings shown in a property grid, with both classes choosing their
 * behavior from the name of the property being edited. OptionConverter turns a text property into
 * a fixed drop-down list. FilteredFileNameEditor opens a modal open-file dialog and returns the
 * chosen file path, or, for folder properties, the chosen folder ending in a backslash.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    /// <summary>
    /// Hands a property grid a fixed list of strings for a text property, with the list picked by
    /// property name.
    /// </summary>
    public class OptionConverter : StringConverter
    {
        // ================================================================
        // class variables
        // ================================================================
        public static string[] OptionStringArray = new string[1];

        // ================================================================
        // get standard list of values support method
        // Enables the use of a standard set of values for a System.ComponentModel.StringConverter
        // ================================================================
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        // ================================================================
        // get standard list exclusive method
        // Indicates whether the specified context constrains the System.ComponentModel.TypeConverter.StandardValuesCollection
        // of standard values to only standard values
        // ================================================================
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning true limits the property to the listed values, so the user cannot type any
            // other text.
            return true;
        }

        // ================================================================
        // get standard values method
        // Creates a collection of standard values for the parameters
        // ================================================================
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The static array keeps the last list built. A property name not matched below gets
            // the previous property's list, or the initial one-element array if no list has been
            // built yet.
            switch (context.PropertyDescriptor.Name)
            {
                case "Grid_Color":
                    OptionStringArray = new string[] { "Set Pink", "Set Green", "Set Gray" };
                    break;
                case "Language":
                    OptionStringArray = new string[] { "en-US", "fr-FR", "zh-TW" };
                    break;
                case "Baud_rate":
                    OptionStringArray = new string[] { "9600", "19200", "38400", "57600", "115200", "230400", "250000" };
                    break;
                case "Recording":
                    OptionStringArray = new string[] { "2", "4", "8", "12", "24" };
                    break;
            }

            return new StandardValuesCollection(OptionStringArray);
        }
    }

    public class FilteredFileNameEditor : System.Drawing.Design.UITypeEditor
    {
        // ================================================================
        // class instances
        // ================================================================
        private OpenFileDialog ofd = new OpenFileDialog();

        // ================================================================
        // class methods
        // ================================================================
        // ================================================================
        // get edit style
        // Gets the editor style used by the EditValue method
        // ================================================================
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Opens a modal dialog and returns the chosen path as a string, or the current value if
        /// the dialog is cancelled.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            bool IsDirectory = false;

            // Folder properties get a placeholder file name and are flagged so the file part is
            // stripped later. File properties start with the current file name filled in.
            switch (context.PropertyDescriptor.Name)
            {
                case "User_path":
                    ofd.FileName = "Folder Selection";
                    IsDirectory=true;
                    break;
                case "EDF_viewer":
                    ofd.FileName = System.IO.Path.GetFileName((string)value);
                    break;
                case "Viewer_folder":
                    ofd.FileName = "Folder Selection";
                    IsDirectory = true;
                    break;
                case "Cmd":
                    ofd.FileName = System.IO.Path.GetFileName((string)value);
                    break;
            }

            try
            {
                // The dialog opens in the folder of the current value. If that value is not a
                // usable path, the exception text is shown and the dialog still opens.
                ofd.InitialDirectory = System.IO.Path.GetDirectoryName((string)value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            ofd.Filter = "All Files|*.*";
            ofd.Title = "Select File or Folder";
            // Turning off name validation and the file-exists check lets OK accept the placeholder
            // name, so a folder can be chosen without picking a real file.
            ofd.ValidateNames = false;
            ofd.CheckFileExists = false;
            ofd.CheckPathExists = true;

            // need extra handling of Path for generic folder selection 
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (IsDirectory)
                {
                    // Example: the user opens C:\Data and keeps the placeholder, giving
                    // C:\Data\Folder Selection. GetDirectoryName reduces this to C:\Data, and the
                    // returned value is C:\Data\ with a trailing backslash.
                    ofd.FileName = System.IO.Path.GetDirectoryName(ofd.FileName) + "\\";
                }
                return ofd.FileName;
            }

            // On cancel the base editor returns the incoming value, so the property is left
            // unchanged.
            return base.EditValue(context, provider, value);

        }

    }
}
