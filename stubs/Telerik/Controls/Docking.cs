// Stand-in for Telerik's docking controls (Telerik UI for WPF is served by no registry): pane
// groups show their panes as tabs, and split containers stack what they hold.
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public enum DockState
    {
        DockedLeft,
        DockedBottom
    }

    public class RadSplitContainer : DockPanel
    {
        public DockState InitialPosition { get; set; }
    }

    public class RadPaneGroup : TabControl
    {
    }

    public class RadPane : TabItem
    {
        public bool IsLocked { get; set; }
    }
}
