// Stand-in for the enums of the commercial chart control Dundas.Charting.WinControl (a renderer that cannot
// be had here). Members are those the Syrevik code names; a first member marked "default" gives the value an
// unset property holds.
using System;

namespace Dundas.Charting.WinControl
{
	public enum DateTimeIntervalType { Auto, Number, Days, Hours }
	public enum MarkerStyle { None, Circle, Cross, Diamond, Square, Star5, Triangle }
	public enum ChartDashStyle { Solid /* default */, Dash, Dot }
	public enum ChartColorPalette { None, Excel, SeaGreen }
	[Flags]
	public enum LabelsAutoFitStyle { WordWrap = 1, OffsetLabels = 2 }
	public enum AxisType { Primary /* default */, Secondary }
	public enum AxisEnabled { False, True }
	public enum LegendStyle { Row }
	public enum LegendImageStyle { Marker }
	public enum LegendDocking { Left }
	public enum LabelMark { SideMark }
	public enum GridTick { TickMark }
	public enum ChartValueTypes { Int }
	public enum ChartImageAlign { Top }
	public enum AreaAlignOrientation { All }
}
