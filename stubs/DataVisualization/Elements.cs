// Stand-in for the charting library (System.Windows.Forms.DataVisualization.Charting), which Mono
// ships only as a shell. Plain data classes: the chart elements keep what the program puts in and
// give it back; Chart.cs paints them. Only the members the program uses are here.
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Each enum here holds only some of the library's members (AxisEnabled has no False,
    /// SeriesChartType no Bar or Pie), so code naming any other member does not build against this
    /// stub.
    /// </summary>
    public enum AxisEnabled { Auto, True }
    public enum ChartColorPalette { None, SemiTransparent }
    public enum ChartDashStyle { NotSet, Dash, Solid }
    public enum ChartHatchStyle { None, DarkHorizontal }
    public enum ChartImageAlignmentStyle { TopLeft, Top }
    public enum ChartImageWrapMode { Tile, Unscaled }
    public enum ChartValueType { Auto, DateTime }
    public enum DateTimeIntervalType { Auto, NotSet, Milliseconds, Seconds }
    public enum GradientStyle { None, TopBottom }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    public enum LabelAlignmentStyles { Bottom = 2 }
    public enum LabelCalloutStyle { None, Box }
    public enum LabelOutsidePlotAreaStyle { Yes, No }
    public enum MarkerStyle { None, Circle }
    public enum ScrollBarButtonType { LargeDecrement, LargeIncrement, ZoomReset }
    public enum SeriesChartType { Column, Line, Area }
    public enum TextStyle { Default, Shadow }
    public enum TickMarkStyle { OutsideArea, None }

    public abstract class ChartNamedElement
    {
        internal Chart Chart;
        public virtual string Name { get; set; } = "";
        // Asks the owning chart to repaint after a change the program makes at run time.
        internal void Changed() { Chart?.Changed(); }
    }

    // Elements by index and by name.
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        readonly Chart owner;
        internal ChartNamedElementCollection(Chart owner) { this.owner = owner; }
        public T this[string name] {
            get {
                foreach (T e in this) if (e.Name == name) return e;
                throw new ArgumentException("No chart element named '" + name + "'.");
            }
        }
        /// <summary>
        /// Insertion sets the owner and repaints but checks no name: a duplicate name is accepted
        /// here, and the name indexer then returns the first match, where the library throws
        /// ArgumentException for a name already in the collection.
        /// </summary>
        protected override void InsertItem(int index, T item) { item.Chart = owner; base.InsertItem(index, item); owner.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Changed(); }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Font Font { get; set; }
        public string Format { get; set; } = "";
        public double Interval { get; set; } = double.NaN;
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsEndLabelVisible { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; } = double.NaN;
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public int LineWidth { get; set; } = 1;
    }

    public class TickMark : Grid
    {
        public float Size { get; set; } = 1;
        public TickMarkStyle TickMarkStyle { get; set; }
    }

    public class AxisScrollBar
    {
        public double Size { get; set; } = 14;
    }

    public class AxisScaleView
    {
        readonly Axis axis;
        internal AxisScaleView(Axis axis) { this.axis = axis; }
        internal double Start = double.NaN, End = double.NaN;
        public bool Zoomable { get; set; } = true;
        internal bool IsZoomed => !double.IsNaN(Start);
        public void Zoom(double viewStart, double viewEnd) { Start = viewStart; End = viewEnd; axis.Area.Changed(); }
        /// <summary>
        /// numberOfViews is ignored and the whole zoom is dropped at once, where the library keeps
        /// a history of zooms and undoes that many of them.
        /// </summary>
        public void ZoomReset(int numberOfViews = 0) { Start = End = double.NaN; axis.Area.Changed(); }
    }

    public class Axis
    {
        internal readonly ChartArea Area;
        internal readonly bool IsY;
        internal Axis(ChartArea area, bool isY) { Area = area; IsY = isY; ScaleView = new AxisScaleView(this); }
        double min = double.NaN, max = double.NaN;
        // NaN lets the range come from the data.
        public double Minimum { get => min; set { min = value; Area.Changed(); } }
        public double Maximum { get => max; set { max = value; Area.Changed(); } }
        public double Crossing { get; set; } = double.NaN;
        public AxisEnabled Enabled { get; set; }
        public double Interval { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsLabelAutoFit { get; set; } = true;
        public bool IsStartedFromZero { get; set; } = true;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid { Enabled = false };
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark { Enabled = false };
        public AxisScaleView ScaleView { get; }
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; }

        // The shown range: the zoomed view, else Minimum..Maximum with NaN taken from the data.
        internal void Range(out double lo, out double hi, bool view = true)
        {
            if (view && ScaleView.IsZoomed) { lo = ScaleView.Start; hi = ScaleView.End; return; }
            lo = min; hi = max;
            if (double.IsNaN(lo) || double.IsNaN(hi)) {
                double dlo = double.MaxValue, dhi = double.MinValue;
                foreach (Series s in Area.SeriesOn())
                    foreach (DataPoint p in s.Points.List) {
                        double v = IsY ? p.Y : p.XValue;
                        if (v < dlo) dlo = v;
                        if (v > dhi) dhi = v;
                    }
                if (dlo > dhi) { dlo = 0; dhi = 1; }
                if (IsY && IsStartedFromZero && dlo > 0) dlo = 0;
                if (IsY) dhi += (dhi - dlo) * 0.05;
                if (double.IsNaN(lo)) lo = double.IsNaN(hi) ? dlo : Math.Min(dlo, hi);
                if (double.IsNaN(hi)) hi = Math.Max(dhi, lo);
            }
            if (hi <= lo) { lo -= 1; hi += 1; }
        }

        // Pixel = origin + value * scale inside the plot rectangle (Y grows upwards).
        internal void Map(RectangleF plot, out double origin, out double scale)
        {
            Range(out double lo, out double hi);
            scale = (IsY ? -plot.Height : plot.Width) / (hi - lo);
            origin = (IsY ? plot.Bottom : plot.Left) - lo * scale;
        }

        public double PixelPositionToValue(double position)
        {
            Map(Area.PlotRect(), out double origin, out double scale);
            return (position - origin) / scale;
        }
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this, false); AxisX2 = new Axis(this, false);
            AxisY = new Axis(this, true); AxisY2 = new Axis(this, true);
        }
        public Axis AxisX { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public ChartDashStyle BorderDashStyle { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Cursor CursorX { get; } = new Cursor();
        public ElementPosition Position { get; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();

        internal IEnumerable<Series> SeriesOn()
        {
            foreach (Series s in Chart.Series)
                if (s.Area() == this) yield return s;
        }

        // Position is in percent of the chart, InnerPlotPosition in percent of the area.
        internal RectangleF AreaRect()
        {
            Size c = Chart.ClientSize;
            // With Auto set, the area takes the whole client area and its plot the whole area,
            // leaving no room for titles, legends, axis labels or tick marks, which the library's
            // automatic layout does leave.
            if (Position.Auto) return new RectangleF(0, 0, c.Width, c.Height);
            return new RectangleF(Position.X * c.Width / 100f, Position.Y * c.Height / 100f,
                                  Position.Width * c.Width / 100f, Position.Height * c.Height / 100f);
        }

        internal RectangleF PlotRect()
        {
            RectangleF a = AreaRect();
            if (InnerPlotPosition.Auto) return a;
            return new RectangleF(a.X + InnerPlotPosition.X * a.Width / 100f, a.Y + InnerPlotPosition.Y * a.Height / 100f,
                                  InnerPlotPosition.Width * a.Width / 100f, InnerPlotPosition.Height * a.Height / 100f);
        }
    }

    public class SmartLabelStyle
    {
        public LabelOutsidePlotAreaStyle AllowOutsidePlotArea { get; set; }
        public Color CalloutBackColor { get; set; }
        public Color CalloutLineColor { get; set; }
        public ChartDashStyle CalloutLineDashStyle { get; set; }
        public LabelCalloutStyle CalloutStyle { get; set; }
        public bool IsMarkerOverlappingAllowed { get; set; }
        public bool IsOverlappedHidden { get; set; }
        public double MaxMovingDistance { get; set; }
        public double MinMovingDistance { get; set; }
        public LabelAlignmentStyles MovingDirection { get; set; }
    }

    public class Series : ChartNamedElement
    {
        public Series() { Points = new DataPointCollection(this); }
        public DataPointCollection Points { get; }
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public GradientStyle BackGradientStyle { get; set; }
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public Font Font { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public Color LabelBackColor { get; set; }
        public Color LabelBorderColor { get; set; }
        public string Legend { get; set; } = "";
        public Color MarkerBorderColor { get; set; }
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; }
        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
        public ChartValueType XValueType { get; set; }

        // The area named by ChartArea, the first one when none is named.
        internal ChartArea Area()
        {
            foreach (ChartArea a in Chart.ChartAreas)
                if (a.Name == ChartArea) return a;
            return ChartArea == "" && Chart.ChartAreas.Count > 0 ? Chart.ChartAreas[0] : null;
        }
    }

    public class DataPoint
    {
        internal Series Series;
        /// <summary>
        /// Each point keeps a single internal Y value that only AddXY fills, where the library's
        /// DataPoint exposes its values publicly as the YValues array.
        /// </summary>
        internal double Y;
        MarkerStyle? marker;
        public double XValue { get; set; }
        public Color Color { get; set; }
        public string ToolTip { get; set; } = "";
        // Unset, the point takes its series' marker.
        public MarkerStyle MarkerStyle { get => marker ?? Series.MarkerStyle; set => marker = value; }
    }

    public class DataPointCollection
    {
        readonly Series series;
        internal readonly List<DataPoint> List = new List<DataPoint>();
        internal DataPointCollection(Series series) { this.series = series; }
        public DataPoint this[int index] => List[index];
        public int Count => List.Count;

        // Dates are kept as OLE Automation dates. Returns the index of the new point.
        public int AddXY(object xValue, object yValue)
        {
            List.Add(new DataPoint { Series = series, XValue = xValue is DateTime d ? d.ToOADate() : Convert.ToDouble(xValue), Y = Convert.ToDouble(yValue) });
            series.Changed();
            return List.Count - 1;
        }
        public void Clear() { List.Clear(); series.Changed(); }
        public void RemoveAt(int index) { List.RemoveAt(index); series.Changed(); }
    }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
    }

    public class NamedImage : ChartNamedElement
    {
        public NamedImage(string name, Image image) { Name = name; Image = image; }
        public Image Image { get; set; }
    }

    public class BorderSkin
    {
        public Color BackColor { get; set; }
    }

    public abstract class Annotation : ChartNamedElement
    {
        double x = double.NaN, y = double.NaN;
        bool visible = true;
        Color foreColor = Color.Black;
        // Without AnchorDataPoint, X, Y, Width and Height are percent of the chart; anchored, X and
        // Y are values on the point's axes (NaN: the point's own).
        public double X { get => x; set { x = value; Changed(); } }
        public double Y { get => y; set { y = value; Changed(); } }
        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Changed(); } }
        public Font Font { get; set; }
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public Color LineColor { get; set; } = Color.Black;
        public int ShadowOffset { get; set; }
        public string ToolTip { get; set; } = "";
        public bool IsSelected { get; set; }
        public bool AllowSelecting { get; set; }
        public bool AllowMoving { get; set; }
        public DataPoint AnchorDataPoint { get; set; }
        public string ClipToChartArea { get; set; } = "";
        internal RectangleF Bounds;

        // Drawn last, so on top of the others.
        public void BringToFront()
        {
            Chart.Annotations.Remove(this);
            Chart.Annotations.Add(this);
        }
    }

    public class TextAnnotation : Annotation
    {
        string text = "";
        public string Text { get => text; set { text = value; Changed(); } }
        public TextStyle TextStyle { get; set; }
        public bool IsMultiline { get; set; }
    }

    public class ImageAnnotation : Annotation
    {
        // The name of an image in the chart's Images.
        public string Image { get; set; } = "";
        public ChartImageWrapMode ImageWrapMode { get; set; }
    }

    public class VerticalLineAnnotation : Annotation { }

    public class HitTestResult
    {
        public int PointIndex { get; internal set; } = -1;
    }

    public class ScrollBarEventArgs : EventArgs
    {
        internal ScrollBarEventArgs(ScrollBarButtonType type) { ButtonType = type; }
        public ScrollBarButtonType ButtonType { get; }
    }
}
