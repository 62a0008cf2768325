// Stand-in for the series and data points of the commercial chart control Dundas.Charting.WinControl (a
// renderer that cannot be had here). Holds what the code sets; a point's unset marker and label settings
// fall back to its series when painted. DateTime X values are kept as OLE automation dates.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	public class Series
	{
		public Series()
		{
			Points = new DataPointCollection();
			Enabled = true;
			ShowInLegend = true;
			MarkerSize = 5;
			BorderWidth = 1;
		}

		public DataPointCollection Points { get; private set; }
		public string Name { get; set; }
		/// <summary>
		/// ChartType is stored but never read, so every series paints as a line with markers,
		/// unlike the Dundas chart, which draws the named chart type.
		/// </summary>
		public string ChartType { get; set; }
		public bool Enabled { get; set; }
		public Color Color { get; set; }
		public Color BorderColor { get; set; }
		public int BorderWidth { get; set; }
		public MarkerStyle MarkerStyle { get; set; }
		public int MarkerSize { get; set; }
		public Color MarkerColor { get; set; }
		public Color MarkerBorderColor { get; set; }
		public int FontAngle { get; set; }
		public Color FontColor { get; set; }
		public bool ShowInLegend { get; set; }
		public string LegendText { get; set; }
		public string LegendToolTip { get; set; }
		public string LabelToolTip { get; set; }
		public string CustomAttributes { get; set; }
		public ChartColorPalette Palette { get; set; }
		public AxisType YAxisType { get; set; }
		public ChartValueTypes YValueType { get; set; }
	}

	public class DataPoint
	{
		private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();
		private int? markerSize, fontAngle;
		private MarkerStyle? markerStyle;

		internal DataPoint() { YValues = new double[1]; }

		public DataPoint(double x, double y)
		{
			XValue = x;
			YValues = new double[] { y };
		}

		public double XValue { get; set; }
		public double[] YValues { get; set; }
		public string Label { get; set; }
		public string ToolTip { get; set; }
		public Color Color { get; set; }
		public int BorderWidth { get; set; }
		public ChartDashStyle BorderStyle { get; set; }
		public Color MarkerColor { get; set; }
		public Color MarkerBorderColor { get; set; }
		public Color FontColor { get; set; }
		public Font Font { get; set; }
		public string LabelToolTip { get; set; }
		public string LegendText { get; set; }
		public string LegendToolTip { get; set; }
		public bool ShowInLegend { get; set; }
		public Color LabelBorderColor { get; set; }
		public int LabelBorderWidth { get; set; }

		public int MarkerSize { get { return markerSize ?? 5; } set { markerSize = value; } }
		public MarkerStyle MarkerStyle { get { return markerStyle ?? MarkerStyle.None; } set { markerStyle = value; } }
		public int FontAngle { get { return fontAngle ?? 0; } set { fontAngle = value; } }

		/// <summary>Named attributes, e.g. this["LabelStyle"] = "BottomRight".</summary>
		public string this[string name]
		{
			get { string v; return attributes.TryGetValue(name, out v) ? v : null; }
			set { attributes[name] = value; }
		}

		/// <summary>The named attributes as "Name=Value, Name=Value".</summary>
		public string CustomAttributes
		{
			get
			{
				List<string> parts = new List<string>();
				foreach (KeyValuePair<string, string> kv in attributes) parts.Add(kv.Key + "=" + kv.Value);
				return String.Join(", ", parts.ToArray());
			}
			set
			{
				attributes.Clear();
				foreach (string part in (value ?? "").Split(','))
				{
					string[] kv = part.Split('=');
					if (kv.Length == 2) attributes[kv[0].Trim()] = kv[1].Trim();
				}
			}
		}

		// Painting: own setting, else the series'.
		internal int MarkerSizeIn(Series s) { return markerSize ?? s.MarkerSize; }
		internal MarkerStyle MarkerStyleIn(Series s) { return markerStyle ?? s.MarkerStyle; }
		internal int FontAngleIn(Series s) { return fontAngle ?? s.FontAngle; }
		internal string LabelStyleIn(Series s)
		{
			string style = this["LabelStyle"];
			if (style == null && s.CustomAttributes != null)
			{
				DataPoint attrs = new DataPoint();
				attrs.CustomAttributes = s.CustomAttributes;
				style = attrs["LabelStyle"];
			}
			return style ?? "Top";
		}
	}

	public class DataPointCollection : ChartElementCollection<DataPoint>
	{
		/// <summary>True once X values were given as DateTime (the axis then labels dates).</summary>
		internal bool xDates;

		public int AddXY(double x, double y)
		{
			Add(new DataPoint(x, y));
			return Count - 1;
		}

		public int AddXY(object x, params object[] y)
		{
			DataPoint p = new DataPoint();
			p.XValue = ToDouble(x);
			p.YValues = new double[Math.Max(1, y.Length)];
			for (int i = 0; i < y.Length; i++) p.YValues[i] = ToDouble(y[i]);
			Add(p);
			return Count - 1;
		}

		/// <summary>Replaces the points by pairs of x and y values (one y list per y value).</summary>
		public void DataBindXY(IEnumerable x, params IEnumerable[] y)
		{
			Clear();
			IEnumerator[] ys = Array.ConvertAll(y, e => e.GetEnumerator());
			foreach (object xv in x)
			{
				object[] yv = new object[ys.Length];
				for (int i = 0; i < ys.Length; i++)
				{
					if (!ys[i].MoveNext()) return;
					yv[i] = ys[i].Current;
				}
				AddXY(xv, yv);
			}
		}

		private double ToDouble(object v)
		{
			if (v is DateTime)
			{
				xDates = true;
				return ((DateTime)v).ToOADate();
			}
			return Convert.ToDouble(v);
		}
	}
}
