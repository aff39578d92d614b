// Stand-in for the Silverlight controls (System.Windows.Controls): nothing draws here, so each
// control prints what the screen would show as text.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Portable.Xaml;
using Portable.Xaml.Markup;

namespace System.Windows.Controls
{
    [ContentProperty("Content")]
    public class UserControl : FrameworkElement
    {
        public FrameworkElement Content { get; set; }

        internal override void OnLoaded()
        {
            base.OnLoaded();
            Content.OnLoaded();
        }

        public override string ToString()
        {
            return Content.ToString();
        }
    }

    [ContentProperty("Children")]
    public class Grid : FrameworkElement
    {
        public List<FrameworkElement> Children { get; } = new List<FrameworkElement>();

        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();

        public static void SetColumn(FrameworkElement element, int value)
        {
            AttachablePropertyServices.SetProperty(element, new AttachableMemberIdentifier(typeof(Grid), "Column"), value);
        }

        internal override void OnLoaded()
        {
            base.OnLoaded();
            Children.ForEach(child => child.OnLoaded());
        }

        /// <summary>
        /// Silverlight's Grid gives its type name as its text, but this stub joins its children's
        /// text one per line, so the grid's content prints instead.
        /// </summary>
        public override string ToString()
        {
            return string.Join("\n", Children);
        }
    }

    public class ColumnDefinition
    {
    }

    public class ListBox : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        public string DisplayMemberPath { get; set; }

        // The items on one line, each by its DisplayMemberPath where one is set.
        public override string ToString()
        {
            return string.Join(", ", ItemsSource.Cast<object>().Select(item => DisplayMemberPath == null ? item : item.GetType().GetProperty(DisplayMemberPath).GetValue(item)));
        }
    }
}
