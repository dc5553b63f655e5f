using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Infragistics.Documents.Excel;
using Infragistics.Windows.Text;
using Bitmap = System.Drawing.Bitmap;

namespace Infragistics.Controls.Grids.Core
{
    internal static class SpreadsheetUtilities
    {
        internal static Brush CreateBrush(Color color)
        {
            var brush = new SolidColorBrush(color);
            brush.Freeze();
            return brush;
        }

        /// <summary>
        /// Returns the kept brush of the color, black when it is automatic.
        /// </summary>
        internal static Brush CreateBrush(Workbook workbook, WorkbookColorInfo colorInfo)
        {
            return WorkbookBrushFactory.CachedSolidColorBrush.CreateBrush(colorInfo);
        }

        internal static Brush CreateCellFillBrush(CellFill fill)
        {
            var color = fill.Color;
            return CreateBrush(Color.FromArgb(color.A, color.R, color.G, color.B));
        }

        /// <summary>
        /// A thin pen is one device pixel wide at the dpi.
        /// </summary>
        internal static Pen CreateBorderPen(CellBorderPen borderStyle, Brush brush, double dpi)
        {
            return new Pen(brush, 96 / dpi);
        }

        internal static Pen CreateCustomGridlinePen(Brush brush)
        {
            return new Pen(brush, 1);
        }

        /// <summary>
        /// Encodes the bitmap in the format and decodes it as a WPF image; null when either fails.
        /// </summary>
        internal static ImageSource ConvertToImageSource(Bitmap bitmap, ImageFormat format)
        {
            try
            {
                using (var stream = new MemoryStream())
                {
                    bitmap.Save(stream, format);
                    stream.Position = 0;

                    var image = new BitmapImage();
                    image.BeginInit();
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = stream;
                    image.EndInit();
                    image.Freeze();
                    return image;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a brush that tiles the image, each tile the image's pixel size at the dpi.
        /// </summary>
        internal static Brush CreateTileBrush(ImageSource imageSource, double dpiX, double dpiY)
        {
            var bitmap = (BitmapSource)imageSource;
            var brush = new ImageBrush(imageSource);
            brush.TileMode = TileMode.Tile;
            brush.ViewportUnits = BrushMappingMode.Absolute;
            brush.Viewport = new Rect(0, 0, bitmap.PixelWidth * 96 / dpiX, bitmap.PixelHeight * 96 / dpiY);
            brush.Freeze();
            return brush;
        }

        internal static FontFamily GetFontFamily(string name)
        {
            return new FontFamily(name);
        }

        /// <summary>
        /// Twenty twips make a point, and 72 points are 96 logical pixels.
        /// </summary>
        internal static double ConvertTwipsToLogicalPixels(int twips)
        {
            return twips / 20d * 96 / 72;
        }

        internal static FormattedText CreateHeaderFormattedText(string text, IGTextRunProperties textRunProperties)
        {
            return new FormattedText(text, textRunProperties.CultureInfo, FlowDirection.LeftToRight, textRunProperties.Typeface, textRunProperties.FontRenderingEmSize, textRunProperties.ForegroundBrush, 1);
        }
    }
}
