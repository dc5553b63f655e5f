using System.Drawing;

namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// The solid color that fills a cell.
    /// </summary>
    internal class CellFill
    {
        private readonly Color _color;

        internal CellFill(Color color)
        {
            _color = color;
        }

        internal Color Color { get { return _color; } }
    }
}
