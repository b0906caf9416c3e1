// Stand-in for the outside library NationalInstruments.UI (Measurement Studio): only the members
// this project calls. A legend item: a text and the source it draws a sample of.
using System;
using System.ComponentModel;
using System.Drawing;

namespace NationalInstruments.UI {
	/// <summary>An entry of a legend.</summary>
	public class LegendItem : ControlEntity {
		ILegendItemSource _source;
		string _text = string.Empty;

		/// <summary>Creates an empty item.</summary>
		public LegendItem() { }

		/// <summary>Creates an item for <paramref name="source"/> with <paramref name="text"/>.</summary>
		public LegendItem(ILegendItemSource source, string text) {
			_source = source;
			_text = text ?? string.Empty;
		}

		/// <summary>What the item draws a sample of.</summary>
		[DefaultValue(null)]
		public ILegendItemSource Source { get => _source; set => Set(ref _source, value); }

		/// <summary>The text.</summary>
		public string Text { get => _text; set => Set(ref _text, value ?? string.Empty); }

		/// <summary>Where the item stands in its legend, in the legend's client coordinates (empty outside a legend).</summary>
		public Rectangle GetBounds() => (Owner as ILegendLayout)?.GetItemBounds(this) ?? Rectangle.Empty;

		/// <inheritdoc/>
		public override string ToString() => Text;
	}

	/// <summary>Implemented by a legend to place its items.</summary>
	interface ILegendLayout {
		Rectangle GetItemBounds(LegendItem item);
	}
}
