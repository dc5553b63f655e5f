/*
 * Wraps a bitmap used as a background image and turns it into a WPF tile brush on demand. The
 * brush is rebuilt only when the requested horizontal DPI differs from the one recorded at the
 * last build; otherwise the stored brush is returned.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Brush = System.Windows.Media.Brush;

namespace Infragistics.Controls.Grids.Core
{
    internal class SpreadsheetImageBackground
    {
        private readonly Bitmap _bitmap;
        private Brush _brush;
        /// <summary>
        /// NaN compares unequal to every value, so the first ToBrush call always takes the build
        /// path.
        /// </summary>
        private double _brushDpi = double.NaN;
        private readonly ImageFormat _preferredFormat;

        internal SpreadsheetImageBackground(Bitmap bitmap, ImageFormat preferredFormat)
        {
            _bitmap = bitmap;
            _preferredFormat = preferredFormat;
        }

        internal Bitmap Bitmap { get { return _bitmap; } }
        internal double PixelWidth { get { return _bitmap.Width; } }
        internal double PixelHeight { get { return _bitmap.Height; } }

        internal Brush ToBrush(double dpiX, double dpiY)
        {
            if (dpiX != _brushDpi)
            {
                // The DPI is recorded before conversion. If the bitmap is null or yields no image
                // source, the old brush is kept, and later calls at this DPI do not retry.
                _brushDpi = dpiX;

                if (_bitmap != null)
                {
                    var imageSource = SpreadsheetUtilities.ConvertToImageSource(_bitmap, _preferredFormat);

                    if (imageSource != null)
                        _brush = SpreadsheetUtilities.CreateTileBrush(imageSource, dpiX, dpiY);
                }
            }

            return _brush;
        }
    }
}
