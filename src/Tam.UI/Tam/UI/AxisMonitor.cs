/*
 * Shows one list row per axis of every drive in the monitored topology, and one row per other
 * device, with columns for attachment, two TAMA VM states and a state text. Setting Topology wires
 * a tree listener and subscribes every leaf device, each with a DeviceStateListener kept in
 * _devices along with the rows built for it. A refresh timer's work step (ReadStatus) fills
 * _states from the listeners, and its completion step (ViewStatus) copies _states into the rows
 * and the acknowledge button. Structural and name changes in the tree add, remove, rebuild or
 * relabel rows. _devices is locked around every access, and each row's Tag tuple holds its device,
 * axis index and resettable error kind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Melbenex.Collections;
using Melbenex.TriaLink;
using Melbenex.Tam.Requests;
using Melbenex.Tam.UI.Forms;
using Melbenex.Tam.UI.Properties;
using Melbenex.Threading;
using Melbenex.UI;
using Melbenex.Windows.Forms;
using Melbenex.Diagnostics;

namespace Melbenex.Tam.UI {

	/// <summary>
	/// A monitor for axis states of a <see cref="Topology"/>.
	/// </summary>
	internal sealed class AxisMonitor : UserControl {

		/// <summary>
		/// State text shown for a device whose listener throws while being queried.
		/// </summary>
		private const string TimeoutText = "Unresponsive";
		/// <summary>
		/// State text that overwrites every row under a link that is not closed once one of its
		/// devices fails to answer.
		/// </summary>
		private const string LinkDownText = "Link down";

		private const string AddingToMonitorCaption = "Adding Axis To Monitor";

		/// <summary>
		/// Indexed by the numeric value of TamaVmStatus, so its order must match that enum:
		/// Unknown, NoProgram, Disabled, Operational.
		/// </summary>
		private static readonly string[] TamaVmText = { "-", "", "⬛", "▶" };
		/// <summary>
		/// Unknown is used when the listener does not update VM states; it is also the default for
		/// link-down and timeout rows.
		/// </summary>
		private enum TamaVmStatus { Unknown, NoProgram, Disabled, Operational};

		#region members

		/// <summary>
		/// The (possibly <c>null</c>) topology being displayed.
		/// </summary>
		/// <value>this.<see cref="Topology"/></value>
		private TamTopology _topology;
		/// <summary>
		/// Listens to the current topology tree for node changes; replaced and disposed whenever
		/// Topology changes.
		/// </summary>
		private Melbenex.Collections.TreeHandler _tamListener;
		/// <summary>
		/// Flips on each blink tick, so attached rows show their marker on every other tick.
		/// </summary>
		private bool _blinkToggle;
		// Mono ends an edit cancelled in BeforeLabelEdit at once, pumping the queued messages, so a
		// quick click's release is handled inside its own press; there the edit is left running and
		// the restarted edit ends it, its AfterLabelEdit passed over.
		private static readonly bool EndsCancelledLabelEdit = Type.GetType("Mono.Runtime") != null;
		/// <summary>
		/// Row whose next AfterLabelEdit must be ignored because its label edit is being restarted
		/// on Mono.
		/// </summary>
		private ListViewItem _restartLabelEditItem;

		/// <summary>
		/// A null key leaves a row without an icon, which is how inactive axes are shown.
		/// </summary>
		private const string ImageKeyDisabled = null;
		private const string ImageKeyEnabled = "Operational";
		private const string ImageKeyWarning = "Warning";
		private const string ImageKeyError = "Error";

		#endregion members

		#region construction and destruction

		/// <summary>
		/// Initializes a new instance of the <see cref="AxisMonitor"/> class.
		/// </summary>
		public AxisMonitor() {
			InitializeComponent();
			// Workaround for https://github.com/dotnet/winforms/issues/4039. 
			// Can be dropped with .NET 5 or later.
			_acknowledgeButton.ForeColor = AxisStateDescription.ErrorColor;
			// Sets the right padding equal to the left one, keeping top and bottom unchanged.
			_statusStrip.Padding = new Padding(
				_statusStrip.Padding.Left,
				_statusStrip.Padding.Top,
				_statusStrip.Padding.Left,
				_statusStrip.Padding.Bottom
			);
			// Keeps rows in topology order; see TopologyComparer.
			_listView.ListViewItemSorter = new TopologyComparer();
			// Images are stored under the same keys that ReadStatus writes into
			// StatusTuple.ImageKey.
			_imageList.Images.Add(ImageKeyEnabled, Resources.Operational);
			_imageList.Images.Add(ImageKeyError, Resources.Error);
			_imageList.Images.Add(ImageKeyWarning, Resources.Warning);
		}

		protected override void OnLoad(EventArgs e) {
			// The local strip is shown only if it could not be merged into the host form's status
			// strip.
			_statusStrip.Visible = !ToolStripManager.Merge(_statusStrip, "mainStatusStrip");
			if (!DesignMode) {
				/*
					Visiblity config must happen at Shown event
					because otherwise the PauseButton always resets
					its Visible property to True after loading.
					Why? We don't know.
				*/
				FindForm().Shown += (s, a) => _pauseButton.Visible = Melbenex.Configuration.Preference.ShowAdvancedContent;
			}
			base.OnLoad(e);
		}

		/// <summary>
		/// SmallImageList is still null only on the first call, so the image list and button icons
		/// are scaled once. Example: a factor of 1.5 turns the 16x16 list into 24x24.
		/// </summary>
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified) {
			base.ScaleControl(factor, specified);
			if (_listView.SmallImageList == null) {
				var size = _imageList.ImageSize;
				_imageList.ImageSize = new SizeF(size.Width * factor.Width, size.Height * factor.Height).ToSize();
				_listView.SmallImageList = _imageList;
				ScaleImage(_emergencySwitchOffButton, factor);
				ScaleImage(_emergencyStopButton, factor);
			}
		}

		/// <summary>
		/// Replaces a tool strip item's image with a resized copy made from the scale factor.
		/// </summary>
		private static void ScaleImage(ToolStripItem item, SizeF factor) {
			if (factor.Width != 1f && factor.Height != 1f) {
				var image = item.Image;
				var scaledImage = new Bitmap(
					image,
					(int)Math.Round(image.Width * factor.Width),
					(int)Math.Round(image.Width * factor.Width)
				);
				item.Image = scaledImage;
			}
		}

		/// <summary>
		/// Disposes the designer container, which owns the refresh and blink timers and the image
		/// list, as well as the tree listener.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				components?.Dispose();
				_tamListener?.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion construction and destruction

		#region Component Designer generated code

		private IContainer components;
		private InfillingListView _listView;
		private MarshallingTimer _refreshTimer;
		private ToolStripButton _acknowledgeButton;
		private StatusStrip _statusStrip;
		private ImageList _imageList;
		private PauseButton _pauseButton;
		private ToolStripButton _emergencySwitchOffButton;
		private ToolStripButton _emergencyStopButton;

		/// <summary>
		/// Designer-generated layout: the emergency tool strip docked left, the list view filling
		/// the rest, and the status strip holding the acknowledge button and key hints.
		/// </summary>
		private void InitializeComponent() {
			components = new Container();
			_emergencySwitchOffButton = new ToolStripButton();
			_emergencyStopButton = new ToolStripButton();
			_pauseButton = new PauseButton();
			_acknowledgeButton = new ToolStripButton();
			_statusStrip = new StatusStrip();
			_imageList = new ImageList(components);
			_listView = new InfillingListView();
			_refreshTimer = new MarshallingTimer(components);
			ToolStripStatusLabel statusLabelSpring, statusLabelSwitchOffPowerSections, statusLabelStopAxes;
			Melbenex.Windows.Forms.ToolStrip toolStrip;
			var axisColumnHeader = new ColumnHeader();
			var attachedColumnHeader = new ColumnHeader();
			var isoVmColumnHeader = new ColumnHeader();
			var asyVmColumnHeader = new ColumnHeader();
			var stateColumnHeader = new ColumnHeader();
			statusLabelSpring = new ToolStripStatusLabel();
			statusLabelSwitchOffPowerSections = new ToolStripStatusLabel();
			statusLabelStopAxes = new ToolStripStatusLabel();
			toolStrip = new Melbenex.Windows.Forms.ToolStrip();
			var blinkTimer = new System.Windows.Forms.Timer(components);
			toolStrip.SuspendLayout();
			_statusStrip.SuspendLayout();
			SuspendLayout();
			// 
			// statusLabelSpring
			// 
			statusLabelSpring.MergeIndex = 900;
			statusLabelSpring.Name = "statusLabelSpring";
			statusLabelSpring.Size = new Size(47, 20);
			statusLabelSpring.Spring = true;
			// 
			// statusLabelSwitchOffPowerSections
			// 
			statusLabelSwitchOffPowerSections.ForeColor = Color.FromArgb(177, 9, 33);
			statusLabelSwitchOffPowerSections.Margin = new Padding(0, 2, 0, 0);
			statusLabelSwitchOffPowerSections.MergeIndex = 998;
			statusLabelSwitchOffPowerSections.Name = "statusLabelSwitchOffPowerSections";
			statusLabelSwitchOffPowerSections.Overflow = ToolStripItemOverflow.Never;
			statusLabelSwitchOffPowerSections.Size = new Size(166, 23);
			statusLabelSwitchOffPowerSections.Text = "F12: Switch off power sections";
			// 
			// statusLabelStopAxes
			// 
			statusLabelStopAxes.ForeColor = Color.FromArgb(177, 9, 33);
			statusLabelStopAxes.MergeIndex = 999;
			statusLabelStopAxes.Name = "statusLabelStopAxes";
			statusLabelStopAxes.Overflow = ToolStripItemOverflow.Never;
			statusLabelStopAxes.Size = new Size(108, 20);
			statusLabelStopAxes.Text = "Pause: Stop all axes";
			// 
			// toolStrip
			// 
			toolStrip.Dock = DockStyle.Left;
			toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip.Items.AddRange(new ToolStripItem[] {
				_emergencySwitchOffButton,
				_emergencyStopButton,
				_pauseButton
			});
			toolStrip.Location = new Point(0, 0);
			toolStrip.Name = "toolStrip";
			toolStrip.Padding = new Padding(0);
			toolStrip.Size = new Size(52, 204);
			toolStrip.TabIndex = 1;
			// 
			// _emergencySwitchOffButton
			// 
			_emergencySwitchOffButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			_emergencySwitchOffButton.Image = Resources.EmergencySwitchOff;
			_emergencySwitchOffButton.ImageScaling = ToolStripItemImageScaling.None;
			_emergencySwitchOffButton.ImageTransparentColor = Color.Magenta;
			_emergencySwitchOffButton.Name = "_emergencySwitchOffButton";
			_emergencySwitchOffButton.Size = new Size(51, 52);
			_emergencySwitchOffButton.Text = "Switch off power sections (F12)";
			_emergencySwitchOffButton.Click += OnEmergencySwitchOffClick;
			// 
			// _emergencyStopButton
			// 
			_emergencyStopButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			_emergencyStopButton.Image = Resources.EmergencyStop;
			_emergencyStopButton.ImageScaling = ToolStripItemImageScaling.None;
			_emergencyStopButton.ImageTransparentColor = Color.Magenta;
			_emergencyStopButton.Name = "_emergencyStopButton";
			_emergencyStopButton.Size = new Size(51, 52);
			_emergencyStopButton.Text = "Stop all axes (Pause)";
			_emergencyStopButton.Click += OnEmergencyStopClick;
			// 
			// _acknowledgeButton
			// 
			_acknowledgeButton.AutoToolTip = false;
			_acknowledgeButton.Enabled = false;
			_acknowledgeButton.Image = Resources.Acknowledge;
			_acknowledgeButton.MergeAction = MergeAction.Insert;
			_acknowledgeButton.MergeIndex = 0;
			_acknowledgeButton.Name = "_acknowledgeButton";
			_acknowledgeButton.Overflow = ToolStripItemOverflow.Never;
			_acknowledgeButton.Size = new Size(132, 20);
			_acknowledgeButton.Text = "Acknowledge Errors";
			_acknowledgeButton.Click += OnAcknowledgeButtonClick;
			// 
			// _pauseButton
			// 
			_pauseButton.Alignment = ToolStripItemAlignment.Right;
			_pauseButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			_pauseButton.Name = "_pauseButton";
			_pauseButton.Size = new Size(51, 20);
			_pauseButton.ToolTipText = "Disable view temporarily. This is only useful in situations with low resources.";
			_pauseButton.PauseChanged += OnPauseButtonPauseChanged;
			// 
			// _statusStrip
			// 
			_statusStrip.Items.AddRange(new ToolStripItem[] {
				_acknowledgeButton,
				statusLabelSpring,
				statusLabelSwitchOffPowerSections,
				statusLabelStopAxes
			});
			_statusStrip.Location = new Point(0, 204);
			_statusStrip.Name = "_statusStrip";
			_statusStrip.RenderMode = ToolStripRenderMode.Professional;
			_statusStrip.ShowItemToolTips = true;
			_statusStrip.Size = new Size(468, 25);
			_statusStrip.SizingGrip = false;
			_statusStrip.TabIndex = 12;
			// 
			// _imageList
			// 
			_imageList.ColorDepth = ColorDepth.Depth32Bit;
			_imageList.ImageSize = new Size(16, 16);
			_imageList.TransparentColor = Color.Transparent;
			// 
			// _listView
			// 
			_listView.BorderStyle = BorderStyle.None;
			_listView.Columns.AddRange(new ColumnHeader[] {
				axisColumnHeader,
				attachedColumnHeader,
				isoVmColumnHeader,
				asyVmColumnHeader,
				stateColumnHeader
			});
			_listView.Dock = DockStyle.Fill;
			_listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			_listView.LabelEdit = true;
			_listView.Location = new Point(52, 0);
			_listView.MultiSelect = false;
			_listView.Name = "_listView";
			_listView.ShowItemToolTips = true;
			_listView.Size = new Size(416, 204);
			_listView.TabIndex = 0;
			_listView.UseCompatibleStateImageBehavior = false;
			_listView.View = View.Details;
			_listView.AfterLabelEdit += OnListViewAfterLabelEdit;
			_listView.BeforeLabelEdit += OnListViewBeforeLabelEdit;
			_listView.KeyUp += OnListViewKeyUp;
			// 
			// axisColumnHeader
			// 
			axisColumnHeader.Text = "Axis";
			axisColumnHeader.Width = 133;
			// 
			// attachedColumnHeader
			// 
			attachedColumnHeader.Text = "Control system overridden";
			attachedColumnHeader.Width = 24;
			// 
			// isoVmColumnHeader
			// 
			isoVmColumnHeader.Text = "Iso VM";
			isoVmColumnHeader.Width = 20;
			// 
			// asyVmColumnHeader
			// 
			asyVmColumnHeader.Text = "Asy VM";
			asyVmColumnHeader.Width = 20;
			// 
			// stateColumnHeader
			// 
			stateColumnHeader.Text = "State";
			stateColumnHeader.Width = 150;
			// 
			// _refreshTimer
			// 
			_refreshTimer.Marshal = this;
			_refreshTimer.DoWork += ReadStatus;
			_refreshTimer.RunWorkerCompleted += ViewStatus;
			// 
			// blinkTimer
			// 
			blinkTimer.Enabled = true;
			blinkTimer.Interval = 1000;
			blinkTimer.Tick += OnBlinkTimerTick;
			// 
			// AxisMonitor
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_listView);
			Controls.Add(toolStrip);
			Controls.Add(_statusStrip);
			Name = "AxisMonitor";
			Size = new Size(468, 229);
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			_statusStrip.ResumeLayout(false);
			_statusStrip.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		#region public properties

		/// <value>
		/// Gets and sets the <see cref="Topology"/> to be monitored.
		/// </value>
		public TamTopology Topology {
			// Setting a different topology tears down the old subscription before building the new
			// one; setting the same instance again does nothing.
			get => _topology;
			set {
				if (value != _topology) {
					if (_topology != null) {
						// The exchange detaches the listener first, so no further tree events
						// reach this monitor while the old state is being cleared.
						Interlocked.Exchange(ref _tamListener, null)?.Dispose();
						// Done on the form's handle for order of execution.
						var clearView = new Action(() => {
							_listView.Items.Clear();
							_acknowledgeButton.Enabled = false;
						});
						if (InvokeRequired) {
							BeginInvoke(clearView);
						} else {
							clearView();
						}
						lock (_devices) {
							_devices.Clear(); // now it can get garbage-collected
						}
					}
					// The new topology gets a tree listener for node additions and removals, a row
					// set for every current leaf device, and a started refresh timer.
					if (value != null) {
						var tamListener = new Melbenex.Collections.TreeHandler(value);
						tamListener.AddChangeHandlers(null, OnNodeNodesChanged);
						_tamListener = tamListener;
						Subscribe(value.AsDepthFirstLeaves<TamDevice>().ToArray());
						var refreshPeriod = MarshallingTimer.DefaultRefreshPeriod;
						_refreshTimer.Change(refreshPeriod, refreshPeriod);
					} else {
						// Without a topology the timer is stopped and nothing is polled.
						_refreshTimer.Change(Timeout.Infinite, Timeout.Infinite);
					}
					_topology = value;
				}
			}
		}

		/// <summary>
		/// Gets all <see cref="DeviceStateListener"/>s.
		/// </summary>
		/// <remarks>This property should always be accessed while holding a lock on _devices</remarks>
		private IEnumerable<DeviceStateListener> DeviceStateListeners => _devices.Values.Select(entry => entry.Key);

		#endregion

		#region private methods

		/// <summary>
		/// Finds the device belonging to the specified <paramref name="listViewItem"/>.
		/// </summary>
		/// <param name="listViewItem">The list view item.</param>
		/// <returns>The <see cref="ITamDevice"/> associated with the <paramref name="listViewItem"/>.</returns>
		private static ITamDevice FindDevice(ListViewItem listViewItem) {
			// Each row's Tag is a tuple of device, axis index within that device, and resettable
			// error kind; Item1 is the device.
			return ((Tuple<ITamDevice, int, DeviceErrorKind>)listViewItem.Tag).Item1;
		}

		/// <summary>
		/// Returns the error kind stored in the row's Tag, which ViewStatus keeps current.
		/// </summary>
		private static DeviceErrorKind CanResetFault(ListViewItem item) {
			return ((Tuple<ITamDevice, int, DeviceErrorKind>)item.Tag).Item3;
		}

		/// <summary>
		/// A device error can be reset while the device is FaultPending, or while it is Operational
		/// if its error is one that must be acknowledged even while active; anything else gives
		/// None.
		/// </summary>
		private static DeviceErrorKind CanResetFault(DeviceState deviceState, DeviceErrorIdentification deviceErrorIdentification) {
			if (deviceState == DeviceState.FaultPending || deviceState == DeviceState.Operational && TamDevice.ErrorNeedsToBeAcknowledgedWhileActive(deviceErrorIdentification)) {
				return DeviceErrorKind.Device;
			}
			return DeviceErrorKind.None;
		}

		/// <summary>
		/// Any axis error other than None counts as resettable at axis level.
		/// </summary>
		private static DeviceErrorKind CanResetFault(AxisErrorIdentification error) {
			if(error == AxisErrorIdentification.None) {
				return DeviceErrorKind.None;
			}
			return DeviceErrorKind.Axis;
		}

		/// <summary>
		/// Maps a VM state to the column status. Example: NoCode with updateStates true gives
		/// NoProgram, any state other than NoCode and Operational gives Disabled, and updateStates
		/// false always gives Unknown.
		/// </summary>
		private static TamaVmStatus CreateTamaVmStatus(bool updateStates, TamaVirtualMachineState state) {
			if(updateStates) { 
				switch(state) {
					case TamaVirtualMachineState.NoCode:
						return TamaVmStatus.NoProgram;
					case TamaVirtualMachineState.Operational:
						return TamaVmStatus.Operational;
					default:
						return TamaVmStatus.Disabled;
				}
			} else {
				return TamaVmStatus.Unknown;
			}
		}

		/// <summary>
		/// Sub item positions in each row; index 0 is the row's own Text, the axis or station name.
		/// </summary>
		private static class ItemIndex {
			public const int Attached = 1;
			public const int TamaIso = 2;
			public const int TamaAsy = 3;
			public const int Status = 4;
		}

		/// <summary>
		/// Builds the rows for one listened device: one per axis for a drive, labelled with the
		/// axis short description, otherwise one labelled with the station name. On a
		/// TimeoutException it logs, returns null and sets canResetFault to None; otherwise
		/// canResetFault is the device-level kind combined bitwise with every axis kind.
		/// </summary>
		ListViewItem[] CreateViewItems(DeviceStateListener listener, out DeviceErrorKind canResetFault) {
			ITamDevice device = listener.ObservedDevice;
			ListViewItem[] itemArray;
			var drive = device as ITamDrive;
			// For drives, sub items are styled independently so the attachment and state columns
			// can have their own colours.
			if (drive != null) {
				var axes = drive.Axes;
				itemArray = new ListViewItem[axes.Count];
				for (int i = 0; i < itemArray.Length; i++) {
					itemArray[i] = new ListViewItem(axes[i].ShortDescription) {
						UseItemStyleForSubItems = false
					};
				}
			} else {
				itemArray = new[] {
					new ListViewItem(device.Station.Name)
				};
			}
			// The algorithm expects the sub items of the following columns to exist.
			for (int i = 0; i < itemArray.Length; i++) {
				// Sub items 1 to 3 are added before the device is queried, and the state sub item
				// only after the Tag is set, giving each row five columns in ItemIndex order.
				ListViewItem viewItem = itemArray[i];
				ListViewItem.ListViewSubItemCollection subItems = viewItem.SubItems;
				// 1 Attached
				subItems.Add(new ListViewItem.ListViewSubItem(viewItem, string.Empty) {
					Tag = false
				});
				// 2 Iso VM
				subItems.Add(string.Empty);
				// 3 Asy VM
				subItems.Add(string.Empty);
			}
			// Both the device state and each axis error are read from the device, so either read
			// can time out.
			try {
				canResetFault = CanResetFault(device.ReadDeviceState(), device.ReadDeviceError());
				for (int i = 0; i < itemArray.Length; i++) {
					ListViewItem viewItem = itemArray[i];
					var canResetFaultOfAxis = canResetFault;
					if (drive != null) {
						var axes = drive.Axes;
						// The axis list is read again here and may have shrunk since the rows were
						// created; rows without an axis keep only the device-level kind.
						if (i < axes.Count) { // If the axis belonging to list view item i is still there.
							var axisCanResetFault = CanResetFault(axes[i].ReadAxisError());
							canResetFaultOfAxis |= axisCanResetFault;
							canResetFault |= axisCanResetFault;
						}
					}
					// Example: a FaultPending device whose axis 1 has an error gives row 0 the
					// Device kind and row 1 Device combined with Axis, and the returned kind is
					// that combination too.
					viewItem.Tag = new Tuple<ITamDevice, int, DeviceErrorKind>(device, i, canResetFaultOfAxis);
					// 4 State
					viewItem.SubItems.Add(string.Empty);
				}
			} catch (TimeoutException exception) {
				// The rows are discarded and null tells the caller the device could not be added.
				this.ShowLogMessage(TraceEventType.Error, AddingToMonitorCaption, "Cannot add station {0}. {1}", device.Station.Name, exception.FullMessage());
				canResetFault = DeviceErrorKind.None;
				return null;
			}
			return itemArray;
		}

		/// <summary>
		/// Recomputes the button from the kinds stored in every row's Tag.
		/// </summary>
		private void UpdateAcknowledgeButton() {
			_acknowledgeButton.Enabled = _listView.Items.Cast<ListViewItem>().Any(item => CanResetFault(item) != DeviceErrorKind.None);
		}

		/// <summary>
		/// Only enables the button; it never disables it, since other rows may still hold
		/// resettable errors.
		/// </summary>
		private void AddToView(ListViewItem[] itemArray, DeviceErrorKind canResetFaultAny) {
			_listView.Items.AddRange(itemArray);
			if (canResetFaultAny != DeviceErrorKind.None) {
				_acknowledgeButton.Enabled = true;
			}
		}

		/// <summary>
		/// Removal may leave no resettable row, so the button is recomputed afterwards.
		/// </summary>
		private void RemoveFromView(IEnumerable<ListViewItem> listViewItems) {
			foreach (var listViewItem in listViewItems) {
				_listView.Items.Remove(listViewItem);
			}
			UpdateAcknowledgeButton();
		}

		/// <summary>
		/// Creates a listener and rows for each device and records them in _devices under the lock,
		/// then adds all rows to the view in one call on the control's thread. A failure on a
		/// device whose link is not closed stops the loop, leaving the remaining devices
		/// unsubscribed; a failure on a closed link only skips that device.
		/// </summary>
		private void Subscribe(TamDevice[] devices) {
			if(devices.Length == 0) {
				return;
			}
			var helper = new List<ListViewItem>();
			var canResetFaultAny = DeviceErrorKind.None;
			ListViewItem[] arrayToAdd;
			lock (_devices) {
				foreach (var device in devices) {
					DeviceStateListener deviceStateListener;
					var link = device.Station.Link;
					try {
						// New listeners start suspended if the view is paused, matching what
						// OnPauseButtonPauseChanged does for existing ones.
						deviceStateListener = new DeviceStateListener(device, false, _pauseButton.Paused); // do not filter, add all system components
					} catch (TimeoutException exception) {
						this.ShowLogMessage(TraceEventType.Error, AddingToMonitorCaption, "Cannot create device listener for station {0}. {1}", device.Station.Name, exception.FullMessage());
						if (!link.IsClosed) {
							break;
						} else {
							continue;
						}
					}

					// Rows are only recorded when they could be built, so _devices never holds a
					// null row array.
					var itemArray = CreateViewItems(deviceStateListener, out var canResetFault);
					if(itemArray != null) {
						canResetFaultAny |= canResetFault;
						_devices[device] = new KeyValuePair<DeviceStateListener, ListViewItem[]>(deviceStateListener, itemArray);
						helper.AddRange(itemArray);
						// Drives relabel on axis name changes and other devices on station name
						// changes; Unsubscribe detaches the same handlers.
						if (device is ITamDrive drive) {
							foreach (var axis in drive.Axes) {
								axis.NameChanged += OnAxisNameChanged;
							}
						} else {
							device.Station.NameChanged += OnStationNameChanged;
						}
					} else if (!link.IsClosed) {
						break;
					}
				}
			}

			// Rows are added outside the lock, marshalled to the control's thread when called from
			// another thread.
			arrayToAdd = helper.ToArray();
			if (InvokeRequired) {
				BeginInvoke(new Action<ListViewItem[], DeviceErrorKind>(AddToView), arrayToAdd, canResetFaultAny);
			} else {
				AddToView(arrayToAdd, canResetFaultAny);
			}
		}

		/// <summary>
		/// Disposes the listener of each subscribed device, forgets its rows and removes them from
		/// the view on the control's thread. Name change handlers are detached even for devices
		/// that were not in _devices.
		/// </summary>
		private void Unsubscribe(ITamDevice[] devices) {
			var helper = new List<ListViewItem>(devices.Length);
			lock (_devices) {
				foreach (var device in devices) {

					if (_devices.ContainsKey(device)) {
						var pair = _devices[device];
						var deviceStateListener = pair.Key;
						var itemArray = pair.Value;
						
						deviceStateListener.Dispose();
						helper.AddRange(itemArray);
						_devices.Remove(device);
					}

					// Detaches the same handlers that Subscribe attached for this kind of device.
					if (device is ITamDrive drive) {
						foreach (var axis in drive.Axes) {
							axis.NameChanged -= OnAxisNameChanged;
						}
					} else {
						device.Station.NameChanged -= OnStationNameChanged;
					}
				}
			}

			if (InvokeRequired) {
				BeginInvoke(new Action<IEnumerable<ListViewItem>>(RemoveFromView), helper);
			} else {
				RemoveFromView(helper);
			}
		}

		/// <summary>
		/// Handles tree changes in two ways: a drive whose axes changed gets its rows rebuilt,
		/// while any other change subscribes or unsubscribes all leaf devices under the changed
		/// nodes.
		/// </summary>
		private void OnNodeNodesChanged(object sender, NodesChangedEventArgs e) {
			if (sender is ITamDrive drive) {
				lock (_devices) {
					// Did an axis change and is this node's device already subscribed?
					if (e.ChangedNodes.Any(node => node is TamAxis) && _devices.ContainsKey(drive)) {
						var pair = _devices[drive];
						var deviceStateListener = pair.Key;
						var itemArray = pair.Value;
						// Rows are rebuilt only when the row count differs from the current axis
						// count; a change that keeps the count keeps the old rows.
						if (itemArray.Length != drive.Axes.Count) {
							// If the rebuild times out, the drive is unsubscribed entirely instead
							// of keeping stale rows.
							var newItemArray = CreateViewItems(deviceStateListener, out var canResetFault);
							if (newItemArray == null) {
								Unsubscribe(new ITamDevice[] { drive });
								return;
							}
							_devices[drive] = new KeyValuePair<DeviceStateListener, ListViewItem[]>(deviceStateListener, newItemArray);
							var action = new Action(() => {
								RemoveFromView(itemArray);
								AddToView(newItemArray, canResetFault);
							});
							if (InvokeRequired) {
								BeginInvoke(action);
							} else {
								action();
							}
						}
					}
				}
			} else {
				// Nodes still contained in the sender's collection were added, otherwise removed;
				// only the first changed node is checked, so all changed nodes of one event are
				// treated alike.
				var additionSite = e.Sender;
				var allLeaves = e.ChangedNodes.SelectMany(n => n.AsDepthFirstLeavesReflexive<TamDevice>()).ToArray();
				var isAddition = additionSite.Nodes.Contains(e.ChangedNodes[0]);
				if(isAddition) {
					Subscribe(allLeaves);
				} else {
					Unsubscribe(allLeaves);
				}
			}
		}

		private void OnStationNameChanged(object sender, EventArgs e) {
			OnNodeNameChanged(((TamStation)sender).Device);
		}

		private void OnAxisNameChanged(object sender, EventArgs e) {
			OnNodeNameChanged(((TamAxis)sender).Drive);
		}

		/// <summary>
		/// Rewrites the labels of a device's rows from current names, then re-sorts. Calls from
		/// other threads are posted back to the control's thread, and the posted call does the
		/// sort.
		/// </summary>
		private void OnNodeNameChanged(ITamDevice device) {
			if (InvokeRequired) {
				BeginInvoke(new Action<ITamDevice>(OnNodeNameChanged), device);
				return;
			} else {
				lock (_devices) {
					if (device != null && _devices.ContainsKey(device)) {
						var helper = _devices[device].Value;
						if (device is ITamDrive drive) {
							var axes = drive.Axes;
							// Row i is labelled from axis i of the drive.
							for (int i = 0; i < helper.Length; i++) {
								helper[i].Text = axes[i].ShortDescription;
							}
						} else {
							var stationName = device.Station.Name;
							for (int i = 0; i < helper.Length; i++) {
								helper[i].Text = stationName;
							}
						}
					}
				}
			}
			// Labels take part in ordering only under a link, where TopologyComparer compares
			// names, so the list is sorted again after any rename.
			_listView.Sort();
		}

		/// <summary>
		/// Maps each subscribed device to its listener and its rows; every reader and writer locks
		/// on this dictionary.
		/// </summary>
		private readonly IDictionary<ITamDevice, KeyValuePair<DeviceStateListener, ListViewItem[]>> _devices = new Dictionary<ITamDevice, KeyValuePair<DeviceStateListener, ListViewItem[]>>();
		/// <summary>
		/// Statuses gathered by ReadStatus for the rows, consumed by ViewStatus.
		/// </summary>
		private readonly IDictionary<ListViewItem, StatusTuple> _states = new Dictionary<ListViewItem, StatusTuple>();
		/// <summary>
		/// Links collected during one ReadStatus pass whose devices failed to answer while the link
		/// was not closed; cleared at the end of the pass.
		/// </summary>
		private readonly IList<TamLink> _nonClosedLinks = new List<TamLink>();

		/// <summary>
		/// Snapshot of one row's displayed state; fields left unset default to null, Empty, None,
		/// Unknown and false.
		/// </summary>
		private struct StatusTuple {
			public string Status { get; set; }
			public Color Color { get; set; }
			public DeviceErrorKind CanResetFault { get; set; }
			public string ImageKey { get; set; }
			public TamaVmStatus IsoVmStatus { get; set; }
			public TamaVmStatus AsyVmStatus { get; set; }
			public bool Attached { get; set; }
		}

		/// <summary>
		/// Queries all monitored devices for their status.
		/// </summary>
		/// <remarks>This method is thread safe.</remarks>
		private void ReadStatus(object sender, EventArgs e) {
			// Starts from an empty map, so only rows queried in this pass are updated by
			// ViewStatus.
			_states.Clear();
			lock (_devices) {
				foreach (var entry in _devices.Values) {
					var deviceStateListener = entry.Key;
					var itemArray = entry.Value;
					if (itemArray.Any(listViewItem => _states.ContainsKey(listViewItem))) {
						continue; // If an axis has a pending state query, skip.
					}
					try {
						deviceStateListener.Listen();
					} catch (TamException) {
						var status = TimeoutText;
						var color = AxisStateDescription.ErrorColor;
						var canResetFault = DeviceErrorKind.None;
						for (int i = 0; i < itemArray.Length; i++) {
							_states[itemArray[i]] = new StatusTuple() {
								Status = status,
								Color = color,
								CanResetFault = canResetFault,
								ImageKey = ImageKeyError
							};
						}
						// The failing device's link is remembered so all its devices can be marked
						// as link down after the loop.
						var link = deviceStateListener.ObservedDevice.Station.Link;
						if (!link.IsClosed) {
							_nonClosedLinks.Add(link);
						}
						continue;
					}
					// Each row reads its axis-specific state through AxisStateDescription with the
					// row's index.
					for (int i = 0; i < itemArray.Length; i++) {
						var state = new AxisStateDescription(deviceStateListener, i);
						var status = state.Text;
						var color = state.Color;
						var signal = state.Signal;
						// Same rule as CreateViewItems: device-level kind combined bitwise with
						// the kind of this axis.
						DeviceErrorKind canResetFault = CanResetFault(deviceStateListener.States.DeviceState, deviceStateListener.Errors.DeviceError);
						canResetFault |= CanResetFault(deviceStateListener.Errors.GetAxisError(i));

						// Inactive axes get no icon, active ones the operational icon, warnings
						// the warning icon and cautions the error icon; any other signal shows no
						// icon.
						string imageKey = signal switch
						{
							(Signal.Inactive) => ImageKeyDisabled,
							(Signal.Active) => ImageKeyEnabled,
							(Signal.Warning) => ImageKeyWarning,
							(Signal.Caution) => ImageKeyError,
							_ => null
						};

						// The attachment list may be shorter than the row array; rows beyond it
						// are shown as not attached.
						_states[itemArray[i]] = new StatusTuple() {
							Status = status,
							Color = color,
							CanResetFault = canResetFault,
							ImageKey = imageKey,
							AsyVmStatus = CreateTamaVmStatus(deviceStateListener.UpdatesTamaVmStates, deviceStateListener.AsyTamaVmState),
							IsoVmStatus = CreateTamaVmStatus(deviceStateListener.UpdatesTamaVmStates, deviceStateListener.IsoTamaVmState),
							Attached = deviceStateListener.AreAxesAttached.Count > i && deviceStateListener.AreAxesAttached[i]
						};
					}
				}
			}
			// Runs after the main loop, so link-down entries overwrite the timeout entries written
			// above for the same rows.
			if (_nonClosedLinks.Count > 0) {
				foreach(var link in _nonClosedLinks) {
					foreach(var device in link.AsDepthFirstLeaves<ITamDevice>()) {
						lock (_devices) {
							if (_devices.ContainsKey(device)) {
								var itemArray = _devices[device].Value;
								foreach(var item in itemArray) {
									// Link-down rows carry no resettable error kind and an Unknown
									// VM status in both VM columns.
									_states[item] = new StatusTuple() {
										Status = LinkDownText,
										Color = AxisStateDescription.ErrorColor,
										ImageKey = ImageKeyError
									};
								}
							}
						}
					}
				}
				_nonClosedLinks.Clear();
			}
		}

		/// <summary>
		/// Displays the queried statuses.
		/// </summary>
		private void ViewStatus(object sender, EventArgs e) {
			// Set when a row's freshly read kind is None while its Tag still holds a kind; leads
			// to a full recount of the button.
			bool somethingFaultedNothingAcknowledged = false;
			bool somethingAcknowledgedNothingFaulted = false;

			foreach (var entry in _states) {
				var listViewItem = entry.Key;
				var statusTuple =entry.Value;
				string status = statusTuple.Status;
				Color color = statusTuple.Color;
				DeviceErrorKind canResetFaultOld = statusTuple.CanResetFault;
				TamaVmStatus asyTamaVmStatus = statusTuple.AsyVmStatus;
				TamaVmStatus isoTamaVmStatus = statusTuple.IsoVmStatus;
				bool attached = statusTuple.Attached;
				// Previous kind, taken from the row's Tag before it is updated below; the freshly
				// read kind is canResetFaultOld.
				DeviceErrorKind canResetFaultNew = CanResetFault(listViewItem);

				// The attachment column's Tag holds the last shown attachment flag, and the
				// background is changed only when that flag changes.
				var subitem = listViewItem.SubItems[ItemIndex.Attached];
				var subItemTag = (bool)subitem.Tag;
				if (subItemTag != attached) {
					subitem.Tag = attached;
					subitem.BackColor = attached ? TamRegisterView.ModifiedColor : System.Drawing.Color.Empty;
				};

				UpdateTamaVmStatusView(listViewItem.SubItems[ItemIndex.TamaIso], isoTamaVmStatus);
				UpdateTamaVmStatusView(listViewItem.SubItems[ItemIndex.TamaAsy], asyTamaVmStatus);
				var subItem = listViewItem.SubItems[ItemIndex.Status];
				subItem.Text = status;
				subItem.ForeColor = color;
				listViewItem.ImageKey = statusTuple.ImageKey;
				// A freshly read None replacing a stored kind needs a recount over all rows; a
				// fresh kind replacing a stored None can enable the button at once.
				if (canResetFaultOld == DeviceErrorKind.None && canResetFaultNew != DeviceErrorKind.None) {
					somethingFaultedNothingAcknowledged = true;
				} else if(canResetFaultOld != DeviceErrorKind.None && canResetFaultNew == DeviceErrorKind.None) {
					somethingAcknowledgedNothingFaulted = true;
				}
				// The Tag is rewritten with the freshly read kind so that UpdateAcknowledgeButton,
				// TopologyComparer and OnAcknowledgeButtonClick see the current value.
				if (canResetFaultOld != canResetFaultNew) {
					var tag = (Tuple<ITamDevice, int, DeviceErrorKind>)listViewItem.Tag;
					listViewItem.Tag = new Tuple<ITamDevice, int, DeviceErrorKind>(tag.Item1, tag.Item2, canResetFaultOld);
				}
			}
			// Direct enabling takes precedence; the recount runs only when no row gained a kind in
			// this pass.
			if (somethingAcknowledgedNothingFaulted) {
				_acknowledgeButton.Enabled = true;
			} else if (somethingFaultedNothingAcknowledged) {
				UpdateAcknowledgeButton();
			}
		}

		/// <summary>
		/// Called every second by the blink timer; attached rows show the marker on alternate
		/// ticks, others stay empty.
		/// </summary>
		private void OnBlinkTimerTick(object sender, EventArgs e) {
			foreach (ListViewItem item in _listView.Items) {
				var subItem = item.SubItems[ItemIndex.Attached];
				subItem.Text = (bool)subItem.Tag && _blinkToggle ? "👷" : string.Empty;
			}
			_blinkToggle = !_blinkToggle;
		}

		/// <summary>
		/// F2 starts a label edit of the single selected row.
		/// </summary>
		private void OnListViewKeyUp(object sender, KeyEventArgs e) {
			var listView = (ListView)sender;
			var listViewItems = listView.SelectedItems;
			if (e.KeyCode == Keys.F2 && listViewItems.Count == 1) {
				listViewItems[0].BeginEdit();
			}
		}

		/// <summary>
		/// For a drive whose axes cannot be renamed, an edit renames the station, so the edit is
		/// restarted with the station name as the starting text.
		/// </summary>
		private void OnListViewBeforeLabelEdit(object sender, LabelEditEventArgs e) {
			var listView = (ListView)sender;
			var listViewItem = listView.Items[e.Item];
			var device = FindDevice(listViewItem);
			// Only the first axis is checked, taken as standing for all axes of the drive.
			if (device is ITamDrive drive && !drive.Axes[0].CanEditName) {
				var stationName = device.Station.Name;
				if (listViewItem.Text != stationName) {
					// On Mono the running edit is left open and the restarted edit ends it, so its
					// AfterLabelEdit is marked to be ignored; elsewhere this edit is cancelled
					// first.
					e.CancelEdit = !EndsCancelledLabelEdit;
					listViewItem.Text = stationName;
					if (EndsCancelledLabelEdit) {
						_restartLabelEditItem = listViewItem;
					}
					// Posted so the new edit begins after the current label edit event has
					// finished.
					BeginInvoke(new Action(listViewItem.BeginEdit));
				}
			}
		}

		/// <summary>
		/// Applies an edited label to the axis or station behind the row. The edit is always
		/// cancelled at the end, so row text changes only through the name change handlers.
		/// </summary>
		private void OnListViewAfterLabelEdit(object sender, LabelEditEventArgs e) {
			var listView = (ListView)sender;
			var listViewItem = listView.Items[e.Item];
			// Consumes the AfterLabelEdit of the edit that the restart ended on Mono.
			if (_restartLabelEditItem == listViewItem) {
				_restartLabelEditItem = null;
				return;
			}
			var device = FindDevice(listViewItem);
			if (device is ITamDrive drive && drive.Axes[0].CanEditName) {
				// The axis is found by the row's position in the device's row array. Example: the
				// third row of a drive renames axis 2.
				int axisNumber = _devices[device].Value.Select((i, n) => (i, n)).Where(t => t.i == listViewItem).Select(t => t.n).Single();
				var axis = drive.Axes[axisNumber];
				// A null label means the edit was cancelled, so the row is relabelled from the
				// unchanged name.
				if (e.Label != null) {
					try {
						axis.Name = e.Label;
					} catch (ArgumentException exception) {
						MessageBox.Show(exception.FullMessage(), "Renaming Axis", MessageBoxButtons.OK, MessageBoxIcon.Error);
						OnAxisNameChanged(axis, EventArgs.Empty);
					}
				} else {
					OnAxisNameChanged(axis, EventArgs.Empty);
				}
			} else {
				var station = device.Station;
				if (e.Label != null) {
					try {
						station.Name = e.Label;
					} catch (ArgumentException exception) {
						MessageBox.Show(exception.FullMessage(), "Renaming Station", MessageBoxButtons.OK, MessageBoxIcon.Error);
						OnStationNameChanged(station, EventArgs.Empty);
					}
				} else {
					OnStationNameChanged(station, EventArgs.Empty);
				}
			}
			// Cancelling stops the list view from keeping the typed text itself.
			e.CancelEdit = true;
		}

		#endregion private methods

		#region Message Handlers

		/// <summary>
		/// Resets device faults first, once per distinct device holding a Device kind, then enables
		/// and unblocks every distinct drive with an Axis kind. A TamException stops the remaining
		/// calls and is shown to the user.
		/// </summary>
		private void OnAcknowledgeButtonClick(object sender, EventArgs e) {
			try {
				// Several rows of one drive share a device, so Distinct keeps one reset per
				// device.
				foreach (var device in _listView.Items.Cast<ListViewItem>()
					.Where(item => (CanResetFault(item) & DeviceErrorKind.Device) == DeviceErrorKind.Device)
					.Select(item => FindDevice(item))
					.Distinct(DeviceComparer.Default))
				{
					device.ResetFault();
				}
				// Uses the same per-device de-duplication; only drives receive axis commands.
				foreach (var axis in _listView.Items.Cast<ListViewItem>()
					.Where(item => (CanResetFault(item) & DeviceErrorKind.Axis) == DeviceErrorKind.Axis)
					.Select(item => FindDevice(item))
					.Distinct(DeviceComparer.Default)
					.OfType<ITamDrive>()) {
					axis.ControlAxes(AxisControlCommands.Enable | AxisControlCommands.Unblock);
				}
			} catch (TamException exception) {
				this.ShowFailure("Acknowledging Errors", exception, false, false);
			}
		}

		/// <summary>
		/// An equality comparer for devices comparing their hardware serial numbers and product names.
		/// </summary>
		private sealed class DeviceComparer : IEqualityComparer<ITamDevice> {
			/// <summary>
			/// Private so the shared Default instance is the only one.
			/// </summary>
			private DeviceComparer() {
			}

			/// <summary>
			/// Two devices match when both stations report the same hardware serial number and
			/// product name. If either serial read times out, it falls back to reference equality.
			/// </summary>
			public bool Equals(ITamDevice x, ITamDevice y) {
				var stationX = x.Station;
				var stationY = y.Station;
				UniqueDeviceId xSerial, ySerial;
				// Both serials are read inside the try, so a timeout on either side takes the
				// fallback.
				try {
					xSerial = stationX.HardwareSerialNumber;
					ySerial = stationY.HardwareSerialNumber;
				} catch (TimeoutException) {
					return x == y;
				}
				return xSerial == ySerial && stationX.ProductInfo.Name == stationY.ProductInfo.Name;
			}

			/// <summary>
			/// Hashes the serial number and product name, consistent with Equals; on a serial read
			/// timeout it falls back to the object's own hash code, like the equality fallback.
			/// </summary>
			public int GetHashCode(ITamDevice obj) {
				var station = obj.Station;
				int hashCode = -48284730;
				UniqueDeviceId serialNumber;
				try {
					serialNumber = station.HardwareSerialNumber;
				} catch (TimeoutException) {
					return obj.GetHashCode();
				}
				// Multiply-and-add combination of the two field hashes.
				hashCode = hashCode * -1521134295 + EqualityComparer<UniqueDeviceId>.Default.GetHashCode(serialNumber);
				hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(station.ProductInfo.Name);
				return hashCode;
			}

			public static DeviceComparer Default { get; } = new DeviceComparer();
		}

		/// <summary>
		/// Orders rows by topology: rows of one device by axis index, rows of different devices by
		/// where their nodes sit in the tree.
		/// </summary>
		private sealed class TopologyComparer : System.Collections.IComparer {

			/// <summary>
			/// Climbs both nodes' parents together until they share a parent, then compares the
			/// children at that level. Under a link siblings are compared by ordinal name;
			/// elsewhere the sibling found first in the parent's Nodes sorts first, and 0 results
			/// if neither is found.
			/// </summary>
			private static int CompareOrder(ITamNode x, ITamNode y) {
				int result;
				var parentX = x.ParentNode;
				var parentY = y.ParentNode;
				if(parentX == parentY) {
					// Parents that are links are compared by name instead of recursing further up.
					if(parentX is TamLink) { // we need to break a recursion
						result = string.CompareOrdinal(x.Name, y.Name);
					} else {
						var nodes = parentX.Nodes;
						var count = nodes.Count;
						result = 0;
						// Example: with siblings A, B, C, comparing C to A meets A first and
						// returns +1.
						for (int i = 0; i < count; i++) {
							var current = nodes[i];
							if (current == x) {
								result = -1;
								break;
							} else if (current == y) {
								result = +1;
								break;
							}
						}
					}
				} else {
					result = CompareOrder(parentX, parentY);
				}
				return result;
			}

			/// <summary>
			/// Both arguments are list rows whose Tag holds the device and axis index tuple.
			/// </summary>
			public int Compare(object x, object y) {
				var listViewItemX = (ListViewItem)x;
				var listViewItemY = (ListViewItem)y;
				var tagX = (Tuple<ITamDevice, int, DeviceErrorKind>)listViewItemX.Tag;
				var tagY = (Tuple<ITamDevice, int, DeviceErrorKind>)listViewItemY.Tag;
				var deviceX = tagX.Item1;
				var deviceY = tagY.Item1;
				int result;
				// Rows of the same device are ordered by their axis index.
				if(deviceX == deviceY) {
					var indexX = tagX.Item2;
					var indexY = tagY.Item2;
					result = indexX.CompareTo(indexY);
				} else {
					result = CompareOrder(deviceX, deviceY);
				}
				return result;
			}
		}

		private void OnEmergencySwitchOffClick(object sender, EventArgs e) {
			SwitchAllPowerSectionsOff();
		}

		private void OnEmergencyStopClick(object sender, EventArgs e) {
			EmergencyStopAllAxes();
		}

		/// <summary>
		/// Pausing disables and greys the list, stops the refresh timer and suspends every
		/// listener; resuming restarts the timer, resumes listeners and re-enables the list, in
		/// reverse order.
		/// </summary>
		private void OnPauseButtonPauseChanged(object sender, EventArgs e) {
			var pauseButton = (PauseButton)sender;
			// Listeners are reached under the _devices lock, as DeviceStateListeners requires.
			if (pauseButton.Paused) {
				_listView.Enabled = false;
				_listView.ForeColor = SystemColors.GrayText;
				var refreshPeriod = Timeout.Infinite;
				_refreshTimer.Change(refreshPeriod, refreshPeriod);
				lock (_devices) {
					foreach (var listener in DeviceStateListeners) {
						listener.Suspend();
					}
				}
			} else {
				var refreshPeriod = MarshallingTimer.DefaultRefreshPeriod;
				_refreshTimer.Change(refreshPeriod, refreshPeriod);
				lock (_devices) {
					foreach (var listener in DeviceStateListeners) {
						listener.Resume();
					}
				}
				_listView.Enabled = true;
				_listView.ForeColor = Control.DefaultForeColor;
			}
		}

		/// <summary>
		/// Switches all power sections off without querying the allocation.
		/// </summary>
		internal void SwitchAllPowerSectionsOff() {
			// Walks systems, adapters and links of the topology and switches off each link.
			if (_topology != null) {
				foreach (var tamSystem in _topology) {
					foreach (var adapter in tamSystem) {
						foreach (var link in adapter) {
							link.EmergencySwitchOff();
						}
					}
				}
			}
			// The warning is logged even when no topology is set.
			Log.Warn("All power sections have been switched off.");
		}

		/// <summary>
		/// Stops all axes without querying the allocation.
		/// </summary>
		internal void EmergencyStopAllAxes() {
			// Same walk as SwitchAllPowerSectionsOff, but stops the axes of every link.
			if (_topology != null) {
				foreach (var tamSystem in _topology) {
					foreach (var adapter in tamSystem) {
						foreach (var link in adapter) {
							link.EmergencyStop();
						}
					}
				}
			}
			Log.Warn("All axes are stopping.");
		}
		#endregion message handlers

		#region methods
		#endregion methods

		#region UI helper
		/// <summary>
		/// Writes the glyph for the VM status and shows only Operational in green, every other
		/// status dim grey.
		/// </summary>
		private static void UpdateTamaVmStatusView(ListViewItem.ListViewSubItem item, TamaVmStatus vmStatus) {
			item.Text = TamaVmText[(int)vmStatus];
			if (vmStatus == TamaVmStatus.Operational) {
				item.ForeColor = Color.Green;
			} else {
				item.ForeColor = Color.DimGray;
			}
		}
		#endregion
	}
}
