/*
 * Runs the device tab of the configuration tool: it lists capture adapters, detects a switch on
 * the chosen one in a background worker, and drives transfers between the device, the loaded model
 * and binary files. Selecting an adapter or pressing the detect button builds a fresh communicator
 * for that adapter and hands the result out through DetectDeviceModel. Detected data is shown only
 * through UpdateDeviceInfo, which also sets switchType, the device type that later uploads and
 * register dumps read. The one EswconfigMessage dialog carries every transfer; each button first
 * pushes the current communicator, adapter, model and device type into it. Its log and progress
 * events are re-raised as this control's own events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Zalrator.ESWConfig.GUI;
using Zalrator.RBSW024;
using SharpPcap;
using SharpPcap.LibPcap;
using System.IO;
using Zalrator.ESWConfig.Properties;

namespace Zalrator.ESWConfig.Controls
{
    public partial class DevicePanel : UserControl, IClearable, ILoadable
    {
        #region VARIABLE

        /// <summary>
        /// Configuration from LoadConfiguration, NewConfiguration or UpdateConfiguration; it is
        /// handed to the transfer dialog before each upload.
        /// </summary>
        private LogicModel model;
        private RbswUserConfSingleEeprom hwConfModel;
        /// <summary>
        /// Set by the detection worker or by SetInterfaceAndCommunicator; stays null until one of
        /// them runs, and is reset to null when a new detection starts.
        /// </summary>
        private Rbsw024Communicator communicator;
        private ICaptureDevice iface;
        /// <summary>
        /// Detection result from the worker; it is null when detection fails or the device gives no
        /// answer.
        /// </summary>
        private DeviceInfo deviceInfo;
        /// <summary>
        /// Combo index chosen by the last LoadAdapters; Clear returns the combo to it.
        /// </summary>
        private int selectIndexDevice;
        /// <summary>
        /// Shared by every transfer button, so its Communicator, Iface, DeviceType and Model are
        /// reassigned before each call rather than trusted from the previous one.
        /// </summary>
        private EswconfigMessage messageUpload;
        /// <summary>
        /// Written only by UpdateDeviceInfo with non-null info and never reset by the null branch,
        /// so it keeps the last detected type after the fields are blanked.
        /// </summary>
        private Rbsw024TypeId.SwitchTypeInfo switchType;
        /// <summary>
        /// Holds the image most recently read from a file or downloaded from the device.
        /// </summary>
        private BinaryConfigurationHolder binaryConfigurationHolder;

        #endregion VARIABLE

        #region CONSTRUCTOR

        public DevicePanel()
        {
            // Setup reads and writes the designer controls, so it must run after
            // InitializeComponent.
            this.InitializeComponent();            
            this.Setup();
        }

        #endregion CONSTRUCTOR

        #region METHOD

        private void Setup()
        {
            // Adapters are listed first so the saved adapter is preselected before anything else
            // is reset.
            this.LoadAdapters();
            this.model = null;
            this.communicator = null;
            this.iface = null;
            this.hwConfModel = new RbswUserConfSingleEeprom();
            this.tbDeviceType.Text = "";
            this.tbSerialNumber.Text = "";
            this.tbCfgVersion.Text = "";
            this.tbHardwareConfigVersion.Text = "";
            this.saveBinaryDialog.DefaultExt = Properties.Resources.binDefaultExtension;
            this.saveBinaryDialog.Filter = "Binary File (*.bin)|*.bin";

            this.openBinaryDialog.DefaultExt = Properties.Resources.binDefaultExtension;
            this.openBinaryDialog.Filter = "Binary File (*.bin)|*.bin";

            this.EnableDownload(false);
            // Replaces the empty texts set above with the not-available value and disables the
            // transfer buttons.
            this.UpdateDeviceInfo(null);

            // The dialog is built while communicator, iface and model are still null; each button
            // assigns the real values just before it uses the dialog.
            this.messageUpload = new EswconfigMessage(this.communicator,
                this.iface,
                this.tbDeviceType.ToString(), this.model);
            this.messageUpload.DownloadFinished += messageUpload_DownloadFinished;
            this.messageUpload.UploadProgress += messageUpload_DownloadProgress;
            this.messageUpload.LogThrow += messageUpload_OnLogThrow;
            this.messageUpload.LogClear += messageUpload_LogClear;
        }

        public void LoadAdapters()
        {
            // Marshals to the UI thread, so callers on any thread may use it.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => this.LoadAdapters()));
                return;
            }
            // Slot 0 is the None entry, so pcap device k sits at combo index k+1; with three
            // adapters the array has four entries.
            var devices = new DeviceWrapper[LibPcapLiveDeviceList.Instance.Count+1];
            this.selectIndexDevice = 0;
            devices[0] = new DeviceWrapper(null);

            for (int i = 1; i < LibPcapLiveDeviceList.Instance.Count+1; i++)
            {
                var device = LibPcapLiveDeviceList.Instance[i-1];
                devices[i] = new DeviceWrapper(device);
                // Matches the saved interface name; if two adapters share it, the later one wins.
                // With no match the selection stays on None.
                if (Settings.Default.currentAdapter != null && device.Interface.Name == Settings.Default.currentAdapter)
                {
                    this.selectIndexDevice = i;
                }
            }
            // No DisplayMember is set, so the combo shows each wrapper's ToString, which is its
            // Text.
            this.cbSelectAdapter.DataSource = devices;
            this.cbSelectAdapter.SelectedIndex = this.selectIndexDevice;

            this.cbSelectAdapter.Refresh();

        }
        #endregion METHOD

        #region EVENT

        /// <summary>
        /// Each On... method below raises its event only when a handler is attached, and passes
        /// this control as sender.
        /// </summary>
        public event LogClearEventHandler LogClear;
        private void OnLogClear()
        {
            if (LogClear != null)
            {
                this.LogClear(this, EventArgs.Empty);
            }
        }

        public event LogThrowEventHandler LogThrow;
        private void OnLogThrow(string message, EErrorType eLogType, Navigation source)
        {
            if (LogThrow != null)
            {
                this.LogThrow(this, message, eLogType, source);
            }
        }

        public event DownloadRequestEventHandler DownloadRequest;
        private void OnDownloadRequest()
        {
            if (DownloadRequest != null)
            {
                this.DownloadRequest(this, EventArgs.Empty);
            }
        }

        public event DownloadFinishedEventHandler DownloadFinished;
        private void OnDownloadFinished()
        {
            if (DownloadFinished != null)
            {
                this.DownloadFinished(this, EventArgs.Empty);
            }
        }

        public event DownloadProgressEventHandler DownloadProgress;
        private void OnDownloadProgress(uint actionNumber, uint actionsTotal, string actuallyDoing)
        {
            if (DownloadProgress != null)
            {
                this.DownloadProgress(this, actionNumber, actionsTotal, actuallyDoing);
            }
        }

        public event DetectDeviceModelEventHandler DetectDeviceModel;
        private void OnDetectDeviceModel(object sender,
            DeviceInfo deviceInfo,
            ICaptureDevice iface,
            Rbsw024Communicator communicator)
        {
            if (DetectDeviceModel != null)
            {
                this.DetectDeviceModel(this, deviceInfo, iface, communicator);
            }

        }

        public event DetectModelRequestEventHandler DetectModelRequest;
        private void OnDetectModelRequest()
        {
            if (DetectModelRequest != null)
            {
                this.DetectModelRequest(this,
                    EventArgs.Empty);
            }
        }

        /// <summary>
        /// Programmatic SelectedIndex changes do not raise SelectionChangeCommitted, so clearing
        /// does not start a new detection.
        /// </summary>
        public void Clear()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => this.Clear()));
                return;
            }

            this.cbSelectAdapter.SelectedIndex = this.selectIndexDevice;
            this.tbDeviceType.Text = Resources.valNA;
            this.tbSerialNumber.Text = Resources.valNA;
            this.tbCfgVersion.Text = Resources.valNA;
            this.tbHardwareConfigVersion.Text = Resources.valNA;
            this.EnableDownload(false);
        }

        public void LoadConfiguration(LogicModel model)
        {
            this.model = model;
        }

        /// <summary>
        /// A null model leaves the previous model in place while the display is still cleared.
        /// </summary>
        public void NewConfiguration(LogicModel model)
        {
            this.Clear();
            if (model != null)
            {
                this.model = model;
            }
        }

        public void UpdateConfiguration(LogicModel model)
        {
            this.model = model;
        }

        /// <summary>
        /// Toggles the seven transfer and dump buttons together; the adapter combo and both detect
        /// buttons are not touched here.
        /// </summary>
        private void EnableDownload(bool enable)
        {
            this.btnDownload.Enabled = enable;
            this.btnUploadFactorySettings.Enabled = enable;
            this.btnUploadFromBinaryFile.Enabled = enable;
            this.btnDownloadToBinaryFile.Enabled = enable;
            this.btnDumpDeviceDiagBoard.Enabled = enable;
            this.btnDumpDeviceDiagPorts.Enabled = enable;
            this.btnDumpDeviceAtu.Enabled = enable;
        }

        #region EVENTHANDLER

        /// <summary>
        /// These four handlers forward the dialog's events unchanged, so listeners of this control
        /// see dialog activity as coming from it.
        /// </summary>
        private void messageUpload_OnLogThrow(object sender, string message, EErrorType eLogTyp, Navigation source)
        {
            this.OnLogThrow(message, eLogTyp, source);
        }

        void messageUpload_LogClear(object sender, EventArgs e)
        {
            this.OnLogClear();
        }

        private void messageUpload_DownloadFinished(object sender, EventArgs e)
        {
            this.OnDownloadFinished();
        }

        private void messageUpload_DownloadProgress(object sender,
            uint actionNumber, uint actionsTotal, string actuallyDoing)
        {
            this.OnDownloadProgress(actionNumber, actionsTotal, actuallyDoing);
        }

        /// <summary>
        /// DownloadRequest is raised before the dialog is set up, so listeners can act before the
        /// upload starts; ShowDialog is modal and returns only when the dialog closes.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            this.OnDownloadRequest();
            this.messageUpload.Communicator = this.communicator;
            this.messageUpload.Iface = this.iface;
            this.messageUpload.DeviceType = this.switchType.Name;
            this.messageUpload.Model = this.model;
            // The three upload buttons differ only in the pair of flags: here both are false,
            // factory settings use the first, a binary file uses the second.
            this.messageUpload.Upload(false, false);
            this.messageUpload.ShowDialog();
        }

        private void btnUploadFromBinaryFile_Click(object sender, EventArgs e)
        {
            // Clearing FileName stops the dialog from offering the previous choice.
            this.openBinaryDialog.FileName = "";
            if (openBinaryDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string ext = Path.GetExtension(openBinaryDialog.FileName);
                    // The extension is compared in lower case, so ".BIN" is accepted like ".bin".
                    if (ext.ToLower() == Properties.Resources.binDefaultExtension)
                    {
                        this.binaryConfigurationHolder = BinaryConfigurationHolder.LoadFromFile(
                            openBinaryDialog.FileName,
                            ErrorLogCallback);
                    }
                    else
                    {
                        // Thrown into the catch below, so a wrong extension is shown in the same
                        // warning box as a load failure and the upload is skipped.
                        throw new ArgumentException(String.Format(Properties.Resources.msgInvalidExtension_0, ext));
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message,
                          Application.ProductName,
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Warning);
                    return;
                }
                // Blanks the device fields and disables the buttons before the upload; switchType
                // keeps the last detected type for the line below.
                this.UpdateDeviceInfo(null);
                this.messageUpload.Communicator = this.communicator;
                this.messageUpload.Iface = this.iface;
                this.messageUpload.ConfigurationHolder = this.binaryConfigurationHolder;
                this.messageUpload.DeviceType = this.switchType.Name;
                this.messageUpload.Model = this.model;
                this.messageUpload.Upload(false, true);
                this.messageUpload.ShowDialog();
            }
        }

        private void btnDownloadToBinaryFile_Click(object sender, EventArgs e)
        {
            // Cancelling the save dialog skips the download entirely.
            if (this.saveBinaryDialog.ShowDialog() == DialogResult.OK)
            {
                this.messageUpload.Communicator = this.communicator;
                this.messageUpload.Download();
                this.messageUpload.ShowDialog();
                // Read after the modal dialog has closed, so it picks up the holder the download
                // produced.
                this.binaryConfigurationHolder = this.messageUpload.ConfigurationHolder;

                // save file in background
                BackgroundWorker bwSaver = new BackgroundWorker();
                bwSaver.DoWork += new DoWorkEventHandler(bwSaver_DoWork);
                // Only the file name is passed; the holder is read from the field when the worker
                // runs.
                bwSaver.RunWorkerAsync(argument: new object[] { saveBinaryDialog.FileName });
            }
        }

        /// <summary>
        /// Runs on a worker thread; failures go to LogThrow rather than a message box, and its
        /// handlers are called on that worker thread.
        /// </summary>
        private void bwSaver_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            string fileName = (string)arg[0];
            try
            {
                string ext = Path.GetExtension(fileName);
                if (ext.ToLower() == Properties.Resources.binDefaultExtension)
                {
                    this.binaryConfigurationHolder.SaveToFile(fileName, ErrorLogCallback);
                }
                else
                {
                    throw new ArgumentException(String.Format(Properties.Resources.msgInvalidExtension_0, ext));
                }
            }
            catch (System.Exception ex)
            {
                // Joins the failure text and the exception message with a hyphen.
                this.OnLogThrow(String.Format("{0:s}-{1:s}",
                Properties.Resources.msgDownloadingFailed,
                ex.Message),
                EErrorType.error,
                Navigation.Unspecified);
            }
        }

        /// <summary>
        /// Marshals to the UI thread, then toggles the transfer buttons and the adapter combo
        /// together.
        /// </summary>
        private void UpdateDownloadControlsState(bool enable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => this.UpdateDownloadControlsState(enable)));
                return;
            }
            this.EnableDownload(enable);
            this.cbSelectAdapter.Enabled = enable;
        }

        /// <summary>
        /// Error sink handed to file loading, saving and device queries; each message is logged as
        /// an error with no navigation target.
        /// </summary>
        private void ErrorLogCallback(string message)
        {
            this.OnLogThrow(message, EErrorType.error, Navigation.Unspecified);
        }

        private void cbSelectAdapter_SelectionChangeCommitted(object sender, EventArgs e)
        {
            DeviceWrapper wrapper = (DeviceWrapper)this.cbSelectAdapter.SelectedItem;

            if (wrapper.Interface == null)
            {
                // None is stored as null, which LoadAdapters treats as no saved adapter.
                Settings.Default.currentAdapter = null;
            }
            else
            {
                Settings.Default.currentAdapter = wrapper.Interface.Name;
            }

            // Saved at once so the choice survives a restart even if detection fails next.
            Settings.Default.Save();

            this.LoadingConnectedDevices();
        }

        private void btnRefreshAdapter_Click(object sender, EventArgs e)
        {
            // The log is cleared only for an explicit refresh, not for a selection change.
            this.OnLogClear();
            this.LoadingConnectedDevices();
        }

        private void LoadingConnectedDevices()
        {
            DeviceWrapper wrapper = (DeviceWrapper)this.cbSelectAdapter.SelectedItem;
            // Enables the buttons as soon as a real adapter is chosen, before detection has
            // finished; the worker disables them again through UpdateDeviceInfo(null).
            this.EnableDownload(wrapper.Text != DeviceWrapper.NONE);
            this.iface = null;
            this.communicator = null;
            // With None selected, iface and communicator stay null and no DetectDeviceModel event
            // is raised.
            if (wrapper.Text != DeviceWrapper.NONE)
            {
                // The combo and the refresh button stay disabled until the worker completes, so no
                // second detection can overlap.
                this.cbSelectAdapter.Enabled = false;
                this.btnRefreshAdapter.Enabled = false;
                this.iface = ((DeviceWrapper)cbSelectAdapter.SelectedItem).Interface;
                // Connect a in background
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The worker was started from the UI thread, so this runs back on that thread; it always
        /// raises DetectDeviceModel, passing a null deviceInfo after a failure.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.cbSelectAdapter.Enabled = true;
            this.btnRefreshAdapter.Enabled = true;
            this.OnDetectDeviceModel(this, this.deviceInfo, this.iface, this.communicator);
        }

        /// <summary>
        /// Runs on a worker thread; UpdateDeviceInfo marshals its own call to the UI thread.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this.UpdateDeviceInfo(null);
                this.deviceInfo = null;
                this.communicator = new Rbsw024Communicator(this.iface);
                // deviceInfo stays null unless GetDeviceInfo returns one. It is not passed to
                // UpdateDeviceInfo here; the detected device goes out through DetectDeviceModel
                // when the worker completes.
                this.deviceInfo = this.communicator.GetDeviceInfo(ErrorLogCallback);
                // A hardware id that DeviceDB lacks throws here: such a device is not supported.
                if (this.deviceInfo != null)
                    Rbsw024TypeId.GetSwitchType(this.deviceInfo.HardwareId);
            }
            catch (Exception)
            {
                // On failure the communicator built above is kept, while deviceInfo is cleared so
                // listeners see that no device was detected.
                this.deviceInfo = null;
                this.cbSelectAdapter.Enabled = true;

                this.OnLogThrow(Properties.Resources.msgConnectionToDeviceFailed,
                    EErrorType.error,
                    Navigation.Unspecified);
            }

        }

        /// <summary>
        /// Marshals to the UI thread so the detection worker can call it.
        /// </summary>
        public void UpdateDeviceInfo(DeviceInfo deviceInfo)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => this.UpdateDeviceInfo(deviceInfo)));
                return;
            }

            if (deviceInfo != null)
            {
                // First throws if DeviceDB has no entry for the hardware id, so unsupported ids
                // must be filtered before calling with them.
                this.switchType = Rbsw024TypeId.DeviceDB
                    .First(x => x.HwTypeId == deviceInfo.HardwareId);
                this.tbDeviceType.Text = this.switchType.Name;
                // Serial number and user configuration version arrive as bytes and are shown as
                // ASCII text.
                this.tbSerialNumber.Text = Encoding.ASCII.GetString(deviceInfo.SerialNumber);
                this.tbCfgVersion.Text = Encoding.ASCII.GetString(deviceInfo.UserConfigVersion);
                this.tbHardwareConfigVersion.Text = Convert.ToString(deviceInfo.HardwareConfigVersion);
            }
            else
            {
                this.tbDeviceType.Text = Resources.valNA;
                this.tbSerialNumber.Text = Resources.valNA;
                this.tbCfgVersion.Text = Resources.valNA;
                this.tbHardwareConfigVersion.Text = Resources.valNA;
            }
            // The transfer buttons are enabled exactly when device info is shown.
            this.EnableDownload(deviceInfo != null);
        }

        /// <summary>
        /// Lets another part of the program supply a connection without detection here; it changes
        /// no displayed field or button state.
        /// </summary>
        public void SetInterfaceAndCommunicator(ICaptureDevice iface, Rbsw024Communicator communicator)
        {
            this.iface = iface;
            this.communicator = communicator;
        }

        private void btnUploadFactorySettings_Click(object sender, EventArgs e)
        {
            // Blanks the fields and disables the buttons first; switchType keeps the last detected
            // type for DeviceType below.
            this.UpdateDeviceInfo(null);
            this.messageUpload.Communicator = this.communicator;
            this.messageUpload.Iface = this.iface;
            this.messageUpload.DeviceType = this.switchType.Name;
            this.messageUpload.Model = this.model;
            this.messageUpload.Upload(true, false);
            this.messageUpload.ShowDialog();
        }

        private void btnDumpDeviceDiagBoard_Click(object sender, EventArgs e)
        {
            try
            {
                String s = "";
                // Queries boards 0 to BoardCount-1; with a BoardCount of 2 that is boards 0 and 1,
                // each followed by its temperature line.
                for (byte board = 0; board < this.switchType.BoardCount; board++)
                {
                    Rbsw024Communicator.BoardDiagRegister[] regs = this.communicator.DumpDeviceDiagBoard(board);
                    foreach (var reg in regs)
                    {
                        s += reg;
                        s += "\n";
                    }
                    s += String.Format("Board {0} temperature:  {1} C \n", board, Rbsw024Communicator.BoardDiagRegister.GetTemperatureInC(regs));
                }

                // Text is built in full first, so if any query throws, the catch shows the error
                // and no partial dump appears.
                using (ReadingDataDialog dda = new ReadingDataDialog(s))
                {
                    dda.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                          Application.ProductName,
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Error);
            }

        }

        private void btnDumpDeviceDiagPorts_Click(object sender, EventArgs e)
        {
            try
            {
                String s = "";
                Rbsw024Communicator.PortDiagRegister[] ports;

                // One query per port in the switch type, addressed by its board and the port
                // number cast to a byte; a blank line separates ports.
                foreach (var port in this.switchType.Ports)
                {
                    ports = this.communicator.DumpDeviceDiagPorts(
                        (byte)port.Mapping.port,
                        port.Mapping.board,
                        false);
                    foreach (var p in ports)
                    {
                        s += p;
                        s += "\n";
                    }
                    s += "\n";
                }

                using (ReadingDataDialog dda = new ReadingDataDialog(s))
                {
                    dda.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                          Application.ProductName,
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Error);
            }
        }

        private void btnDumpDeviceAtu_Click(object sender, EventArgs e)
        {
            try
            {
                String s = "";
                // Each board's ATU entries come under their own header, one entry per line, with a
                // blank line after each board.
                for (byte board = 0; board < this.switchType.BoardCount; board++)
                {
                    s += String.Format("ATU dump for board {0} \n", board);
                    List<Rbsw024Communicator.AtuDump> reg = this.communicator.DumpDeviceAtu(board);
                    foreach (var a in reg)
                    {
                        s += a;
                        s += "\n";
                    }
                    s += "\n";
                }

                using (ReadingDataDialog dda = new ReadingDataDialog(s))
                {
                    dda.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                          Application.ProductName,
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Combo entry for one pcap adapter, or for no adapter when Interface is null.
        /// </summary>
        private class DeviceWrapper
        {
            public const String NONE = "None";

            public LibPcapLiveDevice Interface { get; private set; }

            public String Text { get; private set; }

            public DeviceWrapper(LibPcapLiveDevice capInterface)
            {
                this.Interface = capInterface;
                // Real adapters are shown as "friendly name - description"; the None text has no
                // separator, so comparing Text with NONE identifies the empty entry.
                this.Text = this.Interface == null ? NONE :
                    String.Format("{0:s} - {1:s}",
                    this.Interface.Interface.FriendlyName,
                    this.Interface.Description);
            }

            public override string ToString()
            {
                return this.Text;
            }

        }

        /// <summary>
        /// Raises the request only; the detection work is done by whoever handles
        /// DetectModelRequest.
        /// </summary>
        private void btnDetectModelDevice_Click(object sender, EventArgs e)
        {
            this.OnDetectModelRequest();
        }

        #endregion EVENTHANDLER

        #endregion EVENT

        #region DELEGATE

        /// <summary>
        /// Carries the detection result: device info, which may be null, plus the adapter and
        /// communicator used.
        /// </summary>
        public delegate void DetectDeviceModelEventHandler(object sender,
            DeviceInfo deviceInfo,
            ICaptureDevice iface,
            Rbsw024Communicator communicator);

        public delegate void DetectModelRequestEventHandler(object sender,
            EventArgs e);

        public delegate void DownloadFinishedEventHandler(object sender, EventArgs e);

        public delegate void DownloadProgressEventHandler(object sender,
            uint actionNumber, uint actionsTotal, string actuallyDoing);

        public delegate void DownloadRequestEventHandler(object sender, EventArgs e);

        public delegate void LogClearEventHandler(object sender, EventArgs e);

        #endregion DELEGATE

    }
}
