// PLACEHOLDER: to be written
namespace ECG_Logger_Viewer
{
    public partial class frmSplash : System.Windows.Forms.Form
    {
    }
}
