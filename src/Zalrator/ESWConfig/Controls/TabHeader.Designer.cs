namespace Zalrator.ESWConfig.Controls {
    partial class TabHeader {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblText = new System.Windows.Forms.Label();
            this.tlpTabHeader = new System.Windows.Forms.TableLayoutPanel();
            this.tlpTabHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.tlpTabHeader.SetColumnSpan(this.lblText, 2);
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblText.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Margin = new System.Windows.Forms.Padding(0);
            this.lblText.Name = "lblText";
            this.tlpTabHeader.SetRowSpan(this.lblText, 2);
            this.lblText.Size = new System.Drawing.Size(388, 64);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "Text";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpTabHeader
            // 
            this.tlpTabHeader.ColumnCount = 2;
            this.tlpTabHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTabHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTabHeader.Controls.Add(this.lblText, 0, 0);
            this.tlpTabHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTabHeader.Location = new System.Drawing.Point(0, 0);
            this.tlpTabHeader.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTabHeader.Name = "tlpTabHeader";
            this.tlpTabHeader.RowCount = 2;
            this.tlpTabHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTabHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTabHeader.Size = new System.Drawing.Size(388, 64);
            this.tlpTabHeader.TabIndex = 2;
            // 
            // TabHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.tlpTabHeader);
            this.Name = "TabHeader";
            this.Size = new System.Drawing.Size(388, 64);
            this.tlpTabHeader.ResumeLayout(false);
            this.tlpTabHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TableLayoutPanel tlpTabHeader;
    }
}
