// Stand-in for the outside library NationalInstruments.UI (Measurement Studio): only the members
// this project calls. The base of the parts of a graph (plots, axes, cursors, annotations).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NationalInstruments.UI {
	/// <summary>A part of a control: it knows its owning control and reports property changes.</summary>
	[ToolboxItem(false)]
	public abstract class ControlEntity : ComponentBase, INotifyPropertyChanged, ICloneable {
		Control _owner;
		bool _visible = true;

		/// <summary>The control that holds this part, or null.</summary>
		[Browsable(false)]
		public Control Owner => _owner;

		/// <summary>Raised after <see cref="Owner"/> changed.</summary>
		public event EventHandler OwnerChanged;

		/// <summary>Raised after a property changed.</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>Whether the part is drawn.</summary>
		[DefaultValue(true)]
		public bool Visible {
			get => _visible;
			set => Set(ref _visible, value);
		}

		/// <summary>User data.</summary>
		[Browsable(false)]
		[DefaultValue(null)]
		public object Tag { get; set; }

		internal void SetOwner(Control owner) {
			if (_owner != owner) {
				_owner = owner;
				OwnerChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>Raises <see cref="PropertyChanged"/> and redraws the owner.</summary>
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) {
			PropertyChanged?.Invoke(this, e);
			Invalidate();
		}

		/// <summary>Sets a field and reports the change of the calling property.</summary>
		internal bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null) {
			if (EqualityComparer<T>.Default.Equals(field, value)) return false;
			field = value;
			OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
			return true;
		}

		/// <summary>Asks the owner to redraw.</summary>
		public void Invalidate() => Invalidate(false);

		/// <summary>Asks the owner to redraw, from any thread.</summary>
		public void Invalidate(bool invalidateChildren) => InvalidateOwner(_owner, invalidateChildren);

		internal static void InvalidateOwner(Control owner, bool invalidateChildren) {
			if (owner == null || owner.IsDisposed) return;
			if (owner.IsHandleCreated && owner.InvokeRequired) {
				try {
					owner.BeginInvoke(new MethodInvoker(() => InvalidateOwner(owner, invalidateChildren)));
				} catch (InvalidOperationException) {
					// The window went away in the meantime; nothing to redraw.
				}
				return;
			}
			owner.Invalidate(invalidateChildren);
		}

		/// <summary>A shallow copy.</summary>
		public virtual object Clone() => MemberwiseClone();
	}
}
