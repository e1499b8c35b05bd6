// Stand-in for the chart library, which runs only on UWP: what the app calls. The chart prints a
// line a bar; a typed bar number taps it.
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Charting;
using Windows.UI.Xaml;

namespace Telerik.Charting
{
    public class DataPoint
    {
        public object DataItem { get; set; }
        public object Category { get; set; }
        public double Value { get; set; }
    }
}

namespace Telerik.UI.Xaml.Controls.Chart
{
    public class PropertyNameDataPointBinding
    {
        public string PropertyName { get; set; }

        public object GetValue(object item)
        {
            return item.GetType().GetProperty(PropertyName).GetValue(item);
        }
    }

    public class BarSeries : FrameworkElement
    {
        public PropertyNameDataPointBinding CategoryBinding { get; set; }
        public PropertyNameDataPointBinding ValueBinding { get; set; }
        public List<DataPoint> DataPoints { get; private set; }

        // One data point an item.
        public IEnumerable<object> ItemsSource
        {
            set
            {
                DataPoints = value.Select(item => new DataPoint
                {
                    DataItem = item,
                    Category = CategoryBinding.GetValue(item),
                    Value = Convert.ToDouble(ValueBinding.GetValue(item))
                }).ToList();
            }
        }
    }

    public class ChartSelectionBehavior
    {
        DataPoint selected;

        // The chart whose bar was tapped last.
        public RadCartesianChart Chart { get; private set; }

        /// <summary>
        /// Chart is set only by a tap in this stub, so reading SelectedPoints before the first tap
        /// throws; in the library a behavior gets its chart when it is added to the chart's
        /// Behaviors.
        /// </summary>
        public IEnumerable<DataPoint> SelectedPoints { get { return Chart.DataPoints.Where(point => point == selected); } }

        public event EventHandler SelectionChanged;

        // A tap selects the tapped bar alone, or clears it if it was selected.
        internal void Tap(RadCartesianChart chart, DataPoint tapped)
        {
            Chart = chart;
            selected = tapped == selected ? null : tapped;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RadCartesianChart : FrameworkElement
    {
        public List<BarSeries> Series { get; } = new List<BarSeries>();
        public List<ChartSelectionBehavior> Behaviors { get; } = new List<ChartSelectionBehavior>();

        internal IEnumerable<DataPoint> DataPoints { get { return Series.SelectMany(series => series.DataPoints); } }

        internal override IEnumerable<UIElement> Inside { get { return Series; } }

        internal override void Show(string line)
        {
            DataPoint tapped = int.TryParse(line, out int number) ? DataPoints.ElementAtOrDefault(number - 1) : null;
            if (tapped != null)
            {
                Behaviors.ForEach(behavior => behavior.Tap(this, tapped));
            }
            int bar = 1;
            foreach (DataPoint point in DataPoints)
            {
                Console.WriteLine("{0}. {1}: {2:0.##}", bar++, point.Category, point.Value);
            }
        }
    }
}
