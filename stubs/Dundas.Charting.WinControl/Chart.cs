// Stand-in for the chart control of the commercial Dundas.Charting.WinControl (a renderer that cannot be had
// here): a plain Control that holds what the code sets and paints its first chart area (grids and labels of
// AxisX and AxisY), each enabled series as lines and markers with point labels, the legends and the titles.
// HitTest and Axis.PixelPositionToValue use the same plot rectangle (PlotRect) as painting. A point's ToolTip
// shows while the mouse is on it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Draws the chart from the series, areas, legends and titles the code sets, but far less fully
	/// than the Dundas control. Only the first chart area is drawn and hit-tested. Every enabled
	/// series is drawn as lines with markers, where the Dundas control draws each series in its own
	/// chart type. Series without a color take one from a fixed list of five colors instead of the
	/// chosen Palette.
	/// </summary>
	public class Chart : Control, ISupportInitialize
	{
		private static readonly Font defaultFont = new Font("Microsoft Sans Serif", 8F);
		private static readonly Color[] palette = { Color.SeaGreen, Color.RoyalBlue, Color.DarkOrange, Color.Firebrick, Color.Purple };
		private readonly ToolTip toolTip = new ToolTip();
		private string toolTipText;

		public Chart()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
					ControlStyles.UserPaint, true);
			Series = new SeriesCollection();
			ChartAreas = new ChartAreaCollection(this);
			Legends = new LegendCollection();
			Titles = new TitleCollection();
			BorderSkin = new BorderSkinAttributes();
		}

		public SeriesCollection Series { get; private set; }
		public ChartAreaCollection ChartAreas { get; private set; }
		public LegendCollection Legends { get; private set; }
		public TitleCollection Titles { get; private set; }
		/// <summary>
		/// Palette is only stored here and painting never reads it, while the Dundas chart colors
		/// the series from the chosen palette.
		/// </summary>
		public ChartColorPalette Palette { get; set; }
		/// <summary>
		/// BackImageAlign and BorderSkin are only stored as well and change nothing on screen,
		/// unlike in the Dundas chart, which draws the back image and the border skin.
		/// </summary>
		public ChartImageAlign BackImageAlign { get; set; }
		public BorderSkinAttributes BorderSkin { get; private set; }

		public void BeginInit() { }
		public void EndInit() { Invalidate(); }

		/// <summary>The data point whose marker lies under (x, y), in the first chart area.</summary>
		public HitTestResult HitTest(int x, int y)
		{
			// Only data-point markers in the first area can be hit here; the Dundas HitTest also
			// reports other chart elements such as axes, legends and titles.
			HitTestResult result = new HitTestResult();
			if (ChartAreas.Count == 0) return result;
			ChartArea area = ChartAreas[0];
			RectangleF plot = PlotRect(area);
			double best = Double.MaxValue;
			foreach (Series s in Series)
			{
				if (!s.Enabled) continue;
				PointF[] px = Pixels(area, s, plot);
				for (int i = 0; i < px.Length; i++)
				{
					double d = Math.Sqrt(Math.Pow(px[i].X - x, 2) + Math.Pow(px[i].Y - y, 2));
					if (d <= Math.Max(s.Points[i].MarkerSizeIn(s) / 2 + 2, 4) && d <= best)
					{
						best = d;
						result.Series = s;
						result.PointIndex = i;
					}
				}
			}
			return result;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			HitTestResult hit = HitTest(e.X, e.Y);
			string text = hit.Series == null ? null : hit.Series.Points[hit.PointIndex].ToolTip;
			if (text == toolTipText) return;
			toolTipText = text;
			toolTip.SetToolTip(this, text == null ? null : text.Replace("\\n", "\n"));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) toolTip.Dispose();
			base.Dispose(disposing);
		}

		#region Geometry
		/// <summary>The plot of an area in pixels: Position (percent of the chart), then InnerPlotPosition
		/// (percent of the area); automatic positions leave room for the axis labels and titles.</summary>
		internal RectangleF PlotRect(ChartArea area)
		{
			RectangleF r = Percent(area.Position, ClientRectangle);
			if (!area.InnerPlotPosition.Auto) return Percent(area.InnerPlotPosition, r);
			float left = area.AxisY.Title == null ? 55 : 75;
			float bottom = (area.AxisX.Title == null ? 30 : 50) + (area.AxisX.LabelStyle.FontAngle == 0 ? 0 : 35);
			return new RectangleF(r.X + left, r.Y + 25, Math.Max(1, r.Width - left - 15), Math.Max(1, r.Height - 25 - bottom));
		}

		private static RectangleF Percent(ElementPosition p, RectangleF r)
		{
			if (p.Auto) return r;
			return new RectangleF(r.X + p.X * r.Width / 100, r.Y + p.Y * r.Height / 100, p.Width * r.Width / 100,
					p.Height * r.Height / 100);
		}

		private PointF[] Pixels(ChartArea area, Series s, RectangleF plot)
		{
			Axis ay = s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
			double xlo, xhi, ylo, yhi;
			area.AxisX.Range(out xlo, out xhi);
			ay.Range(out ylo, out yhi);
			PointF[] px = new PointF[s.Points.Count];
			for (int i = 0; i < px.Length; i++)
				px[i] = new PointF(area.AxisX.ValueToPixel(s.Points[i].XValue, plot, xlo, xhi),
						ay.ValueToPixel(s.Points[i].YValues[0], plot, ylo, yhi));
			return px;
		}

		private Color SeriesColor(Series s)
		{
			return s.Color.IsEmpty ? palette[Series.items.IndexOf(s) % palette.Length] : s.Color;
		}

		private static bool Valid(PointF p)
		{
			return Math.Abs(p.X) < 1e6 && Math.Abs(p.Y) < 1e6;	// false for NaN too
		}

		/// <summary>Values of the marks (labels, grid lines) from lo to hi. An unset interval takes the axis'
		/// interval, an unset axis interval gives a mark about every 110 pixels across, 40 pixels up (dates: in hours).</summary>
		private static List<double> Marks(Axis axis, double interval, double offset, DateTimeIntervalType type,
				DateTimeIntervalType offsetType, double lo, double hi, RectangleF plot)
		{
			if (!(interval > 0))
			{
				interval = axis.Interval;
				offset = axis.IntervalOffset;
				type = axis.IntervalType;
				offsetType = axis.IntervalOffsetType;
			}
			if (type == DateTimeIntervalType.Auto) type = axis.IntervalType;
			if (offsetType == DateTimeIntervalType.Auto) offsetType = type;
			double count = Math.Max(2, axis.horizontal ? plot.Width / 110 : plot.Height / 40);
			double step = interval > 0 ? interval * Unit(type)
					: axis.IsDate() && hi - lo < 10 ? NiceStep((hi - lo) * 24 / count) / 24 : NiceStep((hi - lo) / count);
			offset = Double.IsNaN(offset) ? 0 : offset * Unit(offsetType);
			List<double> marks = new List<double>();
			if (!(step > 0) || (hi - lo) / step > 500) return marks;
			double first = Math.Ceiling((lo - offset) / step - 1e-9) * step + offset;
			for (int k = 0; first + k * step <= hi + step * 1e-9; k++) marks.Add(first + k * step);
			return marks;
		}

		private static double Unit(DateTimeIntervalType type)
		{
			return type == DateTimeIntervalType.Hours ? 1 / 24.0 : 1;
		}

		private static double NiceStep(double raw)
		{
			if (!(raw > 0)) return 0;
			double mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), n = raw / mag;
			return mag * (n < 1.5 ? 1 : n < 3.5 ? 2 : n < 7.5 ? 5 : 10);
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			// Only the first chart area is painted, whereas the Dundas chart paints every area in
			// ChartAreas.
			if (ChartAreas.Count > 0) PaintArea(g, ChartAreas[0]);
			foreach (Legend legend in Legends)
				if (legend.Enabled) PaintLegend(g, legend);
			foreach (Title title in Titles)
			{
				if (!title.Visible || String.IsNullOrEmpty(title.Text)) continue;
				Font font = title.Font ?? defaultFont;
				RectangleF r = title.Position.Auto ? new RectangleF(0, 2, Width, font.Height + 4) : Percent(title.Position, ClientRectangle);
				using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
					g.DrawString(title.Text, font, Brushes.Black, r, sf);
			}
		}

		private void PaintArea(Graphics g, ChartArea area)
		{
			RectangleF plot = PlotRect(area);
			if (plot.Width < 1 || plot.Height < 1) return;
			if (!area.BackColor.IsEmpty)
				using (Brush brush = new SolidBrush(area.BackColor)) g.FillRectangle(brush, plot);
			PaintAxis(g, area.AxisX, plot);
			PaintAxis(g, area.AxisY, plot);

			List<Series> shown = Series.items.FindAll(s => s.Enabled);
			List<PointF[]> pixels = shown.ConvertAll(s => Pixels(area, s, plot));
			RectangleF clip = plot;
			clip.Inflate(8, 8);
			GraphicsState state = g.Save();
			g.SetClip(clip);
			for (int n = 0; n < shown.Count; n++) PaintSeries(g, shown[n], SeriesColor(shown[n]), pixels[n]);
			g.Restore(state);
			for (int n = 0; n < shown.Count; n++)
				for (int i = 0; i < pixels[n].Length; i++)
				{
					DataPoint p = shown[n].Points[i];
					if (!String.IsNullOrEmpty(p.Label) && clip.Contains(pixels[n][i])) PaintLabel(g, shown[n], p, pixels[n][i]);
				}
		}

		private void PaintAxis(Graphics g, Axis axis, RectangleF plot)
		{
			if (axis.Enabled == AxisEnabled.False) return;
			double lo, hi;
			axis.Range(out lo, out hi);
			if (!axis.MinorGrid.Disabled) PaintGrid(g, axis, axis.MinorGrid, plot, lo, hi);
			if (!axis.MajorGrid.Disabled) PaintGrid(g, axis, axis.MajorGrid, plot, lo, hi);
			if (axis.LineWidth > 0)
				using (Pen pen = new Pen(axis.LineColor, axis.LineWidth))
				{
					if (axis.horizontal) g.DrawLine(pen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
					else g.DrawLine(pen, plot.Left, plot.Top, plot.Left, plot.Bottom);
				}

			LabelStyle ls = axis.LabelStyle;
			Font font = ls.Font ?? defaultFont;
			if (ls.Enabled)
			{
				bool date = axis.IsDate();
				using (Brush brush = new SolidBrush(ls.FontColor.IsEmpty ? Color.Black : ls.FontColor))
				using (StringFormat sf = new StringFormat())
				{
					sf.Alignment = axis.horizontal ? StringAlignment.Center : StringAlignment.Far;
					sf.LineAlignment = axis.horizontal ? StringAlignment.Near : StringAlignment.Center;
					foreach (double v in Marks(axis, ls.Interval, ls.IntervalOffset, ls.IntervalType, ls.IntervalOffsetType, lo, hi, plot))
					{
						string format = String.IsNullOrEmpty(ls.Format) ? (date ? "g" : "G") : ls.Format;
						string text = date ? DateTime.FromOADate(v).ToString(format) : Math.Round(v, 6).ToString(format);
						float at = axis.ValueToPixel(v, plot, lo, hi);
						if (!axis.horizontal) g.DrawString(text, font, brush, plot.Left - 3, at, sf);
						else if (ls.FontAngle == 0) g.DrawString(text, font, brush, at, plot.Bottom + 3, sf);
						else
						{
							GraphicsState state = g.Save();
							g.TranslateTransform(at, plot.Bottom + 3);
							g.RotateTransform(ls.FontAngle);
							sf.Alignment = ls.FontAngle < 0 ? StringAlignment.Far : StringAlignment.Near;
							g.DrawString(text, font, brush, 0, 0, sf);
							g.Restore(state);
						}
					}
				}
			}

			if (String.IsNullOrEmpty(axis.Title)) return;
			using (Brush brush = new SolidBrush(axis.TitleColor.IsEmpty ? Color.Black : axis.TitleColor))
			using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
			{
				Font titleFont = axis.TitleFont ?? defaultFont;
				if (axis.horizontal)
					g.DrawString(axis.Title, titleFont, brush, plot.Left + plot.Width / 2,
							Percent(axis.area.Position, ClientRectangle).Bottom - titleFont.Height - 2, sf);
				else
				{
					GraphicsState state = g.Save();
					g.TranslateTransform(Math.Max(0, plot.Left - 75), plot.Top + plot.Height / 2);
					g.RotateTransform(-90);
					g.DrawString(axis.Title, titleFont, brush, 0, 0, sf);
					g.Restore(state);
				}
			}
		}

		private static void PaintGrid(Graphics g, Axis axis, Grid grid, RectangleF plot, double lo, double hi)
		{
			using (Pen pen = new Pen(grid.LineColor.IsEmpty ? Color.Gray : grid.LineColor))
			{
				if (grid.LineStyle == ChartDashStyle.Dash) pen.DashStyle = DashStyle.Dash;
				if (grid.LineStyle == ChartDashStyle.Dot) pen.DashStyle = DashStyle.Dot;
				foreach (double v in Marks(axis, grid.Interval, grid.IntervalOffset, grid.IntervalType, grid.IntervalOffsetType, lo, hi, plot))
				{
					float at = axis.ValueToPixel(v, plot, lo, hi);
					if (axis.horizontal) g.DrawLine(pen, at, plot.Top, at, plot.Bottom);
					else g.DrawLine(pen, plot.Left, at, plot.Right, at);
				}
			}
		}

		/// <summary>Lines between the points (a segment in the color and border of the point it leads to), then
		/// the markers.</summary>
		private static void PaintSeries(Graphics g, Series s, Color color, PointF[] px)
		{
			for (int i = 1; i < px.Length; i++)
			{
				DataPoint p = s.Points[i];
				Color c = p.Color.IsEmpty ? color : p.Color;
				if (c.A == 0 || !Valid(px[i - 1]) || !Valid(px[i])) continue;
				using (Pen pen = new Pen(c, p.BorderWidth > 0 ? p.BorderWidth : s.BorderWidth))
				{
					if (p.BorderStyle == ChartDashStyle.Dot) pen.DashStyle = DashStyle.Dot;
					if (p.BorderStyle == ChartDashStyle.Dash) pen.DashStyle = DashStyle.Dash;
					g.DrawLine(pen, px[i - 1], px[i]);
				}
			}
			for (int i = 0; i < px.Length; i++)
			{
				DataPoint p = s.Points[i];
				MarkerStyle style = p.MarkerStyleIn(s);
				int size = p.MarkerSizeIn(s);
				if (style == MarkerStyle.None || size <= 0 || !Valid(px[i])) continue;
				Color fill = !p.MarkerColor.IsEmpty ? p.MarkerColor : !s.MarkerColor.IsEmpty ? s.MarkerColor : p.Color.IsEmpty ? color : p.Color;
				Color border = !p.MarkerBorderColor.IsEmpty ? p.MarkerBorderColor : s.MarkerBorderColor;
				PaintMarker(g, style, px[i], size / 2f, fill, border);
			}
		}

		private static void PaintMarker(Graphics g, MarkerStyle style, PointF c, float r, Color fill, Color border)
		{
			if (style == MarkerStyle.Cross)
			{
				using (Pen pen = new Pen(border.IsEmpty ? fill : border, Math.Max(1, r / 2)))
				{
					g.DrawLine(pen, c.X - r, c.Y, c.X + r, c.Y);
					g.DrawLine(pen, c.X, c.Y - r, c.X, c.Y + r);
				}
				return;
			}
			PointF[] shape = style == MarkerStyle.Square ? Shape(c, r * 1.414f, 4, 1, 45)
					: style == MarkerStyle.Diamond ? Shape(c, r * 1.2f, 4, 1, 0)
					: style == MarkerStyle.Triangle ? Shape(c, r * 1.2f, 3, 1, -90)
					: style == MarkerStyle.Star5 ? Shape(c, r * 1.3f, 5, .45f, -90)
					: null;
			RectangleF circle = new RectangleF(c.X - r, c.Y - r, 2 * r, 2 * r);
			if (fill.A > 0)
				using (Brush brush = new SolidBrush(fill))
				{
					if (shape == null) g.FillEllipse(brush, circle);
					else g.FillPolygon(brush, shape);
				}
			if (!border.IsEmpty && border.A > 0)
				using (Pen pen = new Pen(border))
				{
					if (shape == null) g.DrawEllipse(pen, circle);
					else g.DrawPolygon(pen, shape);
				}
		}

		/// <summary>Corners of a regular polygon (inner == 1) or star (inner < 1) around c.</summary>
		private static PointF[] Shape(PointF c, float r, int corners, float inner, float start)
		{
			int n = inner < 1 ? corners * 2 : corners;
			PointF[] pts = new PointF[n];
			for (int k = 0; k < n; k++)
			{
				double a = (start + k * 360.0 / n) * Math.PI / 180;
				float rk = (inner < 1 && k % 2 == 1) ? r * inner : r;
				pts[k] = new PointF(c.X + rk * (float)Math.Cos(a), c.Y + rk * (float)Math.Sin(a));
			}
			return pts;
		}

		/// <summary>The point's label beside its marker as its LabelStyle attribute says (Top, Left, BottomRight,
		/// Center ...), turned by FontAngle.</summary>
		private static void PaintLabel(Graphics g, Series s, DataPoint p, PointF at)
		{
			Color color = !p.FontColor.IsEmpty ? p.FontColor : !s.FontColor.IsEmpty ? s.FontColor : Color.Black;
			if (color.A == 0) return;
			string style = p.LabelStyleIn(s);
			float d = p.MarkerSizeIn(s) / 2f + 2;
			float dx = style.Contains("Left") ? -d : style.Contains("Right") ? d : 0;
			float dy = style.Contains("Top") ? -d : style.Contains("Bottom") ? d : 0;
			using (Brush brush = new SolidBrush(color))
			using (StringFormat sf = new StringFormat())
			{
				sf.Alignment = dx < 0 ? StringAlignment.Far : dx > 0 ? StringAlignment.Near : StringAlignment.Center;
				sf.LineAlignment = dy < 0 ? StringAlignment.Far : dy > 0 ? StringAlignment.Near : StringAlignment.Center;
				GraphicsState state = g.Save();
				g.TranslateTransform(at.X + dx, at.Y + dy);
				g.RotateTransform(p.FontAngleIn(s));
				g.DrawString(p.Label.Replace("\\n", "\n"), p.Font ?? defaultFont, brush, 0, 0, sf);
				g.Restore(state);
			}
		}

		/// <summary>One row of entries: the enabled series shown in the legend, then the custom items.</summary>
		private void PaintLegend(Graphics g, Legend legend)
		{
			List<string> texts = new List<string>();
			List<Color> colors = new List<Color>();
			foreach (Series s in Series)
				if (s.Enabled && s.ShowInLegend)
				{
					texts.Add((s.LegendText ?? s.Name ?? "").Replace("\\n", " "));
					colors.Add(SeriesColor(s));
				}
			foreach (LegendItem item in legend.CustomItems)
			{
				texts.Add(item.Name ?? "");
				colors.Add(item.Color);
			}
			if (texts.Count == 0) return;
			float[] widths = texts.ConvertAll(t => g.MeasureString(t, defaultFont).Width + 20).ToArray();
			RectangleF r;
			if (!legend.Position.Auto) r = Percent(legend.Position, ClientRectangle);
			else
			{
				// An automatic legend is a single row at the top left inside the plot here, while
				// the Dundas chart places its legend outside the plot, docked to the right by
				// default.
				RectangleF plot = ChartAreas.Count > 0 ? PlotRect(ChartAreas[0]) : ClientRectangle;
				float total = 0;
				foreach (float w in widths) total += w;
				r = new RectangleF(plot.X + 2, plot.Y + 2, Math.Min(total, plot.Width - 4), defaultFont.Height + 4);
			}
			if (!legend.BackColor.IsEmpty)
				using (Brush brush = new SolidBrush(legend.BackColor)) g.FillRectangle(brush, r);
			if (!legend.BorderColor.IsEmpty)
				using (Pen pen = new Pen(legend.BorderColor)) g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
			float x = r.X + 4, y = r.Y + (r.Height - defaultFont.Height) / 2;
			for (int i = 0; i < texts.Count && x < r.Right; i++)
			{
				if (colors[i].A > 0)
					using (Brush brush = new SolidBrush(colors[i])) g.FillRectangle(brush, x, y + defaultFont.Height / 2 - 4, 9, 9);
				g.DrawString(texts[i], defaultFont, Brushes.Black, x + 13, y);
				x += widths[i];
			}
		}
		#endregion
	}
}
