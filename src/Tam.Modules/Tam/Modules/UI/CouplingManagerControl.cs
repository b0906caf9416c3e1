/*
 * A panel that edits a CouplingManager's master station, master axis, coupling style and its
 * position, velocity and acceleration source registers, and mirrors the manager's state back into
 * its controls. User commits in the combos and radios write straight into the manager. Manager
 * change events come back through Synchronize, which reloads each control. SynchronizeRegisters
 * rebuilds the three register lists from the master device's tagged register components and resets
 * the shared entry cache. The per-register sync methods fill and select from that cache, so combo
 * items and selections stay the same boxed objects. Activity state events lock or unlock the
 * inputs while the manager is running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Melbenex.Tam.Modules.Properties;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;

using Melbenex.Windows.Forms;
using Melbenex.Tam;

namespace Melbenex.Tam.Modules.UI {
	/// <summary>
	/// Every handler reads or writes the one manager passed to the constructor. Its two events are
	/// subscribed there and removed in Dispose.
	/// </summary>
	internal class CouplingManagerControl : UserControl {

		/// <summary>
		/// InitializeComponent must run first because it creates the combos filled below. A null
		/// manager throws before any event is subscribed.
		/// </summary>
		internal CouplingManagerControl(CouplingManager couplingManager) {
			InitializeComponent();
			Dock = DockStyle.Fill;
			_couplingManager = couplingManager ?? throw new ArgumentNullException(nameof(couplingManager));
			couplingManager.ModuleComponentChanged += OnModuleComponentChanged;
			couplingManager.ModuleComponentActivityStateChanged += OnModuleComponentActivityStateChanged;

			comboBoxMaster.BeginUpdate();
			comboBoxMaster.Items.Add(Resources.None);
			// The list offers None first, then only linked stations that have a device, excluding
			// this axis's own station.
			foreach (TamStation station in couplingManager.Device.Station.Link) {
				if (station.Device != null && station != couplingManager.Device.Station)
					comboBoxMaster.Items.Add(station);
			}
			comboBoxMaster.EndUpdate();

			// The master combo starts with no selection, so SynchronizeMaster always sees a
			// difference here and builds the register lists on first load.
			Synchronize();
		}

        /// <summary>
        /// Boxed index values compare by value, so a captured 2 matches an entry holding 2.
        /// CompareObjects(null, null) is true, while (null, 2) and (2, null) are false.
        /// </summary>
        private static bool CompareObjects(object o1, object o2) {
			// Two nulls count as equal, so entries without a tag value still match captured nulls.
			return o1 != null && o1.Equals(o2) || o1 == null && o2 == null;
		}

		/// <summary>
		/// Equality and hash depend only on Register. Two entries for the same register are
		/// therefore the same combo item, whatever their display names or tags.
		/// </summary>
		private struct RegisterEntry {
			/// <summary>
			/// A null or empty display name throws ArgumentNullException, so callers must supply a
			/// name. The sync methods fall back to the register's text for this reason.
			/// </summary>
			internal RegisterEntry(object register, string displayName, object tagKey, object tagValue) {
				if (string.IsNullOrEmpty(displayName))
					throw new ArgumentNullException(nameof(displayName));

				Register = register ?? throw new ArgumentNullException(nameof(register));
				DisplayName = displayName;
				TagKey = tagKey;
				TagValue = tagValue;
			}

			public object Register { get; }
			public string DisplayName { get; }
			public object TagKey { get; }
			public object TagValue { get; }

            /// <summary>
            /// These operators apply only to typed RegisterEntry values. Comparisons made through
            /// object elsewhere in the panel compare boxes by reference instead.
            /// </summary>
            public static bool operator ==(RegisterEntry v1, RegisterEntry v2) {
				return v1.Equals(v2);
			}
			public static bool operator !=(RegisterEntry v1, RegisterEntry v2) {
				return !v1.Equals(v2);
			}
			/// <summary>
			/// Null or any other type is unequal. A null Register only occurs in a
			/// default-constructed entry.
			/// </summary>
			public override bool Equals(object obj) {
				if (!(obj is RegisterEntry))
					return false;

				RegisterEntry other = (RegisterEntry)obj;
				object otherRegister = other.Register;
				return Register == null && otherRegister == null || Register != null && otherRegister != null && Register.Equals(otherRegister);
			}
			/// <summary>
			/// The hash follows Register alone, which keeps it consistent with Equals. A default
			/// entry hashes to 0.
			/// </summary>
			public override int GetHashCode() {
				return Register != null ? Register.GetHashCode() : 0;
			}
			public override string ToString() {
				return DisplayName;
			}
		}

		/// <summary>
		/// Maps each register object, or Resources.None, to its boxed RegisterEntry. It lives only
		/// until the next SynchronizeRegisters call clears it.
		/// </summary>
		private readonly Hashtable _registerEntries = new Hashtable();

		private readonly CouplingManager _couplingManager;

        private void OnComboBoxMasterSelectionChangeCommitted(object sender, EventArgs e) {
			// Tag key and value describe what kind of source each combo points at, independent of
			// any station. They are captured before the lists are rebuilt so the same kind of
			// source can be reselected on the new master.
			object
				positionTagKey = null,
				positionTagValue = null,
				velocityTagKey = null,
				velocityTagValue = null,
				accelerationTagKey = null,
				accelerationTagValue = null;
			// With no previous master there is nothing to carry over, so the path planner signals
			// become the default for the new master.
			if (_couplingManager.Master == null) {
				// The tag values stay null, which is what the planner entries carry, so these keys
				// can match them.
				positionTagKey = "AxisSignals.PathPlannerPosition";
				velocityTagKey = "AxisSignals.PathPlannerVelocity";
				accelerationTagKey = "AxisSignals.PathPlannerAcceleration";
			} else {
				// When a combo has no RegisterEntry selected, its key and value stay null. These
				// match only the None entry, whose tags are both null.
				object selectedItem;
				selectedItem = comboBoxPosition.SelectedItem;
				if (selectedItem is RegisterEntry) {
					RegisterEntry selectedEntry = (RegisterEntry)selectedItem;
					positionTagKey = selectedEntry.TagKey;
					positionTagValue = selectedEntry.TagValue;
				}
				selectedItem = comboBoxVelocity.SelectedItem;
				if (selectedItem is RegisterEntry) {
					RegisterEntry selectedEntry = (RegisterEntry)selectedItem;
					velocityTagKey = selectedEntry.TagKey;
					velocityTagValue = selectedEntry.TagValue;
				}
				selectedItem = comboBoxAcceleration.SelectedItem;
				if (selectedItem is RegisterEntry) {
					RegisterEntry selectedEntry = (RegisterEntry)selectedItem;
					accelerationTagKey = selectedEntry.TagKey;
					accelerationTagValue = selectedEntry.TagValue;
				}
			}
			// The batch keeps the register clears, the master change and the reselection together
			// as one update. The registers are cleared first because they belong to the old
			// master.
			_couplingManager.BeginUpdate();
			_couplingManager.PositionRegister = null;
			_couplingManager.VelocityRegister = null;
			_couplingManager.AccelerationRegister = null;
			// Choosing None yields null here, which clears the master.
			TamStation master = comboBoxMaster.SelectedItem as TamStation;
			try {
				_couplingManager.Master = master;
			} catch (TamException ex) {
				// On failure the combo is put back to the master the manager still holds, so the
				// panel does not show a station that was rejected.
				SynchronizeMaster(_couplingManager.Master);
				this.ShowFailure("Changing Master Station", ex, false, false);
			}
			// The lists must be rebuilt for the resulting master before the captured tags can be
			// matched against them.
			SynchronizeRegisters(_couplingManager.Master, _couplingManager.MasterAxisIndex);

			// Only an entry matching both tag key and tag value is taken. A general purpose
			// variable matches by its index, for example the variable with index 2 on the old
			// master maps to index 2 on the new one. With no match, the register stays cleared.
			foreach (object item in comboBoxPosition.Items) {
				if (item is RegisterEntry) {
					RegisterEntry entry = (RegisterEntry)item;
					if (CompareObjects(positionTagKey, entry.TagKey) && CompareObjects(positionTagValue, entry.TagValue)) {
						// Setting SelectedItem from code does not raise SelectionChangeCommitted,
						// so these assignments do not re-enter the register handlers.
						_couplingManager.PositionRegister = entry.Register as ISubscribable;
						comboBoxPosition.SelectedItem = entry;
						break;
					}
				}
			}
			foreach (object item in comboBoxVelocity.Items) {
				if (item is RegisterEntry) {
					RegisterEntry entry = (RegisterEntry)item;
					if (CompareObjects(velocityTagKey, entry.TagKey) && CompareObjects(velocityTagValue, entry.TagValue)) {
						_couplingManager.VelocityRegister = entry.Register as ISubscribable;
						comboBoxVelocity.SelectedItem = entry;
						break;
					}
				}
			}
			foreach (object item in comboBoxAcceleration.Items) {
				if (item is RegisterEntry) {
					RegisterEntry entry = (RegisterEntry)item;
					if (CompareObjects(accelerationTagKey, entry.TagKey) && CompareObjects(accelerationTagValue, entry.TagValue)) {
						_couplingManager.AccelerationRegister = entry.Register as ISubscribable;
						comboBoxAcceleration.SelectedItem = entry;
						break;
					}
				}
			}
			// This closes the batch opened before the registers were cleared.
			_couplingManager.EndUpdate();
		}

		/// <summary>
		/// The radios and register lists are not touched here. They follow the manager through
		/// OnModuleComponentChanged.
		/// </summary>
		private void OnRadioButtonAxis1Click(object sender, EventArgs e) {
			_couplingManager.MasterAxisIndex = 0;
		}

		private void OnRadioButtonAxis2Click(object sender, EventArgs e) {
			_couplingManager.MasterAxisIndex = 1;
		}

		/// <summary>
		/// As with the axis radios, the displayed check state is refreshed from the manager rather
		/// than here.
		/// </summary>
		private void OnRadioButtonCouplingDirectClick(object sender, EventArgs e) {
			_couplingManager.Coupling = CouplingStyle.Direct;
		}

		private void OnRadioButtonCouplingTamaClick(object sender, EventArgs e) {
			_couplingManager.Coupling = CouplingStyle.Tama;
		}

		/// <summary>
		/// The None entry's register is the None resource string, which is not ISubscribable. The
		/// cast therefore yields null, and choosing None clears the register.
		/// </summary>
		private void OnComboBoxPositionSelectionChangeCommitted(object sender, EventArgs e) {
			// Every combo item is a RegisterEntry, and None has its own entry, so this cast does
			// not meet other item types.
			_couplingManager.PositionRegister = ((RegisterEntry)comboBoxPosition.SelectedItem).Register as ISubscribable;
		}

		/// <summary>
		/// This follows the position handler, so None clears the velocity register.
		/// </summary>
		private void OnComboBoxVeloctiySelectionChangeCommitted(object sender, EventArgs e) {
			_couplingManager.VelocityRegister = ((RegisterEntry)comboBoxVelocity.SelectedItem).Register as ISubscribable;
		}

		/// <summary>
		/// This follows the position handler, so None clears the acceleration register.
		/// </summary>
		private void OnComboBoxAccelerationSelectionChangeCommitted(object sender, EventArgs e) {
			_couplingManager.AccelerationRegister = ((RegisterEntry)comboBoxAcceleration.SelectedItem).Register as ISubscribable;
		}

		private void OnModuleComponentActivityStateChanged(object sender, ModuleComponentActivityStateChangedEventArgs e) {
			if (e.Component == _couplingManager) {
				// Manager events may arrive on another thread. They are re-posted to the UI thread
				// before any control is touched.
				if (InvokeRequired) {
					// The handler re-enters itself on the UI thread with the same arguments. There
					// InvokeRequired is false, so it falls through to the else branch.
					BeginInvoke(new EventHandler<ModuleComponentActivityStateChangedEventArgs>(OnModuleComponentActivityStateChanged), sender, e);
				} else {
					// Settings are editable only while the component is Inactive. Any other
					// state locks the panel.
					bool sensitive = e.ActivityState == ActivityState.Inactive;
					comboBoxMaster.Enabled = sensitive;
					groupBoxCoupling.Enabled = sensitive;
					comboBoxPosition.Enabled = sensitive;
					comboBoxVelocity.Enabled = sensitive;
					comboBoxAcceleration.Enabled = sensitive;
				}
			}
		}

		/// <summary>
		/// Any outside change reloads the whole panel from the manager.
		/// </summary>
		private void OnModuleComponentChanged(object sender, ModuleComponentChangedEventArgs e) {
			if (e.Component == _couplingManager) {
				if (InvokeRequired) {
					BeginInvoke(new EventHandler<ModuleComponentChangedEventArgs>(OnModuleComponentChanged), sender, e);
				} else {
					Synchronize();
				}
			}
		}

		/// <summary>
		/// A null master is shown as the None item. The check compares by reference, so the lists
		/// are rebuilt only when the shown item actually changes.
		/// </summary>
		private void SynchronizeMaster(object master) {
			if (master == null) master = Resources.None;
			// A master not in the list, such as one that became unavailable, is added so it can
			// still be shown as selected.
			if (comboBoxMaster.SelectedItem != master) {
				if (!comboBoxMaster.Items.Contains(master)) comboBoxMaster.Items.Add(master);
				comboBoxMaster.SelectedItem = master;
				// For None, the cast yields null, which leaves the register combos empty and
				// disabled.
				SynchronizeRegisters(master as TamStation, _couplingManager.MasterAxisIndex);
			}
		}

		private void SynchronizeMasterAxisIndex(int masterAxisIndex) {
			// The exclusive-or is true only when the axis radio state disagrees with the new
			// index. So the register lists are rebuilt only on an actual axis change, and this
			// check must run before the radios are updated.
			if (radioButtonAxis1.Checked ^ masterAxisIndex == 0) SynchronizeRegisters(_couplingManager.Master, masterAxisIndex);
			radioButtonAxis1.Checked = masterAxisIndex == 0;
			radioButtonAxis2.Checked = masterAxisIndex == 1;
		}

		/// <summary>
		/// Any style other than these two leaves both radios unchecked.
		/// </summary>
		private void SynchronizeCoupling(CouplingStyle coupling) {
			radioButtonCouplingDirect.Checked = coupling == CouplingStyle.Direct;
			radioButtonCouplingTama.Checked = coupling == CouplingStyle.Tama;
		}

		/// <summary>
		/// Called two ways. SynchronizeRegisters passes a name and tags to add candidates.
		/// Synchronize passes only the manager's current register to select it. For a register
		/// already cached, the cached name and tags win over the arguments.
		/// </summary>
		private void SynchronizePositionRegister(object positionRegister, string displayName, object tagKey, object tagValue) {
			if (positionRegister == null) positionRegister = Resources.None;
			// Without a name, the register's own text is shown.
			if (string.IsNullOrEmpty(displayName)) displayName = positionRegister.ToString();

			object value;
			// Reusing the stored boxed entry keeps the combo item and the selection the same
			// object, so the identity comparison below holds on later calls.
			if (!_registerEntries.ContainsKey(positionRegister)) {
				value = new RegisterEntry(positionRegister, displayName, tagKey, tagValue);
				_registerEntries.Add(positionRegister, value);
			} else {
				value = _registerEntries[positionRegister];
			}

			// Items.Contains uses RegisterEntry.Equals, so it finds an item by register. The
			// selection check before it compares references.
			if (comboBoxPosition.SelectedItem != value) {
				if (!comboBoxPosition.Items.Contains(value)) comboBoxPosition.Items.Add(value);
				// During a rebuild each call also selects its entry. The combo therefore ends on
				// the last candidate added until a later call selects the manager's register.
				comboBoxPosition.SelectedItem = value;
			}
		}

		/// <summary>
		/// Mirrors SynchronizePositionRegister for the velocity combo, with the same cache and
		/// fallback name.
		/// </summary>
		private void SynchronizeVelocityRegister(object velocityRegister, string displayName, object tagKey, object tagValue) {
			if (velocityRegister == null) velocityRegister = Resources.None;
			if (string.IsNullOrEmpty(displayName)) displayName = velocityRegister.ToString();

			object value;
			if (!_registerEntries.ContainsKey(velocityRegister)) {
				value = new RegisterEntry(velocityRegister, displayName, tagKey, tagValue);
				_registerEntries.Add(velocityRegister, value);
			} else {
				value = _registerEntries[velocityRegister];
			}

			if (comboBoxVelocity.SelectedItem != value) {
				if (!comboBoxVelocity.Items.Contains(value)) comboBoxVelocity.Items.Add(value);
				comboBoxVelocity.SelectedItem = value;
			}
		}

		/// <summary>
		/// Mirrors SynchronizePositionRegister for the acceleration combo.
		/// </summary>
		private void SynchronizeAccelerationRegister(object accelerationRegister, string displayName, object tagKey, object tagValue) {
			if (accelerationRegister == null) accelerationRegister = Resources.None;
			if (string.IsNullOrEmpty(displayName)) displayName = accelerationRegister.ToString();

			object value;
			if (!_registerEntries.ContainsKey(accelerationRegister)) {
				value = new RegisterEntry(accelerationRegister, displayName, tagKey, tagValue);
				_registerEntries.Add(accelerationRegister, value);
			} else {
				value = _registerEntries[accelerationRegister];
			}

			if (comboBoxAcceleration.SelectedItem != value) {
				if (!comboBoxAcceleration.Items.Contains(value)) comboBoxAcceleration.Items.Add(value);
				comboBoxAcceleration.SelectedItem = value;
			}
		}


		/// <summary>
		/// The order matters. Master and axis may rebuild the register lists, so the register
		/// selections are applied last, after the lists are final.
		/// </summary>
		private void Synchronize() {
			SynchronizeMaster(_couplingManager.Master);
			SynchronizeMasterAxisIndex(_couplingManager.MasterAxisIndex);
			SynchronizeCoupling(_couplingManager.Coupling);

			SynchronizePositionRegister(_couplingManager.PositionRegister, null, null, null);
			SynchronizeVelocityRegister(_couplingManager.VelocityRegister, null, null, null);
			SynchronizeAccelerationRegister(_couplingManager.AccelerationRegister, null, null, null);
		}

		/// <summary>
		/// The lists are rebuilt from scratch. The entry cache is reset with None as the only
		/// guaranteed key.
		/// </summary>
		private void SynchronizeRegisters(TamStation master, int masterAxisIndex) {
			// A station without a device still counts here. It yields a list holding only None.
			bool hasDevice = master != null;

			_registerEntries.Clear();
			// The None entry uses the None resource as both register and name, with null tag key
			// and value.
			_registerEntries.Add(Resources.None, new RegisterEntry(Resources.None, Resources.None, null, null));

			comboBoxPosition.BeginUpdate();
			comboBoxVelocity.BeginUpdate();
			comboBoxAcceleration.BeginUpdate();

			// Without a master, the register choices are disabled and stay empty.
			labelPosition.Enabled = labelVelocity.Enabled = labelAcceleration.Enabled = comboBoxPosition.Enabled = comboBoxVelocity.Enabled = comboBoxAcceleration.Enabled = hasDevice;

			comboBoxPosition.Items.Clear();
			comboBoxVelocity.Items.Clear();
			comboBoxAcceleration.Items.Clear();

			if (hasDevice) {
				// All three combos share the one None entry held in the cache.
				object notAvailableRegister = _registerEntries[Resources.None];
				comboBoxPosition.Items.Add(notAvailableRegister);
				comboBoxVelocity.Items.Add(notAvailableRegister);
				comboBoxAcceleration.Items.Add(notAvailableRegister);

				ITamDevice device = master.Device;
				if (device != null) {
					// The slave's position value type decides which master position sources are
					// compatible.
					bool isSubscriptionOfDouble = _couplingManager.SlaveAxis.SlavePositionRegister.ValueType == typeof(double);
					RegisterComposite threadRegisterComposite = device.Register;
					List<IRegisterComponent> registerComponents = new List<IRegisterComponent>();

					// Each tagged search fills the list in the device's order. The list is emptied
					// before every search so the axis indexes refer to the current tag.
					threadRegisterComposite.FindTaggedComponents("AxisSignals.PathPlannerPosition", registerComponents);
					// The axis index selects the n-th tagged planner signal. A device with fewer
					// signals than the index offers none for that axis.
					if (registerComponents.Count > masterAxisIndex) {
						IRegisterComponent masterComponent = registerComponents[masterAxisIndex];
						// The exclusive-or is true only when the register's double-ness matches
						// the slave position register's. A double register feeds a double slave,
						// and a non-double register feeds a non-double slave. A mismatched planner
						// position is left out of the list.
						if (((ISubscribable)masterComponent).ValueType != typeof(double) ^ isSubscriptionOfDouble) {
							// A slave of type double and a double register give false ^ true, so
							// the register is added. A slave of type double and a non-double
							// register give true ^ true, so it is skipped.
							SynchronizePositionRegister(masterComponent, Resources.Position, "AxisSignals.PathPlannerPosition", null);
						}
					}

					registerComponents.Clear();
					threadRegisterComposite.FindTaggedComponents("AxisSignals.PathPlannerVelocity", registerComponents);
					// Velocity and acceleration planner signals are offered without a value type
					// check.
					if (registerComponents.Count > masterAxisIndex)
						SynchronizeVelocityRegister(registerComponents[masterAxisIndex], Resources.Velocity, "AxisSignals.PathPlannerVelocity", null);

					registerComponents.Clear();
					threadRegisterComposite.FindTaggedComponents("AxisSignals.PathPlannerAcceleration", registerComponents);
					if (registerComponents.Count > masterAxisIndex)
						SynchronizeAccelerationRegister(registerComponents[masterAxisIndex], Resources.Acceleration, "AxisSignals.PathPlannerAcceleration", null);

					registerComponents.Clear();
					// Position candidates use the variable kind that matches the slave's value
					// type. Velocity and acceleration below always use the Tama.TamaVariable tag.
					string generalPurposeVariableTagKey = isSubscriptionOfDouble ? "Tama.TamaDoubleVariable" : "Tama.TamaVariable";
					// Each variable's tag value is its index in this search order. That index is
					// what the master change handler matches on the new master.
					threadRegisterComposite.FindTaggedComponents(generalPurposeVariableTagKey, registerComponents);
					string generalPurposeVariableDisplayName = Resources.TamaGeneralPurposeVariable;
					for (int i = 0; i < registerComponents.Count; i++) {
						// Names are numbered from zero, for example the general purpose display
						// name followed by 0, 1 and 2 for three variables.
						string name = generalPurposeVariableDisplayName + i.ToString(CultureInfo.InvariantCulture);
						object registerComponent = registerComponents[i];
						SynchronizePositionRegister(registerComponent, name, generalPurposeVariableTagKey, i);
					}

					registerComponents.Clear();
					threadRegisterComposite.FindTaggedComponents("Tama.TamaVariable", registerComponents);
					// The velocity and acceleration combos receive the same register objects.
					// Because the cache is keyed by register, both combos hold the same boxed
					// entry. In the non-double case, they also reuse the entries created by the
					// position loop above.
					for (int i = 0; i < registerComponents.Count; i++) {
						string name = generalPurposeVariableDisplayName + i.ToString(CultureInfo.InvariantCulture);
						object registerComponent = registerComponents[i];
						SynchronizeVelocityRegister(registerComponent, name, "Tama.TamaVariable", i);
						SynchronizeAccelerationRegister(registerComponent, name, "Tama.TamaVariable", i);
					}
				}
			}

			// These calls pair with the BeginUpdate calls above. They repaint the combos once
			// after all items are added.
			comboBoxPosition.EndUpdate();
			comboBoxVelocity.EndUpdate();
			comboBoxAcceleration.EndUpdate();
		}

		/// <summary>
		/// The title is rescaled after the base class has applied the new font.
		/// </summary>
		protected override void OnFontChanged(EventArgs e) {
			base.OnFontChanged(e);
			// The title is kept bold at the panel's font size whenever the font changes.
			labelTitle.ScaleFont(1.0f, System.Drawing.FontStyle.Bold);
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				// The manager outlives this control. Detaching here stops it from calling into a
				// disposed panel.
				_couplingManager.ModuleComponentChanged -= OnModuleComponentChanged;
				_couplingManager.ModuleComponentActivityStateChanged -= OnModuleComponentActivityStateChanged;
				// Disposing the container also disposes the tooltip created in it.
				components?.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Designer-created controls. Their handlers are wired in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip;
        private GroupBox groupBoxAxis;
        private RadioButton radioButtonAxis2;
        private RadioButton radioButtonAxis1;
        private GroupBox groupBoxCoupling;
        private RadioButton radioButtonCouplingTama;
        private RadioButton radioButtonCouplingDirect;
        private ComboBox comboBoxAcceleration;
        private ComboBox comboBoxVelocity;
        private ComboBox comboBoxPosition;
        private ComboBox comboBoxMaster;
        private Label labelAcceleration;
        private Label labelVelocity;
        private Label labelPosition;
        private Label labelMaster;
        private Label labelTitle;

        /// <summary>
        /// Builds and lays out the controls and wires every handler used above. It starts with Axis
        /// 1 and Direct checked and the axis group disabled. The master combo is a drop-down list,
        /// so only its listed items can be chosen.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.comboBoxMaster = new System.Windows.Forms.ComboBox();
            this.groupBoxCoupling = new System.Windows.Forms.GroupBox();
            this.radioButtonCouplingTama = new System.Windows.Forms.RadioButton();
            this.radioButtonCouplingDirect = new System.Windows.Forms.RadioButton();
            this.groupBoxAxis = new System.Windows.Forms.GroupBox();
            this.radioButtonAxis2 = new System.Windows.Forms.RadioButton();
            this.radioButtonAxis1 = new System.Windows.Forms.RadioButton();
            this.comboBoxPosition = new System.Windows.Forms.ComboBox();
            this.comboBoxVelocity = new System.Windows.Forms.ComboBox();
            this.comboBoxAcceleration = new System.Windows.Forms.ComboBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelMaster = new System.Windows.Forms.Label();
            this.labelPosition = new System.Windows.Forms.Label();
            this.labelVelocity = new System.Windows.Forms.Label();
            this.labelAcceleration = new System.Windows.Forms.Label();
            this.groupBoxCoupling.SuspendLayout();
            this.groupBoxAxis.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxMaster
            // 
            this.comboBoxMaster.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxMaster.DisplayMember = "Name";
            this.comboBoxMaster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaster.FormattingEnabled = true;
            this.comboBoxMaster.Location = new System.Drawing.Point(115, 19);
            this.comboBoxMaster.Name = "comboBoxMaster";
            this.comboBoxMaster.Size = new System.Drawing.Size(203, 21);
            this.comboBoxMaster.TabIndex = 0;
            this.toolTip.SetToolTip(this.comboBoxMaster, "Choose the coupling master from the stations in this list");
            this.comboBoxMaster.ValueMember = "Name";
            this.comboBoxMaster.SelectionChangeCommitted += new System.EventHandler(this.OnComboBoxMasterSelectionChangeCommitted);
            // 
            // groupBoxCoupling
            // 
            this.groupBoxCoupling.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCoupling.Controls.Add(this.radioButtonCouplingTama);
            this.groupBoxCoupling.Controls.Add(this.radioButtonCouplingDirect);
            this.groupBoxCoupling.Location = new System.Drawing.Point(3, 94);
            this.groupBoxCoupling.Name = "groupBoxCoupling";
            this.groupBoxCoupling.Size = new System.Drawing.Size(315, 42);
            this.groupBoxCoupling.TabIndex = 2;
            this.groupBoxCoupling.TabStop = false;
            this.groupBoxCoupling.Text = "&Coupling";
            this.toolTip.SetToolTip(this.groupBoxCoupling, "Choose coupling style");
            // 
            // radioButtonCouplingTama
            // 
            this.radioButtonCouplingTama.AutoSize = true;
            this.radioButtonCouplingTama.Location = new System.Drawing.Point(112, 19);
            this.radioButtonCouplingTama.Name = "radioButtonCouplingTama";
            this.radioButtonCouplingTama.Size = new System.Drawing.Size(57, 19);
            this.radioButtonCouplingTama.TabIndex = 1;
            this.radioButtonCouplingTama.Text = "&Tama";
            this.toolTip.SetToolTip(this.radioButtonCouplingTama, "A Tama program running on the isochronous main task calculates the new values fo" +
        "r the path planner based on the coupling subscription");
            this.radioButtonCouplingTama.UseVisualStyleBackColor = true;
            this.radioButtonCouplingTama.Click += new System.EventHandler(this.OnRadioButtonCouplingTamaClick);
            // 
            // radioButtonCouplingDirect
            // 
            this.radioButtonCouplingDirect.AutoSize = true;
            this.radioButtonCouplingDirect.Checked = true;
            this.radioButtonCouplingDirect.Location = new System.Drawing.Point(6, 19);
            this.radioButtonCouplingDirect.Name = "radioButtonCouplingDirect";
            this.radioButtonCouplingDirect.Size = new System.Drawing.Size(57, 19);
            this.radioButtonCouplingDirect.TabIndex = 0;
            this.radioButtonCouplingDirect.TabStop = true;
            this.radioButtonCouplingDirect.Text = "&Direct";
            this.toolTip.SetToolTip(this.radioButtonCouplingDirect, "The path planner takes new values directly from the coupling subscription");
            this.radioButtonCouplingDirect.UseVisualStyleBackColor = true;
            this.radioButtonCouplingDirect.Click += new System.EventHandler(this.OnRadioButtonCouplingDirectClick);
            // 
            // groupBoxAxis
            // 
            this.groupBoxAxis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAxis.Controls.Add(this.radioButtonAxis2);
            this.groupBoxAxis.Controls.Add(this.radioButtonAxis1);
            this.groupBoxAxis.Enabled = false;
            this.groupBoxAxis.Location = new System.Drawing.Point(3, 46);
            this.groupBoxAxis.Name = "groupBoxAxis";
            this.groupBoxAxis.Size = new System.Drawing.Size(315, 42);
            this.groupBoxAxis.TabIndex = 1;
            this.groupBoxAxis.TabStop = false;
            this.groupBoxAxis.Text = "&Axis";
            this.toolTip.SetToolTip(this.groupBoxAxis, "Choose the master axis");
            // 
            // radioButtonAxis2
            // 
            this.radioButtonAxis2.AutoSize = true;
            this.radioButtonAxis2.Location = new System.Drawing.Point(112, 19);
            this.radioButtonAxis2.Name = "radioButtonAxis2";
            this.radioButtonAxis2.Size = new System.Drawing.Size(57, 19);
            this.radioButtonAxis2.TabIndex = 1;
            this.radioButtonAxis2.Text = "Axis &2";
            this.radioButtonAxis2.UseVisualStyleBackColor = true;
            this.radioButtonAxis2.Click += new System.EventHandler(this.OnRadioButtonAxis2Click);
            // 
            // radioButtonAxis1
            // 
            this.radioButtonAxis1.AutoSize = true;
            this.radioButtonAxis1.Checked = true;
            this.radioButtonAxis1.Location = new System.Drawing.Point(6, 19);
            this.radioButtonAxis1.Name = "radioButtonAxis1";
            this.radioButtonAxis1.Size = new System.Drawing.Size(57, 19);
            this.radioButtonAxis1.TabIndex = 0;
            this.radioButtonAxis1.TabStop = true;
            this.radioButtonAxis1.Text = "Axis &1";
            this.radioButtonAxis1.UseVisualStyleBackColor = true;
            this.radioButtonAxis1.Click += new System.EventHandler(this.OnRadioButtonAxis1Click);
            // 
            // comboBoxPosition
            // 
            this.comboBoxPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxPosition.DisplayMember = "Name";
            this.comboBoxPosition.FormattingEnabled = true;
            this.comboBoxPosition.Location = new System.Drawing.Point(115, 142);
            this.comboBoxPosition.Name = "comboBoxPosition";
            this.comboBoxPosition.Size = new System.Drawing.Size(203, 21);
            this.comboBoxPosition.TabIndex = 3;
            this.toolTip.SetToolTip(this.comboBoxPosition, "A list of registers of the coupling master to read position values. Note that \"Po" +
        "sition\" refers to the path planner\'s output position.");
            this.comboBoxPosition.ValueMember = "Name";
            this.comboBoxPosition.SelectionChangeCommitted += new System.EventHandler(this.OnComboBoxPositionSelectionChangeCommitted);
            // 
            // comboBoxVelocity
            // 
            this.comboBoxVelocity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxVelocity.DisplayMember = "Name";
            this.comboBoxVelocity.FormattingEnabled = true;
            this.comboBoxVelocity.Location = new System.Drawing.Point(115, 169);
            this.comboBoxVelocity.Name = "comboBoxVelocity";
            this.comboBoxVelocity.Size = new System.Drawing.Size(203, 21);
            this.comboBoxVelocity.TabIndex = 4;
            this.toolTip.SetToolTip(this.comboBoxVelocity, "A list of registers of the coupling master to read velocity values. Note that \"Ve" +
        "locity\" refers to the path planner\'s output velocity.");
            this.comboBoxVelocity.ValueMember = "Name";
            this.comboBoxVelocity.SelectionChangeCommitted += new System.EventHandler(this.OnComboBoxVeloctiySelectionChangeCommitted);
            // 
            // comboBoxAcceleration
            // 
            this.comboBoxAcceleration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxAcceleration.DisplayMember = "Name";
            this.comboBoxAcceleration.FormattingEnabled = true;
            this.comboBoxAcceleration.Location = new System.Drawing.Point(115, 196);
            this.comboBoxAcceleration.Name = "comboBoxAcceleration";
            this.comboBoxAcceleration.Size = new System.Drawing.Size(203, 21);
            this.comboBoxAcceleration.TabIndex = 5;
            this.toolTip.SetToolTip(this.comboBoxAcceleration, "A list of registers of the coupling master to read acceleration values. Note that" +
        " \"Acceleration\" refers to the path planner\'s output acceleration.");
            this.comboBoxAcceleration.ValueMember = "Name";
            this.comboBoxAcceleration.SelectionChangeCommitted += new System.EventHandler(this.OnComboBoxAccelerationSelectionChangeCommitted);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(139, 17);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Coupling Manager";
            // 
            // labelMaster
            // 
            this.labelMaster.AutoSize = true;
            this.labelMaster.Location = new System.Drawing.Point(3, 22);
            this.labelMaster.Name = "labelMaster";
            this.labelMaster.Size = new System.Drawing.Size(48, 15);
            this.labelMaster.TabIndex = 1;
            this.labelMaster.Text = "Master:";
            // 
            // labelPosition
            // 
            this.labelPosition.AutoSize = true;
            this.labelPosition.Location = new System.Drawing.Point(3, 145);
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.Size = new System.Drawing.Size(103, 15);
            this.labelPosition.TabIndex = 1;
            this.labelPosition.Text = "Position Register:";
            this.toolTip.SetToolTip(this.labelPosition, "Choose the source which will be fed into the slave\'s path planner position input." +
        "");
            // 
            // labelVelocity
            // 
            this.labelVelocity.AutoSize = true;
            this.labelVelocity.Location = new System.Drawing.Point(3, 172);
            this.labelVelocity.Name = "labelVelocity";
            this.labelVelocity.Size = new System.Drawing.Size(100, 15);
            this.labelVelocity.TabIndex = 1;
            this.labelVelocity.Text = "Velocity Register:";
            this.toolTip.SetToolTip(this.labelVelocity, "Choose the source which will be fed into the slave\'s path planner velocity input." +
        "");
            // 
            // labelAcceleration
            // 
            this.labelAcceleration.AutoSize = true;
            this.labelAcceleration.Location = new System.Drawing.Point(3, 199);
            this.labelAcceleration.Name = "labelAcceleration";
            this.labelAcceleration.Size = new System.Drawing.Size(126, 15);
            this.labelAcceleration.TabIndex = 1;
            this.labelAcceleration.Text = "Acceleration Register:";
            this.toolTip.SetToolTip(this.labelAcceleration, "Choose the source which will be fed into the slave\'s path planner acceleration inp" +
        "ut.");
            // 
            // CouplingManagerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxAxis);
            this.Controls.Add(this.groupBoxCoupling);
            this.Controls.Add(this.comboBoxAcceleration);
            this.Controls.Add(this.comboBoxVelocity);
            this.Controls.Add(this.comboBoxPosition);
            this.Controls.Add(this.comboBoxMaster);
            this.Controls.Add(this.labelAcceleration);
            this.Controls.Add(this.labelVelocity);
            this.Controls.Add(this.labelPosition);
            this.Controls.Add(this.labelMaster);
            this.Controls.Add(this.labelTitle);
            this.MinimumSize = new System.Drawing.Size(217, 218);
            this.Name = "CouplingManagerControl";
            this.Size = new System.Drawing.Size(321, 238);
            this.groupBoxCoupling.ResumeLayout(false);
            this.groupBoxCoupling.PerformLayout();
            this.groupBoxAxis.ResumeLayout(false);
            this.groupBoxAxis.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
