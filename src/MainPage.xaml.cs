/*
 * Builds the main page. The constructor fills a list of four sample appointments, binds it to the
 * grid and groups the grid by the Week text. The data class keeps each appointment's fields as
 * plain string properties with no change notification, so values are set once and shown as given.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace DemoGridHeader
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();

            // Four rows across two weeks, two per week, so grouping by Week yields two groups of
            // two rows each.
            List<myDataClass> list = new List<myDataClass>();
            list.Add(new myDataClass
            {
                Week = "10.05.2010 – 16.05.2010",
                WeekNo = "Week No. 19",
                WeekDescription = "Description A of week",
                Day = "10.05.2010",
                DayDescription = "Hendrix Day",
                Time = "8:30 am",
                Place = "School",
                Type = "Work",
                AddText = "No comment"
            });

            // Same Week text as the first row, so it lands in the first group.
            list.Add(new myDataClass
            {
                Week = "10.05.2010 – 16.05.2010",
                WeekNo = "Week No. 19",
                WeekDescription = "Description A of week",
                Day = "10.05.2010",
                DayDescription = "Hendrix Day",
                Time = "1:00 pm",
                Place = "Pizza Hut",
                Type = "Lunch",
                AddText = ""
            });

            // First row of the second week; its WeekDescription equals the first week's, so that
            // column alone does not tell the groups apart.
            list.Add(new myDataClass
            {
                Week = "17.05.2010 – 23.05.2010",
                WeekNo = "Week No. 20",
                WeekDescription = "Description A of week",
                Day = "17.05.2010",
                DayDescription = "Mothers Day",
                Time = "11:00 am",
                Place = "Office",
                Type = "Meeting",
                AddText = ""
            });

            list.Add(new myDataClass
            {
                Week = "17.05.2010 – 23.05.2010",
                WeekNo = "Week No. 20",
                WeekDescription = "Description A of week",
                Day = "17.05.2010",
                DayDescription = "Mothers Day",
                Time = "2:00 pm",
                Place = "Hockey club",
                Type = "Lunch",
                AddText = ""
            });

            // Bound only once the list is complete; a List raises no change events, so rows added
            // to it afterwards would not appear.
            myGrid.ItemsSource = list;

            Telerik.Windows.Data.GroupDescriptor group = new Telerik.Windows.Data.GroupDescriptor();
            // The property is named here as a string, so renaming Week in the data class would
            // break this grouping without a compile error.
            group.Member = "Week";
            myGrid.GroupDescriptors.Add(group);
        }
    }

    /// <summary>
    /// One grid row. Every value, dates and times included, is held as display text, so any
    /// ordering on them is textual: for example, "1:00 pm" sorts before "8:30 am" because '1' comes
    /// before '8'.
    /// </summary>
    public class myDataClass
    {

        // Wochenbeginn-Wochenende
        string _Week;
        public string Week
        {
            get { return _Week; }
            set { _Week = value; }
        }

        // Wochen-Nr
        string _WeekNo;
        public string WeekNo
        {
            get { return _WeekNo; }
            set { _WeekNo = value; }
        }

        // Wochen Beschreibung
        string _WeekDescription;
        public string WeekDescription
        {
            get { return _WeekDescription; }
            set { _WeekDescription = value; }
        }

        // Datum des Besuches
        string _Day;
        public string Day
        {
            get { return _Day; }
            set { _Day = value; }
        }

        // Tages Beschreibung
        string _DayDescription;
        public string DayDescription
        {
            get { return _DayDescription; }
            set { _DayDescription = value; }
        }

        // Uhrzeit
        string _Time;
        public string Time
        {
            get { return _Time; }
            set { _Time = value; }
        }

        // Ort
        string _Place;
        public string Place
        {
            get { return _Place; }
            set { _Place = value; }
        }

        // Art des Besuches
        string _Type;
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        // Zusatztext
        string _AddText;
        public string AddText
        {
            get { return _AddText; }
            set { _AddText = value; }
        }

    }
}
