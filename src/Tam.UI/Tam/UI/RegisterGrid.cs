namespace Melbenex.Tam.UI
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Drawing;
	using System.ComponentModel;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Windows.Forms;

	using Melbenex;
	using Melbenex.Configuration;
	using Melbenex.Diagnostics;
	using Melbenex.Collections;
	using Melbenex.Tam.Registers;
	using Melbenex.Tam.UI.Forms;
	using Melbenex.Threading;
	using Melbenex.TriaLink;
	using Melbenex.Windows.Forms;
	using Melbenex.Tam.UI.Properties;

/// <summary>
/// Used to show and manage registers contained in a TAM Explorer tree.
/// </summary>
internal sealed partial class RegisterGrid: UserControl
{
	/// <summary>
	/// Flag layout: bits 2 and 3 pick the kind of value and bits 0 and 1 the edit state. Writable
	/// is 0, so Numeric | Writable equals Numeric, and the plain kind values double as their
	/// writable variants.
	/// </summary>
	[Flags]
	private enum ValueProp
	{
		#region Properties
		Numeric = 4,
		Tabular = 8,

		//writable transposition of above
		Writable = 0,

		//readonly transposition of above
		ReadOnly = 1,

		//modified transposition of above
		Modified = 2,

		WritableNumeric = Numeric | Writable,
		ReadOnlyNumeric = Numeric | ReadOnly,
		ModifiedNumeric = Numeric | Modified,
		WritableTabular = Tabular | Writable,
		ReadOnlyTabular = Tabular | ReadOnly,
		ModifiedTabular = Tabular | Modified,
		/// <summary>
		/// Max is 14 (8 | 4 | 2), the highest combination in use. It sets the length of
		/// DefaultCacheKeys, so any new member above 14 needs Max raised.
		/// </summary>
		Max = 1 << 3 | 1 << 2 | 1 << 1
		#endregion
	}

	/// <summary>
	/// Styles formatting for the value cell of a register.
	/// </summary>
	private sealed class ValueCellStyleProvider
	{
		#region Fields

		/// <summary>
		/// One shared key per defined ValueProp value, indexed by the value's integer. Undefined
		/// integers such as 3 or 7 get a null slot, so a lookup with an undefined combination
		/// reaches the dictionary with a null key. The null String half marks a style without a
		/// special format.
		/// </summary>
		private static readonly Tuple<ValueProp, String>[] DefaultCacheKeys =
			Enumerable.Range(0, (int)ValueProp.Max + 1)
			.Select(i => { if (!Enum.IsDefined(typeof(ValueProp), i)) {
					return null; } return Tuple.Create((ValueProp)i, (String) null); })
			.ToArray();

		public static readonly DataGridViewCellStyle DisabledStyle = new DataGridViewCellStyle
		{
			BackColor = SystemColors.AppWorkspace,
		};

