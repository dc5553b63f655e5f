using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;

namespace Infragistics.Windows.Text
{
    /// <summary>
    /// The look of a run of text.
    /// </summary>
    internal class IGTextRunProperties : TextRunProperties
    {
        private readonly Typeface _typeface;
        private readonly double _fontSize;
        private readonly Brush _foreground;
        private readonly CultureInfo _cultureInfo;
        private readonly Brush _background;
        private readonly BaselineAlignment _baselineAlignment;
        private readonly TextDecorationCollection _textDecorations;
        private readonly TextEffectCollection _textEffects;

        internal IGTextRunProperties(Typeface typeface, double fontSize, Brush foreground, CultureInfo cultureInfo, Brush background, BaselineAlignment baselineAlignment, TextDecorationCollection textDecorations, TextEffectCollection textEffects)
        {
            _typeface = typeface;
            _fontSize = fontSize;
            _foreground = foreground;
            _cultureInfo = cultureInfo;
            _background = background;
            _baselineAlignment = baselineAlignment;
            _textDecorations = textDecorations;
            _textEffects = textEffects;
        }

        public override Typeface Typeface { get { return _typeface; } }
        /// <summary>
        /// Both the rendering and hinting em sizes return this one size, so hinting is done at the
        /// size the text is drawn.
        /// </summary>
        public override double FontRenderingEmSize { get { return _fontSize; } }
        public override double FontHintingEmSize { get { return _fontSize; } }
        public override Brush ForegroundBrush { get { return _foreground; } }
        public override CultureInfo CultureInfo { get { return _cultureInfo; } }
        public override Brush BackgroundBrush { get { return _background; } }
        public override BaselineAlignment BaselineAlignment { get { return _baselineAlignment; } }
        public override TextDecorationCollection TextDecorations { get { return _textDecorations; } }
        public override TextEffectCollection TextEffects { get { return _textEffects; } }
    }
}
