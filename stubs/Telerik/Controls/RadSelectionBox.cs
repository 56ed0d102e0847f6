// Stand-in for Telerik's RadSelectionBox (Telerik UI for WPF is served by no registry).
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// A list box whose SelectedItemsInternal follows the selected item both ways.
    /// </summary>
    public class RadSelectionBox : ListBox
    {
        public static readonly DependencyProperty SelectedItemsInternalProperty = DependencyProperty.Register(
            nameof(SelectedItemsInternal), typeof(object), typeof(RadSelectionBox),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((RadSelectionBox)d).SelectedItem = e.NewValue));

        public object SelectedItemsInternal
        {
            get { return GetValue(SelectedItemsInternalProperty); }
            set { SetValue(SelectedItemsInternalProperty, value); }
        }

        public bool IsMultiSelect
        {
            get { return SelectionMode != SelectionMode.Single; }
            set { SelectionMode = value ? SelectionMode.Extended : SelectionMode.Single; }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            SelectedItemsInternal = SelectedItem;
        }
    }
}
