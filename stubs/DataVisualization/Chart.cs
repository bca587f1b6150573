// Stand-in for the charting library (System.Windows.Forms.DataVisualization.Charting), which Mono
// ships only as a shell. The Chart control: paints each area's grid and series (lines, areas,
// columns, point colours, markers), the titles and the annotations; selects and moves annotations
// with the mouse, shows tool tips, offers a zoom-reset scroll bar on a zoomed X axis, hit-tests
// points and saves itself as an image. Only what the program uses is here.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        static readonly Font PlainFont = new Font("Microsoft Sans Serif", 8f);
        static readonly Color PlainColor = Color.FromArgb(65, 140, 240);
        readonly ToolTip tip = new ToolTip();
        bool dirty;
        Annotation moving;
        Point last;

        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Annotations = new ChartNamedElementCollection<Annotation>(this);
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Series = new ChartNamedElementCollection<Series>(this);
            Titles = new ChartNamedElementCollection<Title>(this);
            Images = new ChartNamedElementCollection<NamedImage>(this);
        }

        public ChartNamedElementCollection<Annotation> Annotations { get; }
        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public ChartNamedElementCollection<Title> Titles { get; }
        public ChartNamedElementCollection<NamedImage> Images { get; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        /// <summary>
        /// The border settings are stored, but Draw never paints them, whereas the library draws
        /// the chart's border line and border skin.
        /// </summary>
        public Color BorderlineColor { get; set; }
        public int BorderlineWidth { get; set; } = 1;
        public ChartColorPalette Palette { get; set; }
        public event EventHandler<ScrollBarEventArgs> AxisScrollBarClicked;

        public void BeginInit() { }
        public void EndInit() { }

        // One repaint for any number of changes made before it.
        internal void Changed()
        {
            if (dirty || !IsHandleCreated) return;
            dirty = true;
            Invalidate();
        }

        public HitTestResult HitTest(int x, int y)
        {
            // Only PointIndex is filled: the index of the nearest point within 10 pixels in any
            // series, or -1. The library's result also gives the element type and the series under
            // the cursor.
            Nearest(x, y, out int index);
            return new HitTestResult { PointIndex = index };
        }

        public void SaveImage(Stream imageStream, ImageFormat format)
        {
            using (var bmp = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height))) {
                using (Graphics g = Graphics.FromImage(bmp)) {
                    g.Clear(Color.White);
                    Draw(g);
                }
                bmp.Save(imageStream, format);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            dirty = false;
            Draw(e.Graphics);
            base.OnPaint(e);
        }

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Annotation hit = null;
            foreach (Annotation an in Annotations)
                if (an.Visible && (an.AllowSelecting || an.AllowMoving) && an.Bounds.Contains(e.Location)) hit = an;
            foreach (Annotation an in Annotations) an.IsSelected = an == hit && an.AllowSelecting;
            if (hit != null && hit.AllowMoving && e.Button == MouseButtons.Left) { moving = hit; last = e.Location; }
            if (e.Button == MouseButtons.Left) ScrollBarClick(e.Location);
            Changed();
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (moving != null) {
                moving.X += (e.X - last.X) * 100.0 / ClientSize.Width;
                moving.Y += (e.Y - last.Y) * 100.0 / ClientSize.Height;
                last = e.Location;
            } else {
                string text = "";
                foreach (Annotation an in Annotations)
                    if (an.Visible && an.ToolTip != "" && an.Bounds.Contains(e.Location)) text = an.ToolTip;
                if (text == "") text = Nearest(e.X, e.Y, out _)?.ToolTip ?? "";
                if (text != tip.GetToolTip(this)) tip.SetToolTip(this, text);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            moving = null;
            base.OnMouseUp(e);
        }

        // The point nearest to (x, y) within 10 pixels, with its index in its series.
        DataPoint Nearest(int x, int y, out int index)
        {
            DataPoint best = null;
            double bestD = 100;
            index = -1;
            foreach (Series s in Series) {
                ChartArea a = s.Area();
                if (a == null) continue;
                RectangleF p = a.PlotRect();
                a.AxisX.Map(p, out double x0, out double xs);
                a.AxisY.Map(p, out double y0, out double ys);
                List<DataPoint> pts = s.Points.List;
                for (int i = 0; i < pts.Count; i++) {
                    double dx = x0 + pts[i].XValue * xs - x, dy = y0 + pts[i].Y * ys - y, d = dx * dx + dy * dy;
                    if (d < bestD) { bestD = d; best = pts[i]; index = i; }
                }
            }
            return best;
        }

        // A zoomed X axis has a bar along the bottom of its plot: a zoom-reset button, then a
        // track whose thumb shows the view.
        static RectangleF Bar(ChartArea a, out RectangleF thumb)
        {
            RectangleF p = a.PlotRect();
            float h = (float)a.AxisX.ScrollBar.Size;
            var bar = new RectangleF(p.Left, p.Bottom - h, p.Width, h);
            a.AxisX.Range(out double lo, out double hi, false);
            AxisScaleView v = a.AxisX.ScaleView;
            float tw = bar.Width - h;
            thumb = new RectangleF(bar.Left + h + (float)((v.Start - lo) / (hi - lo) * tw), bar.Top,
                                   (float)((v.End - v.Start) / (hi - lo) * tw), h);
            return bar;
        }

        void ScrollBarClick(Point pt)
        {
            foreach (ChartArea a in ChartAreas) {
                AxisScaleView v = a.AxisX.ScaleView;
                if (!v.IsZoomed || !v.Zoomable) continue;
                RectangleF bar = Bar(a, out RectangleF thumb);
                if (!bar.Contains(pt) || thumb.Contains(pt)) continue;
                // This bar has no small-scroll arrows and its thumb cannot be dragged, unlike the
                // library's scroll bar; a click on the thumb does nothing here.
                ScrollBarButtonType type = pt.X < bar.Left + bar.Height ? ScrollBarButtonType.ZoomReset
                    : pt.X < thumb.Left ? ScrollBarButtonType.LargeDecrement : ScrollBarButtonType.LargeIncrement;
                AxisScrollBarClicked?.Invoke(this, new ScrollBarEventArgs(type));
                // The stub resets or scrolls whatever the handler did, whereas the library skips
                // its own action when the handler sets IsHandled.
                if (type == ScrollBarButtonType.ZoomReset) { v.ZoomReset(); return; }
                a.AxisX.Range(out double lo, out double hi, false);
                double size = v.End - v.Start;
                double start = Math.Max(lo, Math.Min(hi - size, v.Start + (type == ScrollBarButtonType.LargeDecrement ? -size : size)));
                v.Zoom(start, start + size);
                return;
            }
        }

        #endregion

        #region Painting

        void Draw(Graphics g)
        {
            Rectangle all = ClientRectangle;
            if (BackColor.A > 0)
                using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, all);
            // Every hatch style other than None paints the same faint horizontal hatch here, where
            // the library paints the chosen pattern.
            if (BackHatchStyle != ChartHatchStyle.None)
                using (var b = new HatchBrush(HatchStyle.DarkHorizontal, Color.FromArgb(20, Color.Black), Color.Transparent)) g.FillRectangle(b, all);

            foreach (Title t in Titles) {
                RectangleF r = t.Position.Auto ? new RectangleF(0, 0, all.Width, (t.Font ?? PlainFont).GetHeight(g) + 4)
                    : Pct(t.Position.X, t.Position.Y, t.Position.Width, t.Position.Height);
                DrawText(g, t.Text, t.Font, Color.Black, r, ContentAlignment.MiddleCenter);
            }

            // No axis labels, tick marks or axis titles are painted here, unlike the library.
            foreach (ChartArea a in ChartAreas) {
                RectangleF p = a.PlotRect();
                if (a.BackColor.A > 0)
                    using (var b = new SolidBrush(a.BackColor)) g.FillRectangle(b, p);
                GraphicsState st = g.Save();
                g.SetClip(p);
                DrawGrid(g, a.AxisX, a.AxisX.MinorGrid, p);
                DrawGrid(g, a.AxisY, a.AxisY.MinorGrid, p);
                DrawGrid(g, a.AxisX, a.AxisX.MajorGrid, p);
                DrawGrid(g, a.AxisY, a.AxisY.MajorGrid, p);
                foreach (Series s in a.SeriesOn()) DrawSeries(g, s, a, p);
                g.Restore(st);
                if (a.AxisX.LineColor.A > 0)
                    using (var pen = new Pen(a.AxisX.LineColor)) g.DrawLine(pen, p.Left, p.Bottom, p.Right, p.Bottom);
                if (a.AxisY.LineColor.A > 0)
                    using (var pen = new Pen(a.AxisY.LineColor)) g.DrawLine(pen, p.Left, p.Top, p.Left, p.Bottom);
                if (a.BorderDashStyle != ChartDashStyle.NotSet && a.BorderColor.A > 0)
                    using (var pen = new Pen(a.BorderColor, a.BorderWidth)) g.DrawRectangle(pen, p.X, p.Y, p.Width, p.Height);
                if (a.AxisX.ScaleView.IsZoomed && a.AxisX.ScaleView.Zoomable) {
                    RectangleF bar = Bar(a, out RectangleF thumb);
                    g.FillRectangle(Brushes.Gainsboro, bar);
                    g.FillRectangle(Brushes.DarkGray, thumb);
                    float h = bar.Height, m = h / 4;
                    g.DrawRectangle(Pens.Gray, bar.Left, bar.Top, h, h);
                    g.DrawLine(Pens.Black, bar.Left + m, bar.Top + m, bar.Left + h - m, bar.Bottom - m);
                    g.DrawLine(Pens.Black, bar.Left + m, bar.Bottom - m, bar.Left + h - m, bar.Top + m);
                }
            }

            foreach (Annotation an in Annotations) {
                an.Bounds = RectangleF.Empty;
                if (!an.Visible) continue;
                GraphicsState st = g.Save();
                if (an.ClipToChartArea != "") g.SetClip(ChartAreas[an.ClipToChartArea].PlotRect());
                DrawAnnotation(g, an);
                g.Restore(st);
            }
        }

        RectangleF Pct(double x, double y, double w, double h)
        {
            Size c = ClientSize;
            return new RectangleF((float)(x * c.Width / 100), (float)(y * c.Height / 100), (float)(w * c.Width / 100), (float)(h * c.Height / 100));
        }

        // Lines every Interval from the axis start plus IntervalOffset (NaN: a fifth of the range
        // for a major grid, a fifth of the major interval for a minor one).
        static void DrawGrid(Graphics g, Axis ax, Grid grid, RectangleF p)
        {
            if (!grid.Enabled || grid.LineColor.A == 0) return;
            ax.Range(out double lo, out double hi);
            // With no interval set, the stub takes a fifth of the range, so an axis from 0 to 10
            // gets lines every 2, where the library works out its own automatic interval.
            double major = ax.MajorGrid.Interval > 0 ? ax.MajorGrid.Interval : ax.Interval > 0 ? ax.Interval : (hi - lo) / 5;
            double step = grid.Interval > 0 ? grid.Interval : grid == ax.MinorGrid ? major / 5 : major;
            if ((hi - lo) / step > 2000) return;
            ax.Map(p, out double origin, out double scale);
            using (var pen = new Pen(grid.LineColor, grid.LineWidth)) {
                if (grid.LineDashStyle == ChartDashStyle.Dash) pen.DashStyle = DashStyle.Dash;
                for (double v = lo + grid.IntervalOffset % step; v <= hi + step * 1e-9; v += step) {
                    float f = (float)(origin + v * scale);
                    if (ax.IsY) g.DrawLine(pen, p.Left, f, p.Right, f);
                    else g.DrawLine(pen, f, p.Top, f, p.Bottom);
                }
            }
        }

        static float Clamp(double v) => (float)Math.Max(-1e5, Math.Min(1e5, v));

        static void DrawSeries(Graphics g, Series s, ChartArea a, RectangleF p)
        {
            List<DataPoint> pts = s.Points.List;
            if (pts.Count == 0) return;
            a.AxisX.Map(p, out double x0, out double xs);
            a.AxisY.Map(p, out double y0, out double ys);
            var xy = new PointF[pts.Count];
            for (int i = 0; i < xy.Length; i++) xy[i] = new PointF(Clamp(x0 + pts[i].XValue * xs), Clamp(y0 + pts[i].Y * ys));
            float zero = Math.Max(p.Top, Math.Min(p.Bottom, Clamp(y0)));
            // A series with no colour always gets this one blue, while the library gives each such
            // series its own colour from Palette, which the stub never reads.
            Color sc = s.Color.IsEmpty ? PlainColor : s.Color;

            if (s.ChartType == SeriesChartType.Column) {
                float w = Math.Max(1f, p.Width / pts.Count * 0.8f);
                Font font = s.Font ?? PlainFont;
                for (int i = 0; i < xy.Length; i++) {
                    using (var b = new SolidBrush(pts[i].Color.IsEmpty ? sc : pts[i].Color))
                        g.FillRectangle(b, xy[i].X - w / 2, Math.Min(xy[i].Y, zero), w, Math.Abs(zero - xy[i].Y));
                    if (s.IsValueShownAsLabel)
                        DrawText(g, pts[i].Y.ToString(), font, Color.Black,
                                 new RectangleF(xy[i].X - 50, xy[i].Y - font.GetHeight(g) - 2, 100, font.GetHeight(g)), ContentAlignment.BottomCenter);
                }
            } else {
                Color lc = sc;
                if (s.ChartType == SeriesChartType.Area && xy.Length > 1) {
                    var poly = new PointF[xy.Length + 2];
                    xy.CopyTo(poly, 0);
                    poly[xy.Length] = new PointF(xy[xy.Length - 1].X, zero);
                    poly[xy.Length + 1] = new PointF(xy[0].X, zero);
                    using (var b = new SolidBrush(sc)) g.FillPolygon(b, poly);
                    if (!s.BorderColor.IsEmpty) lc = s.BorderColor;
                }
                // A segment takes the colour of the point it ends on; same-coloured runs are drawn
                // as one line.
                int from = 0;
                for (int i = 1; i < xy.Length; i++) {
                    Color c = pts[i].Color.IsEmpty ? lc : pts[i].Color;
                    if (i < xy.Length - 1 && (pts[i + 1].Color.IsEmpty ? lc : pts[i + 1].Color) == c) continue;
                    var run = new PointF[i - from + 1];
                    Array.Copy(xy, from, run, 0, run.Length);
                    using (var pen = new Pen(c, s.BorderWidth)) g.DrawLines(pen, run);
                    from = i;
                }
            }

            float r = s.MarkerSize / 2f;
            for (int i = 0; i < xy.Length; i++)
                if (pts[i].MarkerStyle == MarkerStyle.Circle) {
                    using (var b = new SolidBrush(pts[i].Color.IsEmpty ? sc : pts[i].Color)) g.FillEllipse(b, xy[i].X - r, xy[i].Y - r, 2 * r, 2 * r);
                    if (!s.MarkerBorderColor.IsEmpty)
                        using (var pen = new Pen(s.MarkerBorderColor)) g.DrawEllipse(pen, xy[i].X - r, xy[i].Y - r, 2 * r, 2 * r);
                }
        }

        void DrawAnnotation(Graphics g, Annotation an)
        {
            var text = an as TextAnnotation;
            var image = an as ImageAnnotation;
            Font font = an.Font ?? PlainFont;
            Image img = null;
            if (image != null)
                foreach (NamedImage ni in Images) if (ni.Name == image.Image) img = ni.Image;
            SizeF size = text != null ? g.MeasureString(text.Text, font) : img != null ? (SizeF)img.Size : SizeF.Empty;
            Size c = ClientSize;
            float w = double.IsNaN(an.Width) ? size.Width : (float)(an.Width * c.Width / 100);
            float h = double.IsNaN(an.Height) ? size.Height : (float)(an.Height * c.Height / 100);
            float x, y;
            ChartArea pa = an.AnchorDataPoint?.Series.Area();
            if (pa != null) {
                // Centred above its point.
                DataPoint d = an.AnchorDataPoint;
                RectangleF p = pa.PlotRect();
                pa.AxisX.Map(p, out double x0, out double xs);
                pa.AxisY.Map(p, out double y0, out double ys);
                x = Clamp(x0 + (double.IsNaN(an.X) ? d.XValue : an.X) * xs) - w / 2;
                y = Clamp(y0 + (double.IsNaN(an.Y) ? d.Y : an.Y) * ys) - h;
            } else {
                x = (float)((double.IsNaN(an.X) ? 0 : an.X) * c.Width / 100);
                y = (float)((double.IsNaN(an.Y) ? 0 : an.Y) * c.Height / 100);
            }
            var r = new RectangleF(x, y, w, h);

            if (text != null) {
                if (text.TextStyle == TextStyle.Shadow && an.ShadowOffset != 0) {
                    RectangleF sr = r;
                    sr.Offset(an.ShadowOffset, an.ShadowOffset);
                    DrawText(g, text.Text, font, Color.FromArgb(128, Color.Black), sr, an.Alignment);
                }
                DrawText(g, text.Text, font, an.ForeColor, r, an.Alignment);
            } else if (img != null) {
                g.DrawImage(img, x, y, img.Width, img.Height);
            } else if (an is VerticalLineAnnotation) {
                using (var pen = new Pen(an.LineColor)) g.DrawLine(pen, x, y, x, y + h);
                r = new RectangleF(x - 2, y, 4, h);
            }
            an.Bounds = r;
            if (an.IsSelected) g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
        }

        static void DrawText(Graphics g, string s, Font font, Color color, RectangleF r, ContentAlignment align)
        {
            int a = (int)align;
            using (var b = new SolidBrush(color))
            using (var f = new StringFormat(StringFormatFlags.NoClip | StringFormatFlags.NoWrap)) {
                f.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x444) != 0 ? StringAlignment.Far : StringAlignment.Center;
                f.LineAlignment = a < 0x10 ? StringAlignment.Near : a >= 0x100 ? StringAlignment.Far : StringAlignment.Center;
                g.DrawString(s, font ?? PlainFont, b, r, f);
            }
        }

        #endregion
    }
}
