// Stand-in for Telerik's grid view column and cell (Telerik UI for WPF is served by no registry).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewCell : ContentControl
    {
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// The items of a grid.
    /// </summary>
    public class GridViewDataControl
    {
        public ObservableCollection<object> Items { get; } = new ObservableCollection<object>();
    }

    /// <summary>
    /// A grid column: it makes the cell of each item and remakes them on Refresh.
    /// </summary>
    public class GridViewColumn : INotifyPropertyChanged
    {
        private readonly List<GridViewCell> cells = new List<GridViewCell>();
        private GridViewDataControl dataControl;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The grid that the column has joined; null before that.
        /// </summary>
        public GridViewDataControl DataControl
        {
            get { return dataControl; }
            set
            {
                dataControl = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataControl)));
            }
        }

        public virtual FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            return new TextBlock { Text = $"{dataItem}" };
        }

        public GridViewCell CreateCell(object dataItem)
        {
            var cell = new GridViewCell { DataContext = dataItem };
            cell.Content = CreateCellElement(cell, dataItem);
            cells.Add(cell);
            return cell;
        }

        public void Refresh()
        {
            foreach (GridViewCell cell in cells)
                cell.Content = CreateCellElement(cell, cell.DataContext);
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChanged?.Invoke(this, args);
        }
    }
}
