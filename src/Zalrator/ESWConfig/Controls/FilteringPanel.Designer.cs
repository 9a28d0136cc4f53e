namespace Zalrator.ESWConfig.Controls
{
    partial class FilteringPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tlpFiltering = new System.Windows.Forms.TableLayoutPanel();
            this.slbMacRules = new SelectionLabel();
            this.slbPortRules = new SelectionLabel();
            this.filteringTabControl = new ToplessTabControl();
            this.tabMacRules = new System.Windows.Forms.TabPage();
            this.scFiltering = new System.Windows.Forms.SplitContainer();
            this.gbListDestinationMacAddress = new System.Windows.Forms.GroupBox();
            this.tlpListDestinationMacAddress = new System.Windows.Forms.TableLayoutPanel();
            this.dgvDestinationMacAddress = new System.Windows.Forms.DataGridView();
            this.btnAddDestinationMacAddress = new System.Windows.Forms.Button();
            this.btnRemoveDestinationMacAddress = new System.Windows.Forms.Button();
            this.btnInsertMulticastIPAddress = new System.Windows.Forms.Button();
            this.gbTargetPorts = new System.Windows.Forms.GroupBox();
            this.dgvTargetPorts = new System.Windows.Forms.DataGridView();
            this.tabPortRules = new System.Windows.Forms.TabPage();
            this.tlpPortRules = new System.Windows.Forms.TableLayoutPanel();
            this.gpPortOutputFilter = new System.Windows.Forms.GroupBox();
            this.dgvPortOutputFilter = new System.Windows.Forms.DataGridView();
            this.tlpFiltering.SuspendLayout();
            this.filteringTabControl.SuspendLayout();
            this.tabMacRules.SuspendLayout();
            this.scFiltering.Panel1.SuspendLayout();
            this.scFiltering.Panel2.SuspendLayout();
            this.scFiltering.SuspendLayout();
            this.gbListDestinationMacAddress.SuspendLayout();
            this.tlpListDestinationMacAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationMacAddress)).BeginInit();
            this.gbTargetPorts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargetPorts)).BeginInit();
            this.tabPortRules.SuspendLayout();
            this.tlpPortRules.SuspendLayout();
            this.gpPortOutputFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortOutputFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpFiltering
            // 
            this.tlpFiltering.ColumnCount = 2;
            this.tlpFiltering.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.16122F));
            this.tlpFiltering.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 85.83878F));
            this.tlpFiltering.Controls.Add(this.slbMacRules, 0, 0);
            this.tlpFiltering.Controls.Add(this.slbPortRules, 1, 0);
            this.tlpFiltering.Controls.Add(this.filteringTabControl, 0, 1);
            this.tlpFiltering.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFiltering.Location = new System.Drawing.Point(0, 0);
            this.tlpFiltering.Name = "tlpFiltering";
            this.tlpFiltering.RowCount = 2;
            this.tlpFiltering.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.938272F));
            this.tlpFiltering.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 95.06173F));
            this.tlpFiltering.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFiltering.Size = new System.Drawing.Size(918, 648);
            this.tlpFiltering.TabIndex = 0;
            // 
            // slbMacRules
            // 
            this.slbMacRules.AutoSize = true;
            this.slbMacRules.BackColor = System.Drawing.Color.DimGray;
            this.slbMacRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slbMacRules.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.slbMacRules.ForeColor = System.Drawing.Color.Orange;
            this.slbMacRules.Location = new System.Drawing.Point(3, 0);
            this.slbMacRules.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.slbMacRules.Name = "slbMacRules";
            this.slbMacRules.Size = new System.Drawing.Size(126, 32);
            this.slbMacRules.State = SelectionLabel.SelectionState.selected;
            this.slbMacRules.TabIndex = 1;
            this.slbMacRules.Text = "MAC rules";
            this.slbMacRules.Click += new System.EventHandler(this.slbMacRules_Click);
            // 
            // slbPortRules
            // 
            this.slbPortRules.AutoSize = true;
            this.slbPortRules.BackColor = System.Drawing.Color.DimGray;
            this.slbPortRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slbPortRules.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.slbPortRules.ForeColor = System.Drawing.Color.White;
            this.slbPortRules.Location = new System.Drawing.Point(129, 0);
            this.slbPortRules.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.slbPortRules.Name = "slbPortRules";
            this.slbPortRules.Size = new System.Drawing.Size(786, 32);
            this.slbPortRules.State = SelectionLabel.SelectionState.unselected;
            this.slbPortRules.TabIndex = 2;
            this.slbPortRules.Text = "Output port rules";
            this.slbPortRules.Click += new System.EventHandler(this.slbPortRules_Click);
            // 
            // filteringTabControl
            // 
            this.tlpFiltering.SetColumnSpan(this.filteringTabControl, 2);
            this.filteringTabControl.Controls.Add(this.tabMacRules);
            this.filteringTabControl.Controls.Add(this.tabPortRules);
            this.filteringTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filteringTabControl.Location = new System.Drawing.Point(3, 35);
            this.filteringTabControl.Name = "filteringTabControl";
            this.filteringTabControl.SelectedIndex = 0;
            this.filteringTabControl.Size = new System.Drawing.Size(912, 610);
            this.filteringTabControl.TabIndex = 3;
            // 
            // tabMacRules
            // 
            this.tabMacRules.BackColor = System.Drawing.SystemColors.Control;
            this.tabMacRules.Controls.Add(this.scFiltering);
            this.tabMacRules.Location = new System.Drawing.Point(4, 22);
            this.tabMacRules.Name = "tabMacRules";
            this.tabMacRules.Padding = new System.Windows.Forms.Padding(3);
            this.tabMacRules.Size = new System.Drawing.Size(904, 584);
            this.tabMacRules.TabIndex = 0;
            this.tabMacRules.Text = "MAC rules";
            // 
            // scFiltering
            // 
            this.scFiltering.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scFiltering.Location = new System.Drawing.Point(3, 3);
            this.scFiltering.Name = "scFiltering";
            this.scFiltering.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scFiltering.Panel1
            // 
            this.scFiltering.Panel1.Controls.Add(this.gbListDestinationMacAddress);
            this.scFiltering.Panel1MinSize = 100;
            // 
            // scFiltering.Panel2
            // 
            this.scFiltering.Panel2.Controls.Add(this.gbTargetPorts);
            this.scFiltering.Panel2MinSize = 100;
            this.scFiltering.Size = new System.Drawing.Size(898, 578);
            this.scFiltering.SplitterDistance = 289;
            this.scFiltering.TabIndex = 1;
            // 
            // gbListDestinationMacAddress
            // 
            this.gbListDestinationMacAddress.Controls.Add(this.tlpListDestinationMacAddress);
            this.gbListDestinationMacAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbListDestinationMacAddress.Location = new System.Drawing.Point(0, 0);
            this.gbListDestinationMacAddress.Name = "gbListDestinationMacAddress";
            this.gbListDestinationMacAddress.Size = new System.Drawing.Size(898, 289);
            this.gbListDestinationMacAddress.TabIndex = 0;
            this.gbListDestinationMacAddress.TabStop = false;
            this.gbListDestinationMacAddress.Text = "List of MAC addresses";
            // 
            // tlpListDestinationMacAddress
            // 
            this.tlpListDestinationMacAddress.ColumnCount = 3;
            this.tlpListDestinationMacAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpListDestinationMacAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpListDestinationMacAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpListDestinationMacAddress.Controls.Add(this.dgvDestinationMacAddress, 0, 0);
            this.tlpListDestinationMacAddress.Controls.Add(this.btnAddDestinationMacAddress, 0, 1);
            this.tlpListDestinationMacAddress.Controls.Add(this.btnRemoveDestinationMacAddress, 1, 1);
            this.tlpListDestinationMacAddress.Controls.Add(this.btnInsertMulticastIPAddress, 2, 1);
            this.tlpListDestinationMacAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpListDestinationMacAddress.Location = new System.Drawing.Point(3, 16);
            this.tlpListDestinationMacAddress.Name = "tlpListDestinationMacAddress";
            this.tlpListDestinationMacAddress.RowCount = 2;
            this.tlpListDestinationMacAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpListDestinationMacAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpListDestinationMacAddress.Size = new System.Drawing.Size(892, 270);
            this.tlpListDestinationMacAddress.TabIndex = 1;
            // 
            // dgvDestinationMacAddress
            // 
            this.dgvDestinationMacAddress.AllowUserToAddRows = false;
            this.dgvDestinationMacAddress.AllowUserToDeleteRows = false;
            this.dgvDestinationMacAddress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tlpListDestinationMacAddress.SetColumnSpan(this.dgvDestinationMacAddress, 3);
            this.dgvDestinationMacAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDestinationMacAddress.Location = new System.Drawing.Point(3, 3);
            this.dgvDestinationMacAddress.MultiSelect = false;
            this.dgvDestinationMacAddress.Name = "dgvDestinationMacAddress";
            this.dgvDestinationMacAddress.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDestinationMacAddress.ShowCellToolTips = false;
            this.dgvDestinationMacAddress.ShowEditingIcon = false;
            this.dgvDestinationMacAddress.Size = new System.Drawing.Size(886, 234);
            this.dgvDestinationMacAddress.TabIndex = 0;
            this.dgvDestinationMacAddress.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDestinationMacAddress_CellMouseEnter);
            this.dgvDestinationMacAddress.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDestinationMacAddress_CellMouseLeave);
            this.dgvDestinationMacAddress.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDestinationMacAddress_CellValidated);
            this.dgvDestinationMacAddress.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvDestinationMacAddress_CellValidating);
            this.dgvDestinationMacAddress.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvDestinationMacAddress_CurrentCellDirtyStateChanged);
            this.dgvDestinationMacAddress.SelectionChanged += new System.EventHandler(this.dgvDestinationMacAddress_SelectionChanged);
            // 
            // btnAddDestinationMacAddress
            // 
            this.btnAddDestinationMacAddress.Location = new System.Drawing.Point(3, 243);
            this.btnAddDestinationMacAddress.Name = "btnAddDestinationMacAddress";
            this.btnAddDestinationMacAddress.Size = new System.Drawing.Size(75, 23);
            this.btnAddDestinationMacAddress.TabIndex = 1;
            this.btnAddDestinationMacAddress.Text = "Add";
            this.btnAddDestinationMacAddress.UseVisualStyleBackColor = true;
            this.btnAddDestinationMacAddress.Click += new System.EventHandler(this.btnAddDestinationMacAddress_Click);
            // 
            // btnRemoveDestinationMacAddress
            // 
            this.btnRemoveDestinationMacAddress.Location = new System.Drawing.Point(93, 243);
            this.btnRemoveDestinationMacAddress.Name = "btnRemoveDestinationMacAddress";
            this.btnRemoveDestinationMacAddress.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveDestinationMacAddress.TabIndex = 2;
            this.btnRemoveDestinationMacAddress.Text = "Remove";
            this.btnRemoveDestinationMacAddress.UseVisualStyleBackColor = true;
            this.btnRemoveDestinationMacAddress.Click += new System.EventHandler(this.btnRemoveDestinationMacAddress_Click);
            // 
            // btnInsertMulticastIPAddress
            // 
            this.btnInsertMulticastIPAddress.Location = new System.Drawing.Point(183, 243);
            this.btnInsertMulticastIPAddress.Name = "btnInsertMulticastIPAddress";
            this.btnInsertMulticastIPAddress.Size = new System.Drawing.Size(145, 23);
            this.btnInsertMulticastIPAddress.TabIndex = 3;
            this.btnInsertMulticastIPAddress.Text = "Insert multicast IP address";
            this.btnInsertMulticastIPAddress.UseVisualStyleBackColor = true;
            this.btnInsertMulticastIPAddress.Click += new System.EventHandler(this.btnInsertMulticastIPAddress_Click);
            // 
            // gbTargetPorts
            // 
            this.gbTargetPorts.Controls.Add(this.dgvTargetPorts);
            this.gbTargetPorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTargetPorts.Location = new System.Drawing.Point(0, 0);
            this.gbTargetPorts.Name = "gbTargetPorts";
            this.gbTargetPorts.Size = new System.Drawing.Size(898, 285);
            this.gbTargetPorts.TabIndex = 1;
            this.gbTargetPorts.TabStop = false;
            this.gbTargetPorts.Text = "Destination ports";
            // 
            // dgvTargetPorts
            // 
            this.dgvTargetPorts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTargetPorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTargetPorts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTargetPorts.Location = new System.Drawing.Point(3, 16);
            this.dgvTargetPorts.Name = "dgvTargetPorts";
            this.dgvTargetPorts.Size = new System.Drawing.Size(892, 266);
            this.dgvTargetPorts.TabIndex = 0;
            this.dgvTargetPorts.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvTargetPorts_CurrentCellDirtyStateChanged);
            // 
            // tabPortRules
            // 
            this.tabPortRules.BackColor = System.Drawing.SystemColors.Control;
            this.tabPortRules.Controls.Add(this.tlpPortRules);
            this.tabPortRules.Location = new System.Drawing.Point(4, 22);
            this.tabPortRules.Name = "tabPortRules";
            this.tabPortRules.Padding = new System.Windows.Forms.Padding(3);
            this.tabPortRules.Size = new System.Drawing.Size(904, 584);
            this.tabPortRules.TabIndex = 1;
            this.tabPortRules.Text = "Port rules";
            // 
            // tlpPortRules
            // 
            this.tlpPortRules.ColumnCount = 2;
            this.tlpPortRules.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPortRules.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPortRules.Controls.Add(this.gpPortOutputFilter, 0, 0);
            this.tlpPortRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPortRules.Location = new System.Drawing.Point(3, 3);
            this.tlpPortRules.Name = "tlpPortRules";
            this.tlpPortRules.RowCount = 2;
            this.tlpPortRules.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 97.05882F));
            this.tlpPortRules.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.941176F));
            this.tlpPortRules.Size = new System.Drawing.Size(898, 578);
            this.tlpPortRules.TabIndex = 0;
            // 
            // gpPortOutputFilter
            // 
            this.tlpPortRules.SetColumnSpan(this.gpPortOutputFilter, 2);
            this.gpPortOutputFilter.Controls.Add(this.dgvPortOutputFilter);
            this.gpPortOutputFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpPortOutputFilter.Location = new System.Drawing.Point(3, 3);
            this.gpPortOutputFilter.Name = "gpPortOutputFilter";
            this.gpPortOutputFilter.Size = new System.Drawing.Size(892, 554);
            this.gpPortOutputFilter.TabIndex = 0;
            this.gpPortOutputFilter.TabStop = false;
            this.gpPortOutputFilter.Text = "List of ports output filter ";
            // 
            // dgvPortOutputFilter
            // 
            this.dgvPortOutputFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPortOutputFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPortOutputFilter.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPortOutputFilter.Location = new System.Drawing.Point(3, 16);
            this.dgvPortOutputFilter.Name = "dgvPortOutputFilter";
            this.dgvPortOutputFilter.Size = new System.Drawing.Size(886, 535);
            this.dgvPortOutputFilter.TabIndex = 0;
            this.dgvPortOutputFilter.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvPortOutputFilter_CurrentCellDirtyStateChanged);
            // 
            // FilteringPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpFiltering);
            this.Name = "FilteringPanel";
            this.Size = new System.Drawing.Size(918, 648);
            this.tlpFiltering.ResumeLayout(false);
            this.tlpFiltering.PerformLayout();
            this.filteringTabControl.ResumeLayout(false);
            this.tabMacRules.ResumeLayout(false);
            this.scFiltering.Panel1.ResumeLayout(false);
            this.scFiltering.Panel2.ResumeLayout(false);
            this.scFiltering.ResumeLayout(false);
            this.gbListDestinationMacAddress.ResumeLayout(false);
            this.tlpListDestinationMacAddress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinationMacAddress)).EndInit();
            this.gbTargetPorts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargetPorts)).EndInit();
            this.tabPortRules.ResumeLayout(false);
            this.tlpPortRules.ResumeLayout(false);
            this.gpPortOutputFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortOutputFilter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpFiltering;
        private SelectionLabel slbMacRules;
        private SelectionLabel slbPortRules;
        private ToplessTabControl filteringTabControl;
        private System.Windows.Forms.TabPage tabMacRules;
        private System.Windows.Forms.TabPage tabPortRules;
        private System.Windows.Forms.GroupBox gbListDestinationMacAddress;
        private System.Windows.Forms.GroupBox gbTargetPorts;
        private System.Windows.Forms.DataGridView dgvTargetPorts;
        private System.Windows.Forms.TableLayoutPanel tlpListDestinationMacAddress;
        private System.Windows.Forms.DataGridView dgvDestinationMacAddress;
        private System.Windows.Forms.Button btnAddDestinationMacAddress;
        private System.Windows.Forms.Button btnRemoveDestinationMacAddress;
        private System.Windows.Forms.TableLayoutPanel tlpPortRules;
        private System.Windows.Forms.GroupBox gpPortOutputFilter;
        private System.Windows.Forms.DataGridView dgvPortOutputFilter;
        private System.Windows.Forms.SplitContainer scFiltering;
        private System.Windows.Forms.Button btnInsertMulticastIPAddress;
    }
}