		/// <summary>
		/// Maps a (state, format) pair to its style. Default keys are filled in the constructor.
		/// Keys with a format are added on demand by the component indexer.
		/// </summary>
		private readonly IDictionary<Tuple<ValueProp, String>, Lazy<DataGridViewCellStyle>> _cache =
			new Dictionary<Tuple<ValueProp, String>, Lazy<DataGridViewCellStyle>>(16);

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Builds the nine default styles by layering: a base numeric style, then alignment, then a
		/// back color. owner supplies the font size for the monospaced variants: that of the font its
		/// cells are drawn with, which Mono keeps at the default size when the control font grows.
		/// </summary>
		public ValueCellStyleProvider(DataGridView owner)
		{
			Lazy<DataGridViewCellStyle> CreateCellStyle(DataGridViewCellStyle cellStyle) => new Lazy<DataGridViewCellStyle>(() => cellStyle);

			var numericCellStyle = new DataGridViewCellStyle
			{
				FormatProvider = CultureInfo.CurrentCulture.DisallowGroupSeparator(),
				NullValue = null,
			};
			// The size is read from owner when a tabular style is first requested, not at
			// construction. A later font change on owner does not reach a style that was already
			// created.
			Font CreateTabularFont() => new Font("Consolas", owner.DefaultCellStyle.Font.SizeInPoints);

			var numericCellStyleWritable = new DataGridViewCellStyle(numericCellStyle)
			{
				Alignment = DataGridViewContentAlignment.MiddleRight,
			};
			// Copying the base and then applying the writable style gives right alignment on top
			// of the base format provider.
			var writableNumericCellStyle = new DataGridViewCellStyle(numericCellStyle);
			writableNumericCellStyle.ApplyStyle(numericCellStyleWritable);

			var modifiedCellStyle = new DataGridViewCellStyle(numericCellStyle)
			{
				BackColor = TamRegisterView.ModifiedColor,
			};
			// Modified numeric keeps the right alignment of the writable numeric style and adds
			// the modified back color.
			var modifiedNumericCellStyle = new DataGridViewCellStyle(writableNumericCellStyle);
			modifiedNumericCellStyle.ApplyStyle(modifiedCellStyle);

			var numericCellStyleReadOnly = new DataGridViewCellStyle(numericCellStyle)
			{
				BackColor = SystemColors.Control,
			};

			// Read-only numeric starts from the right-aligned style and takes the read-only back
			// color.
			var readOnlyNumericCellStyle = new DataGridViewCellStyle(numericCellStyleWritable);
			readOnlyNumericCellStyle.ApplyStyle(numericCellStyleReadOnly);

			// The tabular styles are lazy, so a Font is only created if a tabular register is
			// actually shown.
			var lazyNumericTabularWritableCellStyle = new Lazy<DataGridViewCellStyle>(() => new DataGridViewCellStyle(numericCellStyleWritable) { Font = CreateTabularFont(), });
			var lazyNumericTabularReadOnlyCellStyle = new Lazy<DataGridViewCellStyle>(() => new DataGridViewCellStyle(readOnlyNumericCellStyle) { Font = CreateTabularFont(), });
			var lazyNumericTabularModifiedCellStyleStyle = new Lazy<DataGridViewCellStyle>(() => new DataGridViewCellStyle(modifiedNumericCellStyle) { Font = CreateTabularFont(), });

			// The non-numeric entries (Writable, ReadOnly, Modified) use the unaligned base style,
			// so text stays left-aligned.
			_cache[DefaultCacheKeys[(int)ValueProp.Writable]] = CreateCellStyle(numericCellStyle);
			_cache[DefaultCacheKeys[(int)ValueProp.ReadOnly]] = CreateCellStyle(numericCellStyleReadOnly);
			_cache[DefaultCacheKeys[(int)ValueProp.Modified]] = CreateCellStyle(modifiedCellStyle);
			_cache[DefaultCacheKeys[(int)ValueProp.WritableNumeric]] = CreateCellStyle(writableNumericCellStyle);
			_cache[DefaultCacheKeys[(int)ValueProp.ReadOnlyNumeric]] = CreateCellStyle(readOnlyNumericCellStyle);
			_cache[DefaultCacheKeys[(int)ValueProp.ModifiedNumeric]] = CreateCellStyle(modifiedNumericCellStyle);
			_cache[DefaultCacheKeys[(int)ValueProp.WritableTabular]] = lazyNumericTabularWritableCellStyle;
			_cache[DefaultCacheKeys[(int)ValueProp.ReadOnlyTabular]] = lazyNumericTabularReadOnlyCellStyle;
			_cache[DefaultCacheKeys[(int)ValueProp.ModifiedTabular]] = lazyNumericTabularModifiedCellStyleStyle;
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Throws if property is not one of the defined combinations registered in the constructor.
		/// </summary>
		public DataGridViewCellStyle this[ValueProp property] => _cache[DefaultCacheKeys[(int)property]].Value;

		/// <summary>
		/// Picks the style from the register's converter or value type, its writeability and its
		/// modified state. Without a converter, component must be an ITamReadonlyRegister, or the
		/// cast throws.
		/// </summary>
		public DataGridViewCellStyle this[IRegisterComponent component, Boolean readOnly = false, Boolean modified = false]
		{
			get
			{
				var valueConverter = component.Converter;
				var writeability = readOnly ? ValueProp.ReadOnly : ValueProp.Writable;

				ValueProp defaultBaseStyle;
				String specialFormat;
				if (valueConverter == null)
				{
					var readOnlyRegister = (ITamReadonlyRegister) component;
					var valueType = readOnlyRegister.ValueType;
					// Enums get the numeric style, so they are right-aligned like numbers.
					if (valueType.IsEnum)
					{
						defaultBaseStyle = ValueProp.Numeric;
						specialFormat = null;
					}
					else
					{
						Boolean isNumeric;
						switch (Type.GetTypeCode(valueType))
						{
							case TypeCode.Empty:
							case TypeCode.DBNull:
							case TypeCode.Char:
							case TypeCode.String:
								isNumeric = false;
								break;

							// Among Object type codes only Float40 counts as numeric; any other
							// struct or class is shown as text.
							case TypeCode.Object:
								isNumeric = valueType == typeof(Float40);
								break;

							default:
								isNumeric = true;
								break;
						}
						if (isNumeric)
						{
							defaultBaseStyle = ValueProp.Numeric;
							// Fixed decimal places apply only to read-only numeric registers whose
							// unit is listed. For example, 1.234567 in A shows as "1.2346" and
							// 42.678 in °C as "42.68". Writable cells get no Format, so the user
							// sees and edits the full value.
							specialFormat = readOnly ? (component.Unit) switch
							{
								"A" or "A²" => "0.####",
								"V" or "μs" => "0.###",
								"°C" => "0.##",
								"%" => "0.#",
								_ => null,
							} : null;
						}
						else
						{
							defaultBaseStyle = ValueProp.Writable;
							specialFormat = null;
						}
					}
				}
				else
				{
					// A converter's tabular output takes precedence over textual output. A
					// converter offering neither is treated as numeric.
					defaultBaseStyle = valueConverter.ProvidesTabularValues ? ValueProp.Tabular
						: valueConverter.ProvidesTextualValues ? ValueProp.Writable
						: ValueProp.Numeric;
					specialFormat = null;
				}
				var lookupTag = defaultBaseStyle | writeability;
				if (modified)
				{
					lookupTag |= ValueProp.Modified;
				}
				// Without a special format, the shared default style for the combined tag is
				// returned.
				if (specialFormat == null)
				{
					var defaultCacheKey = DefaultCacheKeys[(int)lookupTag];
					return _cache[defaultCacheKey].Value;
				}
				else
				{
					// Formatted styles are cached per (tag, format) pair. Each unit therefore
					// creates at most one style per state, and rows share that instance.
					var specialKey = Tuple.Create(lookupTag, specialFormat);
					if (!_cache.TryGetValue(specialKey, out Lazy<DataGridViewCellStyle> lazyCellStyle))
					{
						var newCellStyle = new DataGridViewCellStyle(this[lookupTag]) { Format = specialFormat, };
						_cache[specialKey] = new Lazy<DataGridViewCellStyle>(() => newCellStyle);
						return newCellStyle;
					}
					return lazyCellStyle.Value;
				}
			}
		}
		#endregion Properties

		#region Methods

		/// <summary>
		/// Edit styles never carry the read-only or modified state; they only follow the
		/// converter's kind.
		/// </summary>
		public DataGridViewCellStyle GetEditStyle(RegisterValueConverter converter)
		{
			return this[converter.ProvidesTabularValues ? ValueProp.Tabular
						: converter.ProvidesTextualValues ? ValueProp.Writable
						: ValueProp.Numeric];
		}

		#endregion Methods
	}

