/*
 * Implements the render cache for WPF. It keeps brushes per cell fill, pens per border style and
 * brush, text run properties per font and foreground key, and formatted text per text, width,
 * alignment, wrapping and run properties. Plain-text creation resolves a foreground brush, gets
 * shared run properties, then looks up or builds formatted text, wrapped in a WpfSpreadsheetText.
 * Keys compare brushes and run properties by reference, so hits depend on the same instances being
 * passed back. Clear drops fills, pens and formatted texts; run properties are discarded only when
 * the baseline-alignment setting changes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using Infragistics.Documents.Excel;
using Infragistics.Windows.Controls;
using Infragistics.Windows.Text;
using Size = System.Windows.Size;

namespace Infragistics.Controls.Grids.Core
{
    internal class WpfSpreadsheetRenderCache : SpreadsheetRenderCache
    {
        internal readonly XamSpreadsheet Control;
        private readonly Workbook _workbook;
        private readonly Dictionary<CellFill, Brush> _cellFillBrushes;
        private readonly Dictionary<Tuple<CellBorderPen, Brush>, Pen> _pens;
		private readonly Dictionary<IGFormattedTextKey, IGFormattedText> _cachedFormattedTexts;
        /// <summary>
        /// Not readonly because GetTextRunProperties replaces the whole dictionary when the
        /// superscript/subscript mode changes.
        /// </summary>
        private Dictionary<IGTextRunPropertiesKey, IGTextRunProperties> _cachedTextRunProperties;
        /// <summary>
        /// Setting value that the current _cachedTextRunProperties entries were built under.
        /// </summary>
        private bool _lastUseBaselineAlignmentForSuperSubscript;

        /// <summary>
        /// Passing false means this cache does not ask for a remeasure after the zoom level
        /// changes.
        /// </summary>
        internal WpfSpreadsheetRenderCache(XamSpreadsheet control)
            : base(false)
        {
            Control = control;
            _workbook = control.Implementation.Workbook;
            _cellFillBrushes = new Dictionary<CellFill, Brush>();
            _pens = new Dictionary<Tuple<CellBorderPen, Brush>, Pen>();
            _cachedFormattedTexts = new Dictionary<IGFormattedTextKey, IGFormattedText>();
            _cachedTextRunProperties = new Dictionary<IGTextRunPropertiesKey, IGTextRunProperties>();
        }

        protected override Workbook Workbook { get { return _workbook; } }

        public override double CalculateHeaderTextWidth(SpreadsheetScrollRegion scrollRegion, string text)
        {
            // A null foreground makes GetTextRunProperties derive the brush from the header font's
            // color.
            Brush foreground = null;
            var textRunProperties = GetTextRunProperties(scrollRegion.HeaderFont, ref foreground);
            var formattedText = SpreadsheetUtilities.CreateHeaderFormattedText(text, textRunProperties);
            return formattedText.Width;
        }

		/// <summary>
		/// _cachedTextRunProperties is left intact here; it is reset only by a change of the
		/// baseline-alignment setting.
		/// </summary>
		protected override void ClearOverride()
		{
            _cellFillBrushes.Clear();
			_pens.Clear();
            _cachedFormattedTexts.Clear();
        }

		public override TextMetricsProviderBase CreateDisplayTextMetricsProvider()
		{
			// A new provider per call; the base class decides whether it is shared for a measure
			// pass.
			return new WpfTextMetricsProvider(Control.Implementation.Workbook, true);
		}

	    /// <summary>
	    /// Rich-text path: builds the formatted text directly each call instead of going through
	    /// _cachedFormattedTexts.
	    /// </summary>
	    public override SpreadsheetText CreateSpreadsheetText(FormattedString fs, WorksheetCellFormatData format, double availableWidth, IGTextAlignment textAlignment, bool wrapText, bool isVisitedHyperlink, double zoomFactor, ref Color foreground)
	    {
            // Visited hyperlinks get the followed-hyperlink brush factory, so their runs use that
            // brush set.
            IWorkbookBrushFactory brushFactory = isVisitedHyperlink ? WorkbookBrushFactory.CachedSolidColorBrushForFollowedHyperlinks : WorkbookBrushFactory.CachedSolidColorBrush;

            var textSource = new FormattedStringTextSource(fs, format, !wrapText, brushFactory);
            // Run properties come from the font at character index 0, resolved against the cell
            // format.
            var font = new FormattedStringFontResolved(fs.GetFont(0), format);
            var textWrapping = wrapText ? TextWrapping.Wrap : TextWrapping.NoWrap;

            // there are certain font colors which can be used in the formatting of the string like white or yellow which needs a color number to be created
            var isEmpty = Utilities.ColorIsEmpty(foreground);
            Brush foregroundBrush = isEmpty ? null : SpreadsheetUtilities.CreateBrush(foreground);
            
            var textRun = GetTextRunProperties(font, ref foregroundBrush);

            // When the caller passed an empty color, the color of the brush resolved from the font
            // is written back through the ref parameter. A non-solid brush leaves it empty.
            if (isEmpty)
            {
                if (foregroundBrush is SolidColorBrush)
                    foreground = ((SolidColorBrush)foregroundBrush).Color;
            }

            var paraProps = new IGTextParagraphProperties(FlowDirection.LeftToRight, textRun, textWrapping, textAlignment);
            IGFormattedText text = new MultilineFormattedText(textSource, textRun, paraProps, availableWidth, textSource.Length);

            return new WpfSpreadsheetText(text, textRun);
        }

		public override SpreadsheetText CreateSpreadsheetText(string text, WorksheetCellFormatData format, double availableWidth, IGTextAlignment textAlignment, bool wrapText, bool isVisitedHyperlink, double zoomFactor, ref Color foreground)
		{
			var textWrapping = wrapText ? TextWrapping.Wrap : TextWrapping.NoWrap;

			// there are certain font colors which can be used in the formatting of the string like white or yellow which needs a color number to be created
            var isEmpty = Utilities.ColorIsEmpty(foreground);
            Brush foregroundBrush = isEmpty ? null : SpreadsheetUtilities.CreateBrush(foreground);

            var textRun = GetTextRunProperties(new ResolvedWorksheetCellFormatDataFont(format), ref foregroundBrush);

            if (isEmpty)
            {
                if (foregroundBrush is SolidColorBrush)
                    foreground = ((SolidColorBrush)foregroundBrush).Color;
            }

			// Unlike the rich-text overload, this path reuses cached formatted text.
			var formattedText = GetFormattedText(text, availableWidth, textAlignment, textWrapping, textRun);

			return new WpfSpreadsheetText(formattedText, textRun);
		}

		/// <summary>
		/// Lookup succeeds only when the same run-properties instance is passed. That holds for
		/// instances from GetTextRunProperties while its cache is unchanged.
		/// </summary>
		internal IGFormattedText GetFormattedText(string displayText, double availableWidthUsed, IGTextAlignment textAlignment, TextWrapping textWrapping, IGTextRunProperties textRunProps)
		{
			IGFormattedText ft;

			var formattedTextKey = new IGFormattedTextKey(displayText, availableWidthUsed, textAlignment, textWrapping, textRunProps);

			if (_cachedFormattedTexts.TryGetValue(formattedTextKey, out ft))
				return ft;
			
			// formatted text is not cached so add it
			var textSource = new StringTextSource(displayText, 0, displayText.Length, textRunProps);

			var paraProps = new IGTextParagraphProperties(FlowDirection.LeftToRight, textRunProps, textWrapping, textAlignment);

			// The assignment expression yields the stored text, so it is cached and returned in
			// one step.
			return _cachedFormattedTexts[formattedTextKey] =
				new MultilineFormattedText(textSource, textRunProps, paraProps, availableWidthUsed, textSource.Length);
		}

		/// <summary>
		/// The cache is rebuilt when the global setting flips, because CreateTextRunProperties
		/// builds different baseline and effect data under each mode. Entries made under the old
		/// mode would no longer match. The field's default of false means no rebuild on first use
		/// while the setting is false.
		/// </summary>
		internal IGTextRunProperties GetTextRunProperties(IWorkbookFont font, ref Brush foreground)
        {
            if (_cachedTextRunProperties == null
                || _lastUseBaselineAlignmentForSuperSubscript != WpfTextUtilities.UseBaselineAlignmentForSuperSubscript)
            {
                _lastUseBaselineAlignmentForSuperSubscript = WpfTextUtilities.UseBaselineAlignmentForSuperSubscript;
                _cachedTextRunProperties = new Dictionary<IGTextRunPropertiesKey, IGTextRunProperties>();
            }

            // the only times we don't use the foreground is when the cell itself was formatted and
            // a foreground brush will have been created and cached by that function
            if (foreground == null)
            {
                // The brush derived from the font color is handed back through the ref parameter,
                // so callers learn the brush actually used.
                foreground = SpreadsheetUtilities.CreateBrush(_workbook, font.ColorInfo);
            }

            IGTextRunProperties textRunProps;
            // The key compares the foreground by reference, so a different brush instance of the
            // same color makes a separate entry.
            IGTextRunPropertiesKey key = CreateTextRunPropertiesKey(font, foreground);

			if (_cachedTextRunProperties.TryGetValue(key, out textRunProps))
				return textRunProps;

			textRunProps = CreateTextRunProperties(key);

			_cachedTextRunProperties[key] = textRunProps;

			return textRunProps;
        }

        /// <summary>
        /// Creates run properties for text in the font and foreground, outside the cache.
        /// </summary>
        internal static IGTextRunProperties CreateTextRunProperties(IWorkbookFont font, Brush foreground)
        {
            return CreateTextRunProperties(CreateTextRunPropertiesKey(font, foreground));
        }

        /// <summary>
        /// Only ExcelDefaultableBoolean.True sets a flag; False and Default both map to false.
        /// </summary>
        private static IGTextRunPropertiesKey CreateTextRunPropertiesKey(IWorkbookFont font, Brush foreground)
        {
            return new IGTextRunPropertiesKey(
                font.Height, font.Name, foreground,
                italic: font.Italic == ExcelDefaultableBoolean.True,
                bold: font.Bold == ExcelDefaultableBoolean.True,
                strikeThrough: font.Strikeout == ExcelDefaultableBoolean.True,
                superSubStyle: font.SuperscriptSubscriptStyle,
                underlineStyle: font.UnderlineStyle);
        }

        private static IGTextRunProperties CreateTextRunProperties(IGTextRunPropertiesKey key)
        {
            var foreground = key.Foreground;
            var typeface = new Typeface(
                    SpreadsheetUtilities.GetFontFamily(key.FontName),
                    key.Italic ? FontStyles.Italic: FontStyles.Normal,
                    key.Bold ? FontWeights.Bold : FontWeights.Normal,
                    FontStretches.Normal);

            // Font height is in twips: at 15 twips per logical pixel, a 220-twip (11 pt) font
            // gives about 14.67 pixels.
            var fontSize = SpreadsheetUtilities.ConvertTwipsToLogicalPixels(key.FontHeight);

			var baselineOffset = 0d;
			// Thickness is taken from the full font size, before the super/subscript handling
			// below may shrink fontSize through its ref parameter.
			var correctedThickness = typeface.UnderlineThickness * fontSize;

			var baselineAlignment = BaselineAlignment.Baseline;
			TextEffectCollection textEffectCollection = null;

			// Either baseline alignment or text effects with a baseline offset place
			// super/subscript text. Both may reduce fontSize by ref.
			if (WpfTextUtilities.UseBaselineAlignmentForSuperSubscript)
			{
				baselineAlignment = WpfTextUtilities.GetBaselineAlignment(key.SuperscriptSubscriptStyle, ref fontSize);
			}
			else
			{
				textEffectCollection = WpfTextUtilities.CreateSuperSubscriptEffects(
					typeface, ref fontSize, key.SuperscriptSubscriptStyle, ref baselineOffset);
			}

			// In baseline-alignment mode baselineOffset stays 0, so the decorations sit at the
			// normal position.
			var textDecorations = WpfTextUtilities.CreateTextDecorations(
				key.StrikeThrough, key.UnderlineStyle, foreground, correctedThickness, false, baselineOffset);

			return new IGTextRunProperties(typeface, fontSize, foreground, CultureInfo.CurrentCulture, null, baselineAlignment, textDecorations, textEffectCollection);
        }

        public override double GetUnderlineHeight(WorksheetCellFormatData format, double dpiY)
        {
            Brush foreground = null;
            var textRunProperties = GetTextRunProperties(new ResolvedWorksheetCellFormatDataFont(format), ref foreground);
            return WpfTextMetricsProvider.GetUnderlineHeight(textRunProperties, dpiY);
        }

		/// <summary>
		/// A brush counts as transparent if it is solid with alpha 0, or if any brush has opacity
		/// 0. A null resource gives false.
		/// </summary>
		public override bool IsTransparentResource(SpreadsheetResourceId id)
		{
			Brush brush = (Brush)Control.ResourceProviderResolved[id];

			return (brush is SolidColorBrush && ((SolidColorBrush)brush).Color.A == 0) || brush != null && brush.Opacity == 0;
		}

        internal Brush ToBrush(CellFill fill)
        {
            Brush brush = null;

            // A null fill returns null without touching the cache.
            if (fill != null && !_cellFillBrushes.TryGetValue(fill, out brush))
                _cellFillBrushes[fill] = brush = SpreadsheetUtilities.CreateCellFillBrush(fill);

            return brush;
        }

		internal Pen ToPen(CellBorderPen borderStyle, Color color, double dpi)
		{
			// CellBorderPen.None means no border is drawn, so the caller gets a null pen.
			if (borderStyle == CellBorderPen.None)
				return null;

		    var brush = SpreadsheetUtilities.CreateBrush(color);
			return ToPen(borderStyle, brush, dpi);
		}

        /// <summary>
        /// Builds a new pen of the given width on each call, bypassing _pens.
        /// </summary>
        internal Pen ToPen(double penWidth, Color color, double dpi)
        {
	        var brush = SpreadsheetUtilities.CreateBrush(color);
            return new Pen(brush, penWidth);
        }

		internal Pen ToPen(CellBorderPen borderStyle, Brush brush, double dpi)
		{
			// The tuple's equality falls back to the brush's own Equals. Pens are shared per brush
			// instance, and a new brush of the same color misses the cache.
			var key = Tuple.Create(borderStyle, brush);

		    Pen pen;
			if (!_pens.TryGetValue(key, out pen))
				_pens[key] = pen = SpreadsheetUtilities.CreateBorderPen(borderStyle, brush, dpi);

			return pen;
		}

		private struct IGFormattedTextKey : IEquatable<IGFormattedTextKey>
		{
			/// <summary>
			/// Alignment goes in the high four bits and wrapping in the low four: alignment value 2
			/// with TextWrapping.Wrap (2) packs to 0x22. Each value must fit in four bits.
			/// </summary>
			private readonly byte TextInfo;
			/// <summary>
			/// For example, widths of 100.0000001 and 100.0 both become 100f and share an entry.
			/// </summary>
			private readonly float AvailableWidth;
			private readonly string DisplayText;
			private readonly IGTextRunProperties TextRunProperties;
			private readonly int _hashCode;

			internal IGFormattedTextKey(string displayText, double availableWidth, IGTextAlignment textAlignment, TextWrapping textWrapping, IGTextRunProperties runProperties)
			{
				// Run properties are required because Equals and the hash both depend on them.
				if (runProperties == null)
					throw new ArgumentNullException("runProperties");

				// Null and empty text share one entry.
				DisplayText = displayText ?? string.Empty;
				// Width is stored as float, and both equality and the hash use the float.
				AvailableWidth = (float)availableWidth;
				TextInfo = (byte)((((byte)textAlignment) << 4) | (byte)textWrapping);
				TextRunProperties = runProperties;

				// Hash computed once, since the fields never change after construction.
				_hashCode = AvailableWidth.GetHashCode() ^ (TextInfo.GetHashCode() << 5) ^ (runProperties.GetHashCode() << 10) ^ (DisplayText.GetHashCode() << 15);
			}

			public override bool Equals(object obj)
			{
				return obj is IGFormattedTextKey && Equals((IGFormattedTextKey)obj);
			}

			public override int GetHashCode()
			{
				return _hashCode;
			}

			public override string ToString()
			{
				return string.Format("Text:'{0}', Width:{1}, Alignment:{2}, Wrap:{3}, TextRun:{4}", DisplayText, AvailableWidth, (IGTextAlignment)((TextInfo >> 4) & 0xF), (TextWrapping)(TextInfo & 0xF), TextRunProperties);
			}

			public bool Equals(IGFormattedTextKey other)
			{
				// Run properties are compared by reference, cheap fields come first, and the
				// string comparison runs last.
				return ReferenceEquals(TextRunProperties, other.TextRunProperties)
					&& AvailableWidth == other.AvailableWidth
					&& TextInfo == other.TextInfo
					&& DisplayText == other.DisplayText;
			}
		}

        private struct IGTextRunPropertiesKey : IEquatable<IGTextRunPropertiesKey>
        {
            /// <summary>
            /// Data layout: bits 0–15 hold the font height in twips, bit 16 bold, 17 italic, 18
            /// strikethrough, bits 20–21 super/subscript style, and bits 22 and up the underline
            /// style.
            /// </summary>
            private const int BoldShift = 16;
            private const int ItalicShift = 17;
            private const int StrikeThroughShift = 18;
            private const int SuperSubShift = 20;
            private const int UnderlineShift = 22;

            private readonly int Data;
            internal readonly string FontName;
            internal readonly Brush Foreground;
            private readonly int _hashCode;

			internal IGTextRunPropertiesKey(int fontHeightInTwips, string fontName, Brush foreground, bool italic, bool bold, bool strikeThrough, FontSuperscriptSubscriptStyle superSubStyle, FontUnderlineStyle underlineStyle)
			{
				FontName = fontName ?? string.Empty;

				Foreground = foreground;

				// pack these values into 32bits
				int data = fontHeightInTwips;

                // For example, 220 twips in bold gives 220 | 65536 = 65756.
                if (bold)
                    data |= (1 << BoldShift);

                if (italic)
                    data |= (1 << ItalicShift);

                if (strikeThrough)
                    data |= (1 << StrikeThroughShift);

                // Read back through two-bit and six-bit masks, so larger enum values would bleed
                // into neighboring fields.
                data |= ((int)superSubStyle << SuperSubShift);
                data |= ((int)underlineStyle << UnderlineShift);

                Data = data;

				// BoldShift also serves as the shift that mixes the font name's hash into the
				// upper bits.
				_hashCode = Data.GetHashCode() ^ (FontName.GetHashCode() << BoldShift);
			}

			public override bool Equals(object obj)
			{
				return obj is IGTextRunPropertiesKey && Equals((IGTextRunPropertiesKey)obj);
			}

			public override int GetHashCode()
			{
				return _hashCode;
			}

			public override string ToString()
			{
				return string.Format("Font: {0}, Height:{1}, Bold:{2}, Italic:{3}, Strike:{4}, SuperscriptSubscriptStyle:{5}, UnderlineStyle:{6}", FontName, FontHeight, Bold, Italic, StrikeThrough, SuperscriptSubscriptStyle, UnderlineStyle);
			}

		    internal bool Bold { get { return ((Data >> BoldShift) & 0x1) == 1; } }
			/// <summary>
			/// Only the low 15 bits are read, so heights above 32767 twips do not round-trip.
			/// </summary>
			internal int FontHeight { get { return Data & 0x7FFF; } }
            internal bool Italic { get { return ((Data >> ItalicShift) & 0x1) == 1; } }
            internal bool StrikeThrough { get { return ((Data >> StrikeThroughShift) & 0x1) == 1; }}
            internal FontSuperscriptSubscriptStyle SuperscriptSubscriptStyle { get { return (FontSuperscriptSubscriptStyle) ((Data >> SuperSubShift) & 0x3); }}
            internal FontUnderlineStyle UnderlineStyle { get { return (FontUnderlineStyle) ((Data >> UnderlineShift) & 0x3f); }}

			public bool Equals(IGTextRunPropertiesKey other)
			{
				// Foreground equality is by reference, matching the key's use in
				// GetTextRunProperties.
				return Data == other.Data 
                    && ReferenceEquals(Foreground, other.Foreground) 
                    && FontName == other.FontName;
			}
		}
	}

    /// <summary>
    /// Abstract measured text size, so callers need not depend on the WPF text types.
    /// </summary>
    internal abstract class SpreadsheetText
    {
        public abstract double Height { get; }
        public abstract double Width { get; }
    }

    internal class WpfSpreadsheetText : SpreadsheetText
    {
        private readonly IGFormattedText _text;
        private readonly IGTextRunProperties _textRunProperties;

        internal WpfSpreadsheetText(IGFormattedText text, IGTextRunProperties textRunProperties)
        {
            _text = text;
            _textRunProperties = textRunProperties;
        }

        public override double Height { get { return _text.Height; } }
        /// <summary>
        /// Width counts trailing whitespace, so text ending in spaces measures wider than its
        /// visible glyphs.
        /// </summary>
        public override double Width { get { return _text.WidthIncludingTrailingWhitespace; } }
        public IGFormattedText Text { get { return _text; } }
        public IGTextRunProperties TextRunProperties { get { return _textRunProperties; } }
    }
}
