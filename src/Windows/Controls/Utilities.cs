using System.Windows.Media;

namespace Infragistics.Windows.Controls
{
    internal static class Utilities
    {
        /// <summary>
        /// Returns true for a color that was never set.
        /// </summary>
        internal static bool ColorIsEmpty(Color color)
        {
            return color == default(Color);
        }
    }
}