	/// <summary>
	/// Order must match the column order added in InitializeComponent. Members are cast to cell
	/// indices.
	/// </summary>
	internal enum RegisterColumn
	{
		#region Enumeration items

		RegisterNameColumn,

		ActualValueColumn,

		PrepareValueColumn,

		UnitColumn,

		DescriptionColumn,
		#endregion Enumeration items
	}

	#region Fields

	private readonly RegisterGridCache _cache = new RegisterGridCache();

	private readonly ValueCellStyleProvider _valueCellStyleProvider;

	/// <summary>
	/// Written by FillRows and read when timer results are applied. The memory barriers around it
	/// keep the flag and the register lists in step.
	/// </summary>
	private Boolean _isFirstRefresh;
	/// <summary>
	/// Set by RefreshRegisterRows so the next timer read happens even while the grid is hidden.
	/// </summary>
	private Boolean _forceRead;

	#endregion Fields

	#region Constructors

	/// <summary>
	/// Returns the control used to show and modify a list of registers.
	/// </summary>
	public RegisterGrid()
	{
		InitializeComponent();
		_valueCellStyleProvider = new ValueCellStyleProvider(_gridView);
	}

	#endregion Constructors

	#region Properties

	private Boolean IsGridVisible => _splitContainer.Visible;

	private IRegisterComponent GridRoot => _gridView.Tag as IRegisterComponent;

	/// <summary>
	/// While nonzero, entering a row does not select the tree node, which avoids a selection loop
	/// while the tree is being driven from outside.
	/// </summary>
	internal Int32 SynchronizeCount { get; set; }

	internal IRegisterComponent SelectedRegister { get; private set; }

	internal DataGridViewCellStyle ReadOnlyCellStyle => _valueCellStyleProvider[ValueProp.ReadOnly];

	internal DataGridViewCellStyle ModifiedCellStyle => _valueCellStyleProvider[ValueProp.Modified];

	internal DataGridViewCellStyle MonospacedReadOnlyCellStyle => _valueCellStyleProvider[ValueProp.ReadOnlyTabular];

	internal DataGridViewCellStyle MonospacedCellStyle => _valueCellStyleProvider[ValueProp.WritableTabular];

	/// <summary>
	/// Gets or sets the TreeView containing the nodes used to show and modify a list of registers.
	/// </summary>
	public ITamTree TamTree { get; set; }

	/// <summary>
	/// Assumes the control sits at least two levels deep; the error icon is attached to the
	/// grandparent.
	/// </summary>
	private Control ErrorControl => Parent.Parent;

	#endregion Properties

	#region Methods

	internal void ShowError(Exception error)
	{
		// The first error stays shown until ClearError. Later errors do not overwrite it.
		if (String.IsNullOrEmpty(_errorProvider.GetError(ErrorControl)))
		{
			_errorProvider.SetError(ErrorControl, error.FullMessage());
		}
	}

	internal void ClearError() => _errorProvider.SetError(ErrorControl, null);

	/// <summary>
	/// Takes care of reassigning the cells's <see cref="DataGridViewCell.ValueType"/> if necessary
	/// regarding the register value types. E.g. this allows the grid to display the polymorphic
	/// data of the postion register consistently dependng on either meter or revolution units.
	/// </summary>
	private static void SetCellValue(DataGridViewCell cell, Object value)
	{
		// For enum cells, ValueType is switched so the grid can still format values that are not
		// defined members.
		var newValueType = cell.ValueType;
		if (newValueType.IsEnum)
		{
			// A null value, a value of another type, or an undefined member cannot be shown
			// through the enum type itself.
			if (value == null || (value.GetType() != newValueType) || !Enum.IsDefined(newValueType, value))
			{
				if (cell is DataGridViewComboBoxCell comboBoxCell)
				{
					// Piggyback enum values onto combobox datasource (EnrichedEnum)
					var enumValues = (Object[])comboBoxCell.DataSource;
					// The combobox can only display values contained in its DataSource, so an
					// unknown value is appended once.
					if (!enumValues.Contains(value))
					{
						comboBoxCell.DataSource = enumValues.Concat(new[] { value }).ToArray();
					}
				}
				else
				{
					// A text cell falls back to the underlying integer type and shows the raw
					// number.
					cell.ValueType = Enum.GetUnderlyingType(newValueType);
				}
			}
			else if (cell.ValueType != newValueType)
			{
				// Restores the enum type after an earlier fallback once a defined member arrives
				// again.
				cell.ValueType = newValueType;
			}
		}
		cell.Value = value;
	}

	/// <summary>
	/// Refreshes the given row with the data provided.
	/// </summary>
	///
	/// <param name="row">
	/// The row that is to be refreshed.
	/// </param>
	///
	/// <param name="actualValue">
	/// The new value for the read access column.
	/// </param>
	///
	/// <param name="prepareValue">
	/// The new value for the write access column.
	/// </param>
	private void RefreshRow(DataGridViewRow row, Object actualValue, Object prepareValue)
	{
		var node = (IRegisterComponent)row.Tag;

		var actualCell = row.Cells[(Int32)RegisterColumn.ActualValueColumn];
		// '?' is a placeholder. It only fills an empty cell, so a placeholder never replaces the
		// last real value.
		var isInDummyState = '?'.Equals(actualValue);
		if (!isInDummyState || actualCell.Value == null)
		{ ////don't distort info
			SetCellValue(actualCell, actualValue);
		}

		// Non-preparable rows have no prepare value to compare, so styling and the modified state
		// are left alone.
		var isReadWrite = RegisterGridCache.CanBePrepared((IRegisterComponent)row.Tag);
		if (!isReadWrite || prepareValue == null)
		{
			return;
		}
		var prepareCell = row.Cells[(Int32)RegisterColumn.PrepareValueColumn];
		var isInDummyStateAgain = '?'.Equals(prepareValue);
		if (!isInDummyStateAgain || prepareCell.Value == null)
		{
			SetCellValue(prepareCell, prepareValue);
		}

		// Equals on the boxed values: a prepare value of another boxed type than the actual value
		// counts as modified.
		var modified = !prepareValue.Equals(actualValue);
		var styleToBeUsed = _valueCellStyleProvider[node, false, modified];
		// Assigning only when different avoids invalidating the cell on every timer tick.
		if (prepareCell.HasStyle && (prepareCell.Style != styleToBeUsed))
		{
			prepareCell.Style = styleToBeUsed;
		}
		// The register's own tree node mirrors the modified state both ways. A parent node is only
		// ever marked, never cleared, from here.
		if (node.Tag is TamExplorerTreeNode treeNode)
		{
			treeNode.SetModified(modified, TreeNodeModificationChange.Itself);
		}
		else if ((node.Parent.Tag is TamExplorerTreeNode parent) && modified)
		{
			parent.SetModified(modified, TreeNodeModificationChange.Itself);
		}

		// Enable toolstrip buttons if there is at least one modified row.
		if (modified)
		{
			_commitButton.Enabled = true;
			_revertButton.Enabled = true;
		}
		else
		{
			// An unmodified row must not disable the buttons while other registers are still in
			// preparation.
			_commitButton.Enabled = _cache.IsInPreparation;
			_revertButton.Enabled = _cache.IsInPreparation;
		}
	}

