namespace Zalrator.ESWConfig.Controls
{
    partial class MirroringPanel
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
            this.tlpMirroring = new System.Windows.Forms.TableLayoutPanel();
            this.gbMonitorPorts = new System.Windows.Forms.GroupBox();
            this.tlpMonitorPorts = new System.Windows.Forms.TableLayoutPanel();
            this.lbInMonitorPort = new System.Windows.Forms.Label();
            this.lbOutMonitorPort = new System.Windows.Forms.Label();
            this.cbInMonitorPort = new System.Windows.Forms.ComboBox();
            this.cbOutMonitorPort = new System.Windows.Forms.ComboBox();
            this.gbMonitor = new System.Windows.Forms.GroupBox();
            this.dgvMonitorWatchInOut = new System.Windows.Forms.DataGridView();
            this.tlpMirroring.SuspendLayout();
            this.gbMonitorPorts.SuspendLayout();
            this.tlpMonitorPorts.SuspendLayout();
            this.gbMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMonitorWatchInOut)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMirroring
            // 
            this.tlpMirroring.ColumnCount = 2;
            this.tlpMirroring.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMirroring.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMirroring.Controls.Add(this.gbMonitorPorts, 0, 0);
            this.tlpMirroring.Controls.Add(this.gbMonitor, 0, 1);
            this.tlpMirroring.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMirroring.Location = new System.Drawing.Point(0, 0);
            this.tlpMirroring.Name = "tlpMirroring";
            this.tlpMirroring.RowCount = 2;
            this.tlpMirroring.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.10969F));
            this.tlpMirroring.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 79.89031F));
            this.tlpMirroring.Size = new System.Drawing.Size(763, 547);
            this.tlpMirroring.TabIndex = 0;
            // 
            // gbMonitorPorts
            // 
            this.tlpMirroring.SetColumnSpan(this.gbMonitorPorts, 2);
            this.gbMonitorPorts.Controls.Add(this.tlpMonitorPorts);
            this.gbMonitorPorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMonitorPorts.Location = new System.Drawing.Point(3, 3);
            this.gbMonitorPorts.Name = "gbMonitorPorts";
            this.gbMonitorPorts.Size = new System.Drawing.Size(757, 104);
            this.gbMonitorPorts.TabIndex = 0;
            this.gbMonitorPorts.TabStop = false;
            // 
            // tlpMonitorPorts
            // 
            this.tlpMonitorPorts.ColumnCount = 4;
            this.tlpMonitorPorts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMonitorPorts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpMonitorPorts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 143F));
            this.tlpMonitorPorts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMonitorPorts.Controls.Add(this.lbInMonitorPort, 1, 1);
            this.tlpMonitorPorts.Controls.Add(this.lbOutMonitorPort, 1, 2);
            this.tlpMonitorPorts.Controls.Add(this.cbInMonitorPort, 2, 1);
            this.tlpMonitorPorts.Controls.Add(this.cbOutMonitorPort, 2, 2);
            this.tlpMonitorPorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMonitorPorts.Location = new System.Drawing.Point(3, 16);
            this.tlpMonitorPorts.Name = "tlpMonitorPorts";
            this.tlpMonitorPorts.RowCount = 4;
            this.tlpMonitorPorts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpMonitorPorts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMonitorPorts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMonitorPorts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpMonitorPorts.Size = new System.Drawing.Size(751, 85);
            this.tlpMonitorPorts.TabIndex = 0;
            // 
            // lbInMonitorPort
            // 
            this.lbInMonitorPort.AutoSize = true;
            this.lbInMonitorPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbInMonitorPort.Location = new System.Drawing.Point(23, 10);
            this.lbInMonitorPort.Name = "lbInMonitorPort";
            this.lbInMonitorPort.Size = new System.Drawing.Size(94, 32);
            this.lbInMonitorPort.TabIndex = 0;
            this.lbInMonitorPort.Text = "In monitor port";
            // 
            // lbOutMonitorPort
            // 
            this.lbOutMonitorPort.AutoSize = true;
            this.lbOutMonitorPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbOutMonitorPort.Location = new System.Drawing.Point(23, 42);
            this.lbOutMonitorPort.Name = "lbOutMonitorPort";
            this.lbOutMonitorPort.Size = new System.Drawing.Size(94, 32);
            this.lbOutMonitorPort.TabIndex = 1;
            this.lbOutMonitorPort.Text = "Out monitor port";
            // 
            // cbInMonitorPort
            // 
            this.cbInMonitorPort.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbInMonitorPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInMonitorPort.FormattingEnabled = true;
            this.cbInMonitorPort.Location = new System.Drawing.Point(123, 13);
            this.cbInMonitorPort.Name = "cbInMonitorPort";
            this.cbInMonitorPort.Size = new System.Drawing.Size(137, 21);
            this.cbInMonitorPort.TabIndex = 2;
            this.cbInMonitorPort.SelectedValueChanged += new System.EventHandler(this.cbInMonitorPort_SelectedValueChanged);
            // 
            // cbOutMonitorPort
            // 
            this.cbOutMonitorPort.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbOutMonitorPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutMonitorPort.FormattingEnabled = true;
            this.cbOutMonitorPort.Location = new System.Drawing.Point(123, 45);
            this.cbOutMonitorPort.Name = "cbOutMonitorPort";
            this.cbOutMonitorPort.Size = new System.Drawing.Size(137, 21);
            this.cbOutMonitorPort.TabIndex = 3;
            this.cbOutMonitorPort.SelectedValueChanged += new System.EventHandler(this.cbOutMonitorPort_SelectedValueChanged);
            // 
            // gbMonitor
            // 
            this.tlpMirroring.SetColumnSpan(this.gbMonitor, 2);
            this.gbMonitor.Controls.Add(this.dgvMonitorWatchInOut);
            this.gbMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMonitor.Location = new System.Drawing.Point(3, 113);
            this.gbMonitor.Name = "gbMonitor";
            this.gbMonitor.Size = new System.Drawing.Size(757, 431);
            this.gbMonitor.TabIndex = 1;
            this.gbMonitor.TabStop = false;
            this.gbMonitor.Text = "Monitor";
            // 
            // dgvMonitorWatchInOut
            // 
            this.dgvMonitorWatchInOut.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMonitorWatchInOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMonitorWatchInOut.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvMonitorWatchInOut.Location = new System.Drawing.Point(3, 16);
            this.dgvMonitorWatchInOut.Name = "dgvMonitorWatchInOut";
            this.dgvMonitorWatchInOut.Size = new System.Drawing.Size(751, 412);
            this.dgvMonitorWatchInOut.TabIndex = 0;
            this.dgvMonitorWatchInOut.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvMonitorWatchInOut_CurrentCellDirtyStateChanged);
            // 
            // MirroringPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMirroring);
            this.Name = "MirroringPanel";
            this.Size = new System.Drawing.Size(763, 547);
            this.tlpMirroring.ResumeLayout(false);
            this.gbMonitorPorts.ResumeLayout(false);
            this.tlpMonitorPorts.ResumeLayout(false);
            this.tlpMonitorPorts.PerformLayout();
            this.gbMonitor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMonitorWatchInOut)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMirroring;
        private System.Windows.Forms.GroupBox gbMonitorPorts;
        private System.Windows.Forms.TableLayoutPanel tlpMonitorPorts;
        private System.Windows.Forms.Label lbInMonitorPort;
        private System.Windows.Forms.Label lbOutMonitorPort;
        private System.Windows.Forms.ComboBox cbInMonitorPort;
        private System.Windows.Forms.ComboBox cbOutMonitorPort;
        private System.Windows.Forms.GroupBox gbMonitor;
        private System.Windows.Forms.DataGridView dgvMonitorWatchInOut;
    }
}
