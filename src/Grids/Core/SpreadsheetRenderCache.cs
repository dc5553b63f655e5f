/*
 * Provides the shared base for render caches. It holds keyed resources in a short-term and a
 * long-term dictionary and counts nested measure passes. During a measure pass it hands out one
 * shared text metrics provider. BeginMeasure and EndMeasure must be paired: when the count returns
 * to zero, OnEndMeasure disposes short-term resources and the provider's inner instance.
 * Short-term resources are also released by Clear and by disposing the object from
 * GetShortTermDisposableCache. Subclasses supply the workbook, text creation and their own
 * clearing.
 */
using Infragistics.Documents.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Infragistics.Controls.Grids.Core
{
    internal abstract class SpreadsheetRenderCache
    {
        /// <summary>
        /// Nesting depth of BeginMeasure calls not yet matched by EndMeasure.
        /// </summary>
        private int _measureCount;
        /// <summary>
        /// Values here are disposed, if they implement IDisposable, whenever short-term resources
        /// are released; long-term values are only dropped by Clear.
        /// </summary>
        private readonly Dictionary<object, object> _shortCachedResources;
        private readonly Dictionary<object, object> _longCachedResources;
        private MeasureTextMetricsProvider _measureTextProvider;
        private DisposableCache _disposableCache;

        internal readonly bool ShouldRemeasureAfterZoomLevelChanged;

        protected SpreadsheetRenderCache(bool shouldRemeasureAfterZoomLevelChanged)
        {
            ShouldRemeasureAfterZoomLevelChanged = shouldRemeasureAfterZoomLevelChanged;
            _shortCachedResources = new Dictionary<object, object>();
            _longCachedResources = new Dictionary<object, object>();
        }

        protected abstract Workbook Workbook { get; }
        public abstract double CalculateHeaderTextWidth(SpreadsheetScrollRegion scrollRegion, string text);
        protected bool IsInMeasure { get { return _measureCount > 0; } }
		protected abstract void ClearOverride();

		internal void BeginMeasure() { _measureCount++; }

		/// <summary>
		/// The key defaults to typeof(T), so without an explicit key each type holds one entry.
		/// Storing again under the same key overwrites the old value without disposing it.
		/// </summary>
		public T CacheResource<T>(bool isShortTerm, T value, object key = null)
			where T : class
		{
			return CacheResource(isShortTerm ? _shortCachedResources : _longCachedResources, value, key ?? typeof(T));
		}

		private T CacheResource<T>(Dictionary<object, object> dictionary, T value, object key) where T : class
		{
			dictionary[key] = value;
			return value;
		}

		/// <summary>
		/// Long-term entries are dropped without disposal, short-term ones are disposed, and then
		/// the subclass clears its own caches.
		/// </summary>
		public void Clear()
		{
			_longCachedResources.Clear();
			ReleaseShortTermResources();
			ClearOverride();
		}

		internal void EndMeasure()
		{
			--_measureCount;

			// Only the outermost EndMeasure triggers cleanup: Begin, Begin, End leaves the count
			// at 1 and does nothing; the next End reaches 0 and calls OnEndMeasure.
			if (_measureCount == 0)
				OnEndMeasure();
		}

	    internal TextMetricsProviderBase GetOrCreateDisplayTextMetricsProvider()
	    {
            // Outside a measure pass each call returns a new provider. Inside one, all callers
            // share a single wrapper until the pass ends.
            if (IsInMeasure)
            {
                if (_measureTextProvider == null)
                    _measureTextProvider = new MeasureTextMetricsProvider(CreateDisplayTextMetricsProvider(), Workbook);

                return _measureTextProvider;
            }

	        return CreateDisplayTextMetricsProvider();
	    }

		public abstract TextMetricsProviderBase CreateDisplayTextMetricsProvider();

		internal IDisposable GetShortTermDisposableCache()
		{
			// The same instance is returned every time, so it can be used in repeated using
			// blocks; each disposal releases the current short-term resources.
			return _disposableCache ?? (_disposableCache = new DisposableCache(this));
		}

		public T GetCachedResource<T>(bool isShortTerm, object key = null) where T : class
		{
			return GetCachedResource<T>(isShortTerm ? _shortCachedResources : _longCachedResources, key ?? typeof(T));
		}

		private T GetCachedResource<T>(Dictionary<object, object> dictionary, object key) where T : class
		{
			object value;
			dictionary.TryGetValue(key, out value);
			// A missing key yields null. A stored value of another type makes the cast throw
			// InvalidCastException.
			return (T)value;
		}

		private class DisposableCache : IDisposable
		{
			private readonly SpreadsheetRenderCache _cache;

			internal DisposableCache(SpreadsheetRenderCache cache) { _cache = cache; }

			public void Dispose() { _cache.ReleaseShortTermResources(); }
		}

		/// <summary>
		/// Forwards every query to InnerProvider. Its Dispose runs only the base disposal and
		/// leaves the inner provider alone; OnEndMeasure disposes the inner provider when the pass
		/// ends.
		/// </summary>
		private class MeasureTextMetricsProvider : TextMetricsProviderBase
        {
            internal readonly TextMetricsProviderBase InnerProvider;

            internal MeasureTextMetricsProvider(TextMetricsProviderBase innerProvider, Workbook workbook)
                :   base(workbook)
            {
                InnerProvider = innerProvider;
            }

            public override double GetDefaultRowHeight(WorksheetCellFormatData format)
            {
                return InnerProvider.GetDefaultRowHeight(format);
            }

            public override Size MeasureText(WorksheetCellFormatData format, string text, Size? proposedSize = null, bool scaleForDpi = true, bool forceSingleLine = false)
            {
                return InnerProvider.MeasureText(format, text, proposedSize, scaleForDpi, forceSingleLine);
            }

            public override double GetUnderlineHeight(WorksheetCellFormatData format)
            {
                return InnerProvider.GetUnderlineHeight(format);
            }

            public override bool IsDisplayProvider { get { return InnerProvider.IsDisplayProvider; } }

            public override string ToString()
            {
                return InnerProvider.ToString();
            }

            public override void Dispose()
            {
                base.Dispose();
            }
        }

        public virtual void OnEndMeasure()
		{
			ReleaseShortTermResources();

			if (_measureTextProvider != null)
			{
                // The field is cleared before disposal, so the next measure pass creates a fresh
                // wrapper and inner provider.
                var measureTextProvider = _measureTextProvider;
                _measureTextProvider = null;

                measureTextProvider.InnerProvider.Dispose();
			}
		}

		internal void ReleaseShortTermResources()
		{
			// Values are copied and the dictionary cleared before any Dispose runs. Disposal code
			// that touches this cache then sees an empty dictionary, and the enumeration is never
			// invalidated.
			var valuesToDispose = _shortCachedResources.Values.ToArray();
			_shortCachedResources.Clear();

			// Values that are not IDisposable are simply dropped.
			foreach (var disposable in valuesToDispose.OfType<IDisposable>())
			{
				disposable.Dispose();
			}
		}

		public abstract bool IsTransparentResource(SpreadsheetResourceId id);
        public abstract double GetUnderlineHeight(WorksheetCellFormatData format, double dpiY);
        public abstract SpreadsheetText CreateSpreadsheetText(FormattedString fs, WorksheetCellFormatData format, double availableWidth, IGTextAlignment textAlignment, bool wrapText, bool isVisitedHyperlink, double zoomFactor, ref Color foreground);
        public abstract SpreadsheetText CreateSpreadsheetText(string text, WorksheetCellFormatData format, double availableWidth, IGTextAlignment textAlignment, bool wrapText, bool isVisitedHyperlink, double zoomFactor, ref Color foreground);
    }
}