	private void EnableRefreshTimerIfReasonable()
	{
		if (IsGridVisible)
		{
			if (_pauseButton.Paused)
			{
				// When paused, one immediate read is scheduled and no period is set.
				_refreshTimer.Change(0, -1);
			}
			else
			{
				_refreshTimer.Change(TimeSpan.Zero, MarshallingTimer.DefaultRefreshPeriod);
			}
		}
		else
		{
			// Hidden grid: the timer is stopped so the device is not polled.
			_refreshTimer.Change(-1, -1);
		}
	}

	private static void OnCreateUnitCellError(Exception ex)
	{
		Log.Complain("Could not create custom unit display.", ex);
	}

	/// <summary>
	/// Returns null on any failure so the caller falls back to a plain text unit cell. Load and
	/// activation errors are only logged.
	/// </summary>
	private static DataGridViewCell CreateUnitCell(RegisterValueConverter converter)
	{
		var convertType = converter?.GetType();
		if (convertType == null)
		{
			return null;
		}
		object[] attributes;
		try
		{
			attributes = convertType.GetCustomAttributes(typeof(RegisterUnitDisplayAttribute), true);
		}
		catch (TypeLoadException loadException)
		{
			OnCreateUnitCellError(loadException);
			attributes = Array.Empty<Object>();
		}
		var unitDisplayAttribute = attributes.OfType<RegisterUnitDisplayAttribute>().FirstOrDefault();
		if (unitDisplayAttribute == null)
		{
			return null;
		}
		Type displayCellType;
		try
		{
			displayCellType = Type.GetType(unitDisplayAttribute.RegisterUnitDisplayTypeName);
		}
		catch (Exception iox) when (iox is IOException || iox is BadImageFormatException || iox is TypeLoadException)
		{
			OnCreateUnitCellError(iox);
			displayCellType = null;
		}
		catch (TargetInvocationException tex)
		{
			// The inner exception carries the real cause of the failure.
			OnCreateUnitCellError(tex.InnerException);
			displayCellType = null;
		}
		DataGridViewCell result = null;
		if (displayCellType != null)
		{
			try
			{
				result = Activator.CreateInstance(displayCellType) as DataGridViewCell;
			}
			catch (Exception aex) when (aex is ArgumentException || aex is NotSupportedException || aex is MemberAccessException)
			{
				OnCreateUnitCellError(aex);
			}
			catch (TargetInvocationException tex)
			{
				OnCreateUnitCellError(tex.InnerException);
			}
		}
		return result;
	}

	/// <summary>
	/// Determines if the column at the given index is a prepare value column.
	/// </summary>
	private Boolean IsPrepareColumn(DataGridView gridView, Int32 columnIndex) => gridView.Columns[columnIndex].Name == _prepareCol.Name;

	/// <summary>
	/// Determines if the column at the given index is a value column, either the actual or the
	/// prepare one.
	/// </summary>
	private Boolean IsEditableValueColumn(DataGridView gridView, Int32 columnIndex)
	{
		var columnName = gridView.Columns[columnIndex].Name;
		return columnName == _actualCol.Name || columnName == _prepareCol.Name;
	}

	/// <summary>
	/// Clears all rows in the displayed grid.
	/// </summary>
	private void ClearGrid()
	{
		_gridView.CancelEdit();
		try
		{
			// Clearing can fail while the columns are being changed. The old rows then remain, and
			// the error is only logged.
			_gridView.Rows.Clear();
		}
		catch (InvalidOperationException ex)
		{ // Occurs when the columns of the grid are being manipulated
			Log.Complain("Failed to clear register view.", ex);
		}
	}

