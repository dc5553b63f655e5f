using System.Windows;
using System.Windows.Media;
using Infragistics.Documents.Excel;

namespace Infragistics.Windows.Text
{
    internal static class WpfTextUtilities
    {
        private const double SuperSubscriptScale = 2d / 3;

        /// <summary>
        /// When true, superscript and subscript text is placed by WPF's baseline alignment, which
        /// only fonts with superscript and subscript metrics honor; when false, by a text effect.
        /// </summary>
        internal static bool UseBaselineAlignmentForSuperSubscript;

        /// <summary>
        /// Returns the baseline alignment of the style and shrinks fontSize for raised or lowered
        /// text.
        /// </summary>
        internal static BaselineAlignment GetBaselineAlignment(FontSuperscriptSubscriptStyle style, ref double fontSize)
        {
            switch (style)
            {
                case FontSuperscriptSubscriptStyle.Superscript:
                    fontSize *= SuperSubscriptScale;
                    return BaselineAlignment.Superscript;
                case FontSuperscriptSubscriptStyle.Subscript:
                    fontSize *= SuperSubscriptScale;
                    return BaselineAlignment.Subscript;
                default:
                    return BaselineAlignment.Baseline;
            }
        }

        /// <summary>
        /// Returns null for text on the baseline; otherwise shrinks fontSize and returns an effect
        /// that moves the text by baselineOffset, so that the top of the smaller capitals meets the
        /// top of the full size ones (superscript) or their baseline drops as far (subscript).
        /// </summary>
        internal static TextEffectCollection CreateSuperSubscriptEffects(Typeface typeface, ref double fontSize, FontSuperscriptSubscriptStyle style, ref double baselineOffset)
        {
            if (style != FontSuperscriptSubscriptStyle.Superscript && style != FontSuperscriptSubscriptStyle.Subscript)
                return null;

            var shift = typeface.CapsHeight * fontSize * (1 - SuperSubscriptScale);
            fontSize *= SuperSubscriptScale;
            baselineOffset = style == FontSuperscriptSubscriptStyle.Superscript ? -shift : shift;

            var effects = new TextEffectCollection();
            effects.Add(new TextEffect(new TranslateTransform(0, baselineOffset), null, null, 0, int.MaxValue));
            return effects;
        }

        /// <summary>
        /// Returns the strikethrough and underlines in the brush and thickness, moved down by
        /// baselineOffset, frozen when freeze is true.
        /// </summary>
        internal static TextDecorationCollection CreateTextDecorations(bool strikeThrough, FontUnderlineStyle underlineStyle, Brush brush, double thickness, bool freeze, double baselineOffset)
        {
            var decorations = new TextDecorationCollection();
            var pen = new Pen(brush, thickness);

            if (strikeThrough)
                decorations.Add(new TextDecoration(TextDecorationLocation.Strikethrough, pen, baselineOffset, TextDecorationUnit.Pixel, TextDecorationUnit.Pixel));

            if (underlineStyle == FontUnderlineStyle.Single || underlineStyle == FontUnderlineStyle.Double)
                decorations.Add(new TextDecoration(TextDecorationLocation.Underline, pen, baselineOffset, TextDecorationUnit.Pixel, TextDecorationUnit.Pixel));

            if (underlineStyle == FontUnderlineStyle.Double)
                decorations.Add(new TextDecoration(TextDecorationLocation.Underline, pen, baselineOffset + 2 * thickness, TextDecorationUnit.Pixel, TextDecorationUnit.Pixel));

            if (freeze)
                decorations.Freeze();

            return decorations;
        }
    }
}
