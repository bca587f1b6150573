// PLACEHOLDER: to be written (issue 7)
using System.Drawing.Printing;
namespace ECG_Logger_Viewer
{
    public static class Printing
    {
        public static void Print_Pages(PrintPageEventArgs e) { throw new System.NotImplementedException(); }
    }
}
