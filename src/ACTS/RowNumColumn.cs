/*
 * Grid column that shows each row's 1-based position in the grid's Items instead of a data value.
 * Its cells are refreshed whenever items are removed, so the numbers after a removed row close up.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

using System.Windows.Controls;

namespace ACTS
{
    public class RowNumColumn : Telerik.Windows.Controls.GridViewColumn
    {
        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            // Reuses the cell's existing TextBlock when there is one. The number is IndexOf + 1,
            // so the first item shows 1, and an item not found in Items shows 0.
            if (!(cell.Content is TextBlock textBlock))
                textBlock = new TextBlock();
            textBlock.Text = string.Format("{0}", DataControl.Items.IndexOf(dataItem) + 1);
            return textBlock;
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            // Hooks the Items collection only when the DataControl property changes to a non-null
            // control that has Items.
            if (args.PropertyName != "DataControl" || DataControl == null)
                return;

            if (DataControl.Items != null)
                DataControl.Items.CollectionChanged += (s, e) =>
                {
                    if (e.Action == NotifyCollectionChangedAction.Remove)
                        Refresh();
                };
        }
    }
}
