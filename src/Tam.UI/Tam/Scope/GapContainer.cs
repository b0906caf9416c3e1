using System;
using System.Linq;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace Melbenex.Tam.Scope
{
	/// <summary>
	/// Container of gaps, also disposes the gaps.
	/// </summary>
	internal class GapContainer
	{
		private readonly XYAnnotationCollection _annotations;
		private readonly ControlBase _owner;

		/// <summary>
		/// Initializes a new instance of <see cref="GapContainer"/>.
		/// </summary>
		/// <param name="owner">Owner of the gaps.</param>
		/// <param name="annotations">Container to hold the gaps.</param>
		public GapContainer(ControlBase owner, XYAnnotationCollection annotations)
		{
			_owner = owner ?? throw new ArgumentNullException(nameof(owner));
			_annotations = annotations ?? throw new ArgumentNullException(nameof(annotations));
		}

		/// <summary>
		/// Disposes the gaps.
		/// </summary>
		private void DisposeGaps()
		{
			// The gaps are copied into an array first, because disposing a gap may remove it from
			// the collection being iterated.
			Gap[] gaps = _annotations.OfType<Gap>().ToArray();
			foreach (var gap in gaps)
			{
				gap.Dispose();
			}
		}

		/// <summary>
		/// Adds a new gap to the specified container if it doesn't exist yet.
		/// </summary>
		public void Add(XAxis timeAxis, YAxis valueAxis, Range timeRange)
		{
			// The limit is read on each call, so a changed setting applies to the next gap.
			int maximalAnnotationCount = Melbenex.Tam.UI.Properties.Settings.Instance.MaximalAnnotationCount;
			if (timeRange == null)
				throw new ArgumentNullException(nameof(timeRange));

			// A range already shown is not added twice, so repeated reports of the same gap are
			// harmless.
			if (!_annotations.OfType<Gap>().Any(gap => gap.XRange == timeRange))
			{
				// The limit counts all annotations, not only gaps, so other annotations reduce the
				// room left for gaps.
				if (_annotations.Count >= maximalAnnotationCount)
					throw new TamException(FormattableString.Invariant($"For performance reasons, cannot display more than {maximalAnnotationCount} gaps."));
				_annotations.Add(new Gap(timeAxis, valueAxis, timeRange));
			}
		}

		/// <summary>
		/// Clears the container of gaps.
		/// </summary>
		public void Clear()
		{
			// Immediate updates are forced while the gaps are removed and then restored, so the
			// caller's setting is unchanged afterwards.
			var immediateUpdates = _owner.ImmediateUpdates;
			_owner.ImmediateUpdates = true;
			_owner.BeginUpdate();
			DisposeGaps();
			_owner.EndUpdate();
			_owner.ImmediateUpdates = immediateUpdates;
		}
	}
}
