// Stand-in for the element collections of the commercial chart control Dundas.Charting.WinControl (a renderer
// that cannot be had here): ordered lists with Add and an int indexer; series also by name.
using System.Collections;
using System.Collections.Generic;

namespace Dundas.Charting.WinControl
{
	public class ChartElementCollection<T> : IEnumerable<T>
	{
		internal readonly List<T> items = new List<T>();

		public T this[int index] { get { return items[index]; } }
		public int Count { get { return items.Count; } }
		public virtual void Add(T item) { items.Add(item); }
		public void Clear() { items.Clear(); }
		public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
	}

	public class SeriesCollection : ChartElementCollection<Series>
	{
		public Series this[string name]
		{
			get { return items.Find(s => s.Name == name); }
		}
	}

	public class ChartAreaCollection : ChartElementCollection<ChartArea>
	{
		private readonly Chart chart;
		internal ChartAreaCollection(Chart chart) { this.chart = chart; }

		public override void Add(ChartArea area)
		{
			area.chart = chart;
			base.Add(area);
		}
	}

	public class LegendCollection : ChartElementCollection<Legend> { }
	public class TitleCollection : ChartElementCollection<Title> { }
	public class LegendItemsCollection : ChartElementCollection<LegendItem> { }
	public class CustomLabelsCollection : ChartElementCollection<CustomLabel> { }
}
