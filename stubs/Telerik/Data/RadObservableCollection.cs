// Stand-in for Telerik's RadObservableCollection (Telerik UI for WPF is served by no registry).
using System.Collections.Specialized;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Telerik.Windows.Data
{
    /// <summary>
    /// An observable collection whose change events can be held back and replaced by one Reset.
    /// </summary>
    public class RadObservableCollection<T> : ObservableCollection<T>
    {
        private bool suspended;

        public void SuspendNotifications() => suspended = true;

        public void ResumeNotifications()
        {
            suspended = false;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (!suspended)
                base.OnCollectionChanged(e);
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (!suspended)
                base.OnPropertyChanged(e);
        }
    }
}
