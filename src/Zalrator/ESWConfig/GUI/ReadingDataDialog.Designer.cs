namespace Zalrator.ESWConfig.GUI
{
    partial class ReadingDataDialog
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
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

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpReadingDataPanel = new System.Windows.Forms.TableLayoutPanel();
            this.gbReadingData = new System.Windows.Forms.GroupBox();
            this.rtbReadingData = new System.Windows.Forms.RichTextBox();
            this.btnSaveReadingData = new System.Windows.Forms.Button();
            this.saveRTFFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tlpReadingDataPanel.SuspendLayout();
            this.gbReadingData.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpReadingDataPanel
            // 
            this.tlpReadingDataPanel.ColumnCount = 7;
            this.tlpReadingDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.73985F));
            this.tlpReadingDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.48816F));
            this.tlpReadingDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.3496F));
            this.tlpReadingDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.45805F));
            this.tlpReadingDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.72318F));
            this.tlpReadingDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.24116F));
            this.tlpReadingDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpReadingDataPanel.Controls.Add(this.gbReadingData, 0, 0);
            this.tlpReadingDataPanel.Controls.Add(this.btnSaveReadingData, 6, 3);
            this.tlpReadingDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReadingDataPanel.Location = new System.Drawing.Point(0, 0);
            this.tlpReadingDataPanel.Name = "tlpReadingDataPanel";
            this.tlpReadingDataPanel.RowCount = 4;
            this.tlpReadingDataPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36.27288F));
            this.tlpReadingDataPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.30616F));
            this.tlpReadingDataPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.42096F));
            this.tlpReadingDataPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpReadingDataPanel.Size = new System.Drawing.Size(572, 522);
            this.tlpReadingDataPanel.TabIndex = 1;
            // 
            // gbReadingData
            // 
            this.tlpReadingDataPanel.SetColumnSpan(this.gbReadingData, 7);
            this.gbReadingData.Controls.Add(this.rtbReadingData);
            this.gbReadingData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbReadingData.Location = new System.Drawing.Point(3, 3);
            this.gbReadingData.Name = "gbReadingData";
            this.tlpReadingDataPanel.SetRowSpan(this.gbReadingData, 3);
            this.gbReadingData.Size = new System.Drawing.Size(566, 485);
            this.gbReadingData.TabIndex = 0;
            this.gbReadingData.TabStop = false;
            this.gbReadingData.Text = "Reading data";
            // 
            // rtbReadingData
            // 
            this.rtbReadingData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbReadingData.Location = new System.Drawing.Point(3, 16);
            this.rtbReadingData.Name = "rtbReadingData";
            this.rtbReadingData.ReadOnly = true;
            this.rtbReadingData.Size = new System.Drawing.Size(560, 466);
            this.rtbReadingData.TabIndex = 0;
            this.rtbReadingData.Text = "";
            // 
            // btnSaveReadingData
            // 
            this.btnSaveReadingData.Location = new System.Drawing.Point(472, 494);
            this.btnSaveReadingData.Name = "btnSaveReadingData";
            this.btnSaveReadingData.Size = new System.Drawing.Size(97, 23);
            this.btnSaveReadingData.TabIndex = 4;
            this.btnSaveReadingData.Text = "Save reading data";
            this.btnSaveReadingData.UseVisualStyleBackColor = true;
            this.btnSaveReadingData.Click += new System.EventHandler(this.btnSaveReadingData_Click);
            // 
            // ReadingDataDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 522);
            this.Controls.Add(this.tlpReadingDataPanel);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "ReadingDataDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ESWConfig";
            this.tlpReadingDataPanel.ResumeLayout(false);
            this.gbReadingData.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        void btnSaveReadingData_Click(object sender, System.EventArgs e)
        {
            saveRTFFileDialog.DefaultExt = "*.rtf";
            saveRTFFileDialog.Filter = "RTF Files|*.rtf";
            if (saveRTFFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && saveRTFFileDialog.FileName.Length > 0)
            {
                rtbReadingData.SaveFile(saveRTFFileDialog.FileName, System.Windows.Forms.RichTextBoxStreamType.RichText);
            }
        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpReadingDataPanel;
        private System.Windows.Forms.GroupBox gbReadingData;
        private System.Windows.Forms.RichTextBox rtbReadingData;
        private System.Windows.Forms.Button btnSaveReadingData;
        private System.Windows.Forms.SaveFileDialog saveRTFFileDialog;
    }
}
