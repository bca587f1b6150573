// PLACEHOLDER: to be written
namespace ECG_Logger_Viewer
{
    public partial class frmLegend : System.Windows.Forms.Form
    {
    }
}
