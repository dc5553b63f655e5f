using System.Windows.Media;

namespace Infragistics.Controls.Grids.Core
{
    /// <summary>
    /// The resources used when none are provided: a brush for each resource id.
    /// </summary>
    internal class SpreadsheetDefaultResourceProvider : ISpreadsheetResourceProvider
    {
        private readonly Brush _automaticGridline = SpreadsheetUtilities.CreateBrush(Colors.LightGray);

        public object this[SpreadsheetResourceId id]
        {
            get { return id == SpreadsheetResourceId.AutomaticGridline ? _automaticGridline : null; }
        }
    }
}
