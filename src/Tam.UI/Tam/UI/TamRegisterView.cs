/*
 * Shows one register value in one of four input layouts (text box, list box, radio buttons or
 * drop-down), chosen by Appearance, and reports edits and modification state back through events.
 * UpdateLayout rebuilds the child controls inside _panel and then calls UpdateAppearance. Each
 * Update* method reads the register, or the cache when one is set, stores the result through
 * SetValueCore, and refreshes the label and tool tip. User input comes back through the control
 * handlers into SetValueInternal, which writes to the cache or the register, recomputes IsModified
 * and the background color, and raises ValueChanged after pushing array elements into child views.
 * SetCachedRegister is where the register and cache are assigned, and between BeginInit and
 * EndInit all rebuilding is suspended.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Melbenex.Tam.Registers;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.UI
{
	/// <summary>
	/// Editable view of a register.
	/// </summary>
	[ToolboxItem(true)]
	[DebuggerDisplay("View {Register}")]
	[Description("Editable view of a register.")]
	[DefaultProperty("Appearance")]
	[DefaultEvent("ValueChanged")]
	[ToolboxBitmap(typeof(ResourceFinderDummy), "Melbenex.Tam.UI.Resources.TamRegister.bmp")]
	public sealed class TamRegisterView : UserControl, ISupportInitialize
	{
		/// <summary>
		/// Color used to indicate a modification.
		/// </summary>
		public static readonly Color ModifiedColor = Color.SandyBrown;

		/// <summary>
		/// Color used to indicate a modification when in read only mode.
		/// </summary>
		public static readonly Color ModifiedReadOnlyColor = Color.Tan;

		/// <summary>
		/// width of the value display. Default value <c>81</c>.
		/// </summary>
		public const int DefaultValueWidth = 81;

		/// <summary>
		/// True between ISupportInitialize.BeginInit and EndInit; UpdateLayout and UpdateAppearance
		/// return at once while it is set, so designer property assignments do not each rebuild the
		/// controls.
		/// </summary>
		bool _isInitializing;

		IRegisterComponent _register;
		RegisterViewFlavor _appearance;
		bool _showLabel = true;
		RegisterViewUnitDisplay _showUnit = RegisterViewUnitDisplay.Label;
		string _displayName;
		string _itemName;
		string _toolTipText;
		bool _readOnly;
		/// <summary>
		/// Created by InitializeLabel for the text box, list box and drop-down layouts when
		/// ShowLabel is set; stays null for radio buttons, whose caption is the group box text.
		/// </summary>
		Label _label;
		int _valueWidth = DefaultValueWidth;

		/// <summary>
		/// Occurs when the value changed.
		/// </summary>
		[Category("Action")]
		[Description("Occurs when the value changed.")]
		public event EventHandler ValueChanged;

		/// <summary>
		/// Occurs when the modification state changed.
		/// </summary>
		[Category("Action")]
		[Description("Occurs when the modification state changed.")]
		public event EventHandler ModifiedChanged;

		/// <summary>
		/// Occurs when the register changed.
		/// </summary>
		[Category("Action")]
		[Description("Occurs when the register changed.")]
		public event EventHandler RegisterChanced;

		/// <summary>
		/// While true, a register change in SetCachedRegister only sets _deferredChange;
		/// DeferChanges(false) then raises RegisterChanced once.
		/// </summary>
		bool _deferChanges;
		bool _deferredChange;
		/// <summary>
		/// Holds the shown value in its Tag when there is no cache. For radio buttons it is the
		/// flow panel for enum registers, but the checked button for arrays, so Value then yields
		/// the selected element.
		/// </summary>
		Control _valueControl;
		bool _isModified;

		/// <summary>
		/// Initializes a new instance of the <see cref="TamRegisterView"/>.
		/// </summary>
		public TamRegisterView()
		{
			// InitializeComponent must run first because UpdateLayout disposes and fills _panel
			// and uses the tool tip and error provider.
			InitializeComponent();
			UpdateLayout();
		}

		/// <summary>
		/// The flow panel holding the radio buttons, or null for other layouts. With a label it
		/// sits inside the group box (_panel → group box → flow panel); without one it is the first
		/// control of _panel itself.
		/// </summary>
		private Control ElementContainer
		{
			get
			{
				switch (Appearance)
				{
					case RegisterViewFlavor.RadioButtons:
						return ShowLabel ? _panel.Controls[0].Controls[0] : _panel.Controls[0];
					default:
						return null;
				}
			}
		}

		/// <summary>
		/// Ratio of the current auto-scale width to the 6-pixel design basis set in
		/// InitializeComponent; at 150% font scaling the width is 9 and the factor 1.5.
		/// </summary>
		private float OriginalAutoScaleFactor
		{
			get { return CurrentAutoScaleDimensions.Width / 6.0f; }
		}

		/// <summary>
		/// Example: the default width 81 at factor 1.5 gives 121.5, which Math.Round rounds to the
		/// even 122.
		/// </summary>
		private int ScaledValueWidth
		{
			get { return (int)Math.Round(_valueWidth * OriginalAutoScaleFactor); }
		}

		/// <summary>
		/// Color.Empty lets the control fall back to its normal background; read-only views use the
		/// paler tan so edits remain distinguishable from editable ones.
		/// </summary>
		private Color GetBackColor(bool isModified)
		{
			if (!isModified) return Color.Empty;
			return ReadOnly ? ModifiedReadOnlyColor : ModifiedColor;
		}

		/// <summary>
		/// Pending values keyed by register. When set, displays read from and edits write to this
		/// set instead of the device register.
		/// </summary>
		internal IRegisterSet Cache { get; private set; }

		/// <summary>
		/// Gets or sets the register to view.
		/// </summary>
		[Browsable(false)]
		public IRegisterComponent Register
		{
			get { return _register; }
			// Passing a null cache means values are read from and written to the register
			// directly.
			set { SetCachedRegister(value, null); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to show a label beneath of the input control.
		/// </summary>
		[Category("Appearance")]
		[Description("Whether to show a label beneath of the input control.")]
		[DefaultValue(true)]
		public bool ShowLabel
		{
			get { return _showLabel; }
			// Changing the label changes which controls exist, so the whole layout is rebuilt
			// rather than just refreshed.
			set
			{
				if (value != _showLabel)
				{
					_showLabel = value;
					UpdateLayout();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the unit is shown.
		/// </summary>
		[Category("Appearance")]
		[Description("Whether to show the register's unit.")]
		[DefaultValue(RegisterViewUnitDisplay.Label)]
		public RegisterViewUnitDisplay ShowUnit
		{
			get { return _showUnit; }
			set
			{
				if (value != _showUnit)
				{
					_showUnit = value;
					UpdateAppearance();
				}
			}
		}

		/// <summary>
		/// Gets or sets the display name. A short name used to represent this register.
		/// </summary>
		[Category("Appearance")]
		[Description("Shorter name for the register. If specified, the actual name is shown in the tool tip.")]
		[DefaultValue(null)]
		public string DisplayName
		{
			get { return _displayName; }
			// No equality check: every assignment refreshes the label and tool tip.
			set
			{
				_displayName = value;
				UpdateAppearance();
			}
		}

		/// <summary>
		/// Gets or sets the item name. A short name used to represent the items of an 
		/// array register.
		/// </summary>
		[Category("Appearance")]
		[Description("Shorter name for array elements. If specified and applicable, this" +
			" name is shown followed by a 1-based index.")]
		[DefaultValue(null)]
		public string ItemName
		{
			get { return _itemName; }
			set
			{
				_itemName = value;
				UpdateAppearance();
			}
		}

		/// <summary>
		/// Gets or sets the tool tip text.
		/// </summary>
		[Category("Appearance")]
		[Description("Custom text for the tool tip shown within this control." +
			" When this value is not specified, the tool tip is composed from the register" +
			" description.")]
		[DefaultValue(null)]
		public string ToolTip
		{
			get { return _toolTipText; }
			set
			{
				_toolTipText = value;
				UpdateToolTip();
			}
		}

		/// <summary>
		/// Gets or sets the appearance.
		/// </summary>
		[Category("Appearance")]
		[Description("The arrangement of the value display." +
			" Use a text box for integer register, a list box for enumerations, and so on.")]
		[DefaultValue(RegisterViewFlavor.TextBox)]
		public RegisterViewFlavor Appearance
		{
			get { return _appearance; }
			set
			{
				if (value != _appearance)
				{
					_appearance = value;
					UpdateLayout();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the value cannot be changed.
		/// Only considered when Appearance is set to TextBox.
		/// </summary>
		[Category("Behavior")]
		[Description("Whether the value cannot be changed." +
			" Only considered when Appearance is set to TextBox.")]
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return _readOnly; }
			set
			{
				if (value != _readOnly)
				{
					_readOnly = value;
					UpdateAppearance();
				}
			}
		}

		/// <summary>
		/// Gets or sets the default width of the value display.
		/// </summary>
		[Category("Layout")]
		[Description("The width of the value display.")]
		[DefaultValue(DefaultValueWidth)]
		public int ValueWidth
		{
			get { return _valueWidth; }
			set
			{
				_valueWidth = value;
				UpdateLayout();
			}
		}

		/// <summary>
		/// Gets or sets the current value present in the register.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Object Value
		{
			get
			{
				// With a cache, the value lives in the set under this register; otherwise it is
				// the Tag of the current value control.
				if (Cache != null && _register is ITamReadonlyRegister)
					return Cache[(ITamReadonlyRegister)_register];
				return _valueControl.Tag;
			}
			set
			{
				// UpdateAppearance afterwards re-reads the register or cache, so the display
				// reflects what was actually stored.
				SetValueInternal(value);
				UpdateAppearance();
			}
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="Value"/> is modified.
		/// </summary>
		[Browsable(false)]
		public bool IsModified
		{
			get { return _isModified; }
			// ModifiedChanged fires only on a real transition, and parent views rely on it through
			// OnChildModifiedChanged.
			private set
			{
				if (_isModified != value)
				{
					_isModified = value;

					var modifiedChanged = ModifiedChanged;
					if (CanRaiseEvents && modifiedChanged != null)
						modifiedChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets a collection containing the <see cref="TamRegisterView"/>s in 
		/// which children of this view are nested.
		/// This is only possible when the <see cref="Register"/> is or becomes an array, that
		/// is during tandem with an operation that sets the register.
		/// </summary>
		[Browsable(false)]
		public IList<TamRegisterView> Children { get; private set; }

		/// <summary>
		/// Throws unless the register is an array composite. When the current Value is itself a
		/// composite element, one child view is needed per node of that element.
		/// </summary>
		void AssertChildren(IList<TamRegisterView> children)
		{
			var registerComposite = Register as RegisterComposite;
			if (registerComposite == null || !registerComposite.IsArray)
				throw new NotSupportedException("Child views only supported for register arrays.");

			var valueComposite = Value as RegisterComposite;
			if (valueComposite == null)
			{
				if (registerComposite == null && children.Count != 1)
					throw new ArgumentOutOfRangeException("children", "Exactly one child view expected for leaf element arrays.");
			}
			else
			{
				if (valueComposite.Count != children.Count)
					throw new ArgumentOutOfRangeException("children", "Number of child views must equal the number of the element's nodes.");
			}
		}

		/// <summary>
		/// Pushes the currently selected element (Value) into the child views: a leaf element goes
		/// to the first child, a composite element hands its nodes out by position, and a null
		/// value clears every child's register. Null entries in Children are skipped.
		/// </summary>
		void UpdateChildren()
		{
			if (Children != null)
			{
				var register = Value as IRegisterComponent;
				var composite = register as RegisterComposite;
				if (composite == null && Children[0] != null)
				{
					Children[0].SetCachedRegister(register, Cache);
				}
				else if (register != null)
				{
					// Two passes: all children first defer their RegisterChanced, receive their
					// new elements, and only then release the events, so handlers see every
					// sibling already bound.
					int i = 0;
					foreach (var element in composite)
					{
						var view = Children[i++];
						if (view != null)
						{
							view.DeferChanges(true);
							view.SetCachedRegister(element, Cache);
						}
					}
					i = 0;
					foreach (var element in composite)
					{
						var view = Children[i++];
						if (view != null)
						{
							view.DeferChanges(false);
						}
					}
				}
				else
				{
					foreach (var view in Children)
						if (view != null)
							view.Register = null;
				}
			}
		}

		/// <summary>
		/// Children are rebound before ValueChanged fires, so handlers see child views showing the
		/// new element. A timeout thrown by a handler is shown by the error icon instead of
		/// propagating.
		/// </summary>
		void OnValueChanged()
		{
			UpdateChildren();

			var valueChanged = ValueChanged;
			if (CanRaiseEvents && valueChanged != null)
			{
				try
				{
					valueChanged(this, EventArgs.Empty);
				}
				catch (TimeoutException ex)
				{
					SetError(ex);
				}
			}
		}

		/// <summary>
		/// With a null register, value is the bool to store directly. Otherwise the view is
		/// modified when the register's current content differs from value; for example, a register
		/// reading 5 with a cached 7 marks it modified and colors it sandy brown (tan if ReadOnly).
		/// </summary>
		void SetModified(ITamReadonlyRegister register, object value)
		{
			if (register == null)
				IsModified = (bool)value;
			else
			{
				try
				{
					// A read timeout leaves IsModified as it was and shows the error, but the
					// coloring below still runs.
					IsModified = !register.ReadAsObject().Equals(value);
				}
				catch (TimeoutException ex)
				{
					SetError(ex);
				}
			}
			// For radio buttons every button in the container gets the color too, since the
			// container itself is mostly hidden behind them.
			var backColor = GetBackColor(IsModified);
			_valueControl.BackColor = backColor;
			var elementContainer = ElementContainer;
			if (elementContainer != null)
			{
				foreach (Control control in elementContainer.Controls)
					control.BackColor = backColor;
			}
		}

		void SetValueCore(Object value)
		{
			if (Cache != null && _register is ITamReadonlyRegister)
				Cache[(ITamReadonlyRegister)_register] = value;
			else
				_valueControl.Tag = value;
		}

		/// <summary>
		/// Acts only when the value really differs (static Equals also handles nulls). Without a
		/// cache it writes through to the register at once, so the comparison in SetModified
		/// normally finds no difference; with a cache only the cache changes and the view stays
		/// modified until a commit or revert. Exceptions from the write are not caught here.
		/// </summary>
		void SetValueInternal(Object value)
		{
			if (!Equals(Value, value))
			{
				SetValueCore(value);

				var rw = _register as ITamRegister;
				if (rw != null)
				{
					if (Cache == null)
						rw.WriteFromObject(value);
					SetModified(rw, value);
				}

				OnValueChanged();
			}
		}

		/// <summary>
		/// The control the error icon goes to; the radio buttons of array elements share the flow
		/// panel's, because Mono's error provider puts its icon window among the parent's controls,
		/// where only the buttons may stand.
		/// </summary>
		private Control ErrorControl => ElementContainer ?? _valueControl;

		/// <summary>
		/// Shows the exception message at ErrorControl; ResetError passes null to remove the icon.
		/// </summary>
		void SetError(Exception ex)
		{
			_errorProvider.SetError(ErrorControl, ex.Message);
		}

		void ResetError()
		{
			_errorProvider.SetError(ErrorControl, null);
		}

		/// <summary>
		/// Only a real switch of the mode has an effect; leaving deferred mode releases at most one
		/// pending RegisterChanced.
		/// </summary>
		void DeferChanges(bool defer)
		{
			if (defer != _deferChanges)
			{
				if (!defer && _deferredChange)
				{
					_deferredChange = false;
					RegisterChanced?.Invoke(this, EventArgs.Empty);
				}
				_deferChanges = defer;
			}
		}

		/// <summary>
		/// Reads the DescriptionAttribute of the enum field named by value.ToString(), falling back
		/// to that name, so value is expected to name a declared member of enumType.
		/// </summary>
		private static string GetDescription(Type enumType, object value)
		{
			string description;
			var attributes = enumType.GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
			if (attributes.Length != 0)
				description = ((DescriptionAttribute)attributes[0]).Description;
			else
				description = value.ToString();
			return description;
		}

		/// <summary>
		/// Example: with no DisplayName, register name "Speed", unit "rpm" and ShowUnit Label the
		/// text is "Speed [rpm]:". Without a register a placeholder such as "&lt;name&gt;
		/// [&lt;unit&gt;]:" is shown for the designer.
		/// </summary>
		void UpdateLabel()
		{
			if (_label != null)
			{
				if (_register != null)
				{
					var text = new StringBuilder();
					if (string.IsNullOrEmpty(DisplayName)) text.Append(_register.DisplayName);
					else text.Append(DisplayName);
					if (ShowUnit == RegisterViewUnitDisplay.Label && !string.IsNullOrEmpty(_register.Unit))
					{
						text.Append(" [");
						text.Append(_register.Unit);
						text.Append(']');
					}
					text.Append(':');
					_label.Text = text.ToString();
				}
				else
				{
					_label.Text = (DisplayName ?? "<name>") + (ShowUnit == RegisterViewUnitDisplay.Label
						? " [<unit>]:" : ":");
				}
			}
		}

		/// <summary>
		/// An explicit ToolTip wins. Otherwise the text is composed from the register: when a short
		/// DisplayName is shown, the register's own name is prefixed, e.g. "Speed: Motor speed
		/// [rpm]" with ShowUnit ToolTip.
		/// </summary>
		void UpdateToolTip()
		{
			string toolTip;
			if (!string.IsNullOrEmpty(ToolTip)) toolTip = ToolTip;
			else if (_register != null)
			{
				var sb = new StringBuilder();
				if (!string.IsNullOrEmpty(DisplayName))
				{
					sb.Append(_register.DisplayName);
					sb.Append(": ");
				}
				sb.Append(_register.Description);
				if (ShowUnit == RegisterViewUnitDisplay.ToolTip && !string.IsNullOrEmpty(_register.Unit))
				{
					sb.Append(" [");
					sb.Append(_register.Unit);
					sb.Append(']');
				}
				toolTip = sb.ToString();
			}
			else
				toolTip = null;

			// RemoveAll clears every tool tip of this component, including those set on individual
			// radio buttons.
			if (string.IsNullOrEmpty(toolTip))
				_toolTip.RemoveAll();
			else
			{
				_toolTip.SetToolTip(this, toolTip);

				// An enum shown in a text box gets the description of its current value on the
				// value control instead of the general text.
				bool enumValuesOnControls = _register is ITamReadonlyRegister
					&& ((ITamReadonlyRegister)_register).ValueType.IsEnum
					&& Appearance == RegisterViewFlavor.TextBox;
				foreach (Control control in _panel.Controls)
				{
					if (control == _valueControl && enumValuesOnControls)
					{
						var val = Value;
						_toolTip.SetToolTip(control, val is Enum ? GetDescription(val.GetType(), val) : toolTip);
					}
					else
						_toolTip.SetToolTip(control, toolTip);
				}
			}
		}

		/// <summary>
		/// Without a cache the register is read and the result stored; a timeout keeps the previous
		/// value or shows "n/a", and a non-readable register shows "n/a". With a cache no device
		/// read happens. The box is read-only when ReadOnly is set or the register is not writable.
		/// </summary>
		void UpdateTextBox()
		{
			object value;
			if (Cache == null)
			{
				var readonlyRegister = _register as ITamReadonlyRegister;
				if (readonlyRegister != null)
				{
					try
					{
						value = readonlyRegister.ReadAsObject();
						ResetError();
					}
					catch (TimeoutException ex)
					{
						SetError(ex);
						value = Value ?? "n/a";
					}
				}
				else
				{
					value = "n/a";
				}
				SetValueCore(value);
			}
			else
			{
				value = Value;
			}

			((TextBox)_valueControl).ReadOnly = _readOnly || !(_register is ITamRegister);
			// Formatting uses the current culture, matching the culture OnValueTextBoxValidated
			// parses with.
			_valueControl.Text = FormattingHelper.ToString(value, CultureInfo.CurrentCulture);

			UpdateLabel();
			UpdateToolTip();
		}

		/// <summary>
		/// Only a writable register is read and listed; anything else shows a single "n/a" entry.
		/// </summary>
		void UpdateListBox()
		{
			var writeableRegister = _register as ITamRegister;
			object value;
			if (Cache == null)
			{
				if (writeableRegister != null)
				{
					try
					{
						value = writeableRegister.ReadAsObject();
						ResetError();
					}
					catch (TimeoutException ex)
					{
						SetError(ex);
						value = Value;
					}
				}
				else
					value = "n/a";
				SetValueCore(value);
			}
			else
			{
				value = Value;
			}
			var listControl = (ListBox)_valueControl;
			listControl.Items.Clear();
			// The handler is detached while items are replaced and selected, so repopulating does
			// not write a value back through SetValueInternal.
			listControl.SelectedValueChanged -= OnListBoxSelectedValueChanged;
			if (writeableRegister != null && writeableRegister.ValueType.IsEnum)
			{
				foreach (var o in Enum.GetValues(writeableRegister.ValueType))
					listControl.Items.Add(new KeyValuePair<object, string>(o,
						GetDescription(writeableRegister.ValueType, o)));
				// Items are value/description pairs shown by their Key; setting Text below selects
				// the item whose displayed text matches the value.
				listControl.DisplayMember = "Key";
				// A read timeout can leave value null here. In that case the text is cleared.
				listControl.Text = value == null ? string.Empty : value.ToString();
			}
			else
				listControl.Items.Add("n/a");
			listControl.SelectedValueChanged += OnListBoxSelectedValueChanged;

			UpdateLabel();
			UpdateToolTip();
		}

		/// <summary>
		/// A ValueWidth of zero or less lets the button size itself and fill its slot; otherwise
		/// width and the 23-pixel height are scaled, e.g. factor 1.25 gives a height of 29.
		/// </summary>
		RadioButton CreateRadioButton(int index)
		{
			var result = new RadioButton();
			if (_valueWidth <= 0)
			{
				result.AutoSize = true;
				result.Dock = DockStyle.Fill;
			}
			else
			{
				result.AutoSize = false;
				result.Size = new Size(ScaledValueWidth,
					(int)Math.Round(23 * OriginalAutoScaleFactor));
			}
			result.Padding = new Padding(3);
			result.Margin = Padding.Empty;
			result.TabIndex = index;
			result.UseVisualStyleBackColor = true;
			result.Click += OnRadioButtonClick;
			return result;
		}

		/// <summary>
		/// Removes the tool tip entry and click handler before disposal so neither keeps a
		/// reference to the button.
		/// </summary>
		void DisposeRadioButton(Control radioButton)
		{
			_toolTip.SetToolTip(radioButton, null);
			radioButton.Click -= OnRadioButtonClick;
			radioButton.Dispose();
		}

		/// <summary>
		/// Three cases: an enum register gets one button per enum member, an array register one
		/// button per element, and anything else a single placeholder button. Existing buttons are
		/// reused by position, missing ones created and surplus ones disposed.
		/// </summary>
		void UpdateRadioButtons()
		{
			var groupBox = ElementContainer;
			// Position of the previously checked button, taken before rebuilding; -1 (no button
			// yet) becomes 0.
			var selectedIndex = Math.Max(0, groupBox.Controls.IndexOf(_valueControl));

			UpdateToolTip();

			var writeableRegister = _register as ITamRegister;
			if (writeableRegister != null && writeableRegister.ValueType.IsEnum)
			{
				// For enums the container itself is the value control, so the value is stored in
				// its Tag.
				_valueControl = groupBox;
				object value;
				if (Cache == null)
				{
					try
					{
						value = writeableRegister.ReadAsObject();
						ResetError();
					}
					catch (TimeoutException ex)
					{
						SetError(ex);
						// On timeout the previous value is kept, or the first enum member when
						// nothing was stored yet.
						value = groupBox.Tag ?? Enum.GetValues(writeableRegister.ValueType).GetValue(0);
					}
					SetValueCore(value);
				}
				else
				{
					value = Value;
				}

				_valueControl = groupBox;
				int enumValueIndex = 0;
				foreach (var enumValue in Enum.GetValues(writeableRegister.ValueType))
				{
					RadioButton radioButton;
					if (groupBox.Controls.Count > enumValueIndex)
						radioButton = (RadioButton)groupBox.Controls[enumValueIndex];
					else
					{
						radioButton = CreateRadioButton(enumValueIndex);
						groupBox.Controls.Add(radioButton);
					}

					if (enumValue.Equals(value))
						radioButton.Checked = true;
					else
						radioButton.Checked = false;
					// Tag is compared by reference; when it differs, text, tool tip and color are
					// reset.
					if (radioButton.Tag != enumValue)
					{
						radioButton.Tag = enumValue;
						radioButton.Text = enumValue.ToString();
						_toolTip.SetToolTip(radioButton,
							GetDescription(writeableRegister.ValueType, enumValue));
						radioButton.BackColor = Color.Empty;
					}
					enumValueIndex++;
				}

				while (enumValueIndex < groupBox.Controls.Count)
				{
					var leftover = groupBox.Controls[enumValueIndex];
					groupBox.Controls.RemoveAt(enumValueIndex);
					DisposeRadioButton(leftover);
				}
			}
			else
			{
				// For arrays the checked button becomes the value control, so Value yields that
				// button's element.
				var composite = _register as RegisterComposite;
				if (composite != null)
				{
					// Clamps the previous selection to the new length: four buttons with the last
					// checked and an array shrunk to two selects index 1. An empty array gives -1
					// and checks no button.
					selectedIndex = Math.Min(composite.Count - 1, selectedIndex);
					int i = 0;
					for (; i < composite.Count; i++)
					{
						var component = composite[i];
						RadioButton radioButton;
						if (groupBox.Controls.Count > i)
							radioButton = (RadioButton)groupBox.Controls[i];
						else
						{
							radioButton = CreateRadioButton(i);
							groupBox.Controls.Add(radioButton);
						}
						if (i == selectedIndex)
						{
							radioButton.Checked = true;
							_valueControl = radioButton;
						}
						if (radioButton.Tag != component)
						{
							radioButton.Tag = component;
							radioButton.Text = string.IsNullOrEmpty(ItemName) ? component.DisplayName :
								ItemName + " " + (i + 1).ToString();
							_toolTip.SetToolTip(radioButton, component.Description);
							radioButton.BackColor = Color.Empty;
						}
					}
					while (i < groupBox.Controls.Count)
					{
						var leftover = groupBox.Controls[i];
						groupBox.Controls.RemoveAt(i);
						DisposeRadioButton(leftover);
					}
					if (selectedIndex >= 0 && selectedIndex < groupBox.Controls.Count)
					{
						_valueControl = groupBox.Controls[selectedIndex];
						((RadioButton)_valueControl).Checked = true;
					}
				}
				else
				{
					for (int i = groupBox.Controls.Count - 1; i >= 0; i--)
						DisposeRadioButton(groupBox.Controls[i]);
					groupBox.Controls.Clear();
					var radioButton = CreateRadioButton(0);
					radioButton.Text = string.IsNullOrEmpty(ItemName) ? "n/a" : ItemName + " 1";
					radioButton.Checked = true;
					groupBox.Controls.Add(radioButton);
					_valueControl = radioButton;
				}
			}

			// With a label the name goes into the group box caption at _panel.Controls[0], as
			// there is no separate label control in this layout.
			if (ShowLabel)
			{
				var label = _panel.Controls[0];
				if (string.IsNullOrEmpty(DisplayName))
					if (_register != null) label.Text = _register.DisplayName;
					else label.Text = "<name>";
				else
					label.Text = DisplayName;
			}
		}

		/// <summary>
		/// Same flow as UpdateListBox: only a writable register is read, otherwise "n/a" is stored
		/// and listed.
		/// </summary>
		void UpdateDropDown()
		{
			var readableRegister = _register as ITamRegister;
			object value;
			if (readableRegister != null)
			{
				if (Cache == null)
				{
					try
					{
						value = readableRegister.ReadAsObject();
						ResetError();
					}
					catch (TimeoutException ex)
					{
						SetError(ex);
						value = Value;
					}

					SetValueCore(value);
				}
				else
				{
					value = Value;
				}
			}
			else
			{
				value = "n/a";
				SetValueCore(value);
			}
			var comboBox = (ComboBox)_valueControl;
			comboBox.Items.Clear();
			comboBox.SelectedValueChanged -= OnComboBoxSelectedValueChanged;
			if (readableRegister != null && readableRegister.ValueType.IsEnum)
			{
				foreach (var o in Enum.GetValues(readableRegister.ValueType))
				{
					var item = new KeyValuePair<object, string>(o,
						GetDescription(readableRegister.ValueType, o));
					comboBox.Items.Add(item);
					// The matching item is selected while the handler is detached, so this does
					// not count as a user change.
					if (o.Equals(value)) comboBox.SelectedItem = item;
				}
			}
			else
				comboBox.Items.Add("n/a");
			comboBox.SelectedValueChanged += OnComboBoxSelectedValueChanged;

			UpdateLabel();
			UpdateToolTip();
		}

		/// <summary>
		/// For a composite register with a cache, an element is modified if any readable register
		/// inside it reads differently from its cached value; that element's button is colored and
		/// the view is modified if any element is.
		/// </summary>
		void RefreshChildElementModification()
		{
			var itemIsModified = false;
			if (Register == null)
				return;
			var register = (ITamNodeComposite)Register;
			var elementContainer = ElementContainer;
			for (var i = 0; i < register.Nodes.Count; i++)
			{
				var element = register[i] as ITamNodeComposite; 
				if (element != null)
				{
					var modified = element.OfType<ITamReadonlyRegister>().Any(
						delegate(ITamReadonlyRegister subRegister) { return !Equals(subRegister.ReadAsObject(), Cache[subRegister]); });
					if (elementContainer != null)
						elementContainer.Controls[i].BackColor = GetBackColor(modified);
					itemIsModified |= modified;
				}
			}
			IsModified = itemIsModified;
		}

		/// <summary>
		/// Runs after focus leaves the box. Text that fails to parse, such as letters in a numeric
		/// register, shows the error and keeps the stored value; non-writable registers ignore the
		/// input.
		/// </summary>
		void OnValueTextBoxValidated(object sender, EventArgs e)
		{
			ResetError();
			var register = Register as ITamRegister;
			if (register != null)
			{
				IConvertible value;
				try
				{
					value = register.Parse(((Control)sender).Text,
						CultureInfo.CurrentCulture);
				}
				catch (FormatException ex)
				{
					SetError(ex);
					return;
				}
				catch (OverflowException ex)
				{
					SetError(ex);
					return;
				}
				SetValueInternal(value);
			}
		}

		/// <summary>
		/// List and combo items are pairs whose Key is the enum value; other items such as "n/a"
		/// are passed on unchanged.
		/// </summary>
		void OnListControlSelectedValueChanged(Object value)
		{
			ResetError();
			if (value is KeyValuePair<object, string>)
			{
				var pair = (KeyValuePair<object, string>)value;
				SetValueInternal(pair.Key);
			}
			else
				SetValueInternal(value);
		}

		void OnListBoxSelectedValueChanged(object sender, EventArgs e)
		{
			OnListControlSelectedValueChanged(((ListBox)sender).SelectedItem);
		}

		/// <summary>
		/// For a writable (enum) register the button's Tag is the new value. Otherwise the click
		/// selects an array element: the button becomes the value control and OnValueChanged
		/// rebinds the children to that element.
		/// </summary>
		void OnRadioButtonClick(object sender, EventArgs e)
		{
			ResetError();
			var radioButton = (Control)sender;
			var value = radioButton.Tag;
			if (_register is ITamRegister)
			{
				SetValueInternal(value);
			}
			else
			{
				_valueControl = radioButton;
				OnValueChanged();
			}
		}

		void OnComboBoxSelectedValueChanged(object sender, EventArgs e)
		{
			OnListControlSelectedValueChanged(((ComboBox)sender).SelectedItem);
		}

		/// <summary>
		/// Shows the description of the hovered item; it is set only when it differs, so moving
		/// within one item does not re-set the tool tip.
		/// </summary>
		void OnListBoxMouseMove(object sender, MouseEventArgs e)
		{
			var listBox = (ListBox)sender;
			var index = listBox.IndexFromPoint(e.X, e.Y);

			if (index != -1)
			{
				var item = listBox.Items[index];
				if (item is KeyValuePair<object, string>)
				{
					var pair = (KeyValuePair<object, string>)item;
					var description = pair.Value;
					if (description != _toolTip.GetToolTip(listBox))
						_toolTip.SetToolTip(listBox, description);
				}
			}
		}

		/// <summary>
		/// Needed because the combo box is owner-drawn. GetItemText uses the "Key" display member,
		/// so the enum name is drawn; the highlighted item's description appears for 2000 ms at the
		/// item's lower right corner.
		/// </summary>
		void OnComboBoxDrawItem(object sender, DrawItemEventArgs e)
		{
			var comboBox = (ComboBox)sender;

			if (e.Index >= 0)
			{
				e.DrawBackground();
				using (var brush = new SolidBrush(e.ForeColor))
					e.Graphics.DrawString(comboBox.GetItemText(comboBox.Items[e.Index]), e.Font, brush, e.Bounds);

				if ((e.State & DrawItemState.Selected) != 0 && comboBox.Items[e.Index] is KeyValuePair<object, string>)
					_toolTip.Show(((KeyValuePair<object, string>)comboBox.Items[e.Index]).Value,
						comboBox,
						e.Bounds.Right, e.Bounds.Bottom, 2000);
				e.DrawFocusRectangle();
			}
		}

		/// <summary>
		/// A modified child marks this view modified with the modified color. When no child is
		/// modified the view's own color is cleared, but it stays modified if any element button
		/// still carries the modified color from RefreshChildElementModification.
		/// </summary>
		void OnChildModifiedChanged(object sender, EventArgs e)
		{
			var view = (TamRegisterView)sender;
			if (view.IsModified|| Children.Any(child => child != null && child.IsModified))
			{
				_valueControl.BackColor = ModifiedColor;
				IsModified = true;
			}
			else
			{
				_valueControl.BackColor = Color.Empty;
				IsModified = ElementContainer.Controls.Cast<Control>()
					.Any(control => control.BackColor == ModifiedColor);
			}
		}

		/// <summary>
		/// Without a label the value control takes the whole panel.
		/// </summary>
		void InitializeLabel()
		{
			if (ShowLabel)
			{
				_label = new Label
				{
					AutoSize = true,
					Location = new Point(0, 3)
				};
				_panel.Controls.Add(_label);
			}
			else
				_valueControl.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// The box is docked right with the scaled width; changes are committed on Validated rather
		/// than per keystroke.
		/// </summary>
		void InitializeTextBox()
		{
			var textBox = new InputBox
			{
				Dock = DockStyle.Right,
				Location = new Point(Width - ScaledValueWidth, 0),
				Name = "value",
				Size = new Size(ScaledValueWidth, Height),
				TabIndex = 1,
				TextAlign = HorizontalAlignment.Right
			};
			textBox.Validated += OnValueTextBoxValidated;
			_valueControl = textBox;

			InitializeLabel();
			_panel.Controls.Add(_valueControl);
		}

		void InitializeListBox()
		{
			var listBox = new ListBox
			{
				Dock = DockStyle.Right,
				FormattingEnabled = true,
				Location = new Point(Width - ScaledValueWidth, 0),
				Name = "value",
				Size = new Size(ScaledValueWidth, Height),
				TabIndex = 1
			};
			listBox.MouseMove += OnListBoxMouseMove;
			listBox.SelectedValueChanged += OnListBoxSelectedValueChanged;
			_valueControl = listBox;

			InitializeLabel();
			_panel.Controls.Add(_valueControl);
		}

		/// <summary>
		/// Builds only the containers; UpdateRadioButtons adds the buttons and sets _valueControl.
		/// Without a label the flow panel goes directly into _panel, which ElementContainer relies
		/// on.
		/// </summary>
		void InitializeRadioButtons()
		{
			Control groupBox;
			if (ShowLabel)
			{
				groupBox = new GroupBox
				{
					Name = "groupBox",
					TabIndex = 1,
					TabStop = false,
					Text = "<name>",
					Dock = DockStyle.Fill
				};
				_panel.Controls.Add(groupBox);
			}
			else
				groupBox = _panel;

			var flowLayout = new FlowLayoutPanel
			{
				Dock = DockStyle.Fill,
				FlowDirection = FlowDirection.TopDown
			};
			groupBox.Controls.Add(flowLayout);
		}

		/// <summary>
		/// DropDownList allows no free text, and OwnerDrawFixed routes drawing through
		/// OnComboBoxDrawItem so descriptions can be shown.
		/// </summary>
		void InitializeDropDown()
		{
			var comboBox = new ComboBox
			{
				Name = "comboBox",
				Dock = DockStyle.Right,
				FormattingEnabled = true,
				Location = new Point(Width - ScaledValueWidth, 0),
				Size = new Size(ScaledValueWidth, Height),
				TabIndex = 1,
				DropDownStyle = ComboBoxStyle.DropDownList,
				DrawMode = DrawMode.OwnerDrawFixed,
				DisplayMember = "Key"
			};
			_valueControl = comboBox;
			comboBox.SelectedValueChanged += OnComboBoxSelectedValueChanged;
			comboBox.DrawItem += OnComboBoxDrawItem;

			InitializeLabel();
			_panel.Controls.Add(comboBox);
		}

		/// <summary>
		/// Disposes every control in the panel and clears the references, builds the controls for
		/// the current Appearance, then fills them through UpdateAppearance.
		/// </summary>
		void UpdateLayout()
		{
			if (_isInitializing)
				return;

			SuspendLayout();

			foreach (Control control in _panel.Controls)
				control.Dispose();
			_panel.Controls.Clear();
			_label = null;
			_valueControl = null;

			switch (_appearance)
			{
				case RegisterViewFlavor.TextBox:
					InitializeTextBox();
					break;
				case RegisterViewFlavor.ListBox:
					InitializeListBox();
					break;
				case RegisterViewFlavor.RadioButtons:
					InitializeRadioButtons();
					break;
				case RegisterViewFlavor.DropDown:
					InitializeDropDown();
					break;
			}
			UpdateAppearance();

			ResumeLayout();
		}

		/// <summary>
		/// The cache is set first so the refresh below reads from it. A new register, compared by
		/// reference, is checked against existing children, clears the modified state, refreshes
		/// the display and rebinds the children; a mismatch with the children is rethrown as
		/// ArgumentException after the register has already been replaced.
		/// </summary>
		internal void SetCachedRegister(IRegisterComponent register, IRegisterSet cache)
		{
			Cache = cache;
			bool hasChanged;
			if (!ReferenceEquals(register, _register))
			{
				hasChanged = true;
				_register = register;
				var newChildren = Children;
				if (register != null && newChildren != null)
					AssertChildren(newChildren);
				SetModified(null, false);
				UpdateAppearance();
				try
				{
					UpdateChildren();
				}
				catch (NotSupportedException ex)
				{
					throw new ArgumentException("Register does not comply with children.",
						"register", ex);
				}
				catch (ArgumentOutOfRangeException ex)
				{
					throw new ArgumentException("Register does not comply with children.",
						"register", ex);
				}
			}
			else
				hasChanged = false;

			// With a cache the modified state is recomputed even for the same register: a readable
			// register compares its content with the cached value, a composite checks its
			// elements.
			if (cache != null)
			{
				var readable = register as ITamReadonlyRegister;
				if (readable != null)
					SetModified(readable, Value);
				else
					RefreshChildElementModification();
			}

			if (hasChanged)
			{
				// During a parent's UpdateChildren the event is held back until all siblings are
				// bound.
				if (_deferChanges)
				{
					_deferredChange = true;
				}
				else
				{
					RegisterChanced?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Dispatches to the refresh for the current layout, then places the error icon at the left
		/// of ErrorControl.
		/// </summary>
		internal void UpdateAppearance()
		{
			if (_isInitializing)
				return;

			SuspendLayout();
			switch (Appearance)
			{
				case RegisterViewFlavor.TextBox:
					UpdateTextBox();
					break;
				case RegisterViewFlavor.ListBox:
					UpdateListBox();
					break;
				case RegisterViewFlavor.RadioButtons:
					UpdateRadioButtons();
					break;
				case RegisterViewFlavor.DropDown:
					UpdateDropDown();
					break;
			}
			_errorProvider.SetIconAlignment(ErrorControl, ErrorIconAlignment.MiddleLeft);
			// A fill-docked control leaves no room beside it, so the negative padding draws the
			// icon over the control's left edge.
			_errorProvider.SetIconPadding(ErrorControl, ErrorControl.Dock == DockStyle.Fill ? -18 : 2);
			ResumeLayout();
		}

		/// <summary>
		/// Sets the <see cref="Children"/> for this view.
		/// </summary>
		/// <param name="children">Child views.</param>
		public void SetChildren(params TamRegisterView[] children)
		{
			// Validation happens before any subscription changes, so a mismatch leaves the old
			// children in place.
			if (Register != null && children != null)
				AssertChildren(children);
			var oldChildren = Children;
			if (oldChildren != null)
			{
				foreach (var child in oldChildren)
				{
					if (child != null)
						child.ModifiedChanged -= OnChildModifiedChanged;
				}
			}
			if (children != null)
			{
				// Null entries are kept as placeholders; UpdateChildren and the handlers skip
				// them.
				var newChildren = new System.Collections.ObjectModel.ReadOnlyCollection<TamRegisterView>(children);
				Children = newChildren;
				foreach (var child in newChildren)
				{
					if (child != null)
						child.ModifiedChanged += OnChildModifiedChanged;
				}
			}
			else
				Children = null;
			// Refresh first so Value reflects the register, then hand its elements to the new
			// children.
			UpdateAppearance();
			UpdateChildren();
		}

		/// <summary>
		/// Refreshes the view after a commit or revert operation.
		/// </summary>
		public void RefreshAfterCommitOrRevert()
		{
			// After a commit or revert the cache and register agree, so the modified state is
			// cleared throughout the tree and ValueChanged fires only if something was modified
			// before.
			var oldModified = IsModified;
			SetModified(null, false);
			if (Children != null)
			{
				foreach (var child in Children)
				{
					if (child != null)
						child.RefreshAfterCommitOrRevert();
				}
			}
			// Values may have changed as well.
			if (oldModified)
				OnValueChanged();
			UpdateAppearance();
		}

		/// <summary>
		/// Verifies whether the <see cref="IsModified"/> state managed by the cached register
		/// also reflects the state in the hold register. Refreshes it if necessary.
		/// </summary>
		public void RefreshModified()
		{
			// Only writable registers are compared; for other registers the state is left
			// unchanged.
			var readonlyRegister = Register as ITamRegister;
			if (readonlyRegister != null)
				SetModified(readonlyRegister, Value);
		}

		/// <summary>
		/// Designer code sets properties between BeginInit and EndInit; EndInit then builds the
		/// layout once.
		/// </summary>
		void ISupportInitialize.BeginInit()
		{
			_isInitializing = true;
		}

		void ISupportInitialize.EndInit()
		{
			_isInitializing = false;
			UpdateLayout();
		}

		#region Component Designer generated code

		private IContainer components;
		private System.Windows.Forms.ToolTip _toolTip;
		private ErrorProvider _errorProvider;
		private Panel _panel;

		/// <summary>
		/// Clearing Children drops the references to the child views; components owns the tool tip
		/// and error provider.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (Children != null)
					Children = null;
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The 6 x 13 AutoScaleDimensions set here are the basis OriginalAutoScaleFactor divides
		/// by.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._toolTip = new System.Windows.Forms.ToolTip(this.components);
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this._panel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			// 
			// _panel
			// 
			this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panel.Location = new System.Drawing.Point(0, 0);
			this._panel.Name = "_panel";
			this._panel.Size = new System.Drawing.Size(182, 20);
			this._panel.TabIndex = 0;
			// 
			// TamRegisterView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._panel);
			this.Name = "TamRegisterView";
			this.Size = new System.Drawing.Size(182, 20);
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
