/*
 * Header control for a grid group. When loaded, it takes the group from its data context and binds
 * two lists to the items of that group or of its first subgroup.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace DemoGridHeader
{
    public partial class CustomHeader : UserControl
    {
        public CustomHeader()
        {
            InitializeComponent();

            this.Loaded += CustomHeader_Loaded;
        }

        private void CustomHeader_Loaded(object sender, RoutedEventArgs e)
        {
            Telerik.Windows.Data.IGroup group = ((Telerik.Windows.Controls.GridView.GroupViewModel)this.DataContext).Group;

            // A group without subgroups lists its own items; otherwise only the first subgroup's
            // items are shown, and any further subgroups are ignored.
            if (group.Subgroups.Count == 0)
            {
                listWeekNo.ItemsSource = group.Items;
                listWeekDescription.ItemsSource = group.Items;
            }
            else
            {
                listWeekNo.ItemsSource = group.Subgroups[0].Items.AsQueryable();
                listWeekDescription.ItemsSource = group.Subgroups[0].Items.AsQueryable();
            }
        }
    }
}
