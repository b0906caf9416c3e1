namespace Melbenex.Tam.UI
{
	partial class RegisterGrid
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._pauseButton = new Melbenex.Tam.UI.Forms.PauseButton();
			this._commitButton = new System.Windows.Forms.ToolStripButton();
			this._revertButton = new System.Windows.Forms.ToolStripButton();
			this._nameLabel = new System.Windows.Forms.ToolStripLabel();
			this._refreshTimer = new Melbenex.Threading.MarshallingTimer(this.components);
			this._gridView = new Melbenex.Windows.Forms.PerfectDataGridView();
			this._actualCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._prepareCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._descriptionLabel = new System.Windows.Forms.Label();
			this._splitContainer = new System.Windows.Forms.SplitContainer();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			System.Windows.Forms.DataGridViewTextBoxColumn registerCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			System.Windows.Forms.DataGridViewTextBoxColumn unitCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			System.Windows.Forms.DataGridViewTextBoxColumn descriptionCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			Melbenex.Windows.Forms.ToolStrip toolStrip = new Melbenex.Windows.Forms.ToolStrip();
			toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
			this._splitContainer.Panel1.SuspendLayout();
			this._splitContainer.Panel2.SuspendLayout();
			this._splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// registerCol
			// 
			registerCol.HeaderText = "Register";
			registerCol.Name = "registerCol";
			registerCol.ReadOnly = true;
			registerCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			registerCol.ToolTipText = "The name of the register";
			// 
			// unitCol
			// 
			unitCol.HeaderText = "Unit";
			unitCol.Name = "unitCol";
			unitCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			unitCol.ToolTipText = "The physical unit of the register";
			// 
			// descriptionCol
			// 
			descriptionCol.HeaderText = "Description";
			descriptionCol.Name = "descriptionCol";
			descriptionCol.ReadOnly = true;
			descriptionCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			descriptionCol.ToolTipText = "The description of the register";
			// 
			// toolStrip
			// 
			toolStrip.GripMargin = new System.Windows.Forms.Padding(0);
			toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._pauseButton,
			this._revertButton,
			this._commitButton,
			this._nameLabel});
			toolStrip.Location = new System.Drawing.Point(0, 0);
			toolStrip.Name = "toolStrip";
			toolStrip.Padding = new System.Windows.Forms.Padding(0);
			toolStrip.Size = new System.Drawing.Size(583, 25);
			toolStrip.TabIndex = 1;
			toolStrip.Text = "registersToolStrip";
			// 
			// _pauseButton
			// 
			this._pauseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._pauseButton.Enabled = false;
			this._pauseButton.Name = "_pauseButton";
			this._pauseButton.Size = new System.Drawing.Size(23, 22);
			this._pauseButton.ToolTipText = "Disable live view (only in effect with less than a hundred registers in the grid)";
			this._pauseButton.Visible = false;
			this._pauseButton.PauseChanged += new System.EventHandler(this.OnPauseButtonPauseChanged);
			// 
			// _commitButton
			// 
			this._commitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._commitButton.Enabled = false;
			this._commitButton.Image = global::Melbenex.Tam.UI.Properties.Resources.Commit;
			this._commitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._commitButton.Name = "_commitButton";
			this._commitButton.Size = new System.Drawing.Size(23, 22);
			this._commitButton.Text = "Commit";
			this._commitButton.ToolTipText = "Commit registers";
			this._commitButton.Click += new System.EventHandler(this.OnCommitButtonClick);
			// 
			// _revertButton
			// 
			this._revertButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._revertButton.Enabled = false;
			this._revertButton.Image = global::Melbenex.Tam.UI.Properties.Resources.Revert;
			this._revertButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._revertButton.Name = "_revertButton";
			this._revertButton.Size = new System.Drawing.Size(23, 22);
			this._revertButton.Text = "Revert";
			this._revertButton.ToolTipText = "Revert registers";
			this._revertButton.Click += new System.EventHandler(this.OnRevertButtonClick);
			// 
			// _nameLabel
			// 
			this._nameLabel.Name = "_nameLabel";
			this._nameLabel.Size = new System.Drawing.Size(0, 22);
			// 
			// _refreshTimer
			// 
			this._refreshTimer.Marshal = this;
			this._refreshTimer.DoWork += new System.EventHandler(this.OnRefreshTimerRead);
			this._refreshTimer.RunWorkerCompleted += new System.EventHandler(this.OnRefreshTimerView);
			// 
			// _gridView
			// 
			this._gridView.AllowUserToAddRows = false;
			this._gridView.AllowUserToDeleteRows = false;
			this._gridView.AllowUserToResizeRows = false;
			this._gridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._gridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._gridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			registerCol,
			this._actualCol,
			this._prepareCol,
			unitCol,
			descriptionCol});
			this._gridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this._gridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this._gridView.Location = new System.Drawing.Point(0, 0);
			this._gridView.Margin = new System.Windows.Forms.Padding(0);
			this._gridView.MultiSelect = false;
			this._gridView.Name = "_gridView";
			this._gridView.RowHeadersVisible = false;
			this._gridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._gridView.Size = new System.Drawing.Size(583, 273);
			this._gridView.TabIndex = 1;
			this._gridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridViewCellValueChanged);
			this._gridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridViewRowEnter);
			this._gridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.OnGridViewCellValidating);
			this._gridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnGridViewDataError);
			this._gridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridViewCellContentClick);
			// 
			// _actualCol
			// 
			this._actualCol.HeaderText = "Actual";
			this._actualCol.Name = "_actualCol";
			this._actualCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this._actualCol.ToolTipText = "The actual register value";
			// 
			// _prepareCol
			// 
			this._prepareCol.HeaderText = "Prepare";
			this._prepareCol.Name = "_prepareCol";
			this._prepareCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this._prepareCol.ToolTipText = "The prepare value of the register that will be taken over by a commit";
			// 
			// _descriptionLabel
			// 
			this._descriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._descriptionLabel.Location = new System.Drawing.Point(0, 0);
			this._descriptionLabel.Name = "_descriptionLabel";
			this._descriptionLabel.Size = new System.Drawing.Size(583, 41);
			this._descriptionLabel.TabIndex = 0;
			// 
			// _splitContainer
			// 
			this._splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this._splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this._splitContainer.Location = new System.Drawing.Point(0, 25);
			this._splitContainer.Margin = new System.Windows.Forms.Padding(0);
			this._splitContainer.Name = "_splitContainer";
			this._splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// _splitContainer.Panel1
			// 
			this._splitContainer.Panel1.Controls.Add(this._gridView);
			// 
			// _splitContainer.Panel2
			// 
			this._splitContainer.Panel2.Controls.Add(this._descriptionLabel);
			this._splitContainer.Size = new System.Drawing.Size(583, 318);
			this._splitContainer.SplitterDistance = 273;
			this._splitContainer.TabIndex = 2;
			this._splitContainer.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			// 
			// RegisterGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._splitContainer);
			this.Controls.Add(toolStrip);
			this.Name = "RegisterGrid";
			this.Size = new System.Drawing.Size(583, 343);
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
			this._splitContainer.Panel1.ResumeLayout(false);
			this._splitContainer.Panel2.ResumeLayout(false);
			this._splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Melbenex.Tam.UI.Forms.PauseButton _pauseButton;
		private System.Windows.Forms.ToolStripButton _commitButton;
		private System.Windows.Forms.ToolStripButton _revertButton;
		private System.Windows.Forms.ToolStripLabel _nameLabel;
		private Melbenex.Threading.MarshallingTimer _refreshTimer;
		private Melbenex.Windows.Forms.PerfectDataGridView _gridView;
		private System.Windows.Forms.Label _descriptionLabel;
		private System.Windows.Forms.SplitContainer _splitContainer;
		private System.Windows.Forms.ErrorProvider _errorProvider;
		private System.Windows.Forms.DataGridViewTextBoxColumn _actualCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn _prepareCol;
	}
}
