using System.Drawing;
using System.Windows.Forms;

namespace Zalrator.ESWConfig.GUI
{
    partial class InsertIpAddress
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertIpAddress));
            tlpInsertIpAddress = new TableLayoutPanel();
            lbTextInsert = new Label();
            btnCancel = new Button();
            btnOk = new Button();
            rbCreateNew = new RadioButton();
            rbChangeSelectedMAC = new RadioButton();
            ipEditBox = new TestAsimp.IPEditBox();
            tlpInsertIpAddress.SuspendLayout();
            SuspendLayout();
            // 
            // tlpInsertIpAddress
            // 
            tlpInsertIpAddress.ColumnCount = 4;
            tlpInsertIpAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpInsertIpAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpInsertIpAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tlpInsertIpAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 82F));
            tlpInsertIpAddress.Controls.Add(lbTextInsert, 0, 0);
            tlpInsertIpAddress.Controls.Add(btnCancel, 3, 4);
            tlpInsertIpAddress.Controls.Add(btnOk, 2, 4);
            tlpInsertIpAddress.Controls.Add(ipEditBox, 0, 2);
            tlpInsertIpAddress.Controls.Add(rbCreateNew, 0, 3);
            tlpInsertIpAddress.Controls.Add(rbChangeSelectedMAC, 2, 3);
            tlpInsertIpAddress.Dock = DockStyle.Fill;
            tlpInsertIpAddress.Location = new Point(0, 0);
            tlpInsertIpAddress.Name = "tlpInsertIpAddress";
            tlpInsertIpAddress.RowCount = 5;
            tlpInsertIpAddress.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tlpInsertIpAddress.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpInsertIpAddress.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tlpInsertIpAddress.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tlpInsertIpAddress.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpInsertIpAddress.Size = new Size(320, 112);
            tlpInsertIpAddress.TabIndex = 0;
            // 
            // lbTextInsert
            // 
            lbTextInsert.AutoSize = true;
            tlpInsertIpAddress.SetColumnSpan(lbTextInsert, 4);
            lbTextInsert.Dock = DockStyle.Fill;
            lbTextInsert.Location = new Point(3, 0);
            lbTextInsert.Name = "lbTextInsert";
            lbTextInsert.Size = new Size(314, 25);
            lbTextInsert.TabIndex = 3;
            lbTextInsert.Text = "Insert  IPv4 multicast address";
            lbTextInsert.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(241, 85);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOk
            // 
            btnOk.Location = new Point(161, 85);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(74, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // rbCreateNew
            // 
            rbCreateNew.AutoSize = true;
            rbCreateNew.Checked = true;
            tlpInsertIpAddress.SetColumnSpan(rbCreateNew, 2);
            rbCreateNew.Dock = DockStyle.Fill;
            rbCreateNew.Location = new Point(10, 58);
            rbCreateNew.Margin = new Padding(10, 1, 1, 1);
            rbCreateNew.Name = "rbCreateNew";
            rbCreateNew.RightToLeft = RightToLeft.No;
            rbCreateNew.Size = new Size(147, 23);
            rbCreateNew.TabIndex = 5;
            rbCreateNew.TabStop = true;
            rbCreateNew.Text = "Create new MAC";
            rbCreateNew.UseVisualStyleBackColor = true;
            // 
            // rbChangeSelectedMAC
            // 
            rbChangeSelectedMAC.AutoSize = true;
            tlpInsertIpAddress.SetColumnSpan(rbChangeSelectedMAC, 2);
            rbChangeSelectedMAC.Dock = DockStyle.Fill;
            rbChangeSelectedMAC.Location = new Point(168, 58);
            rbChangeSelectedMAC.Margin = new Padding(10, 1, 1, 1);
            rbChangeSelectedMAC.Name = "rbChangeSelectedMAC";
            rbChangeSelectedMAC.Size = new Size(151, 23);
            rbChangeSelectedMAC.TabIndex = 6;
            rbChangeSelectedMAC.Text = "Change selected MAC";
            rbChangeSelectedMAC.UseVisualStyleBackColor = true;
            // 
            // ipEditBox
            // 
            ipEditBox.Anchor = AnchorStyles.Top;
            ipEditBox.BackColor = SystemColors.Window;
            tlpInsertIpAddress.SetColumnSpan(ipEditBox, 4);
            ipEditBox.IpAddressEdit = (System.Net.IPAddress)resources.GetObject("ipEditBox.IpAddressEdit");
            ipEditBox.Location = new Point(73, 35);
            ipEditBox.Name = "ipEditBox";
            ipEditBox.Size = new Size(173, 19);
            ipEditBox.TabIndex = 0;
            // 
            // InsertIpAddress
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(320, 112);
            Controls.Add(tlpInsertIpAddress);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InsertIpAddress";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ESWConfig";
            KeyDown += InsertIpAddress_KeyDown;
            tlpInsertIpAddress.ResumeLayout(false);
            tlpInsertIpAddress.PerformLayout();
            ResumeLayout(false);
        }

        private TableLayoutPanel tlpInsertIpAddress;
        private Button btnOk;
        private Button btnCancel;
        private Label lbTextInsert;
        private TestAsimp.IPEditBox ipEditBox;
        private RadioButton rbCreateNew;
        private RadioButton rbChangeSelectedMAC;
    }
}
