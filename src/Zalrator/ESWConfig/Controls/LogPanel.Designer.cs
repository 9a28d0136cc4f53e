namespace Zalrator.ESWConfig.Controls
{
   partial class LogPanel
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

      private void InitializeComponent()
      {
         this.tlpLog = new System.Windows.Forms.TableLayoutPanel();
         this.lvErrorList = new System.Windows.Forms.ListView();
         this.folderExportDialog = new System.Windows.Forms.FolderBrowserDialog();
         this.tlpLog.SuspendLayout();
         this.SuspendLayout();
         // 
         // tlpLog
         // 
         this.tlpLog.ColumnCount = 4;
         this.tlpLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
         this.tlpLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tlpLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
         this.tlpLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
         this.tlpLog.Controls.Add(this.lvErrorList, 0, 0);
         this.tlpLog.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tlpLog.Location = new System.Drawing.Point(0, 0);
         this.tlpLog.Name = "tlpLog";
         this.tlpLog.RowCount = 2;
         this.tlpLog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tlpLog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
         this.tlpLog.Size = new System.Drawing.Size(636, 430);
         this.tlpLog.TabIndex = 0;
         // 
         // lvErrorList
         // 
         this.tlpLog.SetColumnSpan(this.lvErrorList, 4);
         this.lvErrorList.Dock = System.Windows.Forms.DockStyle.Fill;
         this.lvErrorList.FullRowSelect = true;
         this.lvErrorList.Location = new System.Drawing.Point(3, 3);
         this.lvErrorList.MultiSelect = false;
         this.lvErrorList.Name = "lvErrorList";
         this.tlpLog.SetRowSpan(this.lvErrorList, 2);
         this.lvErrorList.Size = new System.Drawing.Size(630, 424);
         this.lvErrorList.TabIndex = 13;
         this.lvErrorList.UseCompatibleStateImageBehavior = false;
         this.lvErrorList.View = System.Windows.Forms.View.Details;
         this.lvErrorList.DoubleClick += new System.EventHandler(this.lvErrorList_DoubleClick);
         // 
         // LogPanel
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.tlpLog);
         this.Name = "LogPanel";
         this.Size = new System.Drawing.Size(636, 430);
         this.tlpLog.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.TableLayoutPanel tlpLog;
      private System.Windows.Forms.FolderBrowserDialog folderExportDialog;
      private System.Windows.Forms.ListView lvErrorList;
   }
}
