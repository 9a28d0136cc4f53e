namespace Zalrator.ESWConfig.Controls
{
    partial class DevicePanel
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
            this.tlpDevice = new System.Windows.Forms.TableLayoutPanel();
            this.gbNetworkAdapter = new System.Windows.Forms.GroupBox();
            this.tlpNetworkAdapter = new System.Windows.Forms.TableLayoutPanel();
            this.lblSelectAdapter = new System.Windows.Forms.Label();
            this.cbSelectAdapter = new System.Windows.Forms.ComboBox();
            this.btnRefreshAdapter = new System.Windows.Forms.Button();
            this.btnDetectModelDevice = new System.Windows.Forms.Button();
            this.gbDetectedDevice = new System.Windows.Forms.GroupBox();
            this.tlpDetectedDevice = new System.Windows.Forms.TableLayoutPanel();
            this.lblDeviceType = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblCfgVersion = new System.Windows.Forms.Label();
            this.tbDeviceType = new System.Windows.Forms.TextBox();
            this.tbSerialNumber = new System.Windows.Forms.TextBox();
            this.tbCfgVersion = new System.Windows.Forms.TextBox();
            this.lblHardwareConfigVersion = new System.Windows.Forms.Label();
            this.tbHardwareConfigVersion = new System.Windows.Forms.TextBox();
            this.gbDownloadToDevice = new System.Windows.Forms.GroupBox();
            this.tlpDownloadToDevice = new System.Windows.Forms.TableLayoutPanel();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnUploadFactorySettings = new System.Windows.Forms.Button();
            this.gbCloneDeviceSettings = new System.Windows.Forms.GroupBox();
            this.tlpCloneDeviceSettings = new System.Windows.Forms.TableLayoutPanel();
            this.btnDownloadToBinaryFile = new System.Windows.Forms.Button();
            this.btnUploadFromBinaryFile = new System.Windows.Forms.Button();
            this.gbDumpRegisters = new System.Windows.Forms.GroupBox();
            this.tlpDumpRegisters = new System.Windows.Forms.TableLayoutPanel();
            this.btnDumpDeviceAtu = new System.Windows.Forms.Button();
            this.btnDumpDeviceDiagPorts = new System.Windows.Forms.Button();
            this.btnDumpDeviceDiagBoard = new System.Windows.Forms.Button();
            this.saveBinaryDialog = new System.Windows.Forms.SaveFileDialog();
            this.openBinaryDialog = new System.Windows.Forms.OpenFileDialog();
            this.tlpDevice.SuspendLayout();
            this.gbNetworkAdapter.SuspendLayout();
            this.tlpNetworkAdapter.SuspendLayout();
            this.gbDetectedDevice.SuspendLayout();
            this.tlpDetectedDevice.SuspendLayout();
            this.gbDownloadToDevice.SuspendLayout();
            this.tlpDownloadToDevice.SuspendLayout();
            this.gbCloneDeviceSettings.SuspendLayout();
            this.tlpCloneDeviceSettings.SuspendLayout();
            this.gbDumpRegisters.SuspendLayout();
            this.tlpDumpRegisters.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpDevice
            // 
            this.tlpDevice.ColumnCount = 2;
            this.tlpDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.30581F));
            this.tlpDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.69419F));
            this.tlpDevice.Controls.Add(this.gbNetworkAdapter, 0, 0);
            this.tlpDevice.Controls.Add(this.gbDetectedDevice, 0, 1);
            this.tlpDevice.Controls.Add(this.gbDownloadToDevice, 0, 2);
            this.tlpDevice.Controls.Add(this.gbCloneDeviceSettings, 0, 3);
            this.tlpDevice.Controls.Add(this.gbDumpRegisters, 0, 4);
            this.tlpDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDevice.Location = new System.Drawing.Point(0, 0);
            this.tlpDevice.Name = "tlpDevice";
            this.tlpDevice.RowCount = 6;
            this.tlpDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.85086F));
            this.tlpDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 69.60354F));
            this.tlpDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.54561F));
            this.tlpDevice.Size = new System.Drawing.Size(811, 546);
            this.tlpDevice.TabIndex = 0;
            // 
            // gbNetworkAdapter
            // 
            this.tlpDevice.SetColumnSpan(this.gbNetworkAdapter, 2);
            this.gbNetworkAdapter.Controls.Add(this.tlpNetworkAdapter);
            this.gbNetworkAdapter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbNetworkAdapter.Location = new System.Drawing.Point(3, 3);
            this.gbNetworkAdapter.Name = "gbNetworkAdapter";
            this.gbNetworkAdapter.Size = new System.Drawing.Size(805, 65);
            this.gbNetworkAdapter.TabIndex = 0;
            this.gbNetworkAdapter.TabStop = false;
            this.gbNetworkAdapter.Text = "Network adapter";
            // 
            // tlpNetworkAdapter
            // 
            this.tlpNetworkAdapter.ColumnCount = 4;
            this.tlpNetworkAdapter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpNetworkAdapter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNetworkAdapter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpNetworkAdapter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tlpNetworkAdapter.Controls.Add(this.lblSelectAdapter, 0, 0);
            this.tlpNetworkAdapter.Controls.Add(this.cbSelectAdapter, 1, 0);
            this.tlpNetworkAdapter.Controls.Add(this.btnRefreshAdapter, 2, 0);
            this.tlpNetworkAdapter.Controls.Add(this.btnDetectModelDevice, 3, 0);
            this.tlpNetworkAdapter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNetworkAdapter.Location = new System.Drawing.Point(3, 16);
            this.tlpNetworkAdapter.Name = "tlpNetworkAdapter";
            this.tlpNetworkAdapter.RowCount = 1;
            this.tlpNetworkAdapter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNetworkAdapter.Size = new System.Drawing.Size(799, 46);
            this.tlpNetworkAdapter.TabIndex = 0;
            // 
            // lblSelectAdapter
            // 
            this.lblSelectAdapter.AutoSize = true;
            this.lblSelectAdapter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectAdapter.Location = new System.Drawing.Point(3, 0);
            this.lblSelectAdapter.Name = "lblSelectAdapter";
            this.lblSelectAdapter.Size = new System.Drawing.Size(114, 46);
            this.lblSelectAdapter.TabIndex = 0;
            this.lblSelectAdapter.Text = "Select adapter:";
            this.lblSelectAdapter.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbSelectAdapter
            // 
            this.cbSelectAdapter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSelectAdapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelectAdapter.FormattingEnabled = true;
            this.cbSelectAdapter.Location = new System.Drawing.Point(123, 3);
            this.cbSelectAdapter.Name = "cbSelectAdapter";
            this.cbSelectAdapter.Size = new System.Drawing.Size(369, 21);
            this.cbSelectAdapter.TabIndex = 1;
            this.cbSelectAdapter.SelectionChangeCommitted += new System.EventHandler(this.cbSelectAdapter_SelectionChangeCommitted);
            // 
            // btnRefreshAdapter
            // 
            this.btnRefreshAdapter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshAdapter.Location = new System.Drawing.Point(498, 3);
            this.btnRefreshAdapter.Name = "btnRefreshAdapter";
            this.btnRefreshAdapter.Size = new System.Drawing.Size(164, 23);
            this.btnRefreshAdapter.TabIndex = 2;
            this.btnRefreshAdapter.Text = "Detect on the selected adapter";
            this.btnRefreshAdapter.UseVisualStyleBackColor = true;
            this.btnRefreshAdapter.Click += new System.EventHandler(this.btnRefreshAdapter_Click);
            // 
            // btnDetectModelDevice
            // 
            this.btnDetectModelDevice.Location = new System.Drawing.Point(668, 3);
            this.btnDetectModelDevice.Name = "btnDetectModelDevice";
            this.btnDetectModelDevice.Size = new System.Drawing.Size(128, 23);
            this.btnDetectModelDevice.TabIndex = 3;
            this.btnDetectModelDevice.Text = "Detect adapter";
            this.btnDetectModelDevice.UseVisualStyleBackColor = true;
            this.btnDetectModelDevice.Click += new System.EventHandler(this.btnDetectModelDevice_Click);
            // 
            // gbDetectedDevice
            // 
            this.tlpDevice.SetColumnSpan(this.gbDetectedDevice, 2);
            this.gbDetectedDevice.Controls.Add(this.tlpDetectedDevice);
            this.gbDetectedDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDetectedDevice.Location = new System.Drawing.Point(3, 74);
            this.gbDetectedDevice.Name = "gbDetectedDevice";
            this.gbDetectedDevice.Size = new System.Drawing.Size(805, 259);
            this.gbDetectedDevice.TabIndex = 1;
            this.gbDetectedDevice.TabStop = false;
            this.gbDetectedDevice.Text = "Detected device";
            // 
            // tlpDetectedDevice
            // 
            this.tlpDetectedDevice.ColumnCount = 2;
            this.tlpDetectedDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpDetectedDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDetectedDevice.Controls.Add(this.lblDeviceType, 0, 0);
            this.tlpDetectedDevice.Controls.Add(this.lblSerialNumber, 0, 1);
            this.tlpDetectedDevice.Controls.Add(this.lblCfgVersion, 0, 2);
            this.tlpDetectedDevice.Controls.Add(this.tbDeviceType, 1, 0);
            this.tlpDetectedDevice.Controls.Add(this.tbSerialNumber, 1, 1);
            this.tlpDetectedDevice.Controls.Add(this.tbCfgVersion, 1, 2);
            this.tlpDetectedDevice.Controls.Add(this.lblHardwareConfigVersion, 0, 3);
            this.tlpDetectedDevice.Controls.Add(this.tbHardwareConfigVersion, 1, 3);
            this.tlpDetectedDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDetectedDevice.Location = new System.Drawing.Point(3, 16);
            this.tlpDetectedDevice.Name = "tlpDetectedDevice";
            this.tlpDetectedDevice.RowCount = 4;
            this.tlpDetectedDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpDetectedDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpDetectedDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpDetectedDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpDetectedDevice.Size = new System.Drawing.Size(799, 240);
            this.tlpDetectedDevice.TabIndex = 0;
            // 
            // lblDeviceType
            // 
            this.lblDeviceType.AutoSize = true;
            this.lblDeviceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeviceType.Location = new System.Drawing.Point(3, 0);
            this.lblDeviceType.Name = "lblDeviceType";
            this.lblDeviceType.Size = new System.Drawing.Size(114, 60);
            this.lblDeviceType.TabIndex = 0;
            this.lblDeviceType.Text = "Device type:";
            this.lblDeviceType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSerialNumber.Location = new System.Drawing.Point(3, 60);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(114, 60);
            this.lblSerialNumber.TabIndex = 1;
            this.lblSerialNumber.Text = "S/N:";
            this.lblSerialNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCfgVersion
            // 
            this.lblCfgVersion.AutoSize = true;
            this.lblCfgVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCfgVersion.Location = new System.Drawing.Point(3, 120);
            this.lblCfgVersion.Name = "lblCfgVersion";
            this.lblCfgVersion.Size = new System.Drawing.Size(114, 60);
            this.lblCfgVersion.TabIndex = 2;
            this.lblCfgVersion.Text = "Version of configuration:";
            this.lblCfgVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbDeviceType
            // 
            this.tbDeviceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDeviceType.Location = new System.Drawing.Point(123, 3);
            this.tbDeviceType.Name = "tbDeviceType";
            this.tbDeviceType.ReadOnly = true;
            this.tbDeviceType.Size = new System.Drawing.Size(673, 20);
            this.tbDeviceType.TabIndex = 3;
            // 
            // tbSerialNumber
            // 
            this.tbSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSerialNumber.Location = new System.Drawing.Point(123, 63);
            this.tbSerialNumber.Name = "tbSerialNumber";
            this.tbSerialNumber.ReadOnly = true;
            this.tbSerialNumber.Size = new System.Drawing.Size(673, 20);
            this.tbSerialNumber.TabIndex = 4;
            // 
            // tbCfgVersion
            // 
            this.tbCfgVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCfgVersion.Location = new System.Drawing.Point(123, 123);
            this.tbCfgVersion.Name = "tbCfgVersion";
            this.tbCfgVersion.ReadOnly = true;
            this.tbCfgVersion.Size = new System.Drawing.Size(673, 20);
            this.tbCfgVersion.TabIndex = 5;
            // 
            // lblHardwareConfigVersion
            // 
            this.lblHardwareConfigVersion.AutoSize = true;
            this.lblHardwareConfigVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHardwareConfigVersion.Location = new System.Drawing.Point(3, 180);
            this.lblHardwareConfigVersion.Name = "lblHardwareConfigVersion";
            this.lblHardwareConfigVersion.Size = new System.Drawing.Size(114, 60);
            this.lblHardwareConfigVersion.TabIndex = 6;
            this.lblHardwareConfigVersion.Text = "Version of hardware configuration:";
            // 
            // tbHardwareConfigVersion
            // 
            this.tbHardwareConfigVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHardwareConfigVersion.Location = new System.Drawing.Point(123, 183);
            this.tbHardwareConfigVersion.Name = "tbHardwareConfigVersion";
            this.tbHardwareConfigVersion.ReadOnly = true;
            this.tbHardwareConfigVersion.Size = new System.Drawing.Size(673, 20);
            this.tbHardwareConfigVersion.TabIndex = 7;
            // 
            // gbDownloadToDevice
            // 
            this.tlpDevice.SetColumnSpan(this.gbDownloadToDevice, 2);
            this.gbDownloadToDevice.Controls.Add(this.tlpDownloadToDevice);
            this.gbDownloadToDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDownloadToDevice.Location = new System.Drawing.Point(3, 339);
            this.gbDownloadToDevice.Name = "gbDownloadToDevice";
            this.gbDownloadToDevice.Size = new System.Drawing.Size(805, 49);
            this.gbDownloadToDevice.TabIndex = 2;
            this.gbDownloadToDevice.TabStop = false;
            this.gbDownloadToDevice.Text = "Upload to device";
            // 
            // tlpDownloadToDevice
            // 
            this.tlpDownloadToDevice.ColumnCount = 4;
            this.tlpDownloadToDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpDownloadToDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpDownloadToDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tlpDownloadToDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpDownloadToDevice.Controls.Add(this.btnDownload, 2, 0);
            this.tlpDownloadToDevice.Controls.Add(this.btnUploadFactorySettings, 3, 0);
            this.tlpDownloadToDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDownloadToDevice.Location = new System.Drawing.Point(3, 16);
            this.tlpDownloadToDevice.Name = "tlpDownloadToDevice";
            this.tlpDownloadToDevice.RowCount = 1;
            this.tlpDownloadToDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDownloadToDevice.Size = new System.Drawing.Size(799, 30);
            this.tlpDownloadToDevice.TabIndex = 0;
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.Location = new System.Drawing.Point(533, 3);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(128, 23);
            this.btnDownload.TabIndex = 5;
            this.btnDownload.Text = "Upload";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnUploadFactorySettings
            // 
            this.btnUploadFactorySettings.Location = new System.Drawing.Point(667, 3);
            this.btnUploadFactorySettings.Name = "btnUploadFactorySettings";
            this.btnUploadFactorySettings.Size = new System.Drawing.Size(128, 23);
            this.btnUploadFactorySettings.TabIndex = 6;
            this.btnUploadFactorySettings.Text = "Upload factory settings";
            this.btnUploadFactorySettings.UseVisualStyleBackColor = true;
            this.btnUploadFactorySettings.Click += new System.EventHandler(this.btnUploadFactorySettings_Click);
            // 
            // gbCloneDeviceSettings
            // 
            this.tlpDevice.SetColumnSpan(this.gbCloneDeviceSettings, 2);
            this.gbCloneDeviceSettings.Controls.Add(this.tlpCloneDeviceSettings);
            this.gbCloneDeviceSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCloneDeviceSettings.Location = new System.Drawing.Point(3, 394);
            this.gbCloneDeviceSettings.Name = "gbCloneDeviceSettings";
            this.gbCloneDeviceSettings.Size = new System.Drawing.Size(805, 49);
            this.gbCloneDeviceSettings.TabIndex = 3;
            this.gbCloneDeviceSettings.TabStop = false;
            this.gbCloneDeviceSettings.Text = "Clone device settings";
            // 
            // tlpCloneDeviceSettings
            // 
            this.tlpCloneDeviceSettings.ColumnCount = 4;
            this.tlpCloneDeviceSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpCloneDeviceSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpCloneDeviceSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tlpCloneDeviceSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpCloneDeviceSettings.Controls.Add(this.btnDownloadToBinaryFile, 2, 0);
            this.tlpCloneDeviceSettings.Controls.Add(this.btnUploadFromBinaryFile, 3, 0);
            this.tlpCloneDeviceSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCloneDeviceSettings.Location = new System.Drawing.Point(3, 16);
            this.tlpCloneDeviceSettings.Name = "tlpCloneDeviceSettings";
            this.tlpCloneDeviceSettings.RowCount = 1;
            this.tlpCloneDeviceSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCloneDeviceSettings.Size = new System.Drawing.Size(799, 30);
            this.tlpCloneDeviceSettings.TabIndex = 0;
            // 
            // btnDownloadToBinaryFile
            // 
            this.btnDownloadToBinaryFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownloadToBinaryFile.Location = new System.Drawing.Point(533, 3);
            this.btnDownloadToBinaryFile.Name = "btnDownloadToBinaryFile";
            this.btnDownloadToBinaryFile.Size = new System.Drawing.Size(128, 23);
            this.btnDownloadToBinaryFile.TabIndex = 0;
            this.btnDownloadToBinaryFile.Text = "Download to binary file";
            this.btnDownloadToBinaryFile.UseVisualStyleBackColor = true;
            this.btnDownloadToBinaryFile.Click += new System.EventHandler(this.btnDownloadToBinaryFile_Click);
            // 
            // btnUploadFromBinaryFile
            // 
            this.btnUploadFromBinaryFile.Location = new System.Drawing.Point(667, 3);
            this.btnUploadFromBinaryFile.Name = "btnUploadFromBinaryFile";
            this.btnUploadFromBinaryFile.Size = new System.Drawing.Size(128, 23);
            this.btnUploadFromBinaryFile.TabIndex = 1;
            this.btnUploadFromBinaryFile.Text = "Upload from binary file";
            this.btnUploadFromBinaryFile.UseVisualStyleBackColor = true;
            this.btnUploadFromBinaryFile.Click += new System.EventHandler(this.btnUploadFromBinaryFile_Click);
            // 
            // gbDumpRegisters
            // 
            this.tlpDevice.SetColumnSpan(this.gbDumpRegisters, 2);
            this.gbDumpRegisters.Controls.Add(this.tlpDumpRegisters);
            this.gbDumpRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDumpRegisters.Location = new System.Drawing.Point(3, 449);
            this.gbDumpRegisters.Name = "gbDumpRegisters";
            this.gbDumpRegisters.Size = new System.Drawing.Size(805, 49);
            this.gbDumpRegisters.TabIndex = 4;
            this.gbDumpRegisters.TabStop = false;
            this.gbDumpRegisters.Text = "Dump registers";
            // 
            // tlpDumpRegisters
            // 
            this.tlpDumpRegisters.ColumnCount = 6;
            this.tlpDumpRegisters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDumpRegisters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpDumpRegisters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpDumpRegisters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tlpDumpRegisters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tlpDumpRegisters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tlpDumpRegisters.Controls.Add(this.btnDumpDeviceAtu, 5, 0);
            this.tlpDumpRegisters.Controls.Add(this.btnDumpDeviceDiagPorts, 4, 0);
            this.tlpDumpRegisters.Controls.Add(this.btnDumpDeviceDiagBoard, 3, 0);
            this.tlpDumpRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDumpRegisters.Location = new System.Drawing.Point(3, 16);
            this.tlpDumpRegisters.Name = "tlpDumpRegisters";
            this.tlpDumpRegisters.RowCount = 1;
            this.tlpDumpRegisters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDumpRegisters.Size = new System.Drawing.Size(799, 30);
            this.tlpDumpRegisters.TabIndex = 0;
            // 
            // btnDumpDeviceAtu
            // 
            this.btnDumpDeviceAtu.Location = new System.Drawing.Point(667, 3);
            this.btnDumpDeviceAtu.Name = "btnDumpDeviceAtu";
            this.btnDumpDeviceAtu.Size = new System.Drawing.Size(128, 23);
            this.btnDumpDeviceAtu.TabIndex = 4;
            this.btnDumpDeviceAtu.Text = "Dump device ATU";
            this.btnDumpDeviceAtu.UseVisualStyleBackColor = true;
            this.btnDumpDeviceAtu.Click += new System.EventHandler(this.btnDumpDeviceAtu_Click);
            // 
            // btnDumpDeviceDiagPorts
            // 
            this.btnDumpDeviceDiagPorts.Location = new System.Drawing.Point(533, 3);
            this.btnDumpDeviceDiagPorts.Name = "btnDumpDeviceDiagPorts";
            this.btnDumpDeviceDiagPorts.Size = new System.Drawing.Size(128, 23);
            this.btnDumpDeviceDiagPorts.TabIndex = 5;
            this.btnDumpDeviceDiagPorts.Text = "Port statistics";
            this.btnDumpDeviceDiagPorts.UseVisualStyleBackColor = true;
            this.btnDumpDeviceDiagPorts.Click += new System.EventHandler(this.btnDumpDeviceDiagPorts_Click);
            // 
            // btnDumpDeviceDiagBoard
            // 
            this.btnDumpDeviceDiagBoard.Location = new System.Drawing.Point(399, 3);
            this.btnDumpDeviceDiagBoard.Name = "btnDumpDeviceDiagBoard";
            this.btnDumpDeviceDiagBoard.Size = new System.Drawing.Size(128, 23);
            this.btnDumpDeviceDiagBoard.TabIndex = 6;
            this.btnDumpDeviceDiagBoard.Text = "Diagnostic registers";
            this.btnDumpDeviceDiagBoard.UseVisualStyleBackColor = true;
            this.btnDumpDeviceDiagBoard.Click += new System.EventHandler(this.btnDumpDeviceDiagBoard_Click);
            // 
            // openBinaryDialog
            // 
            this.openBinaryDialog.FileName = "openFileDialog1";
            // 
            // DevicePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpDevice);
            this.Name = "DevicePanel";
            this.Size = new System.Drawing.Size(811, 546);
            this.tlpDevice.ResumeLayout(false);
            this.gbNetworkAdapter.ResumeLayout(false);
            this.tlpNetworkAdapter.ResumeLayout(false);
            this.tlpNetworkAdapter.PerformLayout();
            this.gbDetectedDevice.ResumeLayout(false);
            this.tlpDetectedDevice.ResumeLayout(false);
            this.tlpDetectedDevice.PerformLayout();
            this.gbDownloadToDevice.ResumeLayout(false);
            this.tlpDownloadToDevice.ResumeLayout(false);
            this.gbCloneDeviceSettings.ResumeLayout(false);
            this.tlpCloneDeviceSettings.ResumeLayout(false);
            this.gbDumpRegisters.ResumeLayout(false);
            this.tlpDumpRegisters.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDevice;
        private System.Windows.Forms.GroupBox gbNetworkAdapter;
        private System.Windows.Forms.GroupBox gbDetectedDevice;
        private System.Windows.Forms.GroupBox gbDownloadToDevice;
        private System.Windows.Forms.TableLayoutPanel tlpNetworkAdapter;
        private System.Windows.Forms.TableLayoutPanel tlpDetectedDevice;
        private System.Windows.Forms.Label lblSelectAdapter;
        private System.Windows.Forms.ComboBox cbSelectAdapter;
        private System.Windows.Forms.Label lblDeviceType;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label lblCfgVersion;
        private System.Windows.Forms.TextBox tbDeviceType;
        private System.Windows.Forms.TextBox tbSerialNumber;
        private System.Windows.Forms.TextBox tbCfgVersion;
        private System.Windows.Forms.TableLayoutPanel tlpDownloadToDevice;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnRefreshAdapter;
        private System.Windows.Forms.Button btnUploadFactorySettings;
        private System.Windows.Forms.GroupBox gbCloneDeviceSettings;
        private System.Windows.Forms.TableLayoutPanel tlpCloneDeviceSettings;
        private System.Windows.Forms.Button btnDownloadToBinaryFile;
        private System.Windows.Forms.Button btnUploadFromBinaryFile;
        private System.Windows.Forms.SaveFileDialog saveBinaryDialog;
        private System.Windows.Forms.OpenFileDialog openBinaryDialog;
        private System.Windows.Forms.Label lblHardwareConfigVersion;
        private System.Windows.Forms.TextBox tbHardwareConfigVersion;
        private System.Windows.Forms.GroupBox gbDumpRegisters;
        private System.Windows.Forms.TableLayoutPanel tlpDumpRegisters;
        private System.Windows.Forms.Button btnDumpDeviceAtu;
        private System.Windows.Forms.Button btnDumpDeviceDiagPorts;
        private System.Windows.Forms.Button btnDumpDeviceDiagBoard;
        private System.Windows.Forms.Button btnDetectModelDevice;
    }
}
