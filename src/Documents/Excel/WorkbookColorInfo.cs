using System.Drawing;

namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// A font's color, or automatic when it has none.
    /// </summary>
    internal class WorkbookColorInfo
    {
        internal static readonly WorkbookColorInfo Automatic = new WorkbookColorInfo(null);

        private readonly Color? _color;

        internal WorkbookColorInfo(Color? color)
        {
            _color = color;
        }

        internal Color? Color { get { return _color; } }
    }
}
