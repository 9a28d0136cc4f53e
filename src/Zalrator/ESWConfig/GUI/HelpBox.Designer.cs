namespace Zalrator.ESWConfig.GUI
{
    partial class HelpBox
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        private void InitializeComponent()
        {
            this.tlpHelpEswConfig = new System.Windows.Forms.TableLayoutPanel();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnStorno = new System.Windows.Forms.Button();
            this.dgvHelp = new System.Windows.Forms.DataGridView();
            this.tlpHelpEswConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpHelpEswConfig
            // 
            this.tlpHelpEswConfig.ColumnCount = 5;
            this.tlpHelpEswConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHelpEswConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpHelpEswConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpHelpEswConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpHelpEswConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHelpEswConfig.Controls.Add(this.btnOpen, 1, 3);
            this.tlpHelpEswConfig.Controls.Add(this.btnStorno, 3, 3);
            this.tlpHelpEswConfig.Controls.Add(this.dgvHelp, 1, 1);
            this.tlpHelpEswConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHelpEswConfig.Location = new System.Drawing.Point(0, 0);
            this.tlpHelpEswConfig.Name = "tlpHelpEswConfig";
            this.tlpHelpEswConfig.RowCount = 4;
            this.tlpHelpEswConfig.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tlpHelpEswConfig.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.tlpHelpEswConfig.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.tlpHelpEswConfig.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpHelpEswConfig.Size = new System.Drawing.Size(314, 292);
            this.tlpHelpEswConfig.TabIndex = 0;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOpen.Location = new System.Drawing.Point(24, 263);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnStorno
            // 
            this.btnStorno.Location = new System.Drawing.Point(215, 263);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(75, 23);
            this.btnStorno.TabIndex = 1;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // dgvHelp
            // 
            this.dgvHelp.AllowUserToAddRows = false;
            this.dgvHelp.AllowUserToDeleteRows = false;
            this.dgvHelp.AllowUserToResizeRows = false;
            this.dgvHelp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tlpHelpEswConfig.SetColumnSpan(this.dgvHelp, 3);
            this.dgvHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHelp.Location = new System.Drawing.Point(5, 13);
            this.dgvHelp.MultiSelect = false;
            this.dgvHelp.Name = "dgvHelp";
            this.dgvHelp.ReadOnly = true;
            this.dgvHelp.RowHeadersVisible = false;
            this.tlpHelpEswConfig.SetRowSpan(this.dgvHelp, 2);
            this.dgvHelp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHelp.Size = new System.Drawing.Size(304, 244);
            this.dgvHelp.TabIndex = 2;
            this.dgvHelp.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHelp_CellContentDoubleClick);
            // 
            // HelpBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 292);
            this.Controls.Add(this.tlpHelpEswConfig);
            this.MinimumSize = new System.Drawing.Size(330, 330);
            this.Name = "HelpBox";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Help ESWConfig";
            this.tlpHelpEswConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHelp)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpHelpEswConfig;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnStorno;
        private System.Windows.Forms.DataGridView dgvHelp;
    }
}
