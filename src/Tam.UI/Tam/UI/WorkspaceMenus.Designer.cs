namespace Melbenex.Tam.UI {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Melbenex.Collections;
    using Melbenex.Configuration;
    using Melbenex.Diagnostics;
    using Melbenex.IO;
    using Melbenex.Tam.Modules;
    using Melbenex.Tam.UI.Design;
    using Melbenex.Tam.UI.Properties;
    using Melbenex.Windows.Forms;
    using MenuStrip = System.Windows.Forms.MenuStrip;
    using ToolStrip = System.Windows.Forms.ToolStrip;

    /// <summary>
    /// Windows Forms menu strip for change and save of the workspace, for 
    /// instance in the <see cref="Form"/>'s main menu.
    /// </summary>
    /// <seealso cref="Workspace"/>
    public sealed partial class WorkspaceMenus : UserControl {
        readonly Func<TamTopology> _topologyReference;
        readonly Control _owner;
        bool _onWorkspaceChanging;
        static readonly string TemplateDir = Path.Combine(
            typeof(WorkspaceMenus).Assembly.GetPath(),
            Path.Combine("Resources", "TamaProjectTemplate"));

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkspaceMenus"/> class.
        /// </summary>
        /// <param name="components">The collection of components managed by the owner form's <see cref="Form.Disposed"/> event.</param>
        /// <param name="topologyReference">
        /// A function delegate that returns the application's <see cref="ITamNode"/> root or <see langword="null"/> if the application has no topology.
        /// </param>
        [Obsolete("Use the overload taking a Control instance as first argument.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public WorkspaceMenus(IContainer components, Func<TamTopology> topologyReference) {
            InitializeComponent();
            _tamaProjectMenu.Visible = Directory.Exists(TemplateDir);
            if (components != null) {
                components.Add(this);
            }
            _topologyReference = topologyReference;
            Workspace.Changing += OnWorkspaceChanging;
            Workspace.Changed += OnWorkspaceChanged;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkspaceMenus"/> class.
        /// </summary>
        /// <param name="owner">My owner <see cref="Control"/>.</param>
        /// <param name="components">The collection of components managed by the <paramref name="owner"/>'s <see cref="Control.Disposed"/> event.</param>
        /// <param name="topologyReference">
        /// A function delegate that returns the application's <see cref="ITamNode"/> root or <see langword="null"/> if the application has no topology.
        /// </param>
        public WorkspaceMenus(Control owner, IContainer components, Func<TamTopology> topologyReference) : this(components, topologyReference) {
            _owner = owner ?? throw new ArgumentNullException(nameof(owner));
        }

        static void CreateNewTamaProject() {
            if (!Directory.Exists(TemplateDir)) {
                throw new TamException("Project template not found.");
            }
            var projectRoot = Path.Combine(Workspace.Current.WorkspacePath, "Projects");
            int i = 0;
            string dirName;
            string projectDir;
            do {
                ++i;
                dirName = "TamaProject" + i;
                projectDir = Path.Combine(projectRoot, dirName);
            } while (Directory.Exists(projectDir));
            string solutionFile = null;
            try {
                var files = Directory.GetFiles(TemplateDir, "*", SearchOption.AllDirectories);
                foreach (var file in files) {
                    var relativePath = PathUtils.GetRelativePath(file, TemplateDir);
                    var targetFile = Path.Combine(projectDir, relativePath);
                    if (Path.GetExtension(targetFile) == ".sln") {
                        solutionFile = targetFile;
                    }
                    var targetDir = Path.GetDirectoryName(targetFile);
                    if (!Directory.Exists(targetDir)) {
                        Directory.CreateDirectory(targetDir);
                    }
                    File.Copy(file, targetFile);
                }
            } catch (IOException error) {
                throw new TamException("Failed to create Tama project.", error);
            } catch (UnauthorizedAccessException error) {
                throw new TamException("Failed to create Tama project.", error);
            } 
            if (solutionFile != null) {
                var process = new Process {
                    StartInfo = new ProcessStartInfo { FileName = solutionFile }
                };
                using (process) {
                    try {
                        process.Start();
                    } catch (Win32Exception error) {
                        throw new TamException("Failed to launch Tama project editor.", error);
                    }
                }
            } else {
                throw new TamException("Template contains no solution.");
            }
        }

        void OnNewWorkspaceMenuClick(object sender, EventArgs e) {
            try {
                CreateNewWorkspace();
            } catch (ConfigurationErrorsException error) {
                this.ShowFailure("Creating Workspace", error, false);
            }
        }

        void OnNewTamaProjectMenuClick(object sender, EventArgs e) {
            try {
                CreateNewTamaProject();
            } catch (TamException error) {
                this.ShowFailure("Creating New Tama Project", error, false);
            }
        }

        void OnOpenWorkspaceMenuClick(object sender, EventArgs e) {
            using (var fileOpen = new OpenFileDialog()) {
                WorkspaceArtifactFileNameEditor<Workspace>.PrepareOpenFileDialog(fileOpen);
                if (fileOpen.ShowDialog() == DialogResult.OK) {
                    WorkspaceArtifactFileNameEditor<Workspace>.FinishFileSelection(fileOpen.FileName);
                    Workspace.Change(fileOpen.FileName);
                }
            }
        }

        void OnGoToWorkspaceToolStripMenuItemClick(object sender, EventArgs e) {
            var path = Workspace.Current.WorkspacePath;
            if (Directory.Exists(path)) {
                try {
                    Process.Start(path);
                } catch (Win32Exception error) {
                    this.ShowFailure("Opening Workspace Folder", error, false);
                }
            }
        }

        void OnSaveWorkspaceMenuClick(object sender, EventArgs e) {
            try {
                UserSettings.SaveAll();
            } catch (ConfigurationErrorsException error) {
                this.ShowFailure("Saving Workspace", error, false);
            }
        }

        void OnRecentWorkspacesMenuDropDownOpening(object sender, EventArgs e) {
            var recentWorkspacesMenu = (ToolStripDropDownItem)sender;
            recentWorkspacesMenu.DropDownItems.Clear();
            var items = recentWorkspacesMenu.DropDownItems;
            var open = Workspace.RecentWorkspaceFiles.Select((file, i) =>
                new ToolStripMenuItem(
                    (i < 9 ? "&" + (i + 1).ToString() :
                        i == 9 ? "1&0" :
                        string.Empty + (i + 1))
                    + " "
                    + Workspace.GetShortDescription(file),
                    null,
                    (s, a) => ChangeToExistingWorkspace(file)
                )
            ).ToArray();
            items.AddRange(open);
        }

        static void ChangeToExistingWorkspace(string filePath) {
            if (Workspace.Change(filePath, true) is null) {
                MessageBox.Show(
                    "The selected workspace file does no longer exist. The reference to it was removed from the recent list.",
                    "Workspace Not Found",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        void OnRecentWorkspacesMenuDropDownClosed(object sender, EventArgs e) {
            var recentWorkspacesMenu = (ToolStripDropDownItem)sender;
            recentWorkspacesMenu.DropDownItems.Clear();
            recentWorkspacesMenu.DropDownItems.Add(dummyMenu);
        }

        static bool RetryCreateNewWorkspace(Exception error) {
            var errorMessage = "Failed to create new workspace. " + error.FullMessage();
            Log.Complain(errorMessage);
            using (var form = new Form { TopMost = true }) {
                return MessageBox.Show(
                    form,
                    errorMessage + " Please specify another folder for a new workspace.",
                    "Error",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Error) == DialogResult.OK
                        && CreateNewWorkspace();
            }
        }

        void OnRestartMenuClick(object sender, EventArgs e) {
            ChangeToExistingWorkspace(Workspace.Current.WorkspaceFile);
        }

        async void OnWorkspaceChanging(object sender, WorkspaceChangingEventArgs e) {
            if (!e.Handled && !_onWorkspaceChanging) {
                e.Cancel = true;
                if (InvokeRequired) {
                    BeginInvoke(new EventHandler<WorkspaceChangingEventArgs>(OnWorkspaceChanging), sender, e);
                } else {
                    _onWorkspaceChanging = true;
                    var additionalConditions = await CheckTamTree("Switching the workspace", _topologyReference(), true).ConfigureAwait(false);
                    if (additionalConditions) {
                        Workspace.Change(((Workspace)sender).WorkspaceFile);
                    }
                    _onWorkspaceChanging = false;
                }
            }
            e.Handled = true;
        }

        void OnWorkspaceChanged(object sender, WorkspaceEventArgs e) {
            if (InvokeRequired) {
                BeginInvoke(new EventHandler<WorkspaceEventArgs>(OnWorkspaceChanged), sender, e);
            } else {
                var failure = e.Failure;
                if (failure != null) {
                    this.ShowFailure("Changing Workspace", failure, false);
                }
            }
        }

        internal async Task<bool> CheckTamTree(string action, ITamNode root, bool warnAlways, string additionalText) {
            if (root != null) {
                bool activeModulesAvailable;
                using (_owner?.EnterDisabledScope()) {
                    activeModulesAvailable = await root.AsDepthFirstLeavesReflexive<TamLink>()
                        .AnyAsync(
                            link => Task.Run(
                                async () => link.IsClosed &&
                                    await link.AnyAsync(station =>
                                        Task.Run(() => station.Device?.Module != null && station.Ping() && station.Device.Module.CountDescending(ActivityState.Active, true) > 0)
                                    ).ConfigureAwait(false)
                            )
                        ).ConfigureAwait(true);
                }
                var message = action + " " + (additionalText ?? "might leave the devices in an inappropriate state or cause unwanted effects") + ".";
                var caption = action + " confirmation";
                if (activeModulesAvailable) {
                    activeWarningDialog.WindowTitle = caption;
                    activeWarningDialog.Content = message;
                    var clickedButton = activeWarningDialog.ShowDialog();
                    var choice =
                        ReferenceEquals(clickedButton, activeWarningCancelButton) ? DialogResult.Abort :
                        ReferenceEquals(clickedButton, forceStopButton) ? DialogResult.Retry :
                        DialogResult.Ignore;
                    switch (choice) {
                    case DialogResult.Abort: // means cancel
                        return false;
                    case DialogResult.Retry:
                        Log.Warn("Emergency stopping system.");
                        foreach (var link in root.AsDepthFirstLeavesReflexive<TamLink>()) {
                            link.EmergencyStop();
                        }
                        return true;
                    case DialogResult.Ignore:
                    default:
                        Log.Warn("Ignoring active modules.");
                        return true;
                    }
                } else if (warnAlways) {
                    return MessageBox.Show(
                        $"Are you sure you want to continue?\n{message}",
                        caption,
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question) == DialogResult.OK;
                } else {
                    return true;
                }
            } else {
                return true;
            }
        }

        internal Task<bool> CheckTamTree(string action, ITamNode root, bool warnAlways) {
            return CheckTamTree(action, root, warnAlways, null);
        }

        internal static bool CreateNewWorkspace() {
            using (var folderBrowse = new FolderBrowserDialog() {
                Description = "Choose an empty folder for the new workspace."
            }) {
                if (folderBrowse.ShowDialog() == DialogResult.OK) {
                    var selectedPath = folderBrowse.SelectedPath;
                    string[] possibleContents;
                    try {
                        possibleContents = Directory.GetFileSystemEntries(selectedPath);
                    } catch (IOException error) {
                        return RetryCreateNewWorkspace(error);
                    } catch (UnauthorizedAccessException error) {
                        return RetryCreateNewWorkspace(error);
                    }
                    if (possibleContents?.Length > 0) {
                        return RetryCreateNewWorkspace(new TamException("The directory is not empty."));
                    } else {
                        var workspaceFile = Path.Combine(selectedPath, Workspace.DefaultWorkspaceFileName);
                        WorkspaceArtifactFileNameEditor<Workspace>.FinishFileSelection(workspaceFile);
                        UserSettings.SaveAll();
                        Workspace.Change(workspaceFile);
                        return true;
                    }
                } else {
                    return false;
                }
            }
        }

        /// <summary>Merges itself into the passed tool strip.</summary>
        /// <returns><see langword="true"/> if merge was successful; otherwise, <see langword="false"/>.</returns>
        public bool Merge(ToolStrip target) {
            return menuStrip.Merge(target ?? throw new ArgumentNullException(nameof(target)));
        }

        /// <summary>
        /// Disables the user's capability to open, create or change a workspace.
        /// </summary>
        /// <remarks>
        /// Must be called before <see cref="Merge(ToolStrip)"/>.
        /// </remarks>
        public void DisableWorkspaceChange() {
            _newWorkspaceMenu.Enabled = false;
            _openWorkspaceMenu.Enabled = false;
            _recentWorkspacesMenu.Enabled = false;
            _restartToolMenu.Enabled = false;
        }

        /// <summary>
        /// Enables the user's capability to open, create or change a workspace.
        /// </summary>
        public void EnableWorkspaceChange() {
            _newWorkspaceMenu.Enabled = true;
            _openWorkspaceMenu.Enabled = true;
            _recentWorkspacesMenu.Enabled = true;
            _restartToolMenu.Enabled = true;
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing) {
            if (disposing) {
                Workspace.Changing -= OnWorkspaceChanging;
                Workspace.Changed -= OnWorkspaceChanged;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
            var fileToolStripMenuItem = new ToolStripMenuItem();
            var newMenu = new ToolStripMenuItem();
            _newWorkspaceMenu = new ToolStripMenuItem();
            _tamaProjectMenu = new ToolStripMenuItem();
            var toolStripSeparator9 = new ToolStripSeparator();
            _openWorkspaceMenu = new ToolStripMenuItem();
            var goToWorkspaceToolStripMenuItem = new ToolStripMenuItem();
            var saveWorkspaceMenu = new ToolStripMenuItem();
            _recentWorkspacesMenu = new ToolStripMenuItem();
            dummyMenu = new ToolStripMenuItem();
            var taskDialogButton1 = new Ookii.Dialogs.WinForms.TaskDialogButton(components);
            activeWarningCancelButton = new Ookii.Dialogs.WinForms.TaskDialogButton(components);
            forceStopButton = new Ookii.Dialogs.WinForms.TaskDialogButton(components);
            menuStrip = new MenuStrip();
            activeWarningDialog = new Ookii.Dialogs.WinForms.TaskDialog(components);
            _restartToolMenu = new ToolStripMenuItem();
            menuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { newMenu, toolStripSeparator9, _openWorkspaceMenu, goToWorkspaceToolStripMenuItem, saveWorkspaceMenu, _recentWorkspacesMenu, _restartToolMenu });
            fileToolStripMenuItem.MergeAction = MergeAction.MatchOnly;
            fileToolStripMenuItem.MergeIndex = 0;
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            fileToolStripMenuItem.Text = "&File";
            // 
            // newMenu
            // 
            newMenu.DropDownItems.AddRange(new ToolStripItem[] { _newWorkspaceMenu, _tamaProjectMenu });
            newMenu.MergeAction = MergeAction.MatchOnly;
            newMenu.MergeIndex = 0;
            newMenu.Name = "newMenu";
            newMenu.Size = new System.Drawing.Size(200, 22);
            newMenu.Text = "&New";
            // 
            // _newWorkspaceMenu
            // 
            _newWorkspaceMenu.Image = Resources.NewWorkspace;
            _newWorkspaceMenu.Name = "_newWorkspaceMenu";
            _newWorkspaceMenu.ShortcutKeyDisplayString = "";
            _newWorkspaceMenu.Size = new System.Drawing.Size(180, 22);
            _newWorkspaceMenu.Text = "Wor&kspace…";
            _newWorkspaceMenu.Click += new EventHandler(OnNewWorkspaceMenuClick);
            // 
            // _tamaProjectMenu
            // 
            _tamaProjectMenu.Image = Resources.NewTamaProject;
            _tamaProjectMenu.Name = "_tamaProjectMenu";
            _tamaProjectMenu.Size = new System.Drawing.Size(180, 22);
            _tamaProjectMenu.Text = "&Tama Project";
            _tamaProjectMenu.Click += new EventHandler(OnNewTamaProjectMenuClick);
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.MergeAction = MergeAction.Insert;
            toolStripSeparator9.MergeIndex = 1;
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(197, 6);
            // 
            // _openWorkspaceMenu
            // 
            _openWorkspaceMenu.Image = Resources.Open;
            _openWorkspaceMenu.MergeAction = MergeAction.Insert;
            _openWorkspaceMenu.MergeIndex = 2;
            _openWorkspaceMenu.Name = "_openWorkspaceMenu";
            _openWorkspaceMenu.Size = new System.Drawing.Size(200, 22);
            _openWorkspaceMenu.Text = "&Open Workspace…";
            _openWorkspaceMenu.Click += new EventHandler(OnOpenWorkspaceMenuClick);
            // 
            // goToWorkspaceToolStripMenuItem
            // 
            goToWorkspaceToolStripMenuItem.Image = Resources.OpenWorkspace;
            goToWorkspaceToolStripMenuItem.MergeAction = MergeAction.Insert;
            goToWorkspaceToolStripMenuItem.MergeIndex = 3;
            goToWorkspaceToolStripMenuItem.Name = "goToWorkspaceToolStripMenuItem";
            goToWorkspaceToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            goToWorkspaceToolStripMenuItem.Text = "Open &Workspace Folder";
            goToWorkspaceToolStripMenuItem.ToolTipText = "Opens the current workspace folder in Windows Explorer";
            goToWorkspaceToolStripMenuItem.Click += new EventHandler(OnGoToWorkspaceToolStripMenuItemClick);
            // 
            // saveWorkspaceMenu
            // 
            saveWorkspaceMenu.Image = Resources.Save;
            saveWorkspaceMenu.MergeAction = MergeAction.Insert;
            saveWorkspaceMenu.MergeIndex = 4;
            saveWorkspaceMenu.Name = "saveWorkspaceMenu";
            saveWorkspaceMenu.Size = new System.Drawing.Size(200, 22);
            saveWorkspaceMenu.Text = "Sa&ve Workspace";
            saveWorkspaceMenu.Visible = false;
            saveWorkspaceMenu.Click += new EventHandler(OnSaveWorkspaceMenuClick);
            // 
            // _recentWorkspacesMenu
            // 
            _recentWorkspacesMenu.DropDownItems.AddRange(new ToolStripItem[] { dummyMenu });
            _recentWorkspacesMenu.MergeAction = MergeAction.Insert;
            _recentWorkspacesMenu.MergeIndex = 5;
            _recentWorkspacesMenu.Name = "_recentWorkspacesMenu";
            _recentWorkspacesMenu.Size = new System.Drawing.Size(200, 22);
            _recentWorkspacesMenu.Text = "&Recent Workspaces";
            _recentWorkspacesMenu.DropDownClosed += new EventHandler(OnRecentWorkspacesMenuDropDownClosed);
            _recentWorkspacesMenu.DropDownOpening += new EventHandler(OnRecentWorkspacesMenuDropDownOpening);
            // 
            // dummyMenu
            // 
            dummyMenu.ForeColor = System.Drawing.Color.Transparent;
            dummyMenu.Name = "dummyMenu";
            dummyMenu.Size = new System.Drawing.Size(180, 22);
            dummyMenu.Text = "Placeholder";
            // 
            // taskDialogButton1
            // 
            taskDialogButton1.CommandLinkNote = "Ignore active modules.";
            taskDialogButton1.Text = "Ignore";
            // 
            // activeWarningCancelButton
            // 
            activeWarningCancelButton.ButtonType = Ookii.Dialogs.WinForms.ButtonType.Cancel;
            activeWarningCancelButton.Default = true;
            // 
            // forceStopButton
            // 
            forceStopButton.CommandLinkNote = "Previously stop all axes.";
            forceStopButton.Text = "Force Stop";
            // 
            // menuStrip
            // 
            menuStrip.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem });
            menuStrip.Location = new System.Drawing.Point(0, 0);
            menuStrip.Name = "menuStrip";
            menuStrip.Size = new System.Drawing.Size(150, 24);
            menuStrip.TabIndex = 0;
            // 
            // activeWarningDialog
            // 
            activeWarningDialog.AllowDialogCancellation = true;
            activeWarningDialog.Buttons.Add(taskDialogButton1);
            activeWarningDialog.Buttons.Add(forceStopButton);
            activeWarningDialog.Buttons.Add(activeWarningCancelButton);
            activeWarningDialog.ButtonStyle = Ookii.Dialogs.WinForms.TaskDialogButtonStyle.CommandLinks;
            activeWarningDialog.MainIcon = Ookii.Dialogs.WinForms.TaskDialogIcon.Warning;
            activeWarningDialog.MainInstruction = "Some TAM modules are still active.";
            // 
            // _restartToolMenu
            // 
            _restartToolMenu.Image = Resources.Restart;
            _restartToolMenu.MergeAction = MergeAction.Insert;
            _restartToolMenu.MergeIndex = 7;
            _restartToolMenu.Name = "_restartToolMenu";
            _restartToolMenu.Size = new System.Drawing.Size(200, 22);
            _restartToolMenu.Text = "Rest&art";
            _restartToolMenu.ToolTipText = "Restart this application";
            _restartToolMenu.Click += new EventHandler(OnRestartMenuClick);
            // 
            // WorkspaceMenus
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(menuStrip);
            Name = "WorkspaceMenus";
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        IContainer components;

        ToolStripMenuItem dummyMenu;
        MenuStrip menuStrip;
        ToolStripMenuItem _tamaProjectMenu;
        Ookii.Dialogs.WinForms.TaskDialog activeWarningDialog;
        Ookii.Dialogs.WinForms.TaskDialogButton activeWarningCancelButton;
        Ookii.Dialogs.WinForms.TaskDialogButton forceStopButton;
        ToolStripMenuItem _newWorkspaceMenu;
        ToolStripMenuItem _openWorkspaceMenu;
        ToolStripMenuItem _recentWorkspacesMenu;
        ToolStripMenuItem _restartToolMenu;
    }
}
