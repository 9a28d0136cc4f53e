using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Zalrator.RBSW024;

namespace Zalrator.ESWConfig.Controls
{
    public partial class QualityOfServicePanel
    {
             // IContainer object to setup components
        private System.ComponentModel.IContainer components;

        // GroupBox to contain other objects
        private System.Windows.Forms.GroupBox gbQualityOfService;
        
        // DatagridView to contain the Qos rules
        private System.Windows.Forms.DataGridView dgvQualityOfService;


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


        #region Windows XForm Panel

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            gbQualityOfService = new System.Windows.Forms.GroupBox();
            dgvQualityOfService = new System.Windows.Forms.DataGridView();
            gbQualityOfService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvQualityOfService).BeginInit();
            SuspendLayout();

            // 
            // gbQualityOfService
            // 
            gbQualityOfService.Controls.Add(dgvQualityOfService);
            gbQualityOfService.Dock =  System.Windows.Forms.DockStyle.Fill;
            gbQualityOfService.Location =  new System.Drawing.Point(0, 0);
            gbQualityOfService.Name =  "gbQualityOfService";
            gbQualityOfService.Size =  new System.Drawing.Size(711, 555);
            gbQualityOfService.TabIndex =  0;
            gbQualityOfService.TabStop =  false;
            gbQualityOfService.Text =  "Quality of service rules";

            //
            //dgvQualityOfService
	        //
            dgvQualityOfService.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvQualityOfService.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvQualityOfService.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            dgvQualityOfService.Location = new System.Drawing.Point(3, 16);
            dgvQualityOfService.Name = "dgvQualityOfService";
            dgvQualityOfService.Size = new System.Drawing.Size(705, 536);
            dgvQualityOfService.TabIndex = 0;
            dgvQualityOfService.CurrentCellDirtyStateChanged += dgvQualityOfService_CurrentCellDirtyStateChanged;

            //
            // QualityOfServicePanel
            //
            AutoScaleDimensions =  new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode =  System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gbQualityOfService);
            Name =  "QualityOfServicePanel";
            Size =  new System.Drawing.Size(711, 555);
            gbQualityOfService.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvQualityOfService).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
