/*
 * Runs the app's Main against typed console input and captured console output, then checks the
 * printed windows and the page state left behind. Run feeds the lines, invokes the entry point and
 * splits the output into one piece per printed window. Categories then reads the static
 * Window.Current that the last Run left, so it only makes sense after Run in the same test.
 */
using System;
using System.IO;
using System.Linq;
using Telerik.UI.Xaml.Controls.Chart;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Xunit;

namespace CustomDrillDown.Tests
{
    public class JobTests
    {
        // Runs Main with the typed lines; returns "" and the windows printed.
        static string[] Run(string lines)
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            Console.SetIn(new StringReader(lines));
            typeof(App).Assembly.EntryPoint.Invoke(null, new object[] { null });
            // Every printed window starts with the button's [Back] line. Element 0 is the text
            // before the first window, element 1 is the window printed at launch, and each typed
            // line that is not suspend adds one more element.
            return output.ToString().Split("[Back]");
        }

        static object[] Categories()
        {
            // The casts expect the window to hold a Frame, whose page holds the Grid with the
            // chart.
            Grid grid = (Grid)((Page)((Frame)Window.Current.Content).Content).Content;
            return grid.Children.OfType<RadCartesianChart>().Single().Series[0].DataPoints.Select(bar => bar.Category).ToArray();
        }

        [Fact]
        public void LaunchShowsBackAndTheFiveYears()
        {
            Assert.Equal("", Run("")[0]);
            Assert.Equal(new[] { "2010", "2011", "2012", "2013", "2014" }, Categories());
        }

        [Fact]
        public void TappingAYearShowsItsMonths()
        {
            Run("2");
            Assert.Equal(Enumerable.Range(1, 12).Select(month => month.ToString()), Categories());
        }

        [Fact]
        public void TappingAMonthThenTappingItAgainLeavesTheMonths()
        {
            string[] windows = Run("2\n3\n3");
            // With input 2, 3, 3, windows[2] is the window after tapping bar 2, and windows[3] and
            // windows[4] follow the two taps on bar 3; both of these must equal windows[2].
            Assert.Equal(new[] { windows[2], windows[2] }, windows.Skip(3));
        }

        [Fact]
        public void BackShowsTheYearsAgain()
        {
            string[] windows = Run("2\nBack");
            Assert.Equal(windows[1], windows[3]);
        }

        [Fact]
        public void LaunchingAgainKeepsThePage()
        {
            string[] windows = Run("2\nlaunch");
            // The window printed by the second launch, whose PreviousExecutionState is Running,
            // must match the one before it.
            Assert.Equal(windows[2], windows[3]);
        }

        [Fact]
        public void SuspendingCompletesTheDeferral()
        {
            // Suspend prints no new window, so Suspended ends the launch window's piece.
            Assert.EndsWith("Suspended" + Environment.NewLine, Run("suspend")[1]);
        }

        [Fact]
        public void AYearIsTheAverageOfItsMonthsAndAYearWithNoneThrows()
        {
            YearData year = new YearData();
            Assert.Throws<InvalidOperationException>(() => year.Value);
            year.MonthDataList.Add(new MonthData { Value = 20 });
            year.MonthDataList.Add(new MonthData { Value = 71 });
            // (20 + 71) / 2 = 45.5.
            Assert.Equal(45.5, year.Value);
        }
    }
}
