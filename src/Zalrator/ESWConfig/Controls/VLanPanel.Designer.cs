namespace Zalrator.ESWConfig.Controls
{
	partial class VLanPanel
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.tlpVLan = new System.Windows.Forms.TableLayoutPanel();
			this.vLanTabControl = new ToplessTabControl();
			this.tabVlan = new System.Windows.Forms.TabPage();
			this.tlpVlans = new System.Windows.Forms.TableLayoutPanel();
			this.scVLans = new System.Windows.Forms.SplitContainer();
			this.gbList = new System.Windows.Forms.GroupBox();
			this.tlpList = new System.Windows.Forms.TableLayoutPanel();
			this.dgvVLans = new System.Windows.Forms.DataGridView();
			this.btnAddVLan = new System.Windows.Forms.Button();
			this.btnRemoveVLan = new System.Windows.Forms.Button();
			this.gbDetails = new System.Windows.Forms.GroupBox();
			this.tlpDetails = new System.Windows.Forms.TableLayoutPanel();
			this.gbPorts = new System.Windows.Forms.GroupBox();
			this.dgvDetails = new System.Windows.Forms.DataGridView();
			this.tabPorts = new System.Windows.Forms.TabPage();
			this.tlpPorts = new System.Windows.Forms.TableLayoutPanel();
			this.scPorts = new System.Windows.Forms.SplitContainer();
			this.gbListOfPorts = new System.Windows.Forms.GroupBox();
			this.dgvPorts = new System.Windows.Forms.DataGridView();
			this.gbListOfLinkedVLans = new System.Windows.Forms.GroupBox();
			this.dgvLinkedVLans = new System.Windows.Forms.DataGridView();
			this.slbVLan = new SelectionLabel();
			this.slbPorts = new SelectionLabel();
			this.tlpVLan.SuspendLayout();
			this.vLanTabControl.SuspendLayout();
			this.tabVlan.SuspendLayout();
			this.tlpVlans.SuspendLayout();
			this.scVLans.Panel1.SuspendLayout();
			this.scVLans.Panel2.SuspendLayout();
			this.scVLans.SuspendLayout();
			this.gbList.SuspendLayout();
			this.tlpList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvVLans)).BeginInit();
			this.gbDetails.SuspendLayout();
			this.tlpDetails.SuspendLayout();
			this.gbPorts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).BeginInit();
			this.tabPorts.SuspendLayout();
			this.tlpPorts.SuspendLayout();
			this.scPorts.Panel1.SuspendLayout();
			this.scPorts.Panel2.SuspendLayout();
			this.scPorts.SuspendLayout();
			this.gbListOfPorts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvPorts)).BeginInit();
			this.gbListOfLinkedVLans.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvLinkedVLans)).BeginInit();
			this.SuspendLayout();
			// 
			// tlpVLan
			// 
			this.tlpVLan.ColumnCount = 2;
			this.tlpVLan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.75776F));
			this.tlpVLan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 81.24223F));
			this.tlpVLan.Controls.Add(this.vLanTabControl, 0, 1);
			this.tlpVLan.Controls.Add(this.slbVLan, 0, 0);
			this.tlpVLan.Controls.Add(this.slbPorts, 1, 0);
			this.tlpVLan.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpVLan.Location = new System.Drawing.Point(0, 0);
			this.tlpVLan.Name = "tlpVLan";
			this.tlpVLan.RowCount = 2;
			this.tlpVLan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.556355F));
			this.tlpVLan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 95.44364F));
			this.tlpVLan.Size = new System.Drawing.Size(927, 634);
			this.tlpVLan.TabIndex = 0;
			// 
			// vLanTabControl
			// 
			this.tlpVLan.SetColumnSpan(this.vLanTabControl, 2);
			this.vLanTabControl.Controls.Add(this.tabVlan);
			this.vLanTabControl.Controls.Add(this.tabPorts);
			this.vLanTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vLanTabControl.Location = new System.Drawing.Point(3, 31);
			this.vLanTabControl.Name = "vLanTabControl";
			this.vLanTabControl.SelectedIndex = 0;
			this.vLanTabControl.Size = new System.Drawing.Size(921, 600);
			this.vLanTabControl.TabIndex = 0;
			// 
			// tabVlan
			// 
			this.tabVlan.BackColor = System.Drawing.SystemColors.Control;
			this.tabVlan.Controls.Add(this.tlpVlans);
			this.tabVlan.Location = new System.Drawing.Point(4, 22);
			this.tabVlan.Name = "tabVlan";
			this.tabVlan.Padding = new System.Windows.Forms.Padding(3);
			this.tabVlan.Size = new System.Drawing.Size(913, 574);
			this.tabVlan.TabIndex = 0;
			this.tabVlan.Text = "VLAN";
			// 
			// tlpVlans
			// 
			this.tlpVlans.ColumnCount = 2;
			this.tlpVlans.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpVlans.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpVlans.Controls.Add(this.scVLans, 0, 0);
			this.tlpVlans.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpVlans.Location = new System.Drawing.Point(3, 3);
			this.tlpVlans.Name = "tlpVlans";
			this.tlpVlans.RowCount = 2;
			this.tlpVlans.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.11972F));
			this.tlpVlans.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.88028F));
			this.tlpVlans.Size = new System.Drawing.Size(907, 568);
			this.tlpVlans.TabIndex = 0;
			// 
			// scVLans
			// 
			this.tlpVlans.SetColumnSpan(this.scVLans, 2);
			this.scVLans.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scVLans.Location = new System.Drawing.Point(3, 3);
			this.scVLans.Name = "scVLans";
			this.scVLans.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// scVLans.Panel1
			// 
			this.scVLans.Panel1.Controls.Add(this.gbList);
			this.scVLans.Panel1MinSize = 100;
			// 
			// scVLans.Panel2
			// 
			this.scVLans.Panel2.Controls.Add(this.gbDetails);
			this.scVLans.Panel2MinSize = 100;
			this.tlpVlans.SetRowSpan(this.scVLans, 2);
			this.scVLans.Size = new System.Drawing.Size(901, 562);
			this.scVLans.SplitterDistance = 216;
			this.scVLans.TabIndex = 1;
			// 
			// gbList
			// 
			this.gbList.Controls.Add(this.tlpList);
			this.gbList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbList.Location = new System.Drawing.Point(0, 0);
			this.gbList.Name = "gbList";
			this.gbList.Size = new System.Drawing.Size(901, 216);
			this.gbList.TabIndex = 1;
			this.gbList.TabStop = false;
			this.gbList.Text = "List of VLANs";
			// 
			// tlpList
			// 
			this.tlpList.ColumnCount = 2;
			this.tlpList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tlpList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpList.Controls.Add(this.dgvVLans, 0, 0);
			this.tlpList.Controls.Add(this.btnAddVLan, 0, 1);
			this.tlpList.Controls.Add(this.btnRemoveVLan, 1, 1);
			this.tlpList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpList.Location = new System.Drawing.Point(3, 16);
			this.tlpList.Name = "tlpList";
			this.tlpList.RowCount = 2;
			this.tlpList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tlpList.Size = new System.Drawing.Size(895, 197);
			this.tlpList.TabIndex = 0;
			// 
			// dgvVLans
			// 
			this.dgvVLans.AllowUserToAddRows = false;
			this.dgvVLans.AllowUserToDeleteRows = false;
			this.dgvVLans.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.tlpList.SetColumnSpan(this.dgvVLans, 2);
			this.dgvVLans.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvVLans.Location = new System.Drawing.Point(3, 3);
			this.dgvVLans.MultiSelect = false;
			this.dgvVLans.Name = "dgvVLans";
			this.dgvVLans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvVLans.ShowEditingIcon = false;
			this.dgvVLans.Size = new System.Drawing.Size(889, 161);
			this.dgvVLans.TabIndex = 0;
			this.dgvVLans.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVLans_CellValidated);
			this.dgvVLans.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvVLans_CellValidating);
			this.dgvVLans.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvVLans_CurrentCellDirtyStateChanged);
			this.dgvVLans.SelectionChanged += new System.EventHandler(this.dgvVLans_SelectionChanged);
			// 
			// btnAddVLan
			// 
			this.btnAddVLan.Location = new System.Drawing.Point(3, 170);
			this.btnAddVLan.Name = "btnAddVLan";
			this.btnAddVLan.Size = new System.Drawing.Size(75, 23);
			this.btnAddVLan.TabIndex = 1;
			this.btnAddVLan.Text = "Add";
			this.btnAddVLan.UseVisualStyleBackColor = true;
			this.btnAddVLan.Click += new System.EventHandler(this.btnAddVLan_Click);
			// 
			// btnRemoveVLan
			// 
			this.btnRemoveVLan.Location = new System.Drawing.Point(93, 170);
			this.btnRemoveVLan.Name = "btnRemoveVLan";
			this.btnRemoveVLan.Size = new System.Drawing.Size(75, 23);
			this.btnRemoveVLan.TabIndex = 2;
			this.btnRemoveVLan.Text = "Remove";
			this.btnRemoveVLan.UseVisualStyleBackColor = true;
			this.btnRemoveVLan.Click += new System.EventHandler(this.btnRemoveVLan_Click);
			// 
			// gbDetails
			// 
			this.gbDetails.Controls.Add(this.tlpDetails);
			this.gbDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbDetails.Location = new System.Drawing.Point(0, 0);
			this.gbDetails.Name = "gbDetails";
			this.gbDetails.Size = new System.Drawing.Size(901, 342);
			this.gbDetails.TabIndex = 0;
			this.gbDetails.TabStop = false;
			this.gbDetails.Text = "Details";
			// 
			// tlpDetails
			// 
			this.tlpDetails.ColumnCount = 4;
			this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.09969F));
			this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.808691F));
			this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.09162F));
			this.tlpDetails.Controls.Add(this.gbPorts, 0, 0);
			this.tlpDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpDetails.Location = new System.Drawing.Point(3, 16);
			this.tlpDetails.Name = "tlpDetails";
			this.tlpDetails.RowCount = 3;
			this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.tlpDetails.Size = new System.Drawing.Size(895, 323);
			this.tlpDetails.TabIndex = 0;
			// 
			// gbPorts
			// 
			this.tlpDetails.SetColumnSpan(this.gbPorts, 4);
			this.gbPorts.Controls.Add(this.dgvDetails);
			this.gbPorts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbPorts.Location = new System.Drawing.Point(3, 3);
			this.gbPorts.Name = "gbPorts";
			this.tlpDetails.SetRowSpan(this.gbPorts, 3);
			this.gbPorts.Size = new System.Drawing.Size(889, 317);
			this.gbPorts.TabIndex = 6;
			this.gbPorts.TabStop = false;
			this.gbPorts.Text = "Ports";
			// 
			// dgvDetails
			// 
			this.dgvDetails.AllowUserToAddRows = false;
			this.dgvDetails.AllowUserToDeleteRows = false;
			this.dgvDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvDetails.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgvDetails.Location = new System.Drawing.Point(3, 16);
			this.dgvDetails.Name = "dgvDetails";
			this.dgvDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvDetails.ShowEditingIcon = false;
			this.dgvDetails.Size = new System.Drawing.Size(883, 298);
			this.dgvDetails.TabIndex = 5;
			this.dgvDetails.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetails_CellValueChanged);
			this.dgvDetails.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvDetails_CurrentCellDirtyStateChanged);
			// 
			// tabPorts
			// 
			this.tabPorts.BackColor = System.Drawing.SystemColors.Control;
			this.tabPorts.Controls.Add(this.tlpPorts);
			this.tabPorts.Location = new System.Drawing.Point(4, 22);
			this.tabPorts.Name = "tabPorts";
			this.tabPorts.Padding = new System.Windows.Forms.Padding(3);
			this.tabPorts.Size = new System.Drawing.Size(913, 574);
			this.tabPorts.TabIndex = 1;
			this.tabPorts.Text = "Ports";
			// 
			// tlpPorts
			// 
			this.tlpPorts.ColumnCount = 2;
			this.tlpPorts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.49614F));
			this.tlpPorts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.50386F));
			this.tlpPorts.Controls.Add(this.scPorts, 0, 0);
			this.tlpPorts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpPorts.Location = new System.Drawing.Point(3, 3);
			this.tlpPorts.Name = "tlpPorts";
			this.tlpPorts.RowCount = 3;
			this.tlpPorts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85F));
			this.tlpPorts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
			this.tlpPorts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tlpPorts.Size = new System.Drawing.Size(907, 568);
			this.tlpPorts.TabIndex = 0;
			// 
			// scPorts
			// 
			this.tlpPorts.SetColumnSpan(this.scPorts, 2);
			this.scPorts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scPorts.Location = new System.Drawing.Point(3, 3);
			this.scPorts.Name = "scPorts";
			this.scPorts.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// scPorts.Panel1
			// 
			this.scPorts.Panel1.Controls.Add(this.gbListOfPorts);
			// 
			// scPorts.Panel2
			// 
			this.scPorts.Panel2.Controls.Add(this.gbListOfLinkedVLans);
			this.tlpPorts.SetRowSpan(this.scPorts, 3);
			this.scPorts.Size = new System.Drawing.Size(901, 562);
			this.scPorts.SplitterDistance = 298;
			this.scPorts.TabIndex = 4;
			// 
			// gbListOfPorts
			// 
			this.gbListOfPorts.Controls.Add(this.dgvPorts);
			this.gbListOfPorts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbListOfPorts.Location = new System.Drawing.Point(0, 0);
			this.gbListOfPorts.Name = "gbListOfPorts";
			this.gbListOfPorts.Size = new System.Drawing.Size(901, 298);
			this.gbListOfPorts.TabIndex = 1;
			this.gbListOfPorts.TabStop = false;
			this.gbListOfPorts.Text = "List of ports";
			// 
			// dgvPorts
			// 
			this.dgvPorts.AllowUserToAddRows = false;
			this.dgvPorts.AllowUserToDeleteRows = false;
			this.dgvPorts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvPorts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvPorts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgvPorts.Location = new System.Drawing.Point(3, 16);
			this.dgvPorts.Name = "dgvPorts";
			this.dgvPorts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvPorts.ShowEditingIcon = false;
			this.dgvPorts.Size = new System.Drawing.Size(895, 279);
			this.dgvPorts.TabIndex = 0;
			this.dgvPorts.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvPorts_CurrentCellDirtyStateChanged);
			this.dgvPorts.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvPorts_DataError);
			this.dgvPorts.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvPorts_EditingControlShowing);
			this.dgvPorts.SelectionChanged += new System.EventHandler(this.dgvPorts_SelectionChanged);
			// 
			// gbListOfLinkedVLans
			// 
			this.gbListOfLinkedVLans.Controls.Add(this.dgvLinkedVLans);
			this.gbListOfLinkedVLans.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbListOfLinkedVLans.Location = new System.Drawing.Point(0, 0);
			this.gbListOfLinkedVLans.Name = "gbListOfLinkedVLans";
			this.gbListOfLinkedVLans.Size = new System.Drawing.Size(901, 260);
			this.gbListOfLinkedVLans.TabIndex = 0;
			this.gbListOfLinkedVLans.TabStop = false;
			this.gbListOfLinkedVLans.Text = "Linked VLANs";
			// 
			// dgvLinkedVLans
			// 
			this.dgvLinkedVLans.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvLinkedVLans.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvLinkedVLans.Location = new System.Drawing.Point(3, 16);
			this.dgvLinkedVLans.Name = "dgvLinkedVLans";
			this.dgvLinkedVLans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvLinkedVLans.ShowEditingIcon = false;
			this.dgvLinkedVLans.Size = new System.Drawing.Size(895, 241);
			this.dgvLinkedVLans.TabIndex = 0;
			// 
			// slbVLan
			// 
			this.slbVLan.AutoSize = true;
			this.slbVLan.BackColor = System.Drawing.Color.DimGray;
			this.slbVLan.Dock = System.Windows.Forms.DockStyle.Fill;
			this.slbVLan.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.slbVLan.ForeColor = System.Drawing.Color.Orange;
			this.slbVLan.Location = new System.Drawing.Point(3, 0);
			this.slbVLan.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.slbVLan.Name = "slbVLan";
			this.slbVLan.Size = new System.Drawing.Size(170, 28);
			this.slbVLan.State = SelectionLabel.SelectionState.selected;
			this.slbVLan.TabIndex = 1;
			this.slbVLan.Text = "VLAN";
			this.slbVLan.Click += new System.EventHandler(this.slbVLan_Click);
			// 
			// slbPorts
			// 
			this.slbPorts.AutoSize = true;
			this.slbPorts.BackColor = System.Drawing.Color.DimGray;
			this.slbPorts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.slbPorts.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.slbPorts.ForeColor = System.Drawing.Color.White;
			this.slbPorts.Location = new System.Drawing.Point(173, 0);
			this.slbPorts.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.slbPorts.Name = "slbPorts";
			this.slbPorts.Size = new System.Drawing.Size(751, 28);
			this.slbPorts.State = SelectionLabel.SelectionState.unselected;
			this.slbPorts.TabIndex = 2;
			this.slbPorts.Text = "Input port settings";
			this.slbPorts.Click += new System.EventHandler(this.slbPorts_Click);
			// 
			// VLanPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tlpVLan);
			this.Name = "VLanPanel";
			this.Size = new System.Drawing.Size(927, 634);
			this.tlpVLan.ResumeLayout(false);
			this.tlpVLan.PerformLayout();
			this.vLanTabControl.ResumeLayout(false);
			this.tabVlan.ResumeLayout(false);
			this.tlpVlans.ResumeLayout(false);
			this.scVLans.Panel1.ResumeLayout(false);
			this.scVLans.Panel2.ResumeLayout(false);
			this.scVLans.ResumeLayout(false);
			this.gbList.ResumeLayout(false);
			this.tlpList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvVLans)).EndInit();
			this.gbDetails.ResumeLayout(false);
			this.tlpDetails.ResumeLayout(false);
			this.gbPorts.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).EndInit();
			this.tabPorts.ResumeLayout(false);
			this.tlpPorts.ResumeLayout(false);
			this.scPorts.Panel1.ResumeLayout(false);
			this.scPorts.Panel2.ResumeLayout(false);
			this.scPorts.ResumeLayout(false);
			this.gbListOfPorts.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvPorts)).EndInit();
			this.gbListOfLinkedVLans.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvLinkedVLans)).EndInit();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.TableLayoutPanel tlpVLan;
		private ToplessTabControl vLanTabControl;
		private System.Windows.Forms.TabPage tabVlan;
		private System.Windows.Forms.TabPage tabPorts;
		private SelectionLabel slbVLan;
		private SelectionLabel slbPorts;
		private System.Windows.Forms.TableLayoutPanel tlpVlans;
		private System.Windows.Forms.GroupBox gbDetails;
		private System.Windows.Forms.GroupBox gbList;
		private System.Windows.Forms.TableLayoutPanel tlpDetails;
		private System.Windows.Forms.TableLayoutPanel tlpList;
		private System.Windows.Forms.DataGridView dgvVLans;
		private System.Windows.Forms.Button btnAddVLan;
		private System.Windows.Forms.Button btnRemoveVLan;
		private System.Windows.Forms.DataGridView dgvDetails;
		private System.Windows.Forms.TableLayoutPanel tlpPorts;
		private System.Windows.Forms.DataGridView dgvPorts;
		private System.Windows.Forms.GroupBox gbListOfPorts;
		private System.Windows.Forms.GroupBox gbPorts;
		private System.Windows.Forms.SplitContainer scVLans;
		private System.Windows.Forms.SplitContainer scPorts;
		private System.Windows.Forms.GroupBox gbListOfLinkedVLans;
		private System.Windows.Forms.DataGridView dgvLinkedVLans;
	}
}
