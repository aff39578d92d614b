// Stand-in for the RadGridView grid control (Telerik.Windows.…): groups its rows by the members of
// its group descriptors, gives each group a header from GroupHeaderTemplate, and prints as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Telerik.Windows.Data
{
    public class GroupDescriptor
    {
        public string Member { get; set; }
    }

    public interface IGroup
    {
        // The subgroups where there are any, else the rows.
        IEnumerable Items { get; }

        IList<IGroup> Subgroups { get; }
    }

    class Group : IGroup
    {
        public object Key { get; set; }

        public IEnumerable Items { get; set; }

        public IList<IGroup> Subgroups
        {
            get { return Items as IList<IGroup> ?? new IGroup[0]; }
        }

        public FrameworkElement Header;
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class GroupViewModel
    {
        public IGroup Group { get; set; }
    }
}

namespace Telerik.Windows.Controls
{
    public class RadGridView : FrameworkElement
    {
        IEnumerable items;

        public IEnumerable ItemsSource { get; set; }

        public List<GroupDescriptor> GroupDescriptors { get; } = new List<GroupDescriptor>();

        public DataTemplate GroupHeaderTemplate { get; set; }

        internal override void OnLoaded()
        {
            base.OnLoaded();
            items = GroupRows(ItemsSource.Cast<object>().ToList(), 0);
            LoadHeaders(items);
        }

        // Groups the rows by the text of the member that this level's descriptor names, in text
        // order; with no further descriptor, or no such member, they stay rows.
        IEnumerable GroupRows(List<object> rows, int level)
        {
            PropertyInfo member = level < GroupDescriptors.Count && rows.Count > 0 ? rows[0].GetType().GetProperty(GroupDescriptors[level].Member) : null;
            if (member == null)
            {
                return rows;
            }
            return rows.GroupBy(row => Convert.ToString(member.GetValue(row)))
                .OrderBy(group => group.Key, StringComparer.Ordinal)
                .Select(group => (IGroup)new Group { Key = group.Key, Items = GroupRows(group.ToList(), level + 1) })
                .ToList();
        }

        void LoadHeaders(IEnumerable groups)
        {
            foreach (Group group in groups.OfType<Group>())
            {
                group.Header = (FrameworkElement)GroupHeaderTemplate.LoadContent();
                group.Header.DataContext = new GroupViewModel { Group = group };
                group.Header.OnLoaded();
                LoadHeaders(group.Items);
            }
        }

        public override string ToString()
        {
            return Show(items);
        }

        // Each group's key, then its header and items indented; each row its property values.
        static string Show(IEnumerable items)
        {
            return string.Join("\n", items.Cast<object>().Select(item => item is Group group
                ? group.Key + ("\n" + group.Header + "\n" + Show(group.Items)).Replace("\n", "\n    ")
                : string.Join(" | ", item.GetType().GetProperties().Select(property => property.GetValue(item)))));
        }
    }
}
