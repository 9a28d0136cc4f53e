namespace Zalrator.ESWConfig.Controls
{
    partial class PortControlPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose (bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent ()
        {
            this.tlpPortControl = new System.Windows.Forms.TableLayoutPanel();
            this.gpbPortControl = new System.Windows.Forms.GroupBox();
            this.dgvPortControl = new System.Windows.Forms.DataGridView();
            this.gpbPortControlDefault = new System.Windows.Forms.GroupBox();
            this.tlpPortControlDefault = new System.Windows.Forms.TableLayoutPanel();
            this.chbAutonegotiation10m = new System.Windows.Forms.CheckBox();
            this.chbAutonegotiation100m = new System.Windows.Forms.CheckBox();
            this.lblDefaultPortControl = new System.Windows.Forms.Label();
            this.cbLinkConfigurationDefault = new System.Windows.Forms.ComboBox();
            this.chbAutonegotiation1g = new System.Windows.Forms.CheckBox();
            this.tlpPortControl.SuspendLayout();
            this.gpbPortControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortControl)).BeginInit();
            this.gpbPortControlDefault.SuspendLayout();
            this.tlpPortControlDefault.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpPortControl
            // 
            this.tlpPortControl.ColumnCount = 2;
            this.tlpPortControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.28331F));
            this.tlpPortControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.71669F));
            this.tlpPortControl.Controls.Add(this.gpbPortControl, 0, 1);
            this.tlpPortControl.Controls.Add(this.gpbPortControlDefault, 0, 0);
            this.tlpPortControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPortControl.Location = new System.Drawing.Point(0, 0);
            this.tlpPortControl.Name = "tlpPortControl";
            this.tlpPortControl.RowCount = 2;
            this.tlpPortControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpPortControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPortControl.Size = new System.Drawing.Size(927, 634);
            this.tlpPortControl.TabIndex = 0;
            // 
            // gpbPortControl
            // 
            this.tlpPortControl.SetColumnSpan(this.gpbPortControl, 2);
            this.gpbPortControl.Controls.Add(this.dgvPortControl);
            this.gpbPortControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbPortControl.Location = new System.Drawing.Point(3, 63);
            this.gpbPortControl.Name = "gpbPortControl";
            this.gpbPortControl.Size = new System.Drawing.Size(921, 568);
            this.gpbPortControl.TabIndex = 0;
            this.gpbPortControl.TabStop = false;
            this.gpbPortControl.Text = "Port control details";
            // 
            // dgvPortControl
            // 
            this.dgvPortControl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPortControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPortControl.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPortControl.Location = new System.Drawing.Point(3, 16);
            this.dgvPortControl.Name = "dgvPortControl";
            this.dgvPortControl.ShowEditingIcon = false;
            this.dgvPortControl.Size = new System.Drawing.Size(915, 549);
            this.dgvPortControl.TabIndex = 0;
            this.dgvPortControl.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvPortControl_CurrentCellDirtyStateChanged);
            this.dgvPortControl.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvPortControl_EditingControlShowing);
            // 
            // gpbPortControlDefault
            // 
            this.tlpPortControl.SetColumnSpan(this.gpbPortControlDefault, 2);
            this.gpbPortControlDefault.Controls.Add(this.tlpPortControlDefault);
            this.gpbPortControlDefault.Location = new System.Drawing.Point(3, 3);
            this.gpbPortControlDefault.Name = "gpbPortControlDefault";
            this.gpbPortControlDefault.Size = new System.Drawing.Size(921, 44);
            this.gpbPortControlDefault.TabIndex = 1;
            this.gpbPortControlDefault.TabStop = false;
            this.gpbPortControlDefault.Text = "Port control default";
            // 
            // tlpPortControlDefault
            // 
            this.tlpPortControlDefault.ColumnCount = 5;
            this.tlpPortControlDefault.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpPortControlDefault.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpPortControlDefault.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpPortControlDefault.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpPortControlDefault.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpPortControlDefault.Controls.Add(this.chbAutonegotiation10m, 4, 0);
            this.tlpPortControlDefault.Controls.Add(this.chbAutonegotiation100m, 3, 0);
            this.tlpPortControlDefault.Controls.Add(this.lblDefaultPortControl, 0, 0);
            this.tlpPortControlDefault.Controls.Add(this.cbLinkConfigurationDefault, 1, 0);
            this.tlpPortControlDefault.Controls.Add(this.chbAutonegotiation1g, 2, 0);
            this.tlpPortControlDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPortControlDefault.Location = new System.Drawing.Point(3, 16);
            this.tlpPortControlDefault.Name = "tlpPortControlDefault";
            this.tlpPortControlDefault.RowCount = 1;
            this.tlpPortControlDefault.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPortControlDefault.Size = new System.Drawing.Size(915, 25);
            this.tlpPortControlDefault.TabIndex = 0;
            // 
            // chbAutonegotiation10m
            // 
            this.chbAutonegotiation10m.AutoSize = true;
            this.chbAutonegotiation10m.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbAutonegotiation10m.Location = new System.Drawing.Point(735, 3);
            this.chbAutonegotiation10m.Name = "chbAutonegotiation10m";
            this.chbAutonegotiation10m.Size = new System.Drawing.Size(177, 19);
            this.chbAutonegotiation10m.TabIndex = 4;
            this.chbAutonegotiation10m.Text = "Full Duplex 10 Mbps";
            this.chbAutonegotiation10m.UseVisualStyleBackColor = true;
            this.chbAutonegotiation10m.Click += new System.EventHandler(this.chbAutonegotiation10m_Click);
            // 
            // chbAutonegotiation100m
            // 
            this.chbAutonegotiation100m.AutoSize = true;
            this.chbAutonegotiation100m.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbAutonegotiation100m.Location = new System.Drawing.Point(552, 3);
            this.chbAutonegotiation100m.Name = "chbAutonegotiation100m";
            this.chbAutonegotiation100m.Size = new System.Drawing.Size(177, 19);
            this.chbAutonegotiation100m.TabIndex = 3;
            this.chbAutonegotiation100m.Text = "Full Duplex 100 Mbps";
            this.chbAutonegotiation100m.UseVisualStyleBackColor = true;
            this.chbAutonegotiation100m.Click += new System.EventHandler(this.chbAutonegotiation100m_Click);
            // 
            // lblDefaultPortControl
            // 
            this.lblDefaultPortControl.AutoSize = true;
            this.lblDefaultPortControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDefaultPortControl.Location = new System.Drawing.Point(3, 0);
            this.lblDefaultPortControl.Name = "lblDefaultPortControl";
            this.lblDefaultPortControl.Size = new System.Drawing.Size(177, 25);
            this.lblDefaultPortControl.TabIndex = 0;
            this.lblDefaultPortControl.Text = "Default port control";
            this.lblDefaultPortControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbLinkConfigurationDefault
            // 
            this.cbLinkConfigurationDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLinkConfigurationDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLinkConfigurationDefault.FormattingEnabled = true;
            this.cbLinkConfigurationDefault.Location = new System.Drawing.Point(186, 3);
            this.cbLinkConfigurationDefault.Name = "cbLinkConfigurationDefault";
            this.cbLinkConfigurationDefault.Size = new System.Drawing.Size(177, 21);
            this.cbLinkConfigurationDefault.TabIndex = 1;
            this.cbLinkConfigurationDefault.SelectedValueChanged += new System.EventHandler(this.cbLinkConfigurationDefault_SelectedValueChanged);
            // 
            // chbAutonegotiation1g
            // 
            this.chbAutonegotiation1g.AutoSize = true;
            this.chbAutonegotiation1g.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbAutonegotiation1g.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbAutonegotiation1g.Location = new System.Drawing.Point(369, 3);
            this.chbAutonegotiation1g.Name = "chbAutonegotiation1g";
            this.chbAutonegotiation1g.Size = new System.Drawing.Size(177, 19);
            this.chbAutonegotiation1g.TabIndex = 2;
            this.chbAutonegotiation1g.Text = "Full Duplex 1 Gbps";
            this.chbAutonegotiation1g.UseVisualStyleBackColor = true;
            this.chbAutonegotiation1g.Click += new System.EventHandler(this.chbAutonegotiation1g_Click);
            // 
            // PortControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpPortControl);
            this.Name = "PortControlPanel";
            this.Size = new System.Drawing.Size(927, 634);
            this.Load += new System.EventHandler(this.PortControlPanel_Load);
            this.tlpPortControl.ResumeLayout(false);
            this.gpbPortControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortControl)).EndInit();
            this.gpbPortControlDefault.ResumeLayout(false);
            this.tlpPortControlDefault.ResumeLayout(false);
            this.tlpPortControlDefault.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpPortControl;
        private System.Windows.Forms.GroupBox gpbPortControl;
        private System.Windows.Forms.DataGridView dgvPortControl;
        private System.Windows.Forms.GroupBox gpbPortControlDefault;
        private System.Windows.Forms.TableLayoutPanel tlpPortControlDefault;
        private System.Windows.Forms.Label lblDefaultPortControl;
        private System.Windows.Forms.ComboBox cbLinkConfigurationDefault;
        private System.Windows.Forms.CheckBox chbAutonegotiation1g;
        private System.Windows.Forms.CheckBox chbAutonegotiation10m;
        private System.Windows.Forms.CheckBox chbAutonegotiation100m;
    }
}
