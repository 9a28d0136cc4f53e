namespace Zalrator.ESWConfig
{
    partial class EswconfigMessage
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbMassage = new System.Windows.Forms.Label();
            this.tlpUploadMessage = new System.Windows.Forms.TableLayoutPanel();
            this.lbMessageTitle = new System.Windows.Forms.Label();
            this.pbUploadMessage = new System.Windows.Forms.ProgressBar();
            this.bnOkMessage = new System.Windows.Forms.Button();
            this.tlpUploadMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbMassage
            // 
            this.lbMassage.AutoSize = true;
            this.lbMassage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMassage.Location = new System.Drawing.Point(3, 42);
            this.lbMassage.Name = "lbMassage";
            this.lbMassage.Size = new System.Drawing.Size(276, 86);
            this.lbMassage.TabIndex = 0;
            this.lbMassage.Text = "Message";
            this.lbMassage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpUploadMessage
            // 
            this.tlpUploadMessage.ColumnCount = 1;
            this.tlpUploadMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.5F));
            this.tlpUploadMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.5F));
            this.tlpUploadMessage.Controls.Add(this.lbMessageTitle, 0, 0);
            this.tlpUploadMessage.Controls.Add(this.pbUploadMessage, 0, 3);
            this.tlpUploadMessage.Controls.Add(this.lbMassage, 0, 2);
            this.tlpUploadMessage.Controls.Add(this.bnOkMessage, 0, 4);
            this.tlpUploadMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpUploadMessage.Location = new System.Drawing.Point(0, 0);
            this.tlpUploadMessage.Name = "tlpUploadMessage";
            this.tlpUploadMessage.RowCount = 5;
            this.tlpUploadMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80.95238F));
            this.tlpUploadMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.04762F));
            this.tlpUploadMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tlpUploadMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpUploadMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpUploadMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpUploadMessage.Size = new System.Drawing.Size(282, 232);
            this.tlpUploadMessage.TabIndex = 1;
            // 
            // lbMessageTitle
            // 
            this.lbMessageTitle.AutoSize = true;
            this.lbMessageTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMessageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbMessageTitle.Location = new System.Drawing.Point(3, 0);
            this.lbMessageTitle.Name = "lbMessageTitle";
            this.lbMessageTitle.Size = new System.Drawing.Size(276, 34);
            this.lbMessageTitle.TabIndex = 3;
            this.lbMessageTitle.Text = "Message";
            this.lbMessageTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbUploadMessage
            // 
            this.pbUploadMessage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pbUploadMessage.Location = new System.Drawing.Point(41, 131);
            this.pbUploadMessage.MaximumSize = new System.Drawing.Size(200, 30);
            this.pbUploadMessage.MinimumSize = new System.Drawing.Size(200, 20);
            this.pbUploadMessage.Name = "pbUploadMessage";
            this.pbUploadMessage.Size = new System.Drawing.Size(200, 20);
            this.pbUploadMessage.TabIndex = 2;
            // 
            // bnOkMessage
            // 
            this.bnOkMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOkMessage.Location = new System.Drawing.Point(204, 201);
            this.bnOkMessage.Name = "bnOkMessage";
            this.bnOkMessage.Size = new System.Drawing.Size(75, 23);
            this.bnOkMessage.TabIndex = 1;
            this.bnOkMessage.Text = "OK";
            this.bnOkMessage.UseVisualStyleBackColor = true;
            this.bnOkMessage.Click += new System.EventHandler(this.bnOkMessage_Click);
            // 
            // EswconfigMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 232);
            this.Controls.Add(this.tlpUploadMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EswconfigMessage";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ESWConfig";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UploadMessage_FormClosing);
            this.tlpUploadMessage.ResumeLayout(false);
            this.tlpUploadMessage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbMassage;
        private System.Windows.Forms.TableLayoutPanel tlpUploadMessage;
        private System.Windows.Forms.ProgressBar pbUploadMessage;
        private System.Windows.Forms.Button bnOkMessage;
        private System.Windows.Forms.Label lbMessageTitle;
    }
}
