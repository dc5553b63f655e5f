/*
 * Holds a cell's tool tip content and kind, and raises PropertyChanged with the property's name
 * only when either is set to a different value. ExternalObject is a plain slot set without notice.
 */
using System.ComponentModel;

namespace Infragistics.Controls.Grids.Core
{
    /// <summary>
    /// The tool tip to show for a cell; the public wrapper listens for its change notices.
    /// </summary>
    internal class SpreadsheetToolTipContext : INotifyPropertyChanged
    {
        private object _toolTip;
        private SpreadsheetToolTipType _toolTipType;

        public event PropertyChangedEventHandler PropertyChanged;

        internal object ExternalObject { get; set; }

        internal object ToolTip
        {
            get { return _toolTip; }
            set
            {
                // The static Equals handles null and compares by value, so setting equal content
                // again raises no event.
                if (!Equals(_toolTip, value))
                {
                    _toolTip = value;
                    OnPropertyChanged("ToolTip");
                }
            }
        }

        internal SpreadsheetToolTipType ToolTipType
        {
            get { return _toolTipType; }
            set
            {
                if (_toolTipType != value)
                {
                    _toolTipType = value;
                    OnPropertyChanged("ToolTipType");
                }
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            // Reading the handler into a local first keeps it from turning null between the check
            // and the call.
            var handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
