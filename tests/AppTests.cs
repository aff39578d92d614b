/*
 * Drive the application end to end through Host.Start, which queues its start-up on the shared
 * Deployment.Current dispatcher and runs it, then check the text the root visual prints. A test
 * that sets a new root or queues more work must run that same dispatcher again, since loading and
 * error reporting happen as the queued work runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using Telerik.Windows.Data;
using Xunit;

namespace DemoGridHeader.Tests
{
    public class AppTests
    {
        [Fact]
        public void StartShowsMainPage()
        {
            Assert.IsType<MainPage>(Host.Start().RootVisual);
        }

        [Fact]
        public void GridGroupsAppointmentsByWeek()
        {
            string[] lines = Host.Start().RootVisual.ToString().Split('\n');

            // Each group key, then the time of each of its rows; the header lines are left out.
            Assert.Equal(new[] { "10.05.2010 – 16.05.2010", "8:30 am", "1:00 pm", "17.05.2010 – 23.05.2010", "11:00 am", "2:00 pm" },
                lines.Where(line => !line.StartsWith(" ") || line.Contains(" | ")).Select(line => line.Split(" | ").ElementAtOrDefault(5) ?? line));
        }

        [Fact]
        public void HeaderListsWeekOfEachRowOrOfFirstSubgroup()
        {
            App app = Host.Start();
            string[] lines = app.RootVisual.ToString().Split('\n');
            Assert.Equal(new[] { "    Week No. 19, Week No. 19", "    Description A of week, Description A of week" }, lines[1..3]);

            MainPage page = new MainPage();
            // With Time as a second level, each week group holds subgroups, so its header shows
            // one entry; subgroup keys sort by ordinal text, so "1:00 pm" comes before "8:30 am".
            page.myGrid.GroupDescriptors.Add(new GroupDescriptor { Member = "Time" });
            app.RootVisual = page;
            Deployment.Current.Dispatcher.Run();
            lines = page.ToString().Split('\n');
            Assert.Equal(new[] { "10.05.2010 – 16.05.2010", "    Week No. 19", "    Description A of week", "    1:00 pm" }, lines[0..4]);
        }

        [Fact]
        public void UnhandledErrorIsReportedToPage()
        {
            StringWriter page = new StringWriter();
            Console.SetError(page);
            App app = Host.Start();

            // CustomHeader outside a group header: its Loaded handler throws.
            app.RootVisual = new CustomHeader();
            Deployment.Current.Dispatcher.BeginInvoke(() => throw new Exception("a \"b\" c\\d\ne"));
            Deployment.Current.Dispatcher.Run();

            // The escaped newline keeps each script on one line, and two scripts show that Run
            // reported both errors and went on past the first.
            string[] scripts = page.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, scripts.Length);
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application Object reference not set", scripts[0]);
            Assert.Contains("\\n   at ", scripts[0]);
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b' c\\\\d\\ne   at ", scripts[1]);
        }
    }
}
