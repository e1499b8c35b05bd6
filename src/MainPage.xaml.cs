/*
 * Builds five years of twelve random monthly values, binds them to the chart and lets the user
 * drill down. Selecting a year point swaps the first series' items to that year's months, and the
 * button swaps back to the yearly list. A year's value is the average of its months, recomputed on
 * each read.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Telerik.Charting;
using Telerik.UI.Xaml.Controls.Chart;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Media;

namespace CustomDrillDown
{
    public sealed partial class MainPage : Page
    {
        #region Data List
        List<YearData> chartData;
        #endregion

        public MainPage()
        {
            this.InitializeComponent();
            #region prepare data
            chartData = new List<YearData>();
            // i runs 0..4, giving categories "2010" through "2014".
            for (int i = 0; i < 5; i++)
            {
                YearData yearData = new YearData();
                yearData.Category = (2010 + i).ToString();
                for (int j = 1; j <= 12; j++)
                {
                    MonthData month = new MonthData();
                    month.Category = j.ToString();

                    // Next(100) yields 0..99. Rand is usable here because field initializers run
                    // before the constructor body.
                    month.Value = Rand.Next(100);
                    yearData.MonthDataList.Add(month);
                }
                chartData.Add(yearData);
            }

            chart.DataContext = chartData;
            #endregion
        }

        #region Random
        public Random Rand = new Random();
        #endregion

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        #region Chart Selection Changed
        private void ChartSelectionBehavior_SelectionChanged(object sender, EventArgs e)
        {
            ChartSelectionBehavior selectionBehavior = sender as ChartSelectionBehavior;
            //Get the chart from the ChartBehavior
            RadCartesianChart chart = selectionBehavior.Chart as RadCartesianChart;
            // Only the first selected point is used. With no selection it is null and the series
            // is left unchanged.
            DataPoint selectedPoint = selectionBehavior.SelectedPoints.FirstOrDefault();
            // After drilling down, points carry MonthData, so this cast yields null and selecting
            // a month does nothing.
            YearData yearData = selectedPoint != null ? selectedPoint.DataItem as YearData : null;
            if (yearData != null)
            {
                chart.Series[0].ItemsSource = yearData.MonthDataList;
            }
        }
        private void btn_Click(object sender, RoutedEventArgs e)
        {
            // Restores the same list instance built in the constructor, so the yearly values are
            // unchanged.
            chart.Series[0].ItemsSource = chartData;
        }
        #endregion
    }


    #region Data Models
    public class MonthData
    {
        public string Category { get; set; }
        public double Value { get; set; }
    }
    public class YearData
    {
        public YearData()
        {
            MonthDataList = new List<MonthData>();
        }
        public List<MonthData> MonthDataList { get; set; }
        /// <summary>
        /// For example, months summing to 600 give 600 / 12 = 50. Average throws on an empty list,
        /// which the constructor avoids by adding twelve months.
        /// </summary>
        public double Value { get { return MonthDataList.Average(x => x.Value); } }
        public string Category { get; set; }
    }
    #endregion
}
