using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melbenex.Configuration.UI;
using Melbenex.Firmware;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Periphery;
using Melbenex.Tam.Registers;
using Melbenex.Tam.UI.Properties;
using Melbenex.TriaLink;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.UI {
	/// <summary>
	/// Tree view showing a <see cref="TamTopology"/>: its systems, adapters, links, stations, devices,
	/// modules and registers.
	/// </summary>
	/// <remarks>
	/// The tree offers the operations on its nodes in a context menu (boot, configuration load and
	/// save, firmware and Tama download, startup settings, periphery access, modules, monitors) and
	/// merges the workspace, configuration and tools menus into <see cref="MainMenu"/>. Children of
	/// a node are created when the node is expanded or when one of them is selected.
	/// </remarks>
	[ToolboxItem(true)]
	[Description("Tree view exploring a TAM topology.")]
	public sealed class TamTreeView : TreeView, ITamTree {
		#region Fields

		const string CaptionPrefix = "TAM Explorer";

		/// <summary>
		/// Stands in for the children of a node whose children were not created yet.
		/// </summary>
		const string PlaceholderKey = "\u0001placeholder";

		const string ModifyMarkKey = "ModifyMark";

		readonly IContainer _components = new Container();
		readonly ImageList _imageList = new ImageList();
		readonly ImageList _stateImageList = new ImageList();
		readonly Label _splash = new Label();
		readonly ContextMenuStrip _contextMenu;
		readonly System.Windows.Forms.MenuStrip _menu = new System.Windows.Forms.MenuStrip();
		readonly WorkspaceMenus _workspaceMenus;
		readonly SetupProtector _setupProtector;
		readonly TamaNodeController _tamaNodeController;
		readonly FirmwareDownloadController _firmwareDownloadController;

		TamTopology _topology;
		Melbenex.Collections.TreeHandler _treeHandler;
		ITamPropertyPages _propertyPages;
		System.Windows.Forms.ToolStrip _mainMenu;
		ITamNode _previouslySelectedTamNode;
		bool _refillRowsOnSelect = true;
		bool _booting;

		#endregion

		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="TamTreeView"/> class.
		/// </summary>
		public TamTreeView() {
			HideSelection = false;
			LabelEdit = true;
			ShowNodeToolTips = true;
			ImageList = _imageList;
			StateImageList = _stateImageList;
			_imageList.ColorDepth = ColorDepth.Depth32Bit;
			_stateImageList.ColorDepth = ColorDepth.Depth32Bit;
			AddImage(_stateImageList, ModifyMarkKey, () => Resources.ModifyMark);

			_splash.Dock = DockStyle.Fill;
			_splash.TextAlign = ContentAlignment.MiddleCenter;
			_splash.BackColor = SystemColors.Window;
			_splash.Visible = false;
			Controls.Add(_splash);

			_contextMenu = new ContextMenuStrip(_components);
			_contextMenu.Opening += OnContextMenuOpening;
			ContextMenuStrip = _contextMenu;

			_workspaceMenus = new WorkspaceMenus(this, _components, () => Topology);
			_setupProtector = new SetupProtector(_components) { Tree = this };
			_tamaNodeController = new TamaNodeController(_components) { WindowOwner = this };
			_firmwareDownloadController = new FirmwareDownloadController(_components) { WindowOwner = this };

			InitializeMenus();
		}

		/// <inheritdoc />
		protected override void Dispose(bool disposing) {
			if (disposing) {
				Topology = null;
				_components.Dispose();
				_splash.Dispose();
				_menu.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Events

		/// <inheritdoc />
		[Category("Behavior")]
		[Description("Occurs after the topology, and with it the root node, was replaced.")]
		public event EventHandler RootNodeChanged;

		/// <inheritdoc />
		[Category("Behavior")]
		[Description("Occurs after a TAM configuration was loaded.")]
		public event EventHandler<ConfigurationLoadedEventArgs> ConfigurationLoaded;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the topology to show.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(null)]
		public TamTopology Topology {
			get => _topology;
			set {
				if (InvokeRequired) {
					Invoke(new Action(() => Topology = value));
					return;
				}
				if (_topology == value) {
					return;
				}
				_treeHandler?.Dispose();
				_treeHandler = null;
				_previouslySelectedTamNode = null;
				BeginUpdate();
				try {
					DisposeTreeNodes(Nodes);
					Nodes.Clear();
					_topology = value;
					if (value != null) {
						var rootNode = CreateTreeNode(value);
						Nodes.Add(rootNode);
						PopulateChildren(rootNode);
						rootNode.Expand();
						_treeHandler = new Melbenex.Collections.TreeHandler(value);
						_treeHandler.Subscribe<ITamNodeComposite>(
							composite => composite.NodesChanged += OnNodesChanged,
							composite => composite.NodesChanged -= OnNodesChanged,
							false);
					}
				} finally {
					EndUpdate();
				}
				RootNodeChanged?.Invoke(this, EventArgs.Empty);
				if (value != null) {
					SelectTamNode(value, true);
				} else {
					_propertyPages?.Synchronize(null, null, true);
				}
			}
		}

		/// <inheritdoc />
		[Browsable(false)]
		public ITamNode RootNode => _topology;

		/// <summary>
		/// Gets or sets the pages showing the details of the selected node.
		/// </summary>
		[Category("Behavior")]
		[Description("The pages showing the details of the selected node.")]
		[DefaultValue(null)]
		public ITamPropertyPages PropertyPages {
			get => _propertyPages;
			set => _propertyPages = value;
		}

		/// <inheritdoc />
		[Browsable(false)]
		[DefaultValue(null)]
		public ITamNode SelectedTamNode {
			get => (SelectedNode as TamExplorerTreeNode)?.Tag;
			set => SelectTamNode(value, true);
		}

		/// <summary>
		/// Gets or sets the main menu into which the menus of the tree are merged.
		/// </summary>
		[Category("Behavior")]
		[Description("A reference to the main menu used by the explorer")]
		[DefaultValue(null)]
		public System.Windows.Forms.ToolStrip MainMenu {
			get => _mainMenu;
			set {
				if (_mainMenu != null) {
					ToolStripManager.RevertMerge(_mainMenu);
				}
				_mainMenu = value;
				if (value != null) {
					_workspaceMenus.Merge(value);
					_menu.Merge(value);
					_setupProtector.MenuHost = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the TAM configuration is loaded whenever the topology was booted.
		/// </summary>
		[Category("Behavior")]
		[Description("Whether to load the TAM configuration automatically whenever the TAM system was booted.")]
		[DefaultValue(true)]
		public bool AutoLoadTamConfiguration { get; set; } = true;

		#endregion

		#region Splash

		/// <summary>
		/// Moves the splash (shown while the topology starts or boots) onto another control.
		/// </summary>
		/// <param name="parent">The control the splash covers when shown.</param>
		public void MoveSplash(Control parent) {
			if (parent == null) {
				throw new ArgumentNullException(nameof(parent));
			}
			_splash.Parent = parent;
		}

		/// <summary>
		/// Shows the splash with a message; may be called from any thread.
		/// </summary>
		/// <param name="message">The message to show.</param>
		public void ShowSplash(string message) {
			if (InvokeRequired) {
				BeginInvoke(new Action<string>(ShowSplash), message);
				return;
			}
			_splash.Text = message;
			_splash.Visible = true;
			_splash.BringToFront();
			_splash.Update();
		}

		/// <summary>
		/// Hides the splash; may be called from any thread.
		/// </summary>
		public void HideSplash() {
			if (InvokeRequired) {
				BeginInvoke(new Action(HideSplash));
				return;
			}
			_splash.Visible = false;
		}

		#endregion

		#region Selection

		/// <inheritdoc />
		public void SelectTamNode(ITamNode nodeToSelect, bool refillRows) => SelectTamNode(nodeToSelect, refillRows, false);

		/// <inheritdoc />
		public void SelectTamNode(ITamNode nodeToSelect, bool refillRows, bool takeFocus) {
			if (InvokeRequired) {
				BeginInvoke(new Action<ITamNode, bool, bool>(SelectTamNode), nodeToSelect, refillRows, takeFocus);
				return;
			}
			var treeNode = nodeToSelect == null ? null : GetTreeNode(nodeToSelect);
			if (treeNode == null) {
				return;
			}
			if (SelectedNode == treeNode) {
				// Selecting the same node again still brings the pages up to date.
				if (refillRows) {
					_propertyPages?.Synchronize(_previouslySelectedTamNode, nodeToSelect, true);
				}
			} else {
				_refillRowsOnSelect = refillRows;
				try {
					SelectedNode = treeNode;
				} finally {
					_refillRowsOnSelect = true;
				}
			}
			treeNode.EnsureVisible();
			if (takeFocus) {
				Focus();
			}
		}

		/// <inheritdoc />
		protected override void OnAfterSelect(TreeViewEventArgs e) {
			base.OnAfterSelect(e);
			var selected = (e.Node as TamExplorerTreeNode)?.Tag;
			var previous = _previouslySelectedTamNode;
			_previouslySelectedTamNode = selected;
			_propertyPages?.Synchronize(previous, selected, _refillRowsOnSelect);
		}

		/// <summary>
		/// Gets the tree node of a TAM node, creating the tree nodes down to it as needed; or
		/// <see langword="null"/> if the node is not part of the shown topology.
		/// </summary>
		TamExplorerTreeNode GetTreeNode(ITamNode node) {
			if (node.Tag is TamExplorerTreeNode existing && existing.TreeView == this) {
				return existing;
			}
			var parent = node.ParentNode;
			if (parent == null) {
				return null;
			}
			var parentTreeNode = GetTreeNode(parent);
			if (parentTreeNode == null) {
				return null;
			}
			PopulateChildren(parentTreeNode);
			if (node.Tag is TamExplorerTreeNode created && created.TreeView == this) {
				return created;
			}
			// Nodes hidden from the tree (not browsable) are represented by their parent.
			return parentTreeNode;
		}

		#endregion

		#region Tree nodes

		static bool IsShown(ITamNode node) => DetailPages.IsNodeBrowsable(node);

		/// <summary>
		/// Gets the node itself or its nearest ancestor of a type; or <see langword="null"/>.
		/// </summary>
		static T FindAncestorOrSelf<T>(ITamNode node) where T : class {
			for (; node != null; node = node.ParentNode) {
				if (node is T found) {
					return found;
				}
			}
			return null;
		}

		static IEnumerable<ITamNode> GetShownChildren(ITamNode node) =>
			node is ITamNodeComposite composite ? composite.OfType<ITamNode>().Where(IsShown) : Enumerable.Empty<ITamNode>();

		TamExplorerTreeNode CreateTreeNode(ITamNode node) {
			var treeNode = new TamExplorerTreeNode();
			var imageKey = GetImageKey(node);
			treeNode.ImageKey = imageKey;
			treeNode.SelectedImageKey = imageKey;
			treeNode.Tag = node;
			treeNode.ToolTipText = node.ShortDescription;
			if (DetailPages.IsNodeEffectivelyComposite(node)) {
				treeNode.Nodes.Add(new TamExplorerTreeNode { Name = PlaceholderKey });
			}
			return treeNode;
		}

		static bool IsPopulated(TreeNode treeNode) => !(treeNode.Nodes.Count == 1 && treeNode.Nodes[0].Name == PlaceholderKey);

		/// <summary>
		/// Creates the tree nodes of the children of a node, replacing the placeholder.
		/// </summary>
		void PopulateChildren(TamExplorerTreeNode treeNode) {
			if (!IsPopulated(treeNode)) {
				treeNode.Nodes.Clear();
				SynchronizeChildren(treeNode);
			}
		}

		/// <summary>
		/// Brings the child tree nodes in line with the children of the TAM node: removed children
		/// go, added ones come, in the order of the TAM node.
		/// </summary>
		void SynchronizeChildren(TamExplorerTreeNode treeNode) {
			var node = treeNode.Tag;
			if (node == null) {
				return;
			}
			var children = GetShownChildren(node).ToList();
			BeginUpdate();
			try {
				foreach (var stale in treeNode.Nodes.OfType<TamExplorerTreeNode>().Where(child => !children.Contains(child.Tag)).ToList()) {
					stale.Dispose();
					stale.Remove();
				}
				for (var index = 0; index < children.Count; ++index) {
					var child = children[index];
					var childTreeNode = child.Tag as TamExplorerTreeNode;
					if (childTreeNode == null || childTreeNode.TreeView != this || childTreeNode.Parent != treeNode) {
						childTreeNode = CreateTreeNode(child);
						treeNode.Nodes.Insert(Math.Min(index, treeNode.Nodes.Count), childTreeNode);
					} else if (childTreeNode.Index != index) {
						childTreeNode.Remove();
						treeNode.Nodes.Insert(Math.Min(index, treeNode.Nodes.Count), childTreeNode);
					}
				}
				if (children.Count == 0 && DetailPages.IsNodeEffectivelyComposite(node) && treeNode.Nodes.Count == 0) {
					treeNode.Nodes.Add(new TamExplorerTreeNode { Name = PlaceholderKey });
				}
			} finally {
				EndUpdate();
			}
		}

		static void DisposeTreeNodes(TreeNodeCollection nodes) {
			foreach (var treeNode in nodes.OfType<TamExplorerTreeNode>().ToList()) {
				treeNode.Dispose();
			}
		}

		/// <inheritdoc />
		protected override void OnBeforeExpand(TreeViewCancelEventArgs e) {
			if (e.Node is TamExplorerTreeNode treeNode) {
				PopulateChildren(treeNode);
			}
			base.OnBeforeExpand(e);
		}

		void OnNodesChanged(object sender, NodesChangedEventArgs e) {
			if (IsDisposed) {
				return;
			}
			if (InvokeRequired) {
				try {
					BeginInvoke(new EventHandler<NodesChangedEventArgs>(OnNodesChanged), sender, e);
				} catch (InvalidOperationException) {
					// no handle (anymore): nothing to show
				}
				return;
			}
			if (e.Sender.Tag is TamExplorerTreeNode treeNode && treeNode.TreeView == this) {
				if (IsPopulated(treeNode)) {
					SynchronizeChildren(treeNode);
				} else if (treeNode.Nodes.Count == 0 && DetailPages.IsNodeEffectivelyComposite(e.Sender)) {
					treeNode.Nodes.Add(new TamExplorerTreeNode { Name = PlaceholderKey });
				}
				// The new systems, adapters and links of a topology are shown right away.
				if (!(e.Sender is TamStation) && !(e.Sender is ITamDevice) && FindAncestorOrSelf<TamStation>(e.Sender) == null) {
					treeNode.Expand();
				}
			}
		}

		string GetImageKey(ITamNode node) {
			var customImage = node.CustomImage;
			if (customImage != null) {
				var key = node.GetType().FullName;
				if (!_imageList.Images.ContainsKey(key)) {
					_imageList.Images.Add(key, customImage);
				}
				return key;
			}
			var predefined = node.PredefinedImage;
			var predefinedKey = predefined.ToString();
			if (predefined != TamNodeImage.None && !_imageList.Images.ContainsKey(predefinedKey)) {
				AddImage(_imageList, predefinedKey, () => Resources.ResourceManager.GetObject(predefinedKey, Resources.Culture) as Image);
			}
			return predefinedKey;
		}

		/// <summary>
		/// Adds an image from the resources; an image that the resources lack is left out, and the
		/// node shows none.
		/// </summary>
		static void AddImage(ImageList imageList, string key, Func<Image> image) {
			Image value;
			try {
				value = image();
			} catch (System.Resources.MissingManifestResourceException) {
				value = null;
			}
			if (value != null) {
				imageList.Images.Add(key, value);
			}
		}

		#endregion

		#region Label editing

		/// <inheritdoc />
		protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e) {
			var node = (e.Node as TamExplorerTreeNode)?.Tag;
			e.CancelEdit = node == null || !node.CanEditName;
			base.OnBeforeLabelEdit(e);
		}

		/// <inheritdoc />
		protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e) {
			base.OnAfterLabelEdit(e);
			var node = (e.Node as TamExplorerTreeNode)?.Tag;
			if (node != null && e.Label != null) {
				// The node's name change updates the label, so the edited text itself is dropped.
				e.CancelEdit = true;
				try {
					node.Name = e.Label;
				} catch (ArgumentException exception) {
					this.ShowFailure("Renaming", exception);
				} catch (TamException exception) {
					this.ShowFailure("Renaming", exception);
				}
			}
		}

		#endregion

		#region Drag and drop

		/// <summary>
		/// A node is dragged both as itself and as the text of its address, so that the scope (or
		/// another application) can take it.
		/// </summary>
		protected override void OnItemDrag(ItemDragEventArgs e) {
			base.OnItemDrag(e);
			if (e.Item is TamExplorerTreeNode treeNode && treeNode.Tag != null) {
				var data = new DataObject();
				data.SetData(typeof(TamExplorerTreeNode).FullName, treeNode);
				var address = treeNode.Tag.Address;
				if (address != null) {
					data.SetData(DataFormats.Text, address.ToString());
				}
				DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Link);
			}
		}

		#endregion

		#region Keys

		/// <inheritdoc />
		protected override void OnKeyDown(KeyEventArgs e) {
			if (e.KeyCode == Keys.F2 && SelectedNode != null && !e.Handled) {
				SelectedNode.BeginEdit();
				e.Handled = true;
			}
			// Numpad * expands all below the selected node, populating node by node. Mono's tree
			// recounts every shown node for each expansion unless the update is held until the end.
			if (e.KeyCode != Keys.Multiply) {
				base.OnKeyDown(e);
				return;
			}
			BeginUpdate();
			try {
				base.OnKeyDown(e);
			} finally {
				EndUpdate();
			}
		}

		#endregion

		#region Boot and configuration

		/// <summary>
		/// Boots all systems of the topology and, if <see cref="AutoLoadTamConfiguration"/>, loads the
		/// TAM configuration into the booted topology.
		/// </summary>
		/// <param name="bootMode">How to boot the links.</param>
		/// <param name="skipResetAllFaults">Whether to skip acknowledging the faults.</param>
		/// <param name="doConfirm">Whether the user confirms the boot first if modules are active.</param>
		/// <exception cref="BootException">Some links failed to boot; the failure was shown to the user.</exception>
		public async Task BootAsync(TriaLinkBootMode bootMode, bool skipResetAllFaults, bool doConfirm) {
			var topology = Topology;
			if (topology == null || _booting) {
				return;
			}
			if (doConfirm && !await ConfirmAsync("Booting", topology).ConfigureAwait(true)) {
				return;
			}
			_booting = true;
			BootException failure = null;
			ShowSplash("Booting…");
			try {
				await Task.Run(() => {
					foreach (var system in topology.Systems.ToArray()) {
						try {
							system.Boot(bootMode, skipResetAllFaults);
						} catch (BootException exception) {
							failure = failure ?? exception;
						}
					}
				}).ConfigureAwait(true);
			} finally {
				_booting = false;
				HideSplash();
			}
			if (failure != null) {
				// The configuration is loaded only into a booted topology.
				ShowFailureOnUiThread("Boot Failure", failure);
				OnConfigurationLoaded(true, true);
				throw failure;
			}
			if (AutoLoadTamConfiguration && Topology == topology) {
				await LoadConfigurationAfterBootAsync(topology).ConfigureAwait(true);
			}
		}

		/// <summary>
		/// Loads the TAM configuration named on the command line, else the one of the preferences
		/// (Startup | TAM configuration file), into the topology, if there is one, and reports the load.
		/// </summary>
		async Task LoadConfigurationAfterBootAsync(TamTopology topology) {
			string path;
			try {
				path = Melbenex.Configuration.Workspace.ConfigurationFromCommandLine ?? TamTopologyConfiguration.TamConfigurationPath;
			} catch (TamException exception) {
				ShowFailureOnUiThread("Loading TAM Configuration", exception);
				OnConfigurationLoaded(true, true);
				return;
			}
			if (string.IsNullOrEmpty(path) || !File.Exists(path)) {
				OnConfigurationLoaded(true, false);
				return;
			}
			var loaded = false;
			await InvokeOnUiThreadAsync(() => {
				loaded = LoadSurveyor.Load(path, topology, true, FindForm());
			}).ConfigureAwait(true);
			OnConfigurationLoaded(true, !loaded);
		}

		void OnConfigurationLoaded(bool programmatically, bool withException) {
			if (InvokeRequired) {
				BeginInvoke(new Action<bool, bool>(OnConfigurationLoaded), programmatically, withException);
				return;
			}
			ConfigurationLoaded?.Invoke(this, new ConfigurationLoadedEventArgs(programmatically, withException));
			_propertyPages?.RefreshGrids();
		}

		Task<bool> ConfirmAsync(string action, ITamNode root) {
			var result = new TaskCompletionSource<bool>();
			void Confirm() {
				_workspaceMenus.CheckTamTree(action, root, false).ContinueWith(task => {
					if (task.IsFaulted) result.SetException(task.Exception.InnerExceptions);
					else result.SetResult(task.Result);
				}, TaskScheduler.Default);
			}
			if (InvokeRequired) {
				BeginInvoke(new Action(Confirm));
			} else {
				Confirm();
			}
			return result.Task;
		}

		Task InvokeOnUiThreadAsync(Action action) {
			if (!InvokeRequired) {
				action();
				return Task.CompletedTask;
			}
			var completion = new TaskCompletionSource<bool>();
			BeginInvoke(new Action(() => {
				try {
					action();
					completion.SetResult(true);
				} catch (Exception exception) {
					completion.SetException(exception);
				}
			}));
			return completion.Task;
		}

		void ShowFailureOnUiThread(string title, Exception failure) {
			if (InvokeRequired) {
				BeginInvoke(new Action<string, Exception>(ShowFailureOnUiThread), title, failure);
				return;
			}
			FindForm().ShowFailure(title, failure);
		}

		void LoadConfiguration(ITamNode node) {
			bool loaded;
			try {
				loaded = LoadSurveyor.Load(node, false, FindForm());
			} catch (TamException exception) {
				// A file that does not load or match surfaces as a TamException once the dialog closed.
				this.ShowFailure("Loading TAM Configuration", exception);
				return;
			}
			if (loaded) {
				OnConfigurationLoaded(false, false);
			}
		}

		void SaveConfiguration(ITamNode node) {
			var path = SaveDialog.ShowSaveDialog(typeof(TamTopologyConfiguration), node.Name);
			if (path != null) {
				try {
					node.Save(path);
				} catch (TamException exception) {
					this.ShowFailure("Saving TAM Configuration", exception);
				} catch (IOException exception) {
					this.ShowFailure("Saving TAM Configuration", exception);
				} catch (UnauthorizedAccessException exception) {
					this.ShowFailure("Saving TAM Configuration", exception);
				}
			}
		}

		#endregion

		#region Menus

		ToolStripMenuItem _bootMenu;
		ToolStripMenuItem _identifyMenu;
		ToolStripMenuItem _loadConfigurationMenu;
		ToolStripMenuItem _saveConfigurationMenu;
		ToolStripMenuItem _commitMenu;
		ToolStripMenuItem _revertMenu;
		ToolStripMenuItem _firmwareMenu;
		ToolStripMenuItem _startupSettingsMenu;
		ToolStripMenuItem _peripheryMenu;
		ToolStripMenuItem _moduleMenu;
		ToolStripMenuItem _tamaSelectMenu;
		ToolStripMenuItem _tamaDownloadMenu;
		ToolStripMenuItem _triaLinkMonitorMenu;
		ToolStripMenuItem _linkHealthMonitorMenu;
		ToolStripMenuItem _refreshMenu;

		static ToolStripMenuItem CreateMenuItem(string text, Func<Image> image, EventHandler onClick) {
			var item = new ToolStripMenuItem(text, null, onClick);
			try {
				item.Image = image?.Invoke();
			} catch (System.Resources.MissingManifestResourceException) {
				// The item shows without image.
			}
			return item;
		}

		void InitializeMenus() {
			_bootMenu = CreateMenuItem("&Boot", () => Resources.Start, async (s, a) => await BootFromMenuAsync(TriaLinkBootMode.Initialize).ConfigureAwait(true));
			_identifyMenu = CreateMenuItem("&Identify", () => Resources.Scan, async (s, a) => await BootFromMenuAsync(TriaLinkBootMode.Identify).ConfigureAwait(true));
			_loadConfigurationMenu = CreateMenuItem("&Load Configuration…", () => Resources.Open, (s, a) => LoadConfiguration(SelectedTamNode ?? RootNode));
			_saveConfigurationMenu = CreateMenuItem("&Save Configuration…", () => Resources.Save, (s, a) => SaveConfiguration(SelectedTamNode ?? RootNode));
			_commitMenu = CreateMenuItem("&Commit", () => Resources.Commit, async (s, a) => {
				if (SelectedTamNode is IRegisterComponent component && _propertyPages != null) {
					await _propertyPages.Commit(component).ConfigureAwait(true);
				}
			});
			_revertMenu = CreateMenuItem("Re&vert", () => Resources.Revert, (s, a) => {
				if (SelectedTamNode is IRegisterComponent component) {
					_propertyPages?.Revert(component);
				}
			});
			_firmwareMenu = CreateMenuItem("Download &Firmware…", () => Resources.Download, (s, a) => DownloadFirmware(SelectedTamNode as IFlashArea));
			_startupSettingsMenu = CreateMenuItem("Startup Se&ttings…", () => Resources.ManagePersistence, (s, a) => {
				if (SelectedTamNode is ITamDevice device) {
					DeviceStartupSettingsDialog.ShowPersistenceDialog(this, device);
				}
			});
			_peripheryMenu = CreateMenuItem("&Periphery Access…", () => Resources.InputOutput, (s, a) => {
				if (SelectedTamNode is IPeripheryLayoutOwner owner) {
					using (var dialog = new PeripheryAccessDialog(owner)) {
						dialog.ShowDialog(FindForm());
					}
				}
			});
			_moduleMenu = CreateMenuItem("Assign &Module…", () => Resources.Modules, (s, a) => {
				if (SelectedTamNode is ITamDevice device) {
					using (var form = new ModuleManagerForm()) {
						form.SelectModule(device);
					}
				}
			});
			_tamaSelectMenu = CreateMenuItem("Select T&ama Program…", () => Resources.TamaFile, (s, a) => {
				if (SelectedTamNode is TamaNode tamaNode) {
					_tamaNodeController.TamaManager = tamaNode;
					_tamaNodeController.SelectTamaAssembly();
				}
			});
			_tamaDownloadMenu = CreateMenuItem("Do&wnload Tama Program…", () => Resources.TamaDownload, (s, a) => {
				if (SelectedTamNode is TamaNode tamaNode) {
					_tamaNodeController.TamaManager = tamaNode;
					_tamaNodeController.ShowDownloadDialog(false);
				}
			});
			_triaLinkMonitorMenu = CreateMenuItem("Tria-Link &Monitor…", () => Resources.Tria_Link32x32, (s, a) => {
				if (FindAncestorOrSelf<TamLink>(SelectedTamNode) is TamLink link) {
					new TriaLinkMonitorForm(link).Show(FindForm());
				}
			});
			_linkHealthMonitorMenu = CreateMenuItem("Tria-Link &Health Monitor…", () => Resources.TriaLinkClock32x32, (s, a) => {
				if (FindAncestorOrSelf<TamLink>(SelectedTamNode) is TamLink link) {
					new LinkHealthMonitorForm(link).Show(FindForm());
				}
			});
			_refreshMenu = CreateMenuItem("&Refresh", () => Resources.Refresh, (s, a) => _propertyPages?.RefreshGrids());

			_contextMenu.Items.AddRange(new ToolStripItem[] {
				_bootMenu, _identifyMenu, new ToolStripSeparator(),
				_loadConfigurationMenu, _saveConfigurationMenu, new ToolStripSeparator(),
				_commitMenu, _revertMenu, _refreshMenu, new ToolStripSeparator(),
				_firmwareMenu, _startupSettingsMenu, _peripheryMenu, _moduleMenu,
				_tamaSelectMenu, _tamaDownloadMenu, new ToolStripSeparator(),
				_triaLinkMonitorMenu, _linkHealthMonitorMenu,
			});

			// File | Load and save configuration, before the closing separator of the file menu.
			var file = new ToolStripMenuItem("&File") { MergeAction = MergeAction.MatchOnly };
			var loadTopology = CreateMenuItem("&Load TAM Configuration…", () => Resources.Open, (s, a) => {
				if (RootNode != null) LoadConfiguration(RootNode);
			});
			var saveTopology = CreateMenuItem("Save TAM &Configuration…", () => Resources.Save, (s, a) => {
				if (RootNode != null) SaveConfiguration(RootNode);
			});
			var fileSeparator = new ToolStripSeparator();
			foreach (var item in new ToolStripItem[] { fileSeparator, loadTopology, saveTopology }) {
				item.MergeAction = MergeAction.Insert;
				item.MergeIndex = 6;
			}
			file.DropDownItems.AddRange(new ToolStripItem[] { saveTopology, loadTopology, fileSeparator });

			// Tools
			var tools = new ToolStripMenuItem("&Tools") { MergeAction = MergeAction.Insert, MergeIndex = 1 };
			// The module manager assigns the module of a device: the selected one, or the one the selected node belongs to.
			var modules = CreateMenuItem("Assign &Module…", () => Resources.Modules, (s, a) => {
				var device = FindAncestorOrSelf<ITamDevice>(SelectedTamNode);
				if (device != null) {
					using (var form = new ModuleManagerForm()) {
						form.SelectModule(device);
					}
				}
			});
			tools.DropDownOpening += (s, a) => modules.Enabled = FindAncestorOrSelf<ITamDevice>(SelectedTamNode) != null;
			tools.DropDownItems.AddRange(new ToolStripItem[] {
				CreateMenuItem("&Boot All", () => Resources.Start, async (s, a) => await BootFromMenuAsync(TriaLinkBootMode.Initialize).ConfigureAwait(true)),
				CreateMenuItem("&Emergency Stop All Axes", () => Resources.EmergencyStop, (s, a) => {
					if (RootNode != null) EmergencyController.GetInstance(RootNode).EmergencyStopAllAxes();
				}),
				new ToolStripSeparator(),
				modules,
				CreateMenuItem("&Preferences…", () => Resources.Preferences, (s, a) => {
					using (var dialog = new PreferencesDialog()) {
						dialog.ShowDialog(FindForm());
					}
				}),
			});
			_menu.Items.AddRange(new ToolStripItem[] { file, tools });
		}

		async Task BootFromMenuAsync(TriaLinkBootMode bootMode) {
			try {
				await BootAsync(bootMode, false, true).ConfigureAwait(true);
			} catch (BootException) {
				// shown already
			} catch (ObjectDisposedException) {
				// the topology went away meanwhile
			}
		}

		void DownloadFirmware(IFlashArea area) {
			if (area == null) {
				return;
			}
			try {
				_firmwareDownloadController.FirmwareDownloader = area.FirmwareDownloader;
			} catch (TamException exception) {
				this.ShowFailure("Downloading Firmware", exception);
				return;
			}
			// Without a downloader (a simulated link has none) the dialog only tells so.
			if (_firmwareDownloadController.FirmwareDownloader == null) {
				_firmwareDownloadController.WriteLog($"No firmware can be downloaded to {area.Address} over its link.", System.Diagnostics.TraceEventType.Warning);
			}
			_firmwareDownloadController.ShowDownloadDialog(false);
		}

		void OnContextMenuOpening(object sender, CancelEventArgs e) {
			// The menu acts on the node under the mouse; it may open before the click selected it.
			var clicked = GetNodeAt(PointToClient(MousePosition));
			if (clicked != null && clicked != SelectedNode) {
				SelectedNode = clicked;
			}
			var node = SelectedTamNode;
			if (node == null) {
				e.Cancel = true;
				return;
			}
			var isBootable = node is TamTopology || node is IBootable;
			_bootMenu.Visible = isBootable;
			_identifyMenu.Visible = isBootable;
			_loadConfigurationMenu.Visible = node is TamTopology || node is TamSystem;
			_saveConfigurationMenu.Visible = true;
			_commitMenu.Visible = node is IRegisterComponent;
			_revertMenu.Visible = node is IRegisterComponent;
			_firmwareMenu.Visible = node is IFlashArea;
			_startupSettingsMenu.Visible = node is ITamDevice;
			_peripheryMenu.Visible = node is IPeripheryLayoutOwner;
			_moduleMenu.Visible = node is ITamDevice;
			_tamaSelectMenu.Visible = node is TamaNode;
			_tamaDownloadMenu.Visible = node is TamaNode;
			var hasLink = FindAncestorOrSelf<TamLink>(node) != null;
			_triaLinkMonitorMenu.Visible = hasLink;
			_linkHealthMonitorMenu.Visible = hasLink;
			// Separators are shown only between groups with shown items. The items' Visible
			// property reads false while the menu is closed, so their Available is asked instead.
			var previousShown = false;
			ToolStripSeparator pending = null;
			foreach (ToolStripItem item in _contextMenu.Items) {
				if (item is ToolStripSeparator separator) {
					separator.Visible = false;
					if (previousShown) {
						pending = separator;
						previousShown = false;
					}
				} else if (item.Available) {
					if (pending != null) {
						pending.Visible = true;
						pending = null;
					}
					previousShown = true;
				}
			}
		}

		/// <inheritdoc />
		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e) {
			// The context menu acts on the clicked node.
			if (e.Button == MouseButtons.Right) {
				SelectedNode = e.Node;
			}
			base.OnNodeMouseClick(e);
		}

		#endregion
	}
}