	/// <summary>
	/// Fills the registerGrid with the registers needed to project the given component.
	/// </summary>
	/// <param name="selectedComponent"></param>
	/// <returns>
	/// True iff the register list for the component had to be created.
	/// </returns>
	private Boolean FillRows(IRegisterComponent selectedComponent)
	{
		// Row selection changes during the fill would otherwise select tree nodes. RowEnter is
		// attached again before the selected row is highlighted, so that one selection syncs the
		// tree.
		_gridView.RowEnter -= OnGridViewRowEnter;
		var indexOfSelectedNodeRow = -1;
		var component = selectedComponent as RegisterComposite;
		// A leaf register shows its parent's registers, with the leaf highlighted.
		if (!DetailPages.IsNodeEffectivelyComposite(selectedComponent))
		{
			component = selectedComponent.Parent;
		}
		_gridView.Tag = component;
		// Composite children appear only if a converter presents them as a single value.
		var registers = component.Where(c => (!RegisterComponent.IsComposite(c) || c.Converter != null)
				&& DetailPages.IsNodeBrowsable(c));
		var hasPreparable = false;
		foreach (var register in registers)
		{
			var converter = register.Converter;
			var readOnlyRegister = register as ITamReadonlyRegister;

			var rowEntries = new DataGridViewRow { Tag = register };

			var nameEntry = new DataGridViewTextBoxCell { Value = register.DisplayName };
			rowEntries.Cells.Add(nameEntry);

			// Cells must be added in column order: name, actual, prepare, unit, description. For a
			// preparable register the first cell added here becomes the read-only actual cell, and
			// the next one lands in the prepare column.
			if (RegisterGridCache.CanBePrepared(register))
			{
				hasPreparable = true;
				AddReadOnlyCell(true);
			}

			// A writable register gets an editable cell. This is the prepare cell for preparable
			// registers and the actual cell otherwise.
			if ((register.Access & RegisterAccess.Write) != 0)
			{
				DataGridViewCell actualCell;
				if (converter == null)
				{
					if (readOnlyRegister.IsEnum)
					{
						actualCell = new DataGridViewComboBoxCell
						{
							DataSource = readOnlyRegister.ValueType.GetBrowsableEnumValues(),
							ValueType = readOnlyRegister.ValueType,
							DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing,
						};
					}
					else if (typeof(Boolean).Equals(readOnlyRegister.ValueType))
					{
						// Boolean values are toggled with a button click in
						// OnGridViewCellContentClick.
						actualCell = new DataGridViewButtonCell
						{
							ValueType = readOnlyRegister.ValueType,
						};
						// Value will change whenever the register value changes
					}
					else
					{
						actualCell = new DataGridViewTextBoxCell
						{
							ValueType = readOnlyRegister.ValueType,
						};
					}
					actualCell.Style = _valueCellStyleProvider[(IRegisterComponent)readOnlyRegister];
				}
				else
				{
					actualCell = new DataGridViewTextBoxCell
					{
						ValueType = converter.ValueType,
						Style = _valueCellStyleProvider.GetEditStyle(converter),
					};
				}
				rowEntries.Cells.Add(actualCell);
			}
			else
			{
				AddReadOnlyCell(false);
			}
			// Non-preparable rows still need a cell in the prepare column to keep the later cells
			// aligned. It is disabled and read-only.
			if (!RegisterGridCache.CanBePrepared(register))
			{
				var invalidCell = new DataGridViewTextBoxCell { Style = ValueCellStyleProvider.DisabledStyle };
				rowEntries.Cells.Add(invalidCell);
				invalidCell.ReadOnly = true;
			}

			var unitCell = CreateUnitCell(converter) ?? new DataGridViewTextBoxCell { Value = register.Unit };

			var descriptionCell = new DataGridViewTextBoxCell { Value = register.Description };

			rowEntries.Cells.AddRange(unitCell, descriptionCell);
			// Read-only per cell rather than per column: Mono keeps a cell of a read-only column
			// read-only, so the universal unit cell could not open its list.
			unitCell.ReadOnly = true;

			var rowIndex = _gridView.Rows.Add(rowEntries);
			if (register == selectedComponent)
			{
				indexOfSelectedNodeRow = rowIndex;
			}

			void AddReadOnlyCell(Boolean registerIsWritable)
			{
				// Initialize a new DataGridViewCell using the type that is appropriate for this
				// register. We need a cell that can handle bool, double, UInt16 and structured
				// enums.
				var prepareOrActualCell = new DataGridViewTextBoxCell
				{
					Style = _valueCellStyleProvider[register, readOnly: !registerIsWritable],
					ValueType = converter?.ValueType ?? readOnlyRegister.ValueType,
				};
				rowEntries.Cells.Add(prepareOrActualCell);
				// ReadOnly is set after adding, because a cell's ReadOnly can only be set once it
				// belongs to a row.
				prepareOrActualCell.ReadOnly = true;
			}
		}

		// Displays Prepare column and its header if there are any preparable registers
		_prepareCol.Visible = hasPreparable;

		// Need this for the proper column header write behaviors
		_actualCol.HeaderText = hasPreparable ? "Actual" : "Value";

		// Clearing the selection of the first row refreshes the grid before the real selection is
		// applied.
		if (_gridView.Rows.Count > 0)
		{ ////Little trick to force update in grid (with sorting by name)
			_gridView.Rows[0].Selected = false;
		}
		_gridView.RowEnter += OnGridViewRowEnter;

		if (indexOfSelectedNodeRow >= 0) ////We selected a node in the tree that does not have children
		{
			_gridView.Rows[indexOfSelectedNodeRow].Selected = true;
		}

		_gridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

		// Create list of all Registers in the new Grid. This has to be done so that RefreshTimer
		// can correctly access the list of all Registers later on.
		var allSelectedRegisters = _gridView.Rows.Cast<DataGridViewRow>().Select(row => (IRegisterComponent)row.Tag);
		// The cache lists must be built from the rows in grid order, because OnRefreshTimerView
		// walks the rows and indexes the returned value lists in that same order.
		var newRegisterListWasCreated = _cache.CreateRegisterLists(component, allSelectedRegisters);
		_isFirstRefresh = true;
		// Publishes _isFirstRefresh and the new lists before a timer callback reads them.
		Thread.MemoryBarrier();

		if (IsGridVisible)
		{
			RefreshRegisterRows();
		}

		return newRegisterListWasCreated;
	}

	private void OnRefreshTimerRead(Object sender, EventArgs e)
	{
		// A forced read runs once even when the grid is hidden. Otherwise a hidden grid stops the
		// timer and drops the cached values.
		if (_forceRead || IsGridVisible)
		{
			_forceRead = false;
			_cache.ReadRowValues();
		}
		else ////goes to invisible, end
		{
			_refreshTimer.Change(-1, -1);
			_cache.ClearRegisterValues();
		}
	}

