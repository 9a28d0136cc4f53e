namespace Zalrator.ESWConfig.Controls
{
    partial class TrunkingPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpVlans = new System.Windows.Forms.TableLayoutPanel();
            this.scTrunking = new System.Windows.Forms.SplitContainer();
            this.gbTrubkGroupList = new System.Windows.Forms.GroupBox();
            this.tlpList = new System.Windows.Forms.TableLayoutPanel();
            this.dgvTrunks = new System.Windows.Forms.DataGridView();
            this.btnAddTrunkGroups = new System.Windows.Forms.Button();
            this.btnRemoveTrunkGroups = new System.Windows.Forms.Button();
            this.gbPorts = new System.Windows.Forms.GroupBox();
            this.dgvPorts = new System.Windows.Forms.DataGridView();
            this.tlpVlans.SuspendLayout();
            this.scTrunking.Panel1.SuspendLayout();
            this.scTrunking.Panel2.SuspendLayout();
            this.scTrunking.SuspendLayout();
            this.gbTrubkGroupList.SuspendLayout();
            this.tlpList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrunks)).BeginInit();
            this.gbPorts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPorts)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpVlans
            // 
            this.tlpVlans.ColumnCount = 2;
            this.tlpVlans.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpVlans.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpVlans.Controls.Add(this.scTrunking, 0, 0);
            this.tlpVlans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpVlans.Location = new System.Drawing.Point(0, 0);
            this.tlpVlans.Name = "tlpVlans";
            this.tlpVlans.RowCount = 2;
            this.tlpVlans.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.11972F));
            this.tlpVlans.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.88028F));
            this.tlpVlans.Size = new System.Drawing.Size(873, 629);
            this.tlpVlans.TabIndex = 1;
            // 
            // scTrunking
            // 
            this.tlpVlans.SetColumnSpan(this.scTrunking, 2);
            this.scTrunking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTrunking.Location = new System.Drawing.Point(3, 3);
            this.scTrunking.Name = "scTrunking";
            this.scTrunking.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scTrunking.Panel1
            // 
            this.scTrunking.Panel1.Controls.Add(this.gbTrubkGroupList);
            this.scTrunking.Panel1MinSize = 100;
            // 
            // scTrunking.Panel2
            // 
            this.scTrunking.Panel2.Controls.Add(this.gbPorts);
            this.scTrunking.Panel2MinSize = 100;
            this.tlpVlans.SetRowSpan(this.scTrunking, 2);
            this.scTrunking.Size = new System.Drawing.Size(867, 623);
            this.scTrunking.SplitterDistance = 238;
            this.scTrunking.TabIndex = 1;
            // 
            // gbTrubkGroupList
            // 
            this.gbTrubkGroupList.Controls.Add(this.tlpList);
            this.gbTrubkGroupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTrubkGroupList.Location = new System.Drawing.Point(0, 0);
            this.gbTrubkGroupList.Name = "gbTrubkGroupList";
            this.gbTrubkGroupList.Size = new System.Drawing.Size(867, 238);
            this.gbTrubkGroupList.TabIndex = 1;
            this.gbTrubkGroupList.TabStop = false;
            this.gbTrubkGroupList.Text = "List of trunks";
            // 
            // tlpList
            // 
            this.tlpList.ColumnCount = 2;
            this.tlpList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpList.Controls.Add(this.dgvTrunks, 0, 0);
            this.tlpList.Controls.Add(this.btnAddTrunkGroups, 0, 1);
            this.tlpList.Controls.Add(this.btnRemoveTrunkGroups, 1, 1);
            this.tlpList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpList.Location = new System.Drawing.Point(3, 16);
            this.tlpList.Name = "tlpList";
            this.tlpList.RowCount = 2;
            this.tlpList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpList.Size = new System.Drawing.Size(861, 219);
            this.tlpList.TabIndex = 0;
            // 
            // dgvTrunks
            // 
            this.dgvTrunks.AllowUserToAddRows = false;
            this.dgvTrunks.AllowUserToDeleteRows = false;
            this.dgvTrunks.AllowUserToResizeRows = false;
            this.dgvTrunks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tlpList.SetColumnSpan(this.dgvTrunks, 2);
            this.dgvTrunks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTrunks.Location = new System.Drawing.Point(3, 3);
            this.dgvTrunks.MultiSelect = false;
            this.dgvTrunks.Name = "dgvTrunks";
            this.dgvTrunks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTrunks.ShowEditingIcon = false;
            this.dgvTrunks.Size = new System.Drawing.Size(855, 183);
            this.dgvTrunks.TabIndex = 0;
            this.dgvTrunks.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTrunks_CellValidated);
            this.dgvTrunks.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvTrunks_CellValidating);
            this.dgvTrunks.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvTrunks_CurrentCellDirtyStateChanged);
            this.dgvTrunks.SelectionChanged += new System.EventHandler(this.dgvTrunks_SelectionChanged);
            // 
            // btnAddTrunkGroups
            // 
            this.btnAddTrunkGroups.Location = new System.Drawing.Point(3, 192);
            this.btnAddTrunkGroups.Name = "btnAddTrunkGroups";
            this.btnAddTrunkGroups.Size = new System.Drawing.Size(75, 23);
            this.btnAddTrunkGroups.TabIndex = 1;
            this.btnAddTrunkGroups.Text = "Add";
            this.btnAddTrunkGroups.UseVisualStyleBackColor = true;
            this.btnAddTrunkGroups.Click += new System.EventHandler(this.btnAddTrunkGroups_Click);
            // 
            // btnRemoveTrunkGroups
            // 
            this.btnRemoveTrunkGroups.Location = new System.Drawing.Point(93, 192);
            this.btnRemoveTrunkGroups.Name = "btnRemoveTrunkGroups";
            this.btnRemoveTrunkGroups.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveTrunkGroups.TabIndex = 2;
            this.btnRemoveTrunkGroups.Text = "Remove";
            this.btnRemoveTrunkGroups.UseVisualStyleBackColor = true;
            this.btnRemoveTrunkGroups.Click += new System.EventHandler(this.btnRemoveTrunkGroups_Click);
            // 
            // gbPorts
            // 
            this.gbPorts.Controls.Add(this.dgvPorts);
            this.gbPorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPorts.Location = new System.Drawing.Point(0, 0);
            this.gbPorts.Name = "gbPorts";
            this.gbPorts.Size = new System.Drawing.Size(867, 381);
            this.gbPorts.TabIndex = 6;
            this.gbPorts.TabStop = false;
            this.gbPorts.Text = "Ports";
            // 
            // dgvPorts
            // 
            this.dgvPorts.AllowUserToAddRows = false;
            this.dgvPorts.AllowUserToDeleteRows = false;
            this.dgvPorts.AllowUserToResizeRows = false;
            this.dgvPorts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPorts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPorts.Location = new System.Drawing.Point(3, 16);
            this.dgvPorts.Name = "dgvPorts";
            this.dgvPorts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPorts.ShowEditingIcon = false;
            this.dgvPorts.Size = new System.Drawing.Size(861, 362);
            this.dgvPorts.TabIndex = 5;
            this.dgvPorts.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPorts_CellValueChanged);
            this.dgvPorts.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvPorts_CurrentCellDirtyStateChanged);
            // 
            // TrunkingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpVlans);
            this.Name = "TrunkingPanel";
            this.Size = new System.Drawing.Size(873, 629);
            this.tlpVlans.ResumeLayout(false);
            this.scTrunking.Panel1.ResumeLayout(false);
            this.scTrunking.Panel2.ResumeLayout(false);
            this.scTrunking.ResumeLayout(false);
            this.gbTrubkGroupList.ResumeLayout(false);
            this.tlpList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrunks)).EndInit();
            this.gbPorts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPorts)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpVlans;
        private System.Windows.Forms.SplitContainer scTrunking;
        private System.Windows.Forms.GroupBox gbTrubkGroupList;
        private System.Windows.Forms.TableLayoutPanel tlpList;
        private System.Windows.Forms.DataGridView dgvTrunks;
        private System.Windows.Forms.Button btnAddTrunkGroups;
        private System.Windows.Forms.Button btnRemoveTrunkGroups;
        private System.Windows.Forms.GroupBox gbPorts;
        private System.Windows.Forms.DataGridView dgvPorts;
    }
}
