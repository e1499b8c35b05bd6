// What the XAML compiler would generate from MainPage.xaml, kept in step with it by hand, less
// what text cannot show (Margin, rows, brush, axes).
using System.Collections.Generic;
using Telerik.UI.Xaml.Controls.Chart;
using Windows.UI.Xaml.Controls;

namespace CustomDrillDown
{
    partial class MainPage
    {
        private Button btn;
        private RadCartesianChart chart;

        public void InitializeComponent()
        {
            btn = new Button { Content = "Back" };
            btn.Click += btn_Click;
            ChartSelectionBehavior selectionBehavior = new ChartSelectionBehavior();
            selectionBehavior.SelectionChanged += ChartSelectionBehavior_SelectionChanged;
            BarSeries series = new BarSeries
            {
                CategoryBinding = new PropertyNameDataPointBinding { PropertyName = "Category" },
                ValueBinding = new PropertyNameDataPointBinding { PropertyName = "Value" }
            };
            series.Bind(context => series.ItemsSource = (IEnumerable<object>)context);
            chart = new RadCartesianChart { Behaviors = { selectionBehavior }, Series = { series } };
            this.Content = new Grid { Children = { btn, chart } };
        }
    }
}