	/// <summary>
	/// Refresh the rows of the register view.
	/// </summary>
	///
	/// <example>
	/// This function is called by the refreshTimer.
	/// </example>
	private void OnRefreshTimerView(Object sender, EventArgs e)
	{
		// No failure reported on this tick clears any error shown earlier.
		var comFail = _cache.PopCommunicationFailure();
		if (comFail == null)
		{
			ClearError();
		}
		else
		{
			ShowError(comFail);
		}

		// values holds four lists: primitive actual, primitive prepare, converted actual,
		// converted prepare. A null list means nothing was read for that group.
		var values = _cache.PopValues();
		IList actualValues, prepareValues;
		IList actualEnhancedValues, prepareEnhancedValues;
		if (values != null)
		{
			actualValues = values[0];
			prepareValues = values[1];
			actualEnhancedValues = values[2];
			prepareEnhancedValues = values[3];
		}
		else
		{
			actualValues = prepareValues = null;
			actualEnhancedValues = prepareEnhancedValues = null;
		}
		if ((actualValues != null) || (actualEnhancedValues != null))
		{
			// Values written from the device must not be treated as user edits and cached for
			// commit.
			_gridView.CellValueChanged -= OnGridViewCellValueChanged;
			var subStructured = 0;
			var subPrimitive = 0;
			var subEnhanced = 0;
			var subEnhanceable = 0;
			foreach (DataGridViewRow row in _gridView.Rows)
			{
				var component = (IRegisterComponent)row.Tag;
				var isPreparable = RegisterGridCache.CanBePrepared(component);
				Object actualValue, prepareValue;
				if (component.Converter == null)
				{
					if (!isPreparable)
					{
						subStructured++;
					}
					// Actual lists have one entry per row of their group. Prepare lists hold only
					// preparable registers, so the index drops by the number of non-preparable
					// rows seen so far. Example: rows P, N, P give actual indices 0, 1, 2 and
					// prepare indices 0 and 1.
					actualValue = actualValues[subPrimitive];
					prepareValue = (prepareValues != null) && isPreparable ? prepareValues[subPrimitive - subStructured] : null;
					subPrimitive++;
				}
				else
				{
					if (!isPreparable)
					{
						subEnhanceable++;
					}
					actualValue = actualEnhancedValues[subEnhanced];
					prepareValue = (prepareEnhancedValues != null) && isPreparable ? prepareEnhancedValues[subEnhanced - subEnhanceable] : null;
					subEnhanced++;
				}
				RefreshRow(row, actualValue, prepareValue);
			}
			_gridView.CellValueChanged += OnGridViewCellValueChanged;
			Thread.MemoryBarrier();
			// Columns are sized again once real values are shown, since at fill time the cells
			// were still empty.
			if (_isFirstRefresh)
			{
				_gridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
				_isFirstRefresh = false;
			}
		}
		// Button state follows the cache as a whole after each read, overriding the per-row
		// settings made in RefreshRow.
		if (values != null)
		{
			// Enables commit and revert buttons if any values in the current preparation are
			// modified.
			var inPreparation = _cache.IsInPreparation;
			_commitButton.Enabled = inPreparation;
			_revertButton.Enabled = inPreparation;
		}
	}

	private void OnPauseButtonPauseChanged(Object sender, EventArgs e)
	{
		EnableRefreshTimerIfReasonable();
	}

	private void OnVisibleChanged(Object sender, EventArgs e)
	{
		EnableRefreshTimerIfReasonable();
	}

	private void OnGridViewCellContentClick(Object sender, DataGridViewCellEventArgs e)
	{
		if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
		{
			var row = _gridView.Rows[e.RowIndex];
			var cell = row.Cells[e.ColumnIndex];
			// Only Boolean registers shown as button cells toggle. Setting the value raises
			// CellValueChanged, which caches the change.
			if (row.Tag is ITamRegister<Boolean> && cell is DataGridViewButtonCell && cell.Value is Boolean b)
			{
				cell.Value = !b;
			}
		}
	}

	/// <summary>
	/// Selects the tree node of the register in the entered row.
	/// </summary>
	private void OnGridViewRowEnter(Object sender, DataGridViewCellEventArgs e)
	{
		if (e.RowIndex >= 0 && SynchronizeCount == 0)
		{
			var tamTree = TamTree;
			if (tamTree != null)
			{
				////Use BeginInvoke to prevent the boring SelectionChanged - RowEnter loop
				BeginInvoke((Action<ITamNode>)(n => tamTree.SelectTamNode(n, false)), (ITamNode)_gridView.Rows[e.RowIndex].Tag);
			}
		}
	}

	internal void OnGridViewDataError(Object sender, DataGridViewDataErrorEventArgs e) => OnGridViewDataError(sender, e, IsEditableValueColumn);

	internal void OnGridViewDataError(Object sender, DataGridViewDataErrorEventArgs e, Func<DataGridView, Int32, Boolean> valueColumnChecker)
	{
		// Mono parses an edited value before it raises CellValidating and reports a value it cannot
		// parse only here, so such an edit is validated here.
		var gridView = (DataGridView)sender;
		if (gridView.IsCurrentCellInEditMode && !ValidateCell(gridView, valueColumnChecker, e.ColumnIndex, e.RowIndex, gridView.CurrentCell.EditedFormattedValue))
		{
			return;
		}
		ShowError(new Exception($"Issue in {((Control)sender).Name} at row {e.RowIndex}, column {e.ColumnIndex}.", e.Exception));
	}

	private void OnGridViewCellValidating(Object sender, DataGridViewCellValidatingEventArgs e)
	{
		ValidateCell((DataGridView)sender, IsEditableValueColumn, e);
	}

