/*
 * Code-behind for the main window. The constructor sets the title from the entry assembly's
 * version. The output-folder picker is prepared the first time it opens. The About command shows a
 * modal box that a ten-second DispatcherTimer closes, with a build date taken from the linker
 * timestamp in the loaded image's PE header. The window also opens the help viewer, closes the app
 * through an always-enabled command, and keeps the message box scrolled to the newest text.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.FileDialogs;

namespace ACTS
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            var name = Assembly.GetEntryAssembly().GetName();
            Title = $"CYLAVIK Automated Consistency Test Suite Tool v{name.Version}";
        }

        /// <summary>
        /// Setup runs only on the first opening of the folder picker, because the handler
        /// unsubscribes itself at the end. The dialog starts in the chosen folder if that folder
        /// exists, otherwise at the root of C:, and the current user's Desktop, Documents and
        /// Downloads folders are added as shortcut places.
        /// </summary>
        private void OutputFolder_DialogOpening(object sender, DialogOpeningEventArgs e)
        {
            e.Dialog.InitialSelectedLayout = LayoutType.Details;
            e.Dialog.InitialDirectory = Directory.Exists(OutputFolder.FilePath) ? OutputFolder.FilePath : "C:\\";
            var userFolder = $"C:\\Users\\{Environment.UserName}";
            e.Dialog.CustomPlaces.Add($"{userFolder}\\Desktop\\");
            e.Dialog.CustomPlaces.Add($"{userFolder}\\Documents\\");
            e.Dialog.CustomPlaces.Add($"{userFolder}\\Downloads\\");
            OutputFolder.DialogOpening -= OutputFolder_DialogOpening;
        }

        private void About_Click(object sender, RadRoutedEventArgs e)
        {
            var buildDate = GetLinkerDateTime(Assembly.GetEntryAssembly());
            var text = $"Example Transport Agency{Environment.NewLine}" +
                $"Automated Consistency Test Suite Tool{Environment.NewLine}" +
                $"Version {Assembly.GetEntryAssembly().GetName().Version}{Environment.NewLine}{Environment.NewLine}" +
                $"Built on {buildDate:MMMM d, yyyy}";
            var uri = new Uri("pack://application:,,,/Images/icon.ico", UriKind.RelativeOrAbsolute);
            var icon = new Image
            {
                Width = 30,
                Height = 30,
                Source = BitmapFrame.Create(uri)
            };
            var aboutWindow = new RadWindow
            {
                Icon = icon,
                Header = "               About ACTS",
                Width = 330,
                Height = 200,
                FontSize = 14,
                FontWeight = FontWeights.DemiBold,
                ResizeMode = ResizeMode.NoResize,
                Content = new Telerik.Windows.Controls.Label
                {
                    Content = text,
                },
                Padding = new Thickness(10, 0, 0, 0),
                Owner = this,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };

            // The timer carries the About window in its Tag so the static TimerTick can close it.
            // It is started before ShowDialog because that call does not return until the window
            // closes.
            var closeWindowTimer = new DispatcherTimer
            {
                Tag = aboutWindow,
                Interval = TimeSpan.FromSeconds(10)
            };
            closeWindowTimer.Tick += TimerTick;
            closeWindowTimer.Start();

            aboutWindow.ShowDialog();
        }

        /// <summary>
        /// Stops and detaches the timer before closing, so it acts only once. The type checks make
        /// it ignore any sender that is not a DispatcherTimer holding a RadWindow.
        /// </summary>
        private static void TimerTick(object sender, EventArgs e)
        {
            if (sender is DispatcherTimer timer)
            {
                if (timer.Tag is RadWindow window)
                {
                    timer.Stop();
                    timer.Tick -= TimerTick;
                    window.Close();
                }
            }
        }

        /// <summary>
        /// Reads the build time from the module image mapped in memory. The 32-bit value at offset
        /// 0x3C gives the PE header's offset, and the TimeDateStamp lies 8 bytes past it, counted
        /// in seconds since 1970-01-01 UTC. For example, a stamp of 86400 gives one day after that
        /// start, which is then converted to tzi or, when tzi is null, to local time.
        /// </summary>
        private static DateTime GetLinkerDateTime(Assembly assembly, TimeZoneInfo tzi = null)
        {
            var instance = Marshal.GetHINSTANCE(assembly.ManifestModule);

            // IntPtr.Zero - 1 is -1, which GetHINSTANCE returns when the module has no instance
            // handle.
            if (instance == IntPtr.Zero - 1)
                throw new Exception("Failed to get HINSTANCE.");

            var peHeader = Marshal.ReadInt32(instance, 0x3C);
            var linkerTimestamp = Marshal.ReadInt32(instance, peHeader + 8);
            var start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            return TimeZoneInfo.ConvertTimeFromUtc(start.AddSeconds(linkerTimestamp), tzi ?? TimeZoneInfo.Local);
        }

        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {
            var helpViewer = new HelpViewer();
            helpViewer.Show();
        }

        private void CloseApp(object target, ExecutedRoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The close command can always execute, so any control bound to it stays enabled.
        /// </summary>
        private void CloseAppCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Scrolls on every text change so the most recently appended message stays visible.
        /// </summary>
        private void MessageTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            MessageTextBox.ScrollToEnd();
        }
    }
}
