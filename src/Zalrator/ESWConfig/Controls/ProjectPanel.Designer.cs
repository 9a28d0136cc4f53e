namespace Zalrator.ESWConfig.Controls
{
    partial class ProjectPanel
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpProject = new System.Windows.Forms.TableLayoutPanel();
            this.gbProjectInfo = new System.Windows.Forms.GroupBox();
            this.tlpProjectInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblLastChange = new System.Windows.Forms.Label();
            this.tbAuthor = new System.Windows.Forms.TextBox();
            this.tbVersion = new System.Windows.Forms.TextBox();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbLastChange = new System.Windows.Forms.TextBox();
            this.lblOutput = new System.Windows.Forms.Label();
            this.tbOutput = new System.Windows.Forms.TextBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.gbDeviceInfo = new System.Windows.Forms.GroupBox();
            this.tlpDeviceInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblDeviceModel = new System.Windows.Forms.Label();
            this.cbDeficeModel = new System.Windows.Forms.ComboBox();
            this.epProjectPanel = new System.Windows.Forms.ErrorProvider(this.components);
            this.folderOutputDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tlpProject.SuspendLayout();
            this.gbProjectInfo.SuspendLayout();
            this.tlpProjectInfo.SuspendLayout();
            this.gbDeviceInfo.SuspendLayout();
            this.tlpDeviceInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epProjectPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpProject
            // 
            this.tlpProject.ColumnCount = 2;
            this.tlpProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.92867F));
            this.tlpProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.07133F));
            this.tlpProject.Controls.Add(this.gbProjectInfo, 0, 0);
            this.tlpProject.Controls.Add(this.gbDeviceInfo, 0, 1);
            this.tlpProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProject.Location = new System.Drawing.Point(0, 0);
            this.tlpProject.Name = "tlpProject";
            this.tlpProject.RowCount = 3;
            this.tlpProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53.34773F));
            this.tlpProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.31102F));
            this.tlpProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.55724F));
            this.tlpProject.Size = new System.Drawing.Size(701, 463);
            this.tlpProject.TabIndex = 0;
            // 
            // gbProjectInfo
            // 
            this.tlpProject.SetColumnSpan(this.gbProjectInfo, 2);
            this.gbProjectInfo.Controls.Add(this.tlpProjectInfo);
            this.gbProjectInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProjectInfo.Location = new System.Drawing.Point(3, 3);
            this.gbProjectInfo.Name = "gbProjectInfo";
            this.gbProjectInfo.Size = new System.Drawing.Size(695, 240);
            this.gbProjectInfo.TabIndex = 0;
            this.gbProjectInfo.TabStop = false;
            this.gbProjectInfo.Text = "Project Info";
            // 
            // tlpProjectInfo
            // 
            this.tlpProjectInfo.ColumnCount = 3;
            this.tlpProjectInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.43318F));
            this.tlpProjectInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 81.56682F));
            this.tlpProjectInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpProjectInfo.Controls.Add(this.lblAuthor, 0, 0);
            this.tlpProjectInfo.Controls.Add(this.lblVersion, 0, 1);
            this.tlpProjectInfo.Controls.Add(this.lblDescription, 0, 2);
            this.tlpProjectInfo.Controls.Add(this.lblLastChange, 0, 3);
            this.tlpProjectInfo.Controls.Add(this.tbAuthor, 1, 0);
            this.tlpProjectInfo.Controls.Add(this.tbVersion, 1, 1);
            this.tlpProjectInfo.Controls.Add(this.tbDescription, 1, 2);
            this.tlpProjectInfo.Controls.Add(this.tbLastChange, 1, 3);
            this.tlpProjectInfo.Controls.Add(this.lblOutput, 0, 4);
            this.tlpProjectInfo.Controls.Add(this.tbOutput, 1, 4);
            this.tlpProjectInfo.Controls.Add(this.btnChange, 2, 4);
            this.tlpProjectInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProjectInfo.Location = new System.Drawing.Point(3, 16);
            this.tlpProjectInfo.Name = "tlpProjectInfo";
            this.tlpProjectInfo.RowCount = 5;
            this.tlpProjectInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpProjectInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpProjectInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpProjectInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpProjectInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpProjectInfo.Size = new System.Drawing.Size(689, 221);
            this.tlpProjectInfo.TabIndex = 0;
            // 
            // lblAuthor
            // 
            this.lblAuthor.AutoSize = true;
            this.lblAuthor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAuthor.Location = new System.Drawing.Point(3, 0);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(101, 44);
            this.lblAuthor.TabIndex = 0;
            this.lblAuthor.Text = "Author:";
            this.lblAuthor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVersion.Location = new System.Drawing.Point(3, 44);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(101, 44);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "Version:";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription.Location = new System.Drawing.Point(3, 88);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(101, 44);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description:";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblDescription.Visible = false;
            // 
            // lblLastChange
            // 
            this.lblLastChange.AutoSize = true;
            this.lblLastChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLastChange.Location = new System.Drawing.Point(3, 132);
            this.lblLastChange.Name = "lblLastChange";
            this.lblLastChange.Size = new System.Drawing.Size(101, 44);
            this.lblLastChange.TabIndex = 3;
            this.lblLastChange.Text = "Last change:";
            this.lblLastChange.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbAuthor
            // 
            this.tlpProjectInfo.SetColumnSpan(this.tbAuthor, 2);
            this.tbAuthor.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbAuthor.Location = new System.Drawing.Point(110, 3);
            this.tbAuthor.MaxLength = 150;
            this.tbAuthor.Name = "tbAuthor";
            this.tbAuthor.Size = new System.Drawing.Size(576, 20);
            this.tbAuthor.TabIndex = 4;
            this.tbAuthor.TextChanged += new System.EventHandler(this.tbAuthor_TextChanged);
            // 
            // tbVersion
            // 
            this.tlpProjectInfo.SetColumnSpan(this.tbVersion, 2);
            this.tbVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbVersion.Location = new System.Drawing.Point(110, 47);
            this.tbVersion.MaxLength = 8;
            this.tbVersion.Name = "tbVersion";
            this.tbVersion.Size = new System.Drawing.Size(576, 20);
            this.tbVersion.TabIndex = 5;
            this.tbVersion.TextChanged += new System.EventHandler(this.tbVersion_TextChanged);
            // 
            // tbDescription
            // 
            this.tlpProjectInfo.SetColumnSpan(this.tbDescription, 2);
            this.tbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDescription.Location = new System.Drawing.Point(110, 91);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(576, 20);
            this.tbDescription.TabIndex = 6;
            this.tbDescription.Visible = false;
            this.tbDescription.TextChanged += new System.EventHandler(this.tbDescription_TextChanged);
            // 
            // tbLastChange
            // 
            this.tlpProjectInfo.SetColumnSpan(this.tbLastChange, 2);
            this.tbLastChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLastChange.Location = new System.Drawing.Point(110, 135);
            this.tbLastChange.Name = "tbLastChange";
            this.tbLastChange.ReadOnly = true;
            this.tbLastChange.Size = new System.Drawing.Size(576, 20);
            this.tbLastChange.TabIndex = 7;
            // 
            // lblOutput
            // 
            this.lblOutput.AutoSize = true;
            this.lblOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOutput.Location = new System.Drawing.Point(3, 176);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(101, 45);
            this.lblOutput.TabIndex = 8;
            this.lblOutput.Text = "Output:";
            this.lblOutput.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblOutput.Visible = false;
            // 
            // tbOutput
            // 
            this.tbOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOutput.Location = new System.Drawing.Point(110, 179);
            this.tbOutput.Name = "tbOutput";
            this.tbOutput.ReadOnly = true;
            this.tbOutput.Size = new System.Drawing.Size(469, 20);
            this.tbOutput.TabIndex = 9;
            this.tbOutput.Visible = false;
            // 
            // btnChange
            // 
            this.btnChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnChange.Location = new System.Drawing.Point(585, 179);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(31, 23);
            this.btnChange.TabIndex = 10;
            this.btnChange.Text = "...";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Visible = false;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // gbDeviceInfo
            // 
            this.tlpProject.SetColumnSpan(this.gbDeviceInfo, 2);
            this.gbDeviceInfo.Controls.Add(this.tlpDeviceInfo);
            this.gbDeviceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDeviceInfo.Location = new System.Drawing.Point(3, 249);
            this.gbDeviceInfo.Name = "gbDeviceInfo";
            this.gbDeviceInfo.Size = new System.Drawing.Size(695, 50);
            this.gbDeviceInfo.TabIndex = 1;
            this.gbDeviceInfo.TabStop = false;
            this.gbDeviceInfo.Text = "Device Info";
            // 
            // tlpDeviceInfo
            // 
            this.tlpDeviceInfo.ColumnCount = 2;
            this.tlpDeviceInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.96517F));
            this.tlpDeviceInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 84.03484F));
            this.tlpDeviceInfo.Controls.Add(this.lblDeviceModel, 0, 1);
            this.tlpDeviceInfo.Controls.Add(this.cbDeficeModel, 1, 1);
            this.tlpDeviceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDeviceInfo.Location = new System.Drawing.Point(3, 16);
            this.tlpDeviceInfo.Name = "tlpDeviceInfo";
            this.tlpDeviceInfo.RowCount = 1;
            this.tlpDeviceInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tlpDeviceInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeviceInfo.Size = new System.Drawing.Size(689, 31);
            this.tlpDeviceInfo.TabIndex = 0;
            // 
            // lblDeviceModel
            // 
            this.lblDeviceModel.AutoSize = true;
            this.lblDeviceModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeviceModel.Location = new System.Drawing.Point(3, 0);
            this.lblDeviceModel.Name = "lblDeviceModel";
            this.lblDeviceModel.Size = new System.Drawing.Size(104, 31);
            this.lblDeviceModel.TabIndex = 1;
            this.lblDeviceModel.Text = "Model:";
            this.lblDeviceModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbDeficeModel
            // 
            this.cbDeficeModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbDeficeModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeficeModel.FormattingEnabled = true;
            this.cbDeficeModel.Location = new System.Drawing.Point(113, 3);
            this.cbDeficeModel.Name = "cbDeficeModel";
            this.cbDeficeModel.Size = new System.Drawing.Size(573, 21);
            this.cbDeficeModel.TabIndex = 3;
            this.cbDeficeModel.SelectionChangeCommitted += new System.EventHandler(this.cbDeficeModel_SelectedValueChanged);
            // 
            // epProjectPanel
            // 
            this.epProjectPanel.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.epProjectPanel.ContainerControl = this;
            this.epProjectPanel.RightToLeft = true;
            // 
            // ProjectPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpProject);
            this.Name = "ProjectPanel";
            this.Size = new System.Drawing.Size(701, 463);
            this.tlpProject.ResumeLayout(false);
            this.gbProjectInfo.ResumeLayout(false);
            this.tlpProjectInfo.ResumeLayout(false);
            this.tlpProjectInfo.PerformLayout();
            this.gbDeviceInfo.ResumeLayout(false);
            this.tlpDeviceInfo.ResumeLayout(false);
            this.tlpDeviceInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epProjectPanel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpProject;
        private System.Windows.Forms.GroupBox gbProjectInfo;
        private System.Windows.Forms.GroupBox gbDeviceInfo;
        private System.Windows.Forms.TableLayoutPanel tlpProjectInfo;
        private System.Windows.Forms.TableLayoutPanel tlpDeviceInfo;
        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblLastChange;
        private System.Windows.Forms.Label lblDeviceModel;
        private System.Windows.Forms.TextBox tbAuthor;
        private System.Windows.Forms.TextBox tbVersion;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbLastChange;
        private System.Windows.Forms.ComboBox cbDeficeModel;
        private System.Windows.Forms.ErrorProvider epProjectPanel;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.TextBox tbOutput;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.FolderBrowserDialog folderOutputDialog;
    }
}