	private async void OnGridViewCellValueChanged(Object sender, DataGridViewCellEventArgs e)
	{
		if (e.ColumnIndex < 0 || e.RowIndex < 0)
		{
			return;
		}
		var gridView = (DataGridView)sender;
		var row = gridView.Rows[e.RowIndex];
		var cell = row.Cells[e.ColumnIndex];
		// Accepts edits in a value column (or button toggles) and any change in the prepare
		// column. Values set by the refresh loop do not arrive here because the handler is
		// detached then.
		if (!((IsEditableValueColumn(gridView, e.ColumnIndex) && (cell.IsInEditMode || cell is DataGridViewButtonCell))
			|| IsPrepareColumn(gridView, e.ColumnIndex)))
		{
			return;
		}
		// An emptied primitive cell is ignored; ValidateCell normally rejects it before this
		// point.
		if (DetailPages.IsPrimitive(cell.ValueType) && cell.Value == DBNull.Value)
		{
			return;
		}
		var component = (IRegisterComponent)row.Tag;
		var isPreparable = RegisterGridCache.CanBePrepared(component);
		Boolean revoked;
		Object actualValue, prepareValue;
		if (isPreparable)
		{
			actualValue = row.Cells[_actualCol.Index].Value;
			prepareValue = cell.Value;
			// Setting the prepare value back to the actual value drops the preparation instead of
			// caching an identical value. A '?' placeholder never counts as a match.
			revoked = Object.Equals(prepareValue, actualValue) && !'?'.Equals(prepareValue);
		}
		else
		{
			revoked = false;
			actualValue = prepareValue = null;
		}
		if (revoked)
		{
			_cache.RevokeCache(component);
		}
		else
		{
			try
			{
				await _cache.Cache(component, isPreparable, cell.Value).ConfigureAwait(true);
			}
			catch (TamException ex)
			{
				this.ShowLogMessage(TraceEventType.Error, "TAM explorer error",
					"{0} Refresh the registers in order to show the actual values.", ex.FullMessage());
			}
		}
		if (isPreparable)
		{ ////If actual value read failed, take over prepare value there so that the user can see the issue (dummy value in edit)
			// Detached so that restyling the row does not re-enter this handler.
			gridView.CellValueChanged -= OnGridViewCellValueChanged;
			RefreshRow(row, row.Cells[_actualCol.Index].Value, cell.Value);
			gridView.CellValueChanged += OnGridViewCellValueChanged;
		}
	}

	private async void OnCommitButtonClick(Object sender, EventArgs e)
	{
		try
		{
			await Commit(GridRoot).ConfigureAwait(false);
		}
		catch (ObjectDisposedException)
		{ //// TAM Explorer was closed
		}
	}

	private void OnRevertButtonClick(Object sender, EventArgs e)
	{
		Revert(GridRoot);
	}

	#endregion Methods

	#region Implementation

	/// <summary>
	/// Perform validation checks if the column is read-only or not, and report issues.
	/// </summary>
	internal static void ValidateCell(DataGridView gridView, Func<DataGridView, Int32, Boolean> valueColumnChecker, DataGridViewCellValidatingEventArgs e)
	{
		if (!ValidateCell(gridView, valueColumnChecker, e.ColumnIndex, e.RowIndex, e.FormattedValue))
		{
			e.Cancel = true;
		}
	}

