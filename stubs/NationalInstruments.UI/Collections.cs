// Stand-in for the outside library NationalInstruments.UI (Measurement Studio): only the members
// this project calls. The collections of a control: they give their items the owner, drop
// disposed items, and report changes.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace NationalInstruments.UI {
	/// <summary>A graph that shows waveform plots.</summary>
	public interface IWaveformGraph {
		/// <summary>The plots.</summary>
		WaveformPlotCollection Plots { get; }

		/// <summary>The y axes.</summary>
		YAxisCollection YAxes { get; }
	}

	/// <summary>Items of a control.</summary>
	public abstract class ControlEntityCollection<T> : Collection<T> where T : ControlEntity {
		readonly Control _owner;

		internal ControlEntityCollection(Control owner) {
			_owner = owner;
		}

		/// <summary>Raised after an item was added or removed, or the collection was cleared.</summary>
		public event CollectionChangeEventHandler Changed;

		/// <summary>Adds several items.</summary>
		public void AddRange(T[] items) {
			if (items == null) throw new ArgumentNullException(nameof(items));
			foreach (var item in items) Add(item);
		}

		/// <summary>Copies the items to an array.</summary>
		internal T[] ToArray() {
			var result = new T[Count];
			CopyTo(result, 0);
			return result;
		}

		/// <inheritdoc/>
		protected override void InsertItem(int index, T item) {
			if (item == null) throw new ArgumentNullException(nameof(item));
			base.InsertItem(index, item);
			Attach(item);
			OnChanged(new CollectionChangeEventArgs(CollectionChangeAction.Add, item));
		}

		/// <inheritdoc/>
		protected override void SetItem(int index, T item) {
			if (item == null) throw new ArgumentNullException(nameof(item));
			var old = this[index];
			base.SetItem(index, item);
			Detach(old);
			OnChanged(new CollectionChangeEventArgs(CollectionChangeAction.Remove, old));
			Attach(item);
			OnChanged(new CollectionChangeEventArgs(CollectionChangeAction.Add, item));
		}

		/// <inheritdoc/>
		protected override void RemoveItem(int index) {
			var old = this[index];
			base.RemoveItem(index);
			Detach(old);
			OnChanged(new CollectionChangeEventArgs(CollectionChangeAction.Remove, old));
		}

		/// <inheritdoc/>
		protected override void ClearItems() {
			var old = ToArray();
			base.ClearItems();
			// Callers follow single removals, so a clear reports each item it removed.
			foreach (var item in old) {
				Detach(item);
				OnChanged(new CollectionChangeEventArgs(CollectionChangeAction.Remove, item));
			}
		}

		/// <summary>Called after an item joined the collection.</summary>
		internal virtual void OnAttached(T item) { }

		/// <summary>Called after an item left the collection.</summary>
		internal virtual void OnDetached(T item) { }

		void Attach(T item) {
			item.SetOwner(_owner);
			item.Disposed += OnItemDisposed;
			OnAttached(item);
		}

		void Detach(T item) {
			item.Disposed -= OnItemDisposed;
			if (!Contains(item)) item.SetOwner(null);
			OnDetached(item);
		}

		void OnItemDisposed(object sender, EventArgs e) {
			var item = (T)sender;
			var index = IndexOf(item);
			if (index >= 0) RemoveItem(index);
		}

		void OnChanged(CollectionChangeEventArgs e) {
			Changed?.Invoke(this, e);
			ControlEntity.InvalidateOwner(_owner, false);
		}
	}

	/// <summary>The x axes of a graph.</summary>
	public sealed class XAxisCollection : ControlEntityCollection<XAxis> {
		internal XAxisCollection(Control owner) : base(owner) { }
	}

	/// <summary>The y axes of a graph.</summary>
	public sealed class YAxisCollection : ControlEntityCollection<YAxis> {
		internal YAxisCollection(Control owner) : base(owner) { }
	}

	/// <summary>The cursors of a graph.</summary>
	public sealed class XYCursorCollection : ControlEntityCollection<XYCursor> {
		internal XYCursorCollection(Control owner) : base(owner) { }
	}

	/// <summary>The annotations of a graph.</summary>
	public sealed class XYAnnotationCollection : ControlEntityCollection<XYAnnotation> {
		internal XYAnnotationCollection(Control owner) : base(owner) { }
	}

	/// <summary>The plots of a graph.</summary>
	public abstract class XYPlotCollection<T> : ControlEntityCollection<T> where T : XYPlot {
		internal XYPlotCollection(Control owner) : base(owner) { }

		internal event EventHandler PlotDataChanged;

		internal override void OnAttached(T item) => item.DataChanged += OnPlotDataChanged;

		internal override void OnDetached(T item) => item.DataChanged -= OnPlotDataChanged;

		void OnPlotDataChanged(object sender, EventArgs e) => PlotDataChanged?.Invoke(sender, e);
	}

	/// <summary>The plots of a waveform graph.</summary>
	public sealed class WaveformPlotCollection : XYPlotCollection<WaveformPlot> {
		internal WaveformPlotCollection(Control owner) : base(owner) { }
	}

	/// <summary>The plots of a scatter graph.</summary>
	public sealed class ScatterPlotCollection : XYPlotCollection<ScatterPlot> {
		internal ScatterPlotCollection(Control owner) : base(owner) { }
	}

	/// <summary>The items of a legend.</summary>
	public sealed class LegendItemCollection : ControlEntityCollection<LegendItem> {
		internal LegendItemCollection(Control owner) : base(owner) { }
	}
}
