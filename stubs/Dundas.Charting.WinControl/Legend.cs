// Stand-in for the legend, title, border skin and hit-test result of the commercial chart control
// Dundas.Charting.WinControl (a renderer that cannot be had here). Holds what the code sets.
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	public class Legend
	{
		public Legend()
		{
			Enabled = true;
			AutoFitText = true;
			Position = new ElementPosition();
			CustomItems = new LegendItemsCollection();
		}

		public string Name { get; set; }
		public bool Enabled { get; set; }
		public string DockToChartArea { get; set; }
		public LegendDocking Docking { get; set; }
		public LegendStyle LegendStyle { get; set; }
		public Color BackColor { get; set; }
		public Color BorderColor { get; set; }
		public bool AutoFitText { get; set; }
		/// <summary>In percent of the chart; automatic: a row at the top of the plot.</summary>
		public ElementPosition Position { get; private set; }
		public LegendItemsCollection CustomItems { get; private set; }
	}

	public class LegendItem
	{
		public string Name { get; set; }
		public Color Color { get; set; }
		public LegendImageStyle Style { get; set; }
	}

	public class Title
	{
		public Title()
		{
			Visible = true;
			Position = new ElementPosition();
		}

		public string Text { get; set; }
		public Font Font { get; set; }
		public bool Visible { get; set; }
		/// <summary>In percent of the chart; automatic: a row at the top of the chart.</summary>
		public ElementPosition Position { get; private set; }
	}

	public class BorderSkinAttributes
	{
		public Color PageColor { get; set; }
	}

	/// <summary>What lies under a pixel: a data point (Series and PointIndex), or nothing (Series null).</summary>
	public class HitTestResult
	{
		public HitTestResult() { PointIndex = -1; }

		public Series Series { get; internal set; }
		public int PointIndex { get; internal set; }
	}
}