	/// <summary>
	/// Validates a formatted value of a cell as <see cref="ValidateCell(DataGridView, Func{DataGridView, Int32, Boolean}, DataGridViewCellValidatingEventArgs)"/>
	/// does; returns whether it may be committed.
	/// </summary>
	internal static Boolean ValidateCell(DataGridView gridView, Func<DataGridView, Int32, Boolean> valueColumnChecker, Int32 columnIndex, Int32 rowIndex, Object formattedValue)
	{
		var isValid = true;
		var cell = gridView[columnIndex, rowIndex];
		if (valueColumnChecker(gridView, columnIndex) && cell.IsInEditMode)
		{
			var style = cell.InheritedStyle;
			// Primitive value cells may not be left empty.
			if (DetailPages.IsPrimitive(cell.ValueType) && formattedValue.Equals(style.NullValue))
			{
				MessageBox.Show(gridView, "Please enter a non empty value", "Entering Register Value", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				isValid = false;
			}
			if (gridView.Rows[rowIndex].Tag is IRegisterComponent component && component.Converter is RegisterValueConverter converter)
			{
				try
				{
					// The converter checks the parsed value. Format and argument errors cancel the
					// edit and keep the cell in edit mode.
					converter.CheckValue(cell.ParseFormattedValue(formattedValue, style, null, null));
				}
				catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
				{
					MessageBox.Show(gridView, ex.Message, "Entering Register Value", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					isValid = false;
				}
			}
		}
		return isValid;
	}

	/// <summary>
	/// Sends the values of the grid values of the given selected component to the device.
	/// </summary>
	/// <param name="component"></param>
	internal async Task Commit(IRegisterComponent component)
	{
		// A pending edit must be ended first so its value reaches the cache before committing. A
		// failed validation aborts the commit.
		if (_gridView.IsCurrentCellInEditMode)
		{
			try
			{
				if (!_gridView.EndEdit())
				{
					return;
				}
			}
			catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
			{
				this.ShowFailure("Committing Registers", ex);
				return;
			}
			var wasRow = _gridView.CurrentRow;
			try
			{
				// Clearing CurrentCell forces the grid out of edit mode. The row selection is then
				// restored for the user.
				_gridView.CurrentCell = null;
			}
			// EndEdit did not leave edit mode. Unclear what exactly happens, so we mitigate.
			catch (InvalidOperationException) { return; }
			wasRow.Selected = true;
		}
		// The button shows as checked during the commit and afterwards reflects the result
		// returned by the cache.
		_commitButton.Checked = true;
		try
		{
			_commitButton.Checked = await _cache.Commit(component).ConfigureAwait(true);
		}
		catch (TamException ex)
		{
			this.ShowFailure("Committing Registers", ex);
		}
		(component.Tag as TamExplorerTreeNode)?.CommitOrRevert();
		RefreshRegisterRows();
	}

	/// <summary>
	/// Reverts the values of the grid values of the given selected component.
	/// </summary>
	/// <param name="component"></param>
	internal void Revert(IRegisterComponent component)
	{
		_gridView.CancelEdit();
		_cache.Revert(component);
		((TamExplorerTreeNode)component.Tag)?.CommitOrRevert();
		RefreshRegisterRows();
	}

	#endregion Implementation

	#region Public Methods

	/// <summary>
	/// Refills or refreshes the rows of the grid.
	/// </summary>
	/// <param name="selectedRegister">
	/// The selected register will be highlighted or the register list will be updated according to
	/// its composite.
	/// </param>
	/// <param name="previouslySelectedTamNode"></param>
	/// <param name="refillRows"></param>
	/// <remarks>
	/// Called after an operation on the TAM (Reload, Get, Firmware Update).
	/// </remarks>
	public void Synchronize(IRegisterComponent selectedRegister, ITamNode previouslySelectedTamNode, Boolean refillRows)
	{
		// Hiding the pause button also unpauses, so live view cannot stay paused without a control
		// to resume it.
		if (_pauseButton.Available != Preference.ShowAdvancedContent)
		{
			if (Preference.ShowAdvancedContent)
			{
				_pauseButton.Available = true;
			}
			else
			{
				_pauseButton.Available = false;
				_pauseButton.Paused = false;
			}
		}

		var selectedNodeEffectivlyComposite = DetailPages.IsNodeEffectivelyComposite(selectedRegister);
		var previousNodeEffectivlyComposite = DetailPages.IsNodeEffectivelyComposite(previouslySelectedTamNode);

		Boolean? createCommitFlag = null;
		if (selectedRegister == null)
		{
			ClearGrid();
			createCommitFlag = _cache.CreateRegisterLists(null, Enumerable.Empty<IRegisterComponent>());
			SelectedRegister = selectedRegister;
		}
		else
		{
			if (selectedRegister == SelectedRegister)
			{
				RefreshRegisterRows();
			}
			else
			{
				// Nodes in the same composite already have their rows in the grid, so only the
				// selection changes and nothing is read again.
				var sameParent = previouslySelectedTamNode != null && (
					(!selectedNodeEffectivlyComposite && !previousNodeEffectivlyComposite && selectedRegister.ParentNode == previouslySelectedTamNode.ParentNode) ||
					//// Deep linking from TAM explorer, si.StartPage=1
					(!selectedNodeEffectivlyComposite && selectedRegister.ParentNode == previouslySelectedTamNode) ||
					(!previousNodeEffectivlyComposite && selectedRegister == previouslySelectedTamNode.ParentNode));

				// Assumption is, that if two nodes belong to the same register composite
				// (especially in the case that one is actually a composite), the actual
				// register list already contains the by us expected ones.

				if (sameParent)
				{
					if (selectedNodeEffectivlyComposite)
					{ ////'Highlight' composite to display its registers
						foreach (DataGridViewRow row in _gridView.Rows)
						{
							if (row.Selected)
							{
								row.Selected = false;
								break;
							}
						}
					}
					else ////Only display specific register in the list
					{
						foreach (DataGridViewRow regRow in _gridView.Rows)
						{
							if (regRow.Tag == selectedRegister)
							{
								regRow.Selected = true;
								break;
							}
						}
					}
				}
				else if (refillRows)
				{
					// The grid and the cache lists are rebuilt under the cache's list gate, so the
					// timer read does not see a partly rebuilt list.
					lock (_cache.ListGate)
					{
						ClearGrid();
						createCommitFlag = FillRows(selectedRegister);
					}
				}
				SelectedRegister = selectedRegister;
			}
		}

		if (selectedNodeEffectivlyComposite)
		{
			_nameLabel.Text = selectedRegister.DisplayName;
		}
		else if ((selectedRegister != null) && (selectedRegister.Parent != null))
		{
			_nameLabel.Text = ((RegisterComponent)selectedRegister.Parent).DisplayName;
		}
		else
		{
			_nameLabel.Text = string.Empty;
		}

		if (selectedRegister != null)
		{
			_descriptionLabel.Text = selectedRegister.Description;
		}
		else
		{
			_descriptionLabel.Text = string.Empty;
		}

		_pauseButton.Enabled = _gridView.Rows.Count != 0;

		// Only set when the register lists were rebuilt. Otherwise the button keeps its state.
		if (createCommitFlag.HasValue)
		{
			_commitButton.Checked = createCommitFlag.Value;
		}
	}

	public void RefreshRegisterRows()
	{
		// When not paused, the periodic timer already refreshes the rows. When paused, a single
		// forced read is scheduled after 1 ms, even if the grid is hidden.
		if (_pauseButton.Paused)
		{ ////don't refresh if not visible, as it may come from Synchronize if refilled
			_forceRead = true;
			_refreshTimer.Change(1, -1);
		}
	}

	#endregion Public Methods

	#region Overrides

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		var errorControl = ErrorControl;
		// A negative padding moves the error icon inside the top right corner of the error
		// control.
		_errorProvider.SetIconPadding(errorControl, -20);
		_errorProvider.SetIconAlignment(errorControl, ErrorIconAlignment.TopRight);
	}

	protected override void OnFontChanged(EventArgs e)
	{
		base.OnFontChanged(e);
		// The name label is kept bold whenever the control font changes.
		_nameLabel.Font = new Font(_nameLabel.Font, FontStyle.Bold);
	}

	protected override void Dispose(Boolean disposing)
	{
		if (disposing)
		{
			components?.Dispose();
			_cache.Dispose();
		}
		base.Dispose(disposing);
	}

	#endregion Overrides
}
}
