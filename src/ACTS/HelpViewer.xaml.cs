using System.Windows;

namespace ACTS
{
    /// <summary>
    /// Tells how to use ACTS.
    /// </summary>
    public partial class HelpViewer : Window
    {
        public HelpViewer()
        {
            InitializeComponent();
        }
    }
}
