using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ECG_Logger_Viewer
{
    public static class Printing
    {
        //***********************************************************************
        // PRINT PAGE: banner, exam header and the chart of the selected tab
        //***********************************************************************
        public static void Print_Pages(PrintPageEventArgs e)
        {
            // The page is drawn in points (Mono's printer surface places text in points whatever
            // the page unit); the margins come in 1/100 inch.
            e.Graphics.PageUnit = GraphicsUnit.Point;
            RectangleF rArea = new RectangleF(e.MarginBounds.Left * 0.72f, e.MarginBounds.Top * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
            Font fText = new Font("Arial", 10);
            float fLine = fText.GetHeight(e.Graphics);
            float y = rArea.Top;
            //
            // Banner, its pixels taken as 1/100 inch, narrowed to the page width if needed
            //
            Image imgBanner = Globals._frmMain.picPrintLogo.Image;
            float w = Math.Min(rArea.Width, imgBanner.Width * 0.72f);
            float h = imgBanner.Height * w / imgBanner.Width;
            e.Graphics.DrawImage(imgBanner, rArea.Left, y, w, h);
            y += h + fLine;
            //
            // Exam header
            //
            e.Graphics.DrawString(Globals.LgRM.GetString("FrmPatient_03") + ": " + Globals._frmMain.CmbPatient.Text, fText, Brushes.Black, rArea.Left, y);
            y += fLine;
            e.Graphics.DrawString(Globals.LgRM.GetString("Print_01") + ": " + Globals.ECGexam.dDate.ToString(Globals.LgRM.GetString("Date_03")), fText, Brushes.Black, rArea.Left, y);
            y += fLine;
            e.Graphics.DrawString(Globals.LgRM.GetString("Print_04") + ": " + TimeSpan.FromSeconds(Globals.ECGexam.lDuration).ToString(Globals.LgRM.GetString("Date_07")), fText, Brushes.Black, rArea.Left, y);
            y += fLine;
            e.Graphics.DrawString(Globals.LgRM.GetString("Print_05") + ": " + (Globals.ECGexam.bHiRes ? Globals.LgRM.GetString("FrmInfo_06") : Globals.LgRM.GetString("FrmInfo_07")), fText, Brushes.Black, rArea.Left, y);
            y += 2 * fLine;
            //
            // Chart of the selected tab, scaled into the rest of the page with its proportions
            //
            foreach (Control ctl in Globals._frmMain.TabControl1.SelectedTab.Controls)
            {
                Chart objChart = ctl as Chart;
                if (objChart == null) continue;
                var ms = new MemoryStream();
                objChart.SaveImage(ms, ImageFormat.Bmp);
                Bitmap objImage = new Bitmap(ms);
                float fScale = Math.Min(rArea.Width / (float)objImage.Width, (rArea.Bottom - y) / objImage.Height);
                e.Graphics.DrawImage(objImage, rArea.Left, y, objImage.Width * fScale, objImage.Height * fScale);
                break;
            }
            e.HasMorePages = false;
        }
    }
}
