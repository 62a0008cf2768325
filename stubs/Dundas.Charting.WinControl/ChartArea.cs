// Stand-in for the chart area and axes of the commercial chart control Dundas.Charting.WinControl (a renderer
// that cannot be had here). Holds what the code sets; an axis maps values to pixels over the plot rectangle the
// chart paints with (Chart.PlotRect), over Minimum..Maximum, or the data range where these are NaN (auto).
using System;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	public class ChartArea
	{
		internal Chart chart;

		public ChartArea()
		{
			AxisX = new Axis(this, true, false);
			AxisY = new Axis(this, false, false);
			AxisX2 = new Axis(this, true, true);
			AxisY2 = new Axis(this, false, true);
			Position = new ElementPosition();
			InnerPlotPosition = new ElementPosition();
			CursorX = new ChartCursor();
			CursorY = new ChartCursor();
		}

		public string Name { get; set; }
		public Color BackColor { get; set; }
		public AreaAlignOrientation AlignOrientation { get; set; }
		public Axis AxisX { get; private set; }
		public Axis AxisY { get; private set; }
		public Axis AxisX2 { get; private set; }
		public Axis AxisY2 { get; private set; }
		/// <summary>The area within the chart, in percent of the chart.</summary>
		public ElementPosition Position { get; private set; }
		/// <summary>The plot within the area, in percent of the area.</summary>
		public ElementPosition InnerPlotPosition { get; private set; }
		public ChartCursor CursorX { get; private set; }
		public ChartCursor CursorY { get; private set; }
	}

	public class Axis
	{
		internal readonly ChartArea area;
		internal readonly bool horizontal, secondary;

		internal Axis(ChartArea area, bool horizontal, bool secondary)
		{
			this.area = area;
			this.horizontal = horizontal;
			this.secondary = secondary;
			Minimum = Maximum = Crossing = Double.NaN;
			Enabled = secondary ? AxisEnabled.False : AxisEnabled.True;
			LabelsAutoFit = Margin = StartFromZero = true;
			LineColor = Color.Black;
			LineWidth = 1;
			LabelStyle = new LabelStyle();
			MajorGrid = new Grid();
			MinorGrid = new Grid { Disabled = true };
			MajorTickMark = new TickMark();
			MinorTickMark = new TickMark { Enabled = false };
			CustomLabels = new CustomLabelsCollection();
		}

		/// <summary>NaN: from the data.</summary>
		public double Minimum { get; set; }
		/// <summary>NaN: from the data.</summary>
		public double Maximum { get; set; }
		public double Crossing { get; set; }
		public AxisEnabled Enabled { get; set; }
		public double Interval { get; set; }
		public double IntervalOffset { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
		public DateTimeIntervalType IntervalOffsetType { get; set; }
		public bool LabelsAutoFit { get; set; }
		public LabelsAutoFitStyle LabelsAutoFitStyle { get; set; }
		public Color LineColor { get; set; }
		public int LineWidth { get; set; }
		public bool Margin { get; set; }
		public bool StartFromZero { get; set; }
		public string Title { get; set; }
		public StringAlignment TitleAlignment { get; set; }
		public Color TitleColor { get; set; }
		public Font TitleFont { get; set; }
		public LabelStyle LabelStyle { get; private set; }
		public Grid MajorGrid { get; private set; }
		public Grid MinorGrid { get; private set; }
		public TickMark MajorTickMark { get; private set; }
		public TickMark MinorTickMark { get; private set; }
		public CustomLabelsCollection CustomLabels { get; private set; }

		/// <summary>The axis value at a pixel position of the chart (x for horizontal axes, y for vertical ones).</summary>
		public double PixelPositionToValue(double position)
		{
			double lo, hi;
			Range(out lo, out hi);
			RectangleF plot = area.chart.PlotRect(area);
			return horizontal
					? lo + (position - plot.Left) / plot.Width * (hi - lo)
					: lo + (plot.Bottom - position) / plot.Height * (hi - lo);
		}

		internal float ValueToPixel(double value, RectangleF plot, double lo, double hi)
		{
			return horizontal
					? (float)(plot.Left + (value - lo) / (hi - lo) * plot.Width)
					: (float)(plot.Bottom - (value - lo) / (hi - lo) * plot.Height);
		}

		/// <summary>True when the X values of a series on this axis were dates, or the axis is set up for dates (hours/days, a date/time label format).</summary>
		internal bool IsDate()
		{
			if (!horizontal || area.chart == null) return false;
			if (IntervalType == DateTimeIntervalType.Hours || IntervalType == DateTimeIntervalType.Days || LabelStyle.Format == "t") return true;
			foreach (Series s in area.chart.Series)
				if (s.Points.xDates) return true;
			return false;
		}

		/// <summary>The shown range: Minimum and Maximum, with NaN taken from the series on this axis.</summary>
		internal void Range(out double lo, out double hi)
		{
			lo = Minimum;
			hi = Maximum;
			if (Double.IsNaN(lo) || Double.IsNaN(hi))
			{
				double dmin = Double.MaxValue, dmax = Double.MinValue;
				if (area.chart != null && !(horizontal && secondary))
					foreach (Series s in area.chart.Series)
					{
						if (!s.Enabled || (!horizontal && (s.YAxisType == AxisType.Secondary) != secondary)) continue;
						foreach (DataPoint p in s.Points)
						{
							double v = horizontal ? p.XValue : p.YValues[0];
							if (Double.IsNaN(v)) continue;
							dmin = Math.Min(dmin, v);
							dmax = Math.Max(dmax, v);
						}
					}
				if (dmin > dmax) { dmin = 0; dmax = 1; }
				double pad = (dmax - dmin) * .05;
				if (Double.IsNaN(lo)) lo = dmin - pad;
				if (Double.IsNaN(hi)) hi = dmax + pad;
			}
			if (hi <= lo)
			{
				if (Double.IsNaN(Maximum)) hi = lo + 1;
				else lo = hi - 1;
			}
		}
	}

	public class LabelStyle
	{
		public LabelStyle() { Enabled = true; }

		public bool Enabled { get; set; }
		public Font Font { get; set; }
		public int FontAngle { get; set; }
		public Color FontColor { get; set; }
		public string Format { get; set; }
		public double Interval { get; set; }
		public double IntervalOffset { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
		public DateTimeIntervalType IntervalOffsetType { get; set; }
		public bool OffsetLabels { get; set; }
		public bool TruncatedLabels { get; set; }
	}

	public class Grid
	{
		public bool Disabled { get; set; }
		public double Interval { get; set; }
		public double IntervalOffset { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
		public DateTimeIntervalType IntervalOffsetType { get; set; }
		public Color LineColor { get; set; }
		public ChartDashStyle LineStyle { get; set; }
	}

	public class TickMark
	{
		public TickMark() { Enabled = true; }

		public bool Enabled { get; set; }
		public double Interval { get; set; }
		public double IntervalOffset { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
		public DateTimeIntervalType IntervalOffsetType { get; set; }
		public Color LineColor { get; set; }
	}

	public class CustomLabel
	{
		public double From { get; set; }
		public double To { get; set; }
		public string Text { get; set; }
		public Color TextColor { get; set; }
		public Color MarkColor { get; set; }
		public GridTick GridTick { get; set; }
		public LabelMark LabelMark { get; set; }
	}

	/// <summary>A position in percent; setting a coordinate ends the automatic placement.</summary>
	public class ElementPosition
	{
		private float x, y, width, height;

		public ElementPosition() { Auto = true; }

		public bool Auto { get; set; }
		public float X { get { return x; } set { x = value; Auto = false; } }
		public float Y { get { return y; } set { y = value; Auto = false; } }
		public float Width { get { return width; } set { width = value; Auto = false; } }
		public float Height { get { return height; } set { height = value; Auto = false; } }
	}

	/// <summary>The cursor of a chart area (CursorX, CursorY).</summary>
	public class ChartCursor
	{
		public bool UserEnabled { get; set; }
		public bool UserSelection { get; set; }
		public Color SelectionColor { get; set; }
	}
}
