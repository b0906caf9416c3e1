/*
 * Backs the detail panel of the TAM explorer: each tree selection enters through Synchronize,
 * which updates the address bar, the general property grid, the register grid, the module view and
 * the periphery view in that order, then picks the tab to show. State shared across calls includes
 * the observed node, the module currently shown, a cache of module controls and the register
 * grid's SynchronizeCount, which marks nested synchronization. Events from trees, devices,
 * stations and modules are re-posted to the UI thread with BeginInvoke before they touch controls.
 * A marshalling timer reads periphery registers in its DoWork handler and repaints their value
 * cells when the work completes. The address bar turns typed URIs into tree selections and
 * restores the last accepted text on Escape or cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melbenex.Collections;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Threading;
using Melbenex.Tam.Modules;
using Melbenex.Tam.Net;
using Melbenex.Tam.Periphery;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;
using Melbenex.Windows.Forms;
using ToolStrip = System.Windows.Forms.ToolStrip;

using static System.FormattableString;
using static System.TimeSpan;

namespace Melbenex.Tam.UI {
	/// <summary>
	/// The detail panel shown in a <see cref="TamExplorerControl"/>.
	/// </summary>
	internal sealed partial class DetailPages : UserControl, ITamPropertyPages {

		/// <summary>
		/// The preformatted static label text showing the name of the current module that is being accessed.
		/// </summary>
		const string ParametersNameLabelFormat = "{0} ({1})";

		/// <summary>
		/// The preformatted live label text showing the name of the current module that is being accessed.
		/// </summary>
		const string ParametersNameLabelActiveFormat = "{0} ({1}, Level {2})";

		/// <summary>
		/// Assigned to the property grid's BrowsableAttributes when advanced content is off, so
		/// only properties matching both attributes are listed.
		/// </summary>
		static readonly AttributeCollection AdvancedFilter = new AttributeCollection(new NonAdvancedAttribute(), new BrowsableAttribute(true));
		/// <summary>
		/// Style for actual-value cells of parameters that are modified but cannot be written;
		/// writable modified cells use the register grid's ModifiedCellStyle instead.
		/// </summary>
		static readonly DataGridViewCellStyle ModifiedReadonlyCellStyle = new DataGridViewCellStyle {
			BackColor = TamRegisterView.ModifiedReadOnlyColor
		};

		/// <summary>
		/// Module controls created so far, one per module; each control is also a child of the View
		/// tab page. Entries are removed and disposed by the DisposeModuleControls overloads.
		/// </summary>
		readonly IDictionary<IModuleComponent, Control> _moduleControls = new Dictionary<IModuleComponent, Control>();
		/// <summary>
		/// Maps each parameter shown in the grid to its row, rebuilt by FillRows;
		/// RefreshParameterRow uses it to update a single row, and hidden parameters have no entry.
		/// </summary>
		readonly IDictionary<TamComponentParameter, DataGridViewRow> _currentModuleParameters = new Dictionary<TamComponentParameter, DataGridViewRow>();

		/// <summary>
		/// The parameter grid's default style with the adjusted format provider; reused as the
		/// style of actual-value cells that are writable and unmodified.
		/// </summary>
		readonly DataGridViewCellStyle _origCellStyle;
		/// <summary>
		/// Tab pages that suit a register selection; Synchronize keeps the current tab when it is
		/// in this set and the previous selection was also a register.
		/// </summary>
		readonly ICollection<TabPage> _registerTabPages;
		/// <summary>
		/// Tab pages that suit a module selection; OnSelectedTabChanged jumps back to the shown
		/// module when one of these is picked while another node is selected.
		/// </summary>
		readonly ICollection<TabPage> _moduleTabPages;
		readonly Label _noControlLabel = new Label();
		/// <summary>
		/// Node whose NameChanged events, and those of all its ancestors, are routed to
		/// OnObservedNodeAddressChanged; also the source of CurrentPeripheryStore.
		/// </summary>
		ITamNode _observedNode;
		/// <summary>
		/// Address text to restore on Escape or cancel; null means no edit has begun, and the first
		/// key press of an edit captures the text then shown.
		/// </summary>
		string _lastLegalAddress;
		/// <summary>
		/// Module whose parameters and controls are on display; its subtree is subscribed to
		/// parameter and activity events while it holds this place.
		/// </summary>
		IModuleComponent _shownModule;
		/// <summary>
		/// Set when the user opens the Registers tab while a periphery owner is selected, so the
		/// next periphery selection shows the peripheral panel again; cleared when General is
		/// picked.
		/// </summary>
		bool _peripheralPanelSelected;
		/// <summary>
		/// Keeps only the first failure of background reads until OnRefreshTimerView reports it and
		/// sets it back to null.
		/// </summary>
		Exception _peripheryCommunicationTimeout;

		/// <summary>
		/// Create a detail pages instance.
		/// </summary>
		public DetailPages() {
			// Must run first: every statement below works on controls created by the designer
			// code.
			InitializeComponent();
			// A new bold Font is built from the label's current font, since Font objects cannot be
			// changed in place.
			_parametersNameLabel.Font = new Font(_parametersNameLabel.Font, FontStyle.Bold);
			_peripheryOwnerLabel.Font = new Font(_peripheryOwnerLabel.Font, FontStyle.Bold);
			// Don't show "No module selected", it's but confusing, since there are more tabs.
			_noControlLabel.Dock = DockStyle.Fill;

			_registerTabPages = new[] { _generalTabPage, _registersTabPage };
			_moduleTabPages = new[] { _generalTabPage, _parametersTabPage, _moduleTabPage };

			// Builds a formatting provider from the current culture with DisallowGroupSeparator;
			// it is set on the grid's default cell style below.
			IFormatProvider invariantCulture = CultureInfo.CurrentCulture.DisallowGroupSeparator();
			// The style is read, changed and assigned back so the grid takes up the new format
			// provider.
			_origCellStyle = _parametersDataGridView.DefaultCellStyle;
			_origCellStyle.FormatProvider = invariantCulture;
			_parametersDataGridView.DefaultCellStyle = _origCellStyle;

			// These keys must match the ImageKey values set on the tab pages below, or the tabs
			// show no icon.
			_tabImageList.Images.Add("General", Properties.Resources.Properties);
			_tabImageList.Images.Add("Register", Properties.Resources.RegisterComposite);
			_tabImageList.Images.Add("Module", Properties.Resources.TamModule);
			_tabImageList.Images.Add("Log", Properties.Resources.Log);
			_generalTabPage.ImageKey = "General";
			_registersTabPage.ImageKey = "Register";
			_moduleTabPage.ImageKey = "Module";
			_logTabPage.ImageKey = "Log";
			// The Log tab is shown until the first Synchronize selects a page for a node.
			_propertiesTabControl.SelectedTab = _logTabPage;
		}

		/// <summary>
		/// Null unless the observed node is a periphery layout owner; the timer handlers and cell
		/// handlers treat null as nothing to read or write.
		/// </summary>
		PeripheryPersistence CurrentPeripheryStore {
			get => (_observedNode as IPeripheryLayoutOwner)?.Periphery.PersistentRegisters;
		}
		#region Properties

		/// <summary>
		/// A reference to the main menu shown and updated in this control.
		/// </summary>
		[Category("Behavior")]
		[Description("A reference to the main menu used by the explorer")]
		[DefaultValue(null)]
		public ToolStrip MainMenu {
			// The menu is held by the log viewer; this property only passes it through.
			get => _logViewer.MainMenu;
			set => _logViewer.MainMenu = value;
		}

		#endregion Properties

		#region Helpers

		/// <summary>
		/// Integer column indices of register parameter table model.
		/// </summary>
		enum ParameterColumn {

			/// <summary>
			/// Name of parameter.
			/// </summary>
			ParameterNameColumn,

			/// <summary>
			/// Applied value of parameter.
			/// </summary>
			AppliedValueColumn,

			/// <summary>
			/// Actual value of parameter.
			/// </summary>
			ActualValueColumn,

			/// <summary>
			/// Unit of parameter.
			/// </summary>
			UnitColumn,

			/// <summary>
			/// Level of parameter.
			/// </summary>
			LevelColumn,

			/// <summary>
			/// Description of parameter.
			/// </summary>
			DescriptionColumn
		}

		/// <summary>
		/// Treats the Float40 type like a CLR primitive in addition to the types whose IsPrimitive
		/// is true.
		/// </summary>
		internal static bool IsPrimitive(Type type) => type.IsPrimitive || type == typeof(Float40);

		/// <summary>
		/// With advanced content every node except those marked Never is browsable; without it only
		/// nodes marked Always are.
		/// </summary>
		internal static bool IsNodeBrowsable(ITamNode node) => Preference.ShowAdvancedContent ? node.BrowsableState != EditorBrowsableState.Never : node.BrowsableState == EditorBrowsableState.Always;

		/// <summary>
		/// True only for composites with at least one browsable child, so a composite whose
		/// children are all hidden counts as a leaf.
		/// </summary>
		internal static bool IsNodeEffectivelyComposite(ITamNode node) => node is ITamNodeComposite adaptee && adaptee.OfType<ITamNode>().Any(IsNodeBrowsable);

		/// <summary>
		/// A parameter gets a grid row only when it is non-null, readable and not hidden;
		/// Synchronize uses the same test to decide whether the Parameters tab has content.
		/// </summary>
		static bool ShowParameter(TamComponentParameter parameter) {
			return parameter != null && parameter.CanRead && !parameter.Hide;
		}

		/// <summary>
		/// Walks from the node up through every ParentNode, so a rename anywhere along that chain
		/// reaches the handler.
		/// </summary>
		static void AddAddressChangeListeners(ITamNode node, EventHandler handler) {
			while (node != null) {
				node.NameChanged += handler;
				node = node.ParentNode;
			}
		}

		/// <summary>
		/// Must be given the same node that was passed to AddAddressChangeListeners, so the same
		/// chain of ancestors is detached.
		/// </summary>
		static void RemoveAddressChangeListeners(ITamNode node, EventHandler handler) {
			while (node != null) {
				node.NameChanged -= handler;
				node = node.ParentNode;
			}
		}

		/// <summary>
		/// Chooses one of four styles: modified and writable gets ModifiedCellStyle, modified and
		/// read-only gets ModifiedReadonlyCellStyle, unmodified and writable gets the original
		/// style, and unmodified and read-only gets the monospaced read-only style. Returns the
		/// modified flag so callers can OR it into a module-wide flag.
		/// </summary>
		bool RefreshActualParameterValueCellColor(TamComponentParameter parameter, DataGridViewCell actualCell, object appliedValue) {
			bool modified = parameter.IsValueModified(appliedValue);

			if (modified) {
				if (parameter.CanWrite) {
					actualCell.Style = _registerGrid.ModifiedCellStyle;
				} else {
					actualCell.Style = ModifiedReadonlyCellStyle;
				}
			} else if (parameter.CanWrite) {
				actualCell.Style = _origCellStyle;
			} else {
				actualCell.Style = _registerGrid.MonospacedReadOnlyCellStyle;
			}
			return modified;
		}

		/// <summary>
		/// Updates the modified mark of the module's tree node; nothing happens when the component
		/// is null or its Tag is not a tree node.
		/// </summary>
		static void OnModuleParameterChanged(IModuleComponent component, bool isModified) {
			if (component == null)
				return;

			if (component.Tag is TamExplorerTreeNode treeNode) {

				// A modified parameter marks the node at once, without looking at the other
				// parameters.
				if (isModified) {
					treeNode.SetModified(true, TreeNodeModificationChange.Itself);
					return;
				}

				// A false flag clears the mark only when no parameter of the component is still
				// modified; with A modified and B not, a refresh of B leaves the node marked.
				bool stillModified = false;
				foreach (var parameter in component.Parameters) {
					stillModified |= parameter.IsModified;
				}
				if (!stillModified) {
					treeNode.SetModified(false, TreeNodeModificationChange.Itself);
				}
			}
		}

		/// <summary>
		/// Compares column names, so only the parameter grid's Value column counts; the peripheral
		/// grid's columns have other names and always give false.
		/// </summary>
		bool IsEditableValueColumn(DataGridView gridView, int columnIndex) {
			var columnName = gridView.Columns[columnIndex].Name;
			return columnName == _valueCol.Name;
		}

		#endregion Helpers

		#region Event Handlers

		/// <summary>
		/// The register grid and the peripheral panel both fill the Registers tab, so exactly one
		/// of them is shown at a time.
		/// </summary>
		void ShowRegistersOverPeriphery() {
			_registersTabPage.SuspendLayout();

			_registerGrid.Show();
			_peripheralPanel.Hide();

			_registersTabPage.ResumeLayout();
		}

		void ShowPeripheryOverRegisters() {
			_peripheralPanel.Show();
			_registerGrid.Hide();

			_registersTabPage.SuspendLayout();

			_registersTabPage.ResumeLayout();
		}

		#endregion Event Handlers

		#region Synchronization
		
		/// <inheritdoc />
		[Category("Design")]
		[Description("Gets or provides a reference to a tam explorer tree")]
		public ITamTree TamTree {
			// The tree is held by the register grid, so both controls always observe the same
			// tree.
			get => _registerGrid.TamTree;
			set {
				// Re-assigning the same tree does nothing, which keeps the handlers from being
				// attached twice.
				var oldValue = TamTree;
				if (oldValue != value) {
					if (oldValue != null) {
						oldValue.RootNodeChanged -= OnTamTreeRootChanged;
						oldValue.ConfigurationLoaded -= OnTamConfigurationLoaded;
					}
					if (value != null) {
						value.RootNodeChanged += OnTamTreeRootChanged;
						value.ConfigurationLoaded += OnTamConfigurationLoaded;
					}
					_registerGrid.TamTree = value;
				}
			}
		}

		/// <summary>
		/// Synchronizes the tab pages with the tree selection.
		/// </summary>
		/// <param name="previouslySelectedTamNode">The TAM node that was selected before the current selection.</param>
		/// <param name="selectedTamNode">The currently selected TAM node.</param>
		/// <param name="refillRows">Replace the registers grid rows</param>
		public void Synchronize(ITamNode previouslySelectedTamNode, ITamNode selectedTamNode, bool refillRows) {
			// Counts nested synchronizations: only the outermost call (count 1) switches tabs, and
			// OnParametersDataGridViewRowEnter does not select tree nodes while the count is above
			// zero.
			++_registerGrid.SynchronizeCount;

			var register = selectedTamNode as IRegisterComponent;
			var module = selectedTamNode as IModuleComponent;
			var oldModule = previouslySelectedTamNode as IModuleComponent;
			var store = selectedTamNode as IPeripheryLayoutOwner;

			// Each view is updated before the tab is chosen, because the choice reads state such
			// as the module's parameters and the peripheral panel's position.
			SynchronizeAddressBar(selectedTamNode);
			SynchronizeGeneralPropertyView(selectedTamNode);
			SynchronizeRegisterView(previouslySelectedTamNode, selectedTamNode, register, refillRows);
			SynchronizeModuleView(module, selectedTamNode, refillRows);
			// periphery must be synchronized after registers
			SynchronizePeripheryView(store, selectedTamNode);

			// Starts from the current tab and replaces it by the rules below; for example,
			// selecting a register while the Log tab is open switches to Registers, while going
			// from one register to another with General open keeps General.
			var newPage = _propertiesTabControl.SelectedTab;
			if (register != null) {
				// Switches to Registers when the current tab does not suit a register or the
				// previous selection was not a register.
				if (!_registerTabPages.Contains(newPage) || !(previouslySelectedTamNode is IRegisterComponent)) {
					newPage = _registersTabPage;
					ShowRegistersOverPeriphery();
				}
			} else if (module != null) {
				// The module subtab is chosen only when the module changes: without controls it is
				// Parameters, with controls but no shown parameters it is View, and with both the
				// subtab the user last picked.
				if (module != oldModule) {
					newPage = _moduleTabPage;
					var hasParameters = module.Parameters.Any(ShowParameter);
					var hasControls = module.ProvidesControl;
					if (!hasControls) {
						_moduleTabControl.SelectTabFocusAgnostic(_parametersTabPage);
					} else if (!hasParameters) {
						_moduleTabControl.SelectTabFocusAgnostic(_moduleControlTabPage);
					} else {
						_moduleTabControl.SelectLastManuallySelectedTabPage();
					}
				}
			} else if (store != null) {
				if (_peripheralPanelSelected) {
					newPage = _registersTabPage;
					ShowPeripheryOverRegisters();
				} else {
					// Without a remembered choice, Registers is used when the peripheral panel is
					// the first child of its page, otherwise General.
					newPage = _peripheralPanel.Parent.Controls[0] == _peripheralPanel ? _registersTabPage : _generalTabPage;
				}
			} else {
				newPage = _generalTabPage;
			}
			// Selecting only when the tab differs avoids a redundant SelectedIndexChanged and thus
			// a call into OnSelectedTabChanged.
			if (_registerGrid.SynchronizeCount == 1 && _propertiesTabControl.SelectedTab != newPage) {
				_propertiesTabControl.SelectTabFocusAgnostic(newPage);
			}

			--_registerGrid.SynchronizeCount;
		}

		/// <summary>
		/// Refreshes the grid of the currently selected page.
		/// </summary>
		public void RefreshGrids() {
			// PerformClick on a disabled ToolStripButton raises no Click, so with no parameter
			// rows nothing is refreshed; with the Log tab selected nothing is refreshed either.
			if (_propertiesTabControl.SelectedTab == _moduleTabPage && _moduleTabControl.SelectedTab == _parametersTabPage) {
				_parametersRefreshButton.PerformClick();
			} else if (_propertiesTabControl.SelectedTab == _registersTabPage) {
				_registerGrid.RefreshRegisterRows();
			} else if (_propertiesTabControl.SelectedTab == _generalTabPage) {
				_propertyGrid.Refresh();
			}
		}

		/// <summary>
		/// Inserts an additional page as soon as the tab control is created.
		/// </summary>
		public void InsertPage(int index, TabPage page, Image image) {
			if (image != null) {
				// The count before adding equals the index of the appended image.
				int imageIndex = _tabImageList.Images.Count;
				_tabImageList.Images.Add(image);
				page.ImageIndex = imageIndex;
			}

			// Detaches itself so the page is inserted once; BeginInvoke defers the insertion until
			// handle creation has finished. The page appears only when HandleCreated next fires,
			// so a call after the handle exists waits for the handle to be recreated.
			void OnPropertiesTabControlHandleCreated(object sender, EventArgs e) {
				_propertiesTabControl.HandleCreated -= OnPropertiesTabControlHandleCreated;
				BeginInvoke(new MethodInvoker(() => _propertiesTabControl.TabPages.Insert(index, page)));
			}

			_propertiesTabControl.HandleCreated += OnPropertiesTabControlHandleCreated;
		}

		/// <summary>
		/// Selects the specified page.
		/// </summary>
		public void SelectPage(TabPage page) {
			_propertiesTabControl.SelectTabFocusAgnostic(page);
		}

		/// <summary>
		/// Commits the specified register component.
		/// </summary>
		public async Task Commit(IRegisterComponent component) {
			// ConfigureAwait(false) lets the rest of this method resume off the UI thread; nothing
			// follows the await here.
			await _registerGrid.Commit(component).ConfigureAwait(false);
		}

		/// <summary>
		/// Reverts the specified register component.
		/// </summary>
		public void Revert(IRegisterComponent component) {
			_registerGrid.Revert(component);
		}

		/// <inheritdoc />
		protected override void OnFontChanged(EventArgs e) {
			base.OnFontChanged(e);
			// Keeps the address column's font equal to the register grid's monospaced font
			// whenever the control's font changes.
			_peripheryAddressGridViewColumn.DefaultCellStyle.Font = _registerGrid.MonospacedCellStyle.Font;
		}

		/// <inheritdoc />
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified) {
			base.ScaleControl(factor, specified);
			// Scales the tab icon size by the factor, for example 16x16 at factor 1.5 becomes
			// 24x24, and attaches the list only while the tab control has none.
			if (_propertiesTabControl.ImageList == null) {
				var imageSize = _tabImageList.ImageSize;
				_tabImageList.ImageSize = new SizeF(imageSize.Width * factor.Width, imageSize.Height * factor.Height).ToSize();
				_propertiesTabControl.ImageList = _tabImageList;
			}
		}

		/// <summary>
		/// Detaches the old ancestor listeners first and resets the colours; _observedNode changes
		/// and listeners are attached only when the new node has an address.
		/// </summary>
		void SynchronizeAddressBar(ITamNode selectedNode) {
			if (_observedNode != null) {
				RemoveAddressChangeListeners(_observedNode, OnObservedNodeAddressChanged);
			}

			ShowAddressBarAs(true);

			if (selectedNode?.Address == null) {
				_addressTextBox.Text = String.Empty;
			} else {
				_addressTextBox.Text = selectedNode.Address.ToString();

				_observedNode = selectedNode;
				AddAddressChangeListeners(_observedNode, OnObservedNodeAddressChanged);
			}
		}

		void SynchronizeGeneralPropertyView(ITamNode selectedTamNode) {
			_propertyGrid.SelectedObject = selectedTamNode;
			// A null attribute collection lifts the filter, so every property is listed.
			if (Preference.ShowAdvancedContent) {
				_propertyGrid.BrowsableAttributes = null;
			} else {
				_propertyGrid.BrowsableAttributes = AdvancedFilter;
			}
		}

		void SynchronizeRegisterView(ITamNode previouslySelectedTamNode, ITamNode selectedTamNode, IRegisterComponent selectedRegister, bool refillRows) {
			// Register and null selections reach the register grid, the latter to clear it; other
			// nodes leave its rows as they were.
			if (selectedRegister != null || selectedTamNode == null) {
				_registerGrid.Synchronize(selectedRegister, previouslySelectedTamNode, refillRows);
			}
		}

		void SynchronizeModuleView(IModuleComponent selectedModuleComponent, ITamNode selectedTamNode, bool refillRows) {
			// Picks the module to show: a selected module; for a device component, the device's
			// module unless the shown module already belongs to that device; for another node, the
			// shown module; for null, none.
			IModuleComponent newModule;
			if (selectedModuleComponent != null) {
				newModule = selectedModuleComponent;
			} else {
				if (selectedTamNode is ITamDeviceComponent entity) {
					var device = entity.Device;
					newModule = _shownModule?.Device != device ? device.Module : _shownModule;
				} else {
					newModule = selectedTamNode == null ? null : _shownModule;
				}
			}

			// Controls are created once per module and cached. Device handlers are detached before
			// being attached, so several modules of one device do not subscribe the same handler
			// twice.
			if (newModule != null && newModule.ProvidesControl && !_moduleControls.ContainsKey(newModule)) {
				var device = newModule.Device;

				// remove existing handlers in case they are already attached; otherwise add again
				device.NodesChanging -= OnDeviceNodesChanging;
				device.NodesChanged -= OnDeviceNodesChanged;
				device.Station.Disposed -= OnStationDisposed;
				device.NodesChanging += OnDeviceNodesChanging;
				device.NodesChanged += OnDeviceNodesChanged;
				device.Station.Disposed += OnStationDisposed;

				var control = newModule.CreateControl();
				_moduleControls[newModule] = control;
				_moduleControlTabPage.Controls.Add(control);
				control.Dock = DockStyle.Fill;
			}

			// Modules without a cached control get the placeholder label; if the label is not a
			// child of the page, every control is hidden.
			var newControl = newModule != null && _moduleControls.ContainsKey(newModule) ? _moduleControls[newModule] : _noControlLabel;
			_moduleControlTabPage.SuspendLayout();
			foreach (Control control in _moduleControlTabPage.Controls) {
				if (control == newControl) {
					// Copying the control's minimum size makes the auto-scrolling page show scroll
					// bars when it is smaller than the control needs.
					_moduleControlTabPage.AutoScrollMinSize = control.MinimumSize;
					control.Show();
				} else {
					control.Hide();
				}
			}
			_moduleControlTabPage.ResumeLayout();

			// The same module only gets its values refreshed; a different module is rebuilt only
			// when refillRows is true, otherwise the grid keeps its rows; no module clears the
			// grid.
			if (newModule != null) {
				if (newModule == _shownModule) {
					RefreshParameterRows();
				} else if (refillRows) {
					_parametersDataGridView.Rows.Clear();
					FillRows(newModule);
				}
			} else {
				_parametersDataGridView.Rows.Clear();
			}

			if (newModule == null) {
				_parametersNameLabel.Text = String.Empty;
				_parametersLabel.Text = String.Empty;
			} else {
				// An inactive module named Pump shows as "Pump (Inactive)"; any other state also
				// shows the activity level, as in "Pump (state, Level 2)".
				if (newModule.ActivityState == ActivityState.Inactive) {
					_parametersNameLabel.Text = string.Format(CultureInfo.CurrentCulture, ParametersNameLabelFormat, newModule.Name, newModule.ActivityState);
				} else {
					_parametersNameLabel.Text = string.Format(CultureInfo.CurrentCulture, ParametersNameLabelActiveFormat, newModule.Name, newModule.ActivityState, newModule.ActivityLevel);
				}
				_parametersLabel.Text = newModule.Description;
			}

			if (newModule != null) {
				// Refresh needs rows to act on, while Apply and Revert are enabled for any shown
				// module.
				_parametersRefreshButton.Enabled = _parametersDataGridView.Rows.Count != 0;
				_parametersApplyButton.Enabled = true;
				_parametersRevertButton.Enabled = true;
			}

			// Unsubscribes the whole subtree of the old module before it is replaced, then
			// subscribes the new one, so each shown module has one set of handlers.
			if (_shownModule != newModule) {
				if (_shownModule != null) {
					SubscribeParameterChanges(_shownModule, true);
					_shownModule.ModuleComponentActivityStateChanged -= OnModuleComponentActivityStateChanged;
				}
				_shownModule = newModule;
				if (newModule != null) {
					SubscribeParameterChanges(newModule, false);
					newModule.ModuleComponentActivityStateChanged += OnModuleComponentActivityStateChanged;
				}
			}
		}

		void SynchronizePeripheryView(IPeripheryLayoutOwner selectedPeripheryLayoutOwner, ITamNode selectedTamNode) {
			if (selectedPeripheryLayoutOwner != null) {
				_peripheryOwnerLabel.Text = selectedPeripheryLayoutOwner.Name;
				// The data source is cleared first so the grid drops bound rows before the device
				// column list changes; owners other than stations and adapters leave it empty. An
				// open cell edit is cancelled before, since Mono commits it into the emptied list.
				_peripheralDataGridView.CancelEdit();
				_peripheralBindingSource.DataSource = null;
				// Only stations and adapters get bound rows. The device column lists the
				// periphery's devices plus its Null device, so a row bound to the Null device
				// still finds a matching item.
				if (selectedPeripheryLayoutOwner is TamStation || selectedPeripheryLayoutOwner is TamAdapter) {
					var devices = selectedPeripheryLayoutOwner.Periphery.ToList();
					devices.Add(selectedPeripheryLayoutOwner.Periphery.Null);
					_peripheryDeviceGridViewColumn.DataSource = devices;
					_peripheryDeviceGridViewColumn.DisplayMember = nameof(PeripheryDevice.Name);
					_peripheralBindingSource.DataSource = PeripheryValueTypeConverter.Instance.CreateView(CurrentPeripheryStore);
					// Mono binds rows without raising RowsAdded, so they are styled here and again
					// when it binds them anew on creating the grid's handle (DataBindingComplete).
					UpdatePeripheralValueCellStyles();
				}
			} else if (selectedTamNode == null) {
				// A null selection unbinds the panel; other selections that are not periphery
				// owners leave it bound to the previous owner.
				_peripheryOwnerLabel.Text = null;
				_peripheralDataGridView.CancelEdit();
				_peripheralBindingSource.DataSource = null;
				_peripheryDeviceGridViewColumn.DataSource = null;
			}
		}

		/// <summary>
		/// Recurses into children before the component itself; each entry of Nodes must be an
		/// IModuleComponent, since the foreach casts each one.
		/// </summary>
		void SubscribeParameterChanges(IModuleComponent component, bool unsubscribe) {
			foreach (IModuleComponent child in component.Nodes) {
				SubscribeParameterChanges(child, unsubscribe);
			}
			if (unsubscribe) {
				component.ModuleComponentChanged -= OnModuleComponentChanged;
				component.ParameterApplied -= OnModuleComponentParameterApplied;
			} else {
				component.ModuleComponentChanged += OnModuleComponentChanged;
				component.ParameterApplied += OnModuleComponentParameterApplied;
			}
		}

		/// <summary>
		/// Disposes the cached control of the component and of all its descendants, putting the
		/// placeholder label into the parent in its place.
		/// </summary>
		void DisposeModuleControls(IModuleComponent component) {
			if (component == null)
				return;
			if (_moduleControls.ContainsKey(component)) {
				// The control is removed from the cache and its parent inside the using block, so
				// it is disposed only after it is detached.
				using (var control = _moduleControls[component]) {
					_moduleControls.Remove(component);
					var controlParent = control.Parent;
					if (controlParent != null) {
						controlParent.Controls.Remove(control);
						controlParent.Controls.Add(_noControlLabel);
					}
				}
			}
			foreach (IModuleComponent child in component.Nodes) {
				DisposeModuleControls(child);
			}
			// When the removed module was on display, the shown module is cleared and the tree
			// selects its device instead.
			if (_shownModule == component && component.Device != null) {
				_shownModule = null;
				TamTree.SelectedTamNode = component.Device;
			}
		}

		/// <summary>
		/// Detaches the device and station handlers of every cached module and empties the cache.
		/// Dispose passes false: the controls are still children of the View page, which disposes
		/// its child controls with it.
		/// </summary>
		void DisposeModuleControls(bool dispose) {
			foreach (var keyValue in _moduleControls) {
				var module = keyValue.Key;
				module.Device.NodesChanging -= OnDeviceNodesChanging;
				module.Device.NodesChanged -= OnDeviceNodesChanged;
				module.Device.Station.Disposed -= OnStationDisposed;
				if (dispose) {
					keyValue.Value.Dispose();
				}
			}
			_moduleControls.Clear();
		}
		/// <summary>
		/// The row's read-only cell must hold a bool, since it is cast without a check; callers
		/// that may meet unfilled rows check this first.
		/// </summary>
		void UpdatePeripheralValueCellStyle(int rowIndex) {
			var valueCell = _peripheralDataGridView[_peripheryValueGridViewColumn.Index, rowIndex];
			var isHex = "Hex".Equals(_peripheralDataGridView[_peripheryFormatGridViewColumn.Index, rowIndex].Value);
			var isReadOnly = (bool)_peripheralDataGridView[_peripheryReadonlyGridViewColumn.Index, rowIndex].Value;
			valueCell.ReadOnly = isReadOnly;
			// Hex values use monospaced styles, read-only or not; other formats use the read-only
			// style or null, which leaves the column's right-aligned default.
			valueCell.Style = isHex ? (isReadOnly ? _registerGrid.MonospacedReadOnlyCellStyle : _registerGrid.MonospacedCellStyle) : (isReadOnly ? _registerGrid.ReadOnlyCellStyle : null);
		}

		#endregion Synchronization

		#region Module Parameter Mangement
		/// <summary>
		/// RowEnter is detached while rows are added, so filling the grid does not push selections
		/// into the tree; the grid's Tag keeps the module for RefreshParameterRows.
		/// </summary>
		void FillRows(IModuleComponent selectedTamComponent) {
			_registerGrid.ClearError();
			_parametersDataGridView.RowEnter -= OnParametersDataGridViewRowEnter;
			_parametersDataGridView.Tag = selectedTamComponent;
			_currentModuleParameters.Clear();
			var isModified = false;
			foreach (var parameter in selectedTamComponent.Parameters.Where(ShowParameter)) {
				var row = new DataGridViewRow { Tag = parameter };
				var nameCell = new DataGridViewTextBoxCell { Value = parameter.Name };
				row.Cells.Add(nameCell);

				DataGridViewTextBoxCell appliedCell = null;
				appliedCell = new DataGridViewTextBoxCell();
				var appliedValue = parameter.AppliedValueAsObject;
				appliedCell.ValueType = parameter.ValueType;
				appliedCell.Value = appliedValue;
				row.Cells.Add(appliedCell);
				appliedCell.ReadOnly = true;

				DataGridViewCell actualCell;
				bool readOnly;
				object value;
				// Writable enum parameters get a combo box of their browsable values, writable
				// bools a button cell toggled in OnParametersDataGridViewCellContentClick, other
				// writable types a text box; read-only parameters always get a read-only text box.
				if (parameter.CanWrite) {
					if (parameter.ValueType.IsEnum) {
						var comboBoxCell = new DataGridViewComboBoxCell {
							DataSource = parameter.ValueType.GetBrowsableEnumValues(),
							DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing
						};
						actualCell = comboBoxCell;
					} else if (typeof(bool).Equals(parameter.ValueType)) {
						actualCell = new DataGridViewButtonCell();
					} else {
						actualCell = new DataGridViewTextBoxCell();
					}
					actualCell.ValueType = parameter.ValueType;
					readOnly = false;
				} else {
					actualCell = new DataGridViewTextBoxCell();
					readOnly = true;
				}
				value = parameter.ValueAsObject;
				row.Cells.Add(actualCell);
				actualCell.ReadOnly = readOnly;
				actualCell.ValueType = parameter.ValueType;
				actualCell.Value = value;

				isModified |= RefreshActualParameterValueCellColor(parameter, actualCell, appliedValue);

				var unitCell = new DataGridViewTextBoxCell { Value = parameter.Unit };
				var levelCell = new DataGridViewTextBoxCell();
				// Level text examples: min and max 3 gives "3"; 0 to 5 gives "<= 5"; 2 to
				// Int32.MaxValue gives ">= 2"; 1 to 4 gives "1-4". A 0 minimum wins over an open
				// maximum, giving "<= 2147483647".
				if (parameter.MinLevel == parameter.MaxLevel) {
					levelCell.Value = parameter.MinLevel.ToString(CultureInfo.CurrentCulture);
				} else if (parameter.MinLevel == 0) {
					levelCell.Value = string.Format(CultureInfo.CurrentCulture, "<= {0}", parameter.MaxLevel);
				} else if (parameter.MaxLevel == Int32.MaxValue) {
					levelCell.Value = string.Format(CultureInfo.CurrentCulture, ">= {0}", parameter.MinLevel);
				} else {
					levelCell.Value = string.Format(CultureInfo.CurrentCulture, "{0}-{1}", parameter.MinLevel, parameter.MaxLevel);
				}

				var descriptionCell = new DataGridViewTextBoxCell { Value = parameter.Description };

				row.Cells.AddRange(unitCell, levelCell, descriptionCell);
				// Dictionary.Add throws ArgumentException if the same parameter is listed twice.
				_currentModuleParameters.Add(parameter, row);
				_parametersDataGridView.Rows.Add(row);
			}

			OnModuleParameterChanged(selectedTamComponent, isModified);

			// Clears the selection the grid gives its first row, so no parameter looks selected
			// after filling.
			if (_parametersDataGridView.Rows.Count > 0) {
				_parametersDataGridView.Rows[0].Selected = false;
			}

			_parametersDataGridView.RowEnter += OnParametersDataGridViewRowEnter;
			_parametersDataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
		}

		/// <summary>
		/// CellValueChanged is detached while cells are rewritten, so refreshed values are not
		/// written back into the parameters.
		/// </summary>
		void RefreshParameterRows() {
			_parametersDataGridView.CellValueChanged -= OnParametersDataGridViewCellValueChanged;
			TamComponentParameter selectedParameter = null;
			var selectedRows = _parametersDataGridView.SelectedRows;
			if (selectedRows.Count > 0) {
				selectedParameter = selectedRows[0].Tag as TamComponentParameter;
			}
			int selectedParameterRowIndex = -1;
			var isModified = false;
			foreach (DataGridViewRow row in _parametersDataGridView.Rows) {
				if (row.Tag is TamComponentParameter parameter) {
					var value = parameter.ValueAsObject;
					var appliedValue = parameter.AppliedValueAsObject;
					row.Cells[(int)ParameterColumn.AppliedValueColumn].Value = appliedValue;
					var actualCell = row.Cells[(int)ParameterColumn.ActualValueColumn];
					actualCell.Value = value;
					isModified |= RefreshActualParameterValueCellColor(parameter, actualCell, appliedValue);
					// The selection is remembered by parameter, not by row index, and restored
					// after the first row's automatic selection is cleared.
					if (parameter == selectedParameter) {
						selectedParameterRowIndex = row.Index;
					}
				}
			}
			OnModuleParameterChanged((IModuleComponent)_parametersDataGridView.Tag, isModified);
			if (_parametersDataGridView.RowCount > 0) {
				_parametersDataGridView.Rows[0].Selected = false;
			}
			if (selectedParameterRowIndex >= 0) {
				_parametersDataGridView.Rows[selectedParameterRowIndex].Selected = true;
			}
			_parametersDataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
			_parametersDataGridView.CellValueChanged += OnParametersDataGridViewCellValueChanged;
		}

		/// <summary>
		/// With updateAppliedValue the applied cell gets the event's value and the colour is
		/// compared against it; otherwise the actual cell is reread and compared with the
		/// parameter's applied value.
		/// </summary>
		void RefreshParameterRow(TamComponentParameter parameter, bool updateAppliedValue, object appliedValue) {
			_parametersDataGridView.CellValueChanged -= OnParametersDataGridViewCellValueChanged;
			if (_currentModuleParameters.ContainsKey(parameter)) {
				var row = _currentModuleParameters[parameter];
				var actualCell = row.Cells[(int)ParameterColumn.ActualValueColumn];
				var value = parameter.ValueAsObject;
				if (updateAppliedValue) {
					row.Cells[(int)ParameterColumn.AppliedValueColumn].Value = appliedValue;
				} else {
					appliedValue = parameter.AppliedValueAsObject;
					actualCell.Value = value;
				}
				OnModuleParameterChanged(parameter.OwnerComponent, RefreshActualParameterValueCellColor(parameter, actualCell, appliedValue));
			} else {
				// Parameters without a row still update the modified mark of their owner's tree
				// node.
				OnModuleParameterChanged(parameter.OwnerComponent, parameter.IsModified);
			}

			_parametersDataGridView.CellValueChanged += OnParametersDataGridViewCellValueChanged;
		}

		void RefreshParameterState(ModuleComponentActivityStateChangedEventArgs e) {
			if (e.Component != null) {
				if (e.ActivityState == ActivityState.Inactive) {
					_parametersNameLabel.Text = string.Format(CultureInfo.CurrentCulture, ParametersNameLabelFormat, e.Component.Name, e.ActivityState);
				} else {
					_parametersNameLabel.Text = string.Format(CultureInfo.CurrentCulture, ParametersNameLabelActiveFormat, e.Component.Name, e.ActivityState, e.ActivityLevel);
				}
			}
		}

		#endregion Module Parameter Mangement

		#region Address Bar

		/// <summary>
		/// Restores the text captured at the start of the edit and the normal colours.
		/// </summary>
		void ResetAddressBar() {
			_addressTextBox.Text = _lastLegalAddress;
			ShowAddressBarAs(legal: true);
		}

		void ShowAddressBarAs(bool legal) {
			if (legal) {
				_addressTextBox.BackColor = Color.White;
				_addressTextBox.ForeColor = SystemColors.ControlText;
			} else {
				_addressTextBox.BackColor = Color.OrangeRed;
				_addressTextBox.ForeColor = Color.White;
			}
		}

		/// <summary>
		/// Applies parameters until it succeeds or the user picks Cancel in the error box; returns
		/// false for a null module or after Cancel.
		/// </summary>
		internal static bool TryApplyModuleParameters(IModuleComponent moduleComponent) {
			bool applied = false;
			if (moduleComponent != null) {
				bool retry;
				do {
					retry = false;
					try {
						moduleComponent.ApplyParameters(false);
						applied = true;
					} catch (TamException ex) {
						retry = MessageBox.Show(ex.FullMessage(), "Applying Parameters", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry;
					}
				} while (retry);
			}
			return applied;
		}

		#endregion Address Bar

		#region Event Handling

		void OnTamTreeRootChanged(object sender, EventArgs e) {
			// Events may come from other threads, so the handler re-posts itself to the UI thread
			// and returns.
			if (InvokeRequired) {
				BeginInvoke(new EventHandler(OnTamTreeRootChanged), sender, e);
				return;
			}
			// A new root makes all cached module controls obsolete, so they are disposed.
			DisposeModuleControls(true);
		}

		void OnTamConfigurationLoaded(object sender, ConfigurationLoadedEventArgs e) {
			_peripheralDataGridView.Invalidate();
			// After a configuration load the stored format and read-only flags may differ, so
			// every filled row's value style is rebuilt.
			UpdatePeripheralValueCellStyles();
			_peripheralDataGridView.AutoResizeColumns();
		}

		void UpdatePeripheralValueCellStyles() {
			// Only filled rows: under Mono the rows that the grid gets before it was first shown
			// hold no values until it binds them on creating its handle.
			for (int i = 0; i < _peripheralDataGridView.RowCount; i++) {
				if (_peripheralDataGridView[_peripheryReadonlyGridViewColumn.Index, i].Value is bool) {
					UpdatePeripheralValueCellStyle(i);
				}
			}
		}

		#region Module View management

		void OnDeviceNodesChanging(object sender, NodesChangingEventArgs e) {
			if (InvokeRequired) {
				BeginInvoke(new EventHandler<NodesChangingEventArgs>(OnDeviceNodesChanging), sender, e);
				return;
			}
			if (!IsHandleCreated)
				return; // Control.Dispose can invoke this if triggered from Control.Dispose(bool).

			// Controls of module nodes about to change are disposed; nodes that are not modules
			// are skipped by the null check in DisposeModuleControls.
			foreach (ITamNode changingNode in e.ChangingNodes) {
				DisposeModuleControls(changingNode as IModuleComponent);
			}


		}

		void OnDeviceNodesChanged(object sender, EventArgs e) {
			if (InvokeRequired) {
				BeginInvoke(new EventHandler<EventArgs>(OnDeviceNodesChanged), sender, e);
				return;
			}
			// After the change the device's module is selected, which rebuilds the module view.
			if (sender is ITamDevice device) {
				var module = device.Module;
				if (module != null) {
					TamTree.SelectedTamNode = module;
				}
			}
		}

		void OnStationDisposed(object sender, EventArgs e) {
			if (InvokeRequired) {
				BeginInvoke(new EventHandler(OnStationDisposed), sender, e);
				return;
			}
			if (!IsHandleCreated)
				return; // Control.Dispose can invoke this if triggered from Control.Dispose(bool).

			// Remove and dispose all controls in the module bay of a removed station.
			foreach (var module in _moduleControls.Keys.ToArray()) {
				// Compare actual stations instead of nodes.
				if (module.Device.Station == sender) {
					DisposeModuleControls(module);
				}
			}
		}

		/// <summary>
		/// Picking a tab can change the tree selection: a module tab returns to the shown module, a
		/// register tab to the last register, and Registers with a periphery owner shows the
		/// peripheral panel instead.
		/// </summary>
		void OnSelectedTabChanged(object sender, EventArgs e) {
			var page = _propertiesTabControl.SelectedTab;
			var node = TamTree.SelectedTamNode;
			var isPeripheral = node is IPeripheryLayoutOwner;
			if (page != _generalTabPage) {
				var tree = TamTree;
				var selectedRegister = _registerGrid.SelectedRegister;
				if (_moduleTabPages.Contains(page) && !(node is IModuleComponent) && _shownModule != null) {
					tree.SelectedTamNode = _shownModule;
					return;
				}
				// Periphery owners are excluded so the Registers tab can show their panel below
				// instead of jumping to a register.
				if (_registerTabPages.Contains(page) && !(node is IRegisterComponent) && !isPeripheral && selectedRegister != null) {
					tree.SelectedTamNode = selectedRegister;
					return;
				}
				if (page == _registersTabPage && isPeripheral) {
					ShowPeripheryOverRegisters();
					_peripheralPanelSelected = true;
					return;
				}
			} else {
				if (isPeripheral && _peripheralPanelSelected) {
					_peripheralPanelSelected = false;
				}
			}
		}

		#endregion Module View management

		#region Periphery View management
		/// <summary>
		/// Both grids share the register grid's data error handling, with the Value column of the
		/// parameter grid as the only editable one.
		/// </summary>
		void OnDataGridViewDataError(object sender, DataGridViewDataErrorEventArgs e) => _registerGrid.OnGridViewDataError(sender, e, IsEditableValueColumn);

		/// <summary>
		/// Runs as the timer's DoWork handler. The row whose Value cell is being edited is skipped,
		/// so a read does not overwrite the user's input.
		/// </summary>
		void OnRefreshTimerRead(object sender, EventArgs e) {
			var peripheryStore = CurrentPeripheryStore;
			if (_peripheralPauseButton.Visible && peripheryStore != null) {
				var currentCell = _peripheralDataGridView.CurrentCell;
				var editedRowIndex = currentCell != null && currentCell.IsInEditMode && currentCell.OwningColumn == _peripheryValueGridViewColumn ? currentCell.RowIndex : -1;
				try {
					peripheryStore.ReadAllExceptAt(editedRowIndex);
				}
				catch (Exception ex) when (ex is TamException || ex is ObjectDisposedException) {
					// Only the first failure is kept until the view step reports it.
					_peripheryCommunicationTimeout = _peripheryCommunicationTimeout ?? ex;
				}
			} else {
				// Without a visible pause button or a store the timer is stopped.
				_refreshTimer.Change(Timeout.Infinite, Timeout.Infinite);
			}
		}

		/// <summary>
		/// Runs when the read completes: shows or clears the error, then repaints the value cells
		/// of non-default registers except the one being edited.
		/// </summary>
		void OnRefreshTimerView(object sender, EventArgs e) {
			if (_peripheryCommunicationTimeout == null) {
				_registerGrid.ClearError();
			} else {
				_registerGrid.ShowError(_peripheryCommunicationTimeout);
				_peripheryCommunicationTimeout = null;
			}
			var store = CurrentPeripheryStore;
			if (store != null && _peripheralBindingSource.DataSource != null) {
				var currentCell = _peripheralDataGridView.CurrentCell;
				var isNotInEditMode = currentCell == null || !currentCell.IsInEditMode;
				var rowIndex = currentCell?.RowIndex ?? -1;
				var isNotInValueColumn = currentCell?.OwningColumn != _peripheryValueGridViewColumn;
				for (int i = 0; i < store.Count; i++) {
					if (store[i].IsDefault) continue;
					// A cell is skipped only when it is in edit mode, in the Value column and in
					// row i; every other case repaints it.
					if ((isNotInEditMode || rowIndex != i) | isNotInValueColumn) {
						_peripheralDataGridView.InvalidateCell(_peripheryValueGridViewColumn.Index, i);
					}
				}
			}
		}

		/// <summary>
		/// Paused means one immediate read with no period; running means a read now and then every
		/// default refresh period; a hidden panel stops the timer.
		/// </summary>
		void EnableRefreshTimerIfReasonable() {
			if (_peripheralPanel.Visible) {
				if (_peripheralPauseButton.Paused) {
					_refreshTimer.Change(0, Timeout.Infinite);
				} else {
					_refreshTimer.Change(Zero, MarshallingTimer.DefaultRefreshPeriod);
				}
			} else {
				_refreshTimer.Change(Timeout.Infinite, Timeout.Infinite);
			}
		}

		void OnPeripheralPauseButtonPauseChanged(object sender, EventArgs e) => EnableRefreshTimerIfReasonable();

		void OnPeripheralViewVisibleChanged(object sender, EventArgs e) => EnableRefreshTimerIfReasonable();

		/// <summary>
		/// Rows arrive in blocks; each added row gets its value style from its format and read-only
		/// flag.
		/// </summary>
		void OnPeripheralDataGridViewRowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
			for (int i = 0; i < e.RowCount; i++) {
				UpdatePeripheralValueCellStyle(e.RowIndex + i);
			}
		}

		void OnPeripheralDataGridViewDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) => UpdatePeripheralValueCellStyles();

		/// <summary>
		/// The register is written only once the Value cell has validated. On failure it is reread,
		/// the bound item is reset and the failure shown, so the same error is not raised on every
		/// focus change.
		/// </summary>
		void OnPeripheryDataGridViewCellValidated(object sender, DataGridViewCellEventArgs e) {
			if (e.ColumnIndex == _peripheryValueGridViewColumn.Index) {
				var periphery = CurrentPeripheryStore;
				if (periphery != null) {
					try {
						periphery.WriteAt(e.RowIndex);
					} catch (TamException ex) {
						// Reset the current item on a write error because the error toast overrides the refreshed view.
						// Also, we need to reread the register on error because the same exception would be thrown every time focus is changed elsewhere and so prevents editing.
						try {
							periphery.ReadAt(e.RowIndex);
						} catch (TamException) { }
						_peripheralBindingSource.ResetCurrentItem();
						this.ShowFailure("Writing Periphery Register", ex);
					}
				}
			}
		}

		void OnPeripheryDataGridViewCellValueChanged(object sender, DataGridViewCellEventArgs e) {
			if (e.RowIndex >= 0) {
				var columnIndex = e.ColumnIndex;
				// A format change restyles the value and reads registers anew so the value shows
				// in the new format; device or address changes also trigger a read.
				if (columnIndex == _peripheryFormatGridViewColumn.Index) {
					UpdatePeripheralValueCellStyle(e.RowIndex);
					EnableRefreshTimerIfReasonable();
				} else if (columnIndex == _peripheryReadonlyGridViewColumn.Index) {
					UpdatePeripheralValueCellStyle(e.RowIndex);
				}
				else if (columnIndex == _peripheryDeviceGridViewColumn.Index || columnIndex == _peripheryAddressGridViewColumn.Index) {
					EnableRefreshTimerIfReasonable();
				}
			}
		}
		#endregion Periphery View management

		#region Module Parameter Tab Page Management

		void OnParametersRefreshButtonClick(object sender, EventArgs e) {
			RefreshParameterRows();
		}

		/// <summary>
		/// Toggling the button cell's bool raises CellValueChanged, which writes the new value into
		/// the parameter.
		/// </summary>
		void OnParametersDataGridViewCellContentClick(object sender, DataGridViewCellEventArgs e) {
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0) {
				var row = _parametersDataGridView.Rows[e.RowIndex];
				var cell = row.Cells[e.ColumnIndex];
				var parameter = row.Tag as TamComponentParameter;
				if (cell is DataGridViewButtonCell) {
					if (cell.Value is bool oldValue) {
						if (parameter.CanWrite) {
							cell.Value = !oldValue;
						}
					}
				}
			}
		}

		void OnParametersDataGridViewRowEnter(object sender, DataGridViewCellEventArgs e) {
			if (e.RowIndex >= 0) {
				var row = _parametersDataGridView.Rows[e.RowIndex];
				if (row.Tag is TamComponentParameter parameter) {
					// The owner component is selected in the tree only outside Synchronize, so
					// filling rows during synchronization does not change the selection.
					if (_registerGrid.SynchronizeCount == 0) {
						TamTree.SelectTamNode(parameter.OwnerComponent, false);
					}
					_parametersLabel.Text = parameter.Description;
				}
			}
		}

		void OnDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
			RegisterGrid.ValidateCell((DataGridView)sender, IsEditableValueColumn, e);
		}

		/// <summary>
		/// Writes edited cells into the parameter; a setter that throws through reflection is
		/// logged and the cell is set back to the parameter's value.
		/// </summary>
		void OnParametersDataGridViewCellValueChanged(object sender, DataGridViewCellEventArgs e) {
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0) {
				var row = _parametersDataGridView.Rows[e.RowIndex];
				var cell = row.Cells[e.ColumnIndex];
				var parameter = row.Tag as TamComponentParameter;
				if (parameter != null) {
					try {
						parameter.ValueAsObject = cell.Value;
					} catch (TargetInvocationException ex) {
						this.ShowLogMessage(TraceEventType.Error, "Setting Parameter", ex.InnerException.FullMessage() + " Reverted illegal value.");
						cell.Value = parameter.ValueAsObject;
					}
				}
			}
		}

		void OnParameterApplyButtonClick(object sender, EventArgs e) {
			try {
				// Open edits are committed first so a value still being typed reaches the
				// parameter before apply; format errors are reported but applying is still
				// attempted.
				_parametersDataGridView.CommitEdit(default(DataGridViewDataErrorContexts));
			} catch (FormatException ex) {
				this.ShowFailure("Applying Parameters", ex);
			} catch (ArgumentException ex) {
				this.ShowFailure("Applying Parameters", ex);
			}

			if (TamTree.SelectedTamNode is IModuleComponent module) {
				TryApplyModuleParameters(module);
			}
		}

		void OnParameterRevertButtonClick(object sender, EventArgs e) {
			// The open edit is dropped before the module reverts, so a typed value is not
			// committed afterwards.
			_parametersDataGridView.CancelEdit();
			if (TamTree.SelectedTamNode is IModuleComponent module) {
				module.Revert();
			}
		}

		/// <summary>
		/// Becoming visible rereads the rows and starts polling for modules that require it; hiding
		/// stops polling.
		/// </summary>
		void OnParametersVisibleChanged(object sender, EventArgs e) {
			if (Visible) {
				// Values that changed while the page was not shown and raised no event (the encoder
				// type read from its register, after a configuration load) are read when it shows.
				if (_splitContainer2.Visible) {
					RefreshParameterRows();
				}
				if (TamTree.SelectedTamNode is IModuleComponent component && component.RequiresPolling) {
					_parametersActivityTimer.Start();
				}
			} else {
				_parametersActivityTimer.Stop();
			}
		}

		void OnParametersActivityTimerTick(object sender, EventArgs e) {
			if (Visible) {
				if (TamTree.SelectedTamNode is IModuleComponent component) {
					// Only the getter's evaluation matters here; its value is discarded.
					_ = component.ActivityState;
				}
			} else {
				_parametersActivityTimer.Stop();
			}
		}

		#endregion Module Parameter Tab Page Management

		#region Module Change Management

		void OnModuleComponentChanged(object sender, ModuleComponentChangedEventArgs e) {
			if (InvokeRequired) {
				BeginInvoke(new EventHandler<ModuleComponentChangedEventArgs>(OnModuleComponentChanged), sender, e);
				return;
			}
			// An event without a parameter refreshes every row; otherwise only that parameter's
			// row.
			if (e.Parameter == null) {
				RefreshParameterRows();
			} else {
				RefreshParameterRow(e.Parameter, updateAppliedValue: false, appliedValue: null);
			}
		}

		void OnModuleComponentParameterApplied(object sender, ParameterAppliedEventArgs e) {
			if (InvokeRequired) {
				BeginInvoke(new EventHandler<ParameterAppliedEventArgs>(OnModuleComponentParameterApplied), sender, e);
				return;
			}
			RefreshParameterRow(e.Parameter, updateAppliedValue: true, appliedValue: e.AppliedValue);
		}

		#endregion Module Change Management

		#region Module Activity Management
		void OnModuleComponentActivityStateChanged(object sender, ModuleComponentActivityStateChangedEventArgs e) {
			if (InvokeRequired) {
				BeginInvoke(new EventHandler<ModuleComponentActivityStateChangedEventArgs>(OnModuleComponentActivityStateChanged), sender, e);
				return;
			}
			RefreshParameterState(e);
		}

		#endregion Module Activity Management

		#region Address validation / synchronization

		/// <summary>
		/// "Unknown error" serves as a marker that no parse or lookup error occurred. For input
		/// that is not a URI, the exception's message is shown: OK keeps the text red and cancels
		/// leaving the box, Cancel restores the last accepted address. Empty input selects the
		/// root.
		/// </summary>
		void OnAddressTextBoxValidating(object sender, CancelEventArgs e) {
			// Raised while the tree selection changes, so nested synchronization leaves the tab
			// and RowEnter selections alone.
			++_registerGrid.SynchronizeCount;

			var error = "Unknown error";
			var address = _addressTextBox.Text;
			if (!String.IsNullOrEmpty(address)) {
				Uri uri = null;

				try {
					uri = new Uri(address);
				} catch (UriFormatException ex) {
					error = ex.Message;
				}

				ITamNode node = null;
				if (error == "Unknown error") {
					try {
						node = TamTree.RootNode.FindTamNode(uri);
					} catch (ArgumentException ex) {
						error = ex.Message;
					} catch (NotSupportedException ex) {
						error = ex.Message;
					}

					TamTree.SelectTamNode(node, true, true);
				}

				if (node == null) {
					_addressTextBox.Text = address; // preserve wrong input after error
					if (MessageBox.Show(this, error, "Address error", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) {
						_addressTextBox.Text = _lastLegalAddress;
					} else {
						ShowAddressBarAs(legal: false);
						e.Cancel = true;
					}
				} else {
					_lastLegalAddress = address;
				}
			} else {
				_lastLegalAddress = String.Empty;
				TamTree.SelectedTamNode = TamTree.RootNode; // select station
			}

			--_registerGrid.SynchronizeCount;
		}

		/// <summary>
		/// After validation the colours are normal again and the next key press starts a new edit.
		/// </summary>
		void OnAddressTextBoxValidated(object sender, EventArgs e) { ShowAddressBarAs(legal: true); _lastLegalAddress = null; }

		void OnAddressTextBoxKeyDown(object sender, KeyEventArgs e) {
			switch (e.KeyCode) {
				case Keys.Return:
					e.Handled = true;
					// Return validates directly with a fresh CancelEventArgs whose Cancel result
					// is not used, so focus stays in the box.
					OnAddressTextBoxValidating(sender, new CancelEventArgs());
					break;
				case Keys.Escape:
					e.Handled = true;
					ResetAddressBar();
					break;
				default:
					if (_lastLegalAddress == null) {
						_lastLegalAddress = _addressTextBox.Text;
					}
					break;
			}
		}

		// Only called if changes occur outside this control.
		void OnObservedNodeAddressChanged(object sender, EventArgs e) {
			if (InvokeRequired) {
				BeginInvoke(new EventHandler(OnObservedNodeAddressChanged), sender, e);
				return;
			}
			// Rewrites the text only while the observed node still has an address.
			if (_observedNode != null && _observedNode.Address != null)
				_addressTextBox.Text = _observedNode.Address.ToString();
		}

		#endregion Address validation / synchronization

		/// <summary>
		/// Adds the current configuration and a report per device with a web service to the log
		/// report directory.
		/// </summary>
		void OnLogViewerCreatingReport(object sender, CreatingReportEventArgs e) {
			var root = TamTree?.RootNode; // tree might not be observed
			if (root == null)
				return;
			var currentConfigurationFileName = Path.Combine(e.ReportSourceDirectory, "Current.TAMcfg");

			// Machine-related addressing is switched off while saving and switched back on only if
			// it was on before.
			var isMachineRelatedAddressingDisabled = TamTopology.DisableMachineRelatedAddressing;
			if (!isMachineRelatedAddressingDisabled) {
				TamTopology.DisableMachineRelatedAddressing = true;
			}
			try {
				root.Save(currentConfigurationFileName);
			} catch (ConfigurationException ex) {
				Log.Complain("Failed to save current TAM configuration to log directory.", ex);
			}
			if (!isMachineRelatedAddressingDisabled) {
				TamTopology.DisableMachineRelatedAddressing = false;
			}

			foreach (var device in root.AsDepthFirstLeaves<TamDevice>()) {
				using (var service = DeviceWebService.Create(device)) {
					if (service == null)
						continue;
					var stationName = device.Station.Name;
					var deviceReportDirectory = Path.Combine(e.ReportSourceDirectory, stationName);
					// A previous report directory of the station is deleted first; failures are
					// logged and the report is still written.
					if (Directory.Exists(deviceReportDirectory)) {
						try {
							Directory.Delete(deviceReportDirectory, true);
						} catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException) {
							Log.Complain("Failed to delete previous device report.", ex);
						}
					}
					try {
						// Waits for the asynchronous report; failures arrive wrapped in
						// AggregateException and are logged.
						service.SaveReportAsync(deviceReportDirectory).Wait();
					} catch (AggregateException ex) {
						Log.Complain(Invariant($"Failed to save {stationName} report."), ex);
					}
				}
			}
		}
		#endregion Event Handling
	}
}
