// Stand-in for Telerik's RadWindow (Telerik UI for WPF is served by no registry).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// A window whose Header is its title and whose Icon may be an Image.
    /// </summary>
    public class RadWindow : Window
    {
        public object Header
        {
            get { return Title; }
            set { Title = value?.ToString(); }
        }

        public new object Icon
        {
            get { return base.Icon; }
            set { base.Icon = value is Image image ? image.Source : value as ImageSource; }
        }
    }
}
