using System.Windows.Media;
using Infragistics.Documents.Excel;

namespace Infragistics.Controls.Grids.Core
{
    /// <summary>
    /// Gives the brush that draws text of a color.
    /// </summary>
    internal interface IWorkbookBrushFactory
    {
        Brush CreateBrush(WorkbookColorInfo colorInfo);
    }
}
