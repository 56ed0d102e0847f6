// Stand-in for Telerik's RadFilePathPicker (Telerik UI for WPF is served by no registry).
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls.FileDialogs;

namespace Telerik.Windows.Controls
{
    public enum FilePathPickerDisplayMode
    {
        Combined
    }

    /// <summary>
    /// A text box for a folder path and a button that picks the folder with RadOpenFolderDialog.
    /// </summary>
    public class RadFilePathPicker : UserControl
    {
        public static readonly DependencyProperty FilePathProperty = DependencyProperty.Register(
            nameof(FilePath), typeof(string), typeof(RadFilePathPicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        private readonly RadOpenFolderDialog dialog = new RadOpenFolderDialog();
        private readonly TextBox textBox = new TextBox { VerticalContentAlignment = VerticalAlignment.Center };

        public RadFilePathPicker()
        {
            var button = new Button { Content = "...", Width = 30 };
            button.Click += (sender, e) => ChooseFolder();
            DockPanel.SetDock(button, Dock.Right);
            textBox.SetBinding(TextBox.TextProperty, new Binding(nameof(FilePath))
            {
                Source = this,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            var panel = new DockPanel();
            panel.Children.Add(button);
            panel.Children.Add(textBox);
            Content = panel;
        }

        public event EventHandler<DialogOpeningEventArgs> DialogOpening;

        public string FilePath
        {
            get { return (string)GetValue(FilePathProperty); }
            set { SetValue(FilePathProperty, value); }
        }

        /// <summary>
        /// Shown as the text box's tooltip.
        /// </summary>
        public string Watermark
        {
            get { return textBox.ToolTip as string; }
            set { textBox.ToolTip = value; }
        }

        /// <summary>
        /// DisplayMode is only stored in this stub and changes nothing on screen, unlike Telerik's
        /// picker, where it sets how the path box and buttons are laid out.
        /// </summary>
        public FilePathPickerDisplayMode DisplayMode { get; set; }

        private void ChooseFolder()
        {
            DialogOpening?.Invoke(this, new DialogOpeningEventArgs(dialog));
            if (dialog.ShowDialog() == true)
                FilePath = dialog.FileName;
        }
    }
}
