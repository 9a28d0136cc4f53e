/*
 * Drives a small status window through three jobs on a switch: finding which capture adapter has a
 * supported device on it, uploading a configuration, and downloading the device's binary
 * configuration. Detection probes adapters one by one through FindDevice, which leaves its result
 * in the shared deviceInfo and Communicator fields, and it reports the first hit through
 * DetectDeviceModel. Uploads and downloads run on a BackgroundWorker, and their callbacks count
 * failures in error and feed progress overloads that marshal to the UI thread. Each update sets
 * enableClose, which the FormClosing handler uses to keep the window open while work runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SharpPcap.LibPcap;
using System.Linq;
using SharpPcap;
using Zalrator.RBSW024;
using Zalrator.ESWConfig.Controls;
using Zalrator.ESWConfig.Properties;
using System.Xml.Serialization;

namespace Zalrator.ESWConfig
{
    public partial class EswconfigMessage : Form
    {
        #region Definitions

        /// <summary>
        /// Raised after detection succeeds; it hands over the adapter and the communicator that
        /// FindDevice opened on it, so a subscriber can keep using that connection.
        /// </summary>
        public delegate void DetectDeviceModelEventHandler(Object sender, DeviceInfo deviceInfo, ICaptureDevice iface,
            Rbsw024Communicator communicator);

        public delegate void DownloadFinishedEventHandler(Object sender, EventArgs e);


        public delegate void LogClearEventHandler(Object sender, EventArgs e);

        public delegate void LogThrowEventHandler(Object sender, string message, EErrorType eLogType, Navigation source);

        /// <summary>
        /// Progress is actionNumber out of actionsTotal, with actuallyDoing as the text for the
        /// current step.
        /// </summary>
        public delegate void ProgressEventHandler(Object sender, uint actionNumber, uint actionsTotal,
            string actuallyDoing);

        #endregion

        /// <summary>
        /// Reset to zero at the start of each upload or download worker and read in its completion
        /// handler: any nonzero value selects the failure screen. ErrorLogCallback and
        /// ValidationErrorLogCallback raise it, so a logged error fails the job even when no
        /// exception escapes.
        /// </summary>
        private int error; // zvysti pokud se neco nepovede

        /// <summary>
        /// Snapshot of all capture adapters taken by SelectAllAdapters; its length sizes the
        /// detection progress bar.
        /// </summary>
        private LibPcapLiveDevice[] interfaces;
        /// <summary>
        /// The adapter whose name matches the saved currentAdapter setting, or null when none
        /// matches; detection tries it first.
        /// </summary>
        private LibPcapLiveDevice defaultInterface;
        /// <summary>
        /// Result of the last FindDevice call: non-null only when the device answered and its
        /// hardware id is in DeviceDB. The per-adapter UpdateDetectDevice overload also reads it to
        /// enable OK.
        /// </summary>
        private DeviceInfo deviceInfo;
        /// <summary>
        /// Read by UploadMessage_FormClosing; while false, every attempt to close the form, the OK
        /// button's Close call included, is cancelled.
        /// </summary>
        private bool enableClose;
        /// <summary>
        /// Set only on the factory-settings path, from the detected hardware id.
        /// </summary>
        private Rbsw024TypeId.SwitchTypeInfo switchType;

        #region Properties

        /// <summary>
        /// Main logic model.
        /// </summary>
        public LogicModel Model { get; set; }

        /// <summary>
        /// Each FindDevice call replaces this with a new communicator for the probed adapter;
        /// Upload and Download do nothing while it is null.
        /// </summary>
        public Rbsw024Communicator Communicator { get; set; }

        /// <summary>
        /// Device which is for use change config.
        /// </summary>
        public ICaptureDevice Iface { get; set; }

        /// <summary>
        /// Filled by Download and read by Upload when uploadBinary is true.
        /// </summary>
        public BinaryConfigurationHolder ConfigurationHolder { get; set; }

        /// <summary>
        /// Device type used for factory settings.
        /// </summary>
        public string DeviceType { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Designer constructor; the properties stay unset, so Upload and Download do nothing until
        /// Communicator (and for Upload, Iface) are assigned.
        /// </summary>
        public EswconfigMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets a caller that already holds a communicator and adapter start Upload or Download
        /// directly without running detection.
        /// </summary>
        public EswconfigMessage(Rbsw024Communicator communicator, ICaptureDevice iface, string deviceType, LogicModel model)
        {
            InitializeComponent();

            Communicator = communicator;
            this.Iface = iface;
            DeviceType = deviceType;
            Model = model;
        }

        #endregion

        public event LogClearEventHandler LogClear;

        public event DetectDeviceModelEventHandler DetectDeviceModel;

        public event LogThrowEventHandler LogThrow;

        public event DownloadFinishedEventHandler DownloadFinished;

        public event ProgressEventHandler UploadProgress;

        /// <summary>
        /// Probes one adapter: opens a communicator on it, asks the device for its info, and checks
        /// the hardware id against DeviceDB. The outcome is left in deviceInfo and Communicator
        /// rather than returned; after a failure Communicator may still hold the communicator
        /// opened for this adapter.
        /// </summary>
        private void FindDevice(ICaptureDevice interfaceDevice)
        {
            deviceInfo = null;

            try
            {
                Communicator = new Rbsw024Communicator(interfaceDevice);
                deviceInfo = Communicator.GetDeviceInfo(ErrorLogCallback);
                // A hardware id that DeviceDB lacks throws here: such a device is not supported.
                if (deviceInfo != null)
                    Rbsw024TypeId.GetSwitchType(deviceInfo.HardwareId);
            }
            catch (Exception)
            {
                // Any exception is reported as a connection failure, and deviceInfo is null.
                deviceInfo = null;
                OnLogThrow(Zalrator.ESWConfig.Properties.Resources.msgConnectionToDeviceFailed, EErrorType.error,
                    Navigation.Unspecified);
                return;
            }
        }

        /// <summary>
        /// Stores the adapter name in user settings so the next detection tries that adapter first;
        /// null clears the preference. Save() persists it at once.
        /// </summary>
        private void SaveAdapter(ICaptureDevice interfaceDevice)
        {
            if (interfaceDevice == null)
            {
                Zalrator.ESWConfig.Properties.Settings.Default.currentAdapter = null;
            }
            else
            {
                Zalrator.ESWConfig.Properties.Settings.Default.currentAdapter = interfaceDevice.Name;
            }
            Zalrator.ESWConfig.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Tries adapters in order: the saved default first, then every adapter in enumeration
        /// order, stopping at the first where FindDevice succeeds. If the default fails, it is
        /// probed again inside the fallback loop. The bar's maximum is interfaces.Count() + 2: step
        /// 1 is the default and the loop counts from 2, so with 3 adapters the bar runs to 5 and
        /// the loop shows 2, 3 and 4. With no adapters the failure message appears straight away.
        /// </summary>
        public void DetectDeviceModelFunction()
        {
            OnLogClear();

            deviceInfo = null;

            // OK stays disabled but closeX is true, so the window can still be closed with its
            // title-bar button while adapters are enumerated.
            UpdateDetectDevice(Zalrator.ESWConfig.Properties.Resources.msgDetectAdapters, false,
                true,
                true);
            SelectAllAdapters();

            if (defaultInterface != null)
            {
                // Shown before probing; deviceInfo was cleared above, so OK is disabled at this
                // step.
                UpdateDetectDevice(interfaces.Count() + 2,
                    1, defaultInterface,
                    true);
                FindDevice(defaultInterface);

                if (deviceInfo != null)
                {

                    // FindDevice found only a device whose HardwareId has a DeviceDB entry.
                    UpdateDetectDevice(
                        String.Format(Zalrator.ESWConfig.Properties.Resources.msgDetectModelOk_0,
                            Rbsw024TypeId.DeviceDB.First(x => x.HwTypeId == deviceInfo.HardwareId)),
                        true);
                    // Remembering the working adapter makes it the default on the next run;
                    // Communicator here is the one FindDevice opened on it.
                    SaveAdapter(defaultInterface);
                    OnDetectDeviceModel(this, deviceInfo, defaultInterface, Communicator);
                }
                else
                {
                    var cntIFace =2;

                    foreach (var iFace in this.interfaces)
                    {
                        FindDevice(iFace);

                        // Called after FindDevice, so the OK button state follows the result for
                        // this adapter.
                        UpdateDetectDevice(interfaces.Count() + 2,
                            cntIFace, iFace,
                            true);
                        if (deviceInfo != null)
                        {

                            UpdateDetectDevice(
                                String.Format(Zalrator.ESWConfig.Properties.Resources.msgDetectModelOk_0,
                                    Rbsw024TypeId.DeviceDB.First(x => x.HwTypeId == deviceInfo.HardwareId)),
                                true);
                            SaveAdapter(iFace);
                            OnDetectDeviceModel(this, deviceInfo, iFace, Communicator);
                            // The first responding adapter wins; later adapters are not probed,
                            // and deviceInfo and Communicator keep this adapter's values.
                            break;
                        }
                        cntIFace++;
                        
                    }
                }
                
                
            }
            else
            {
                // No saved adapter matched, so every adapter is tried in order with the same
                // counting as the fallback above, starting at 2.
                var cntIFace = 2;

                foreach (var iFace in this.interfaces)
                {
                    FindDevice(iFace);

                    UpdateDetectDevice(interfaces.Count() + 2,
                        cntIFace, iFace,
                        true);
                    if (deviceInfo != null)
                    {

                        UpdateDetectDevice(
                            String.Format(Zalrator.ESWConfig.Properties.Resources.msgDetectModelOk_0,
                                Rbsw024TypeId.DeviceDB.First(x => x.HwTypeId == deviceInfo.HardwareId)),
                            true);
                        SaveAdapter(iFace);
                        OnDetectDeviceModel(this, deviceInfo, iFace, Communicator);
                        break;
                    }

                    cntIFace++;
                }
            }

            // Reached with deviceInfo null only when no adapter answered; close is true so the
            // user can dismiss the failure.
            if (deviceInfo == null)
            {
                
                UpdateDetectDevice(Zalrator.ESWConfig.Properties.Resources.msgDetectModelFailed, true);

            }
            
        }

        /// <summary>
        /// Rebuilds the adapter array from the capture library's device list and picks the default
        /// by comparing each adapter's Interface.Name with the saved setting. If several match, the
        /// last one wins; a null setting leaves the default null.
        /// </summary>
        private void SelectAllAdapters()
        {
            defaultInterface = null;
            interfaces = new LibPcapLiveDevice[LibPcapLiveDeviceList.Instance.Count];
            for (int i = 0; i < LibPcapLiveDeviceList.Instance.Count; i++)
            {
                LibPcapLiveDevice iface = LibPcapLiveDeviceList.Instance[i];
                interfaces[i] = iface;

                if ((Zalrator.ESWConfig.Properties.Settings.Default.currentAdapter != null) &&
                    (iface.Interface.Name == Zalrator.ESWConfig.Properties.Settings.Default.currentAdapter))
                {
                    defaultInterface = iface;
                }
            }
        }

        /// <summary>
        /// Each UpdateDetectDevice overload re-invokes itself through Invoke when called off the UI
        /// thread, which blocks the caller until the UI thread has applied the change. This one
        /// resets the bar to zero and sets the OK button and the close gate separately, so the
        /// window may be closable while OK is disabled.
        /// </summary>
        private void UpdateDetectDevice(string message, bool close, bool progressClear, bool closeX)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () =>
                {
                    this.UpdateDetectDevice(message, close, progressClear, closeX);
                };
                this.Invoke(invoker);
            }
            else
            {
                lbMessageTitle.Text = Zalrator.ESWConfig.Properties.Resources.msgDetectingDevice;
                lbMassage.Text = message;
                pbUploadMessage.Value = 0;
                this.enableClose = closeX;
                bnOkMessage.Enabled = close;
                // close marks a final step: the bar is filled and OK is enabled.
                if (close)
                {
                    pbUploadMessage.Value = pbUploadMessage.Maximum;
                }
            }
        }

        /// <summary>
        /// Same as the four-argument form, except that close drives both the OK button and the
        /// close gate.
        /// </summary>
        private void UpdateDetectDevice(string message, bool close, bool progressClear)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () =>
                {
                    this.UpdateDetectDevice(message, close, progressClear);
                };
                this.Invoke(invoker);
            }
            else
            {
                lbMessageTitle.Text = Zalrator.ESWConfig.Properties.Resources.msgDetectingDevice;
                lbMassage.Text = message;
                pbUploadMessage.Value = 0;
                enableClose = close;
                bnOkMessage.Enabled = close;
                if (close)
                {
                    pbUploadMessage.Value = pbUploadMessage.Maximum;
                }
            }
        }

        /// <summary>
        /// Leaves the bar where it is unless close is true, when it is filled, so it can report a
        /// final result after the per-adapter progress.
        /// </summary>
        private void UpdateDetectDevice(string message, bool close)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () =>
                {
                    this.UpdateDetectDevice(message, close);
                };
                this.Invoke(invoker);
            }
            else
            {
                lbMessageTitle.Text = Zalrator.ESWConfig.Properties.Resources.msgDetectingDevice;
                lbMassage.Text = message;
                bnOkMessage.Enabled = close;
                enableClose = close;
                if (close)
                {
                    pbUploadMessage.Value = pbUploadMessage.Maximum;
                }
            }
        }

        /// <summary>
        /// Shows which adapter is being probed, as step currentInterface out of interfacesCount. OK
        /// is enabled only if deviceInfo is non-null at the time of the call, independent of
        /// closeX.
        /// </summary>
        private void UpdateDetectDevice(int interfacesCount, int currentInterface,
            LibPcapLiveDevice device,
            bool closeX)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () =>
                {
                    this.UpdateDetectDevice(interfacesCount, currentInterface, device, closeX);
                };
                this.Invoke(invoker);
            }
            else
            {
                enableClose = closeX;
                lbMessageTitle.Text = Zalrator.ESWConfig.Properties.Resources.msgDetectingDevice;
                lbMassage.Text = String.Format(Zalrator.ESWConfig.Properties.Resources.msgDetectOnAdapter_0,
                    device.Interface.FriendlyName);
                // Maximum is set before Value because ProgressBar throws when Value exceeds
                // Maximum; the callers keep currentInterface below interfacesCount.
                pbUploadMessage.Maximum = interfacesCount;
                pbUploadMessage.Value = currentInterface;
                
                    if (deviceInfo == null)
                    {
                        bnOkMessage.Enabled = false;
                    }
                    else
                    {
                        bnOkMessage.Enabled = true;
                    }
                    
            }
        }

        /// <summary>
        /// Shows one upload step and locks the window: OK disabled and closing blocked until
        /// UpdateUpload(bool) runs.
        /// </summary>
        private void UpdateUpload(uint actionNumber, uint actionsTotal, String actuallyDoing)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () =>
                {
                    this.UpdateUpload(actionNumber, actionsTotal, actuallyDoing);
                };
                this.Invoke(invoker);
            }
            else
            {
                lbMessageTitle.Text = Zalrator.ESWConfig.Properties.Resources.msgUploading;
                lbMassage.Text = actuallyDoing.ToString();
                pbUploadMessage.Maximum = (int) actionsTotal;
                // Value is clamped to the total, so a report of step 7 of 5 shows a full bar
                // instead of throwing.
                pbUploadMessage.Value = (int) (actionNumber <= actionsTotal ? actionNumber : actionsTotal);
                bnOkMessage.Enabled = false;
                enableClose = false;
            }
        }

        /// <summary>
        /// Final upload screen, chosen from the error count in the worker's completion handler;
        /// both outcomes unlock OK and closing.
        /// </summary>
        private void UpdateUpload(bool finishedCorrect)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () =>
                {
                    this.UpdateUpload(finishedCorrect);
                };
                this.Invoke(invoker);
            }
            else
            {
                if (finishedCorrect)
                {
                    lbMessageTitle.Text = Zalrator.ESWConfig.Properties.Resources.msgUploadingOk;
                    lbMassage.Text = Zalrator.ESWConfig.Properties.Resources.msgRestart;
                }
                else
                {
                    lbMessageTitle.Text = Zalrator.ESWConfig.Properties.Resources.msgUploadingField;
                    lbMassage.Text = Zalrator.ESWConfig.Properties.Resources.msgCheckLog;
                }
                bnOkMessage.Enabled = true;
                enableClose = true;
            }
        }

        /// <summary>
        /// Final download screen; success shows no detail text, failure points to the log. Both
        /// unlock OK and closing.
        /// </summary>
        private void UpdateDownload(bool finishedCorrect)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () =>
                {
                    this.UpdateDownload(finishedCorrect);
                };
                this.Invoke(invoker);
            }
            else
            {
                if (finishedCorrect)
                {
                    lbMessageTitle.Text = Zalrator.ESWConfig.Properties.Resources.msgDownloadingOk;
                    lbMassage.Text = "";
                }
                else
                {
                    lbMessageTitle.Text = Zalrator.ESWConfig.Properties.Resources.msgDownloadingFailed;
                    lbMassage.Text = Zalrator.ESWConfig.Properties.Resources.msgCheckLog;
                }
                bnOkMessage.Enabled = true;
                enableClose = true;
            }
        }

        /// <summary>
        /// Same as the upload-progress overload but with the downloading title; the clamp keeps
        /// Value within Maximum.
        /// </summary>
        private void UpdateDownload(uint actionNumber, uint actionsTotal, String actuallyDoing)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () =>
                {
                    this.UpdateDownload(actionNumber, actionsTotal, actuallyDoing);
                };
                this.Invoke(invoker);
            }
            else
            {
                lbMessageTitle.Text = Zalrator.ESWConfig.Properties.Resources.msgDownloading;
                lbMassage.Text = actuallyDoing.ToString();
                pbUploadMessage.Maximum = (int) actionsTotal;
                pbUploadMessage.Value = (int) (actionNumber <= actionsTotal ? actionNumber : actionsTotal);
                bnOkMessage.Enabled = false;
                enableClose = false;
            }
        }

        #region Upload functions

        /// <summary>
        /// Re-detects the device on Iface, then uploads the factory settings for its model.
        /// DeviceType is overwritten with the DeviceDB name found from the hardware id, so the Name
        /// lookup inside Upload finds the same entry. A failed detection shows the failure with
        /// close enabled and uploads nothing.
        /// </summary>
        public void UploadFactorySettingsWithSelectAdapter()
        {
            deviceInfo = null;
            // Cleared so a communicator from an earlier run is not reused; FindDevice opens a new
            // one on Iface.
            Communicator = null;

            this.UpdateDetectDevice(Zalrator.ESWConfig.Properties.Resources.msgDetectDevice, false,
                true);

            this.FindDevice(Iface);

            if (deviceInfo == null)
            {
                this.UpdateDetectDevice(Zalrator.ESWConfig.Properties.Resources.msgDetectDeviceBeforeUploadFailed, true,
                    true);
                return;
            }
            this.UpdateDetectDevice(Zalrator.ESWConfig.Properties.Resources.msgDetectDeviceBeforeUploadOk, false, true);

            // FindDevice found only a device whose HardwareId is in DeviceDB.
            this.switchType = Rbsw024TypeId.DeviceDB.First(x => x.HwTypeId == deviceInfo.HardwareId);

            DeviceType = switchType.Name;
            Upload(true, false);
        }

        /// <summary>
        /// Re-detects the device on Iface, then uploads the user configuration built from Model;
        /// DeviceType is left as it is. A failed detection stops before any upload.
        /// </summary>
        public void UploadWithSelectAdapter()
        {
            deviceInfo = null;
            Communicator = null;

            this.UpdateDetectDevice(Zalrator.ESWConfig.Properties.Resources.msgDetectDevice, false,
                true);

            this.FindDevice(Iface);

            if (deviceInfo == null)
            {
                this.UpdateDetectDevice(Zalrator.ESWConfig.Properties.Resources.msgDetectDeviceBeforeUploadFailed, true,
                    true);
                return;
            }
            this.UpdateDetectDevice(Zalrator.ESWConfig.Properties.Resources.msgDetectDeviceBeforeUploadOk, false, true);
            Upload(false, false);
        }

        /// <summary>
        /// Start upload factory settings or custom settings.
        /// </summary>
        /// <param name="factorySettings">true - if want upload factory settings</param>
        public void Upload(bool factorySettings, bool uploadBinary)
        {
            // When either Communicator or Iface is null, nothing runs and no progress or final
            // screen is shown.
            if ((Communicator != null) && (Iface != null))
            {
                OnLogClear();
                BackgroundWorker bw = new BackgroundWorker();

                // what to do in the background thread
                bw.DoWork += new DoWorkEventHandler(
                    delegate(object source, DoWorkEventArgs doWorkEvents)
                    {
                        // factorySettings arrives through the worker argument; uploadBinary is
                        // read from the enclosing parameter captured by the delegate.
                        object[] args = doWorkEvents.Argument as object[];
                        bool fSettings = (bool) args[0];
                        // Reset here, on the worker thread, so errors logged during the detection
                        // that preceded the upload do not count against it.
                        error = 0;

                        try
                        {
                            // Factory settings take precedence over uploadBinary; with both false
                            // the user configuration is built from Model.
                            if (fSettings)
                            {
                                // DeviceType must equal a DeviceDB Name; otherwise First throws,
                                // which the catch below logs as an upload failure.
                                Rbsw024TypeId.SwitchTypeInfo switchModel =
                                    Rbsw024TypeId.DeviceDB.First(x => x.Name == DeviceType.ToString());

                                Communicator.LoadFactorySettings(switchModel, ErrorLogCallback, UploadProgressCallback);
                            }
                            else if (uploadBinary)
                            {
                                Communicator.LoadBinaryConfToDevice(this.ConfigurationHolder, ErrorLogCallback,
                                    UploadProgressCallback);
                            }
                            else
                            {
                                // Validation errors found while building the holder raise error
                                // through ValidationErrorLogCallback, so they fail the upload even
                                // when LoadUserConfToDevice returns normally.
                                RbswUserConfHolder confHolder = new RbswUserConfHolder(Model,
                                    ValidationErrorLogCallback, ValidationWarningLogCallback, UploadProgressCallback);
                                Communicator.LoadUserConfToDevice(confHolder, ErrorLogCallback, UploadProgressCallback);
                            }
                        }
                        catch (Exception ex)
                        {
                            error++;
                            // This runs on the worker thread, so LogThrow subscribers receive it
                            // off the UI thread.
                            OnLogThrow(String.Format("{0:s}-{1:s}", Zalrator.ESWConfig.Properties.Resources.msgUploadingFailed,
                                ex.Message), EErrorType.error, Navigation.Unspecified);
                        }
                    }
                );

                // what to do when worker completes its task (notify the user)
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                    delegate(object source, RunWorkerCompletedEventArgs completedEvents)
                    {
                        // RunWorkerCompleted fires after DoWork returns, so error holds the final
                        // count of this run.
                        if (error > 0)
                            UpdateUpload(false);
                        else
                            UpdateUpload(true);
                        // DownloadFinished is raised at the end of every upload, whether it
                        // succeeded or not.
                        OnDownloadFinished();
                    });

                bw.RunWorkerAsync(new object[] {factorySettings, uploadBinary});
            }
        }

        #endregion

        #region Download functions

        /// <summary>
        /// Reads the device's binary configuration into ConfigurationHolder on a worker thread.
        /// Only Communicator is required, and unlike Upload no DownloadFinished event is raised.
        /// </summary>
        public void Download()
        {
            if (Communicator != null)
            {
                OnLogClear();
                BackgroundWorker bw = new BackgroundWorker();

                // what to do in the background thread
                bw.DoWork += new DoWorkEventHandler(
                    delegate(object source, DoWorkEventArgs doWorkEvents)
                    {
                        error = 0;
                        try
                        {
                            // ConfigurationHolder is assigned only if the call returns; after an
                            // exception it keeps its previous value.
                            ConfigurationHolder = Communicator.GetDeviceBinaryConfiguration(ErrorLogCallback, DownloadProgressCallback);
                        }
                        catch (Exception ex)
                        {
                            error++;
                            OnLogThrow(string.Format("{0:s}-{1:s}", Zalrator.ESWConfig.Properties.Resources.msgDownloadingFailed, ex.Message), EErrorType.error, Navigation.Unspecified);
                        }
                    }
                );

                // what to do when worker completes its task (notify the user)
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                    delegate(object source, RunWorkerCompletedEventArgs completedEvents)
                    {
                        // A logged error without an exception still fails the download, because
                        // ErrorLogCallback raises the counter.
                        if (error > 0)
                            UpdateDownload(false);
                        else
                            UpdateDownload(true);
                    }
                );

                bw.RunWorkerAsync(new object[] {});
            }
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// The On* helpers raise their event only when it has subscribers, so nothing happens when
        /// none are attached.
        /// </summary>
        private void OnLogClear()
        {
            if (LogClear != null)
            {
                LogClear(this, new EventArgs());
            }
        }


        private void OnDetectDeviceModel(Object sender, DeviceInfo deviceInfo, ICaptureDevice iface,
            Rbsw024Communicator communicator)
        {
            if (DetectDeviceModel != null)
            {
                DetectDeviceModel(this, deviceInfo, iface, communicator);
            }
        }

        private void OnLogThrow(string message, EErrorType eLogType, Navigation source)
        {
            if (LogThrow != null)
            {
                LogThrow(this, message, eLogType, source);
            }
        }

        private void OnDownloadFinished()
        {
            if (DownloadFinished != null)
            {
                DownloadFinished(this, new EventArgs());
            }
        }

        private void OnUploadProgress(uint actionNumber, uint actionsTotal, string actuallyDoing)
        {
            if (UploadProgress != null)
            {
                UploadProgress(this, actionNumber, actionsTotal, actuallyDoing);
            }
        }

        /// <summary>
        /// Callback to log communication errors
        /// </summary>
        /// <param name="message">The log message</param>
        private void ErrorLogCallback(String message)
        {
            // Every communication error counts, so an upload or download that logs one ends on the
            // failure screen.
            error++;
            OnLogThrow(message, EErrorType.error, Navigation.Unspecified);
        }

        /// <summary>
        /// Callback to log validation errors
        /// </summary>
        /// <param name="message">The log message</param>
        private void ValidationErrorLogCallback(String message, Navigation source)
        {
            error++;
            OnLogThrow(message, EErrorType.error, source);
        }

        /// <summary>
        /// Upload progress goes both to this window and, through UploadProgress, to outside
        /// subscribers.
        /// </summary>
        private void UploadProgressCallback(uint actionNumber, uint actionsTotal, String actuallyDoing)
        {
            UpdateUpload(actionNumber, actionsTotal, actuallyDoing);
            OnUploadProgress(actionNumber, actionsTotal, actuallyDoing);
        }

        /// <summary>
        /// Download progress updates this window only.
        /// </summary>
        private void DownloadProgressCallback(uint actionNumber, uint actionsTotal, String actuallyDoing)
        {
            UpdateDownload(actionNumber, actionsTotal, actuallyDoing);
        }

        /// <summary>
        /// Warnings are logged without touching the error counter.
        /// </summary>
        private void WarningLogCallback(String message)
        {
            OnLogThrow(message, EErrorType.warning, Navigation.Unspecified);
        }

        /// <summary>
        /// Callback to handle validation warnings
        /// </summary>
        /// <param name="message">The warning message</param>
        private void ValidationWarningLogCallback(String message, Navigation source)
        {
            // Validation warnings keep their navigation source and, unlike validation errors, do
            // not make the upload fail.
            OnLogThrow(message, EErrorType.warning, source);
        }

        #endregion

        #region Gui Events

        /// <summary>
        /// Cancels every close request, from the title bar or from the OK button's Close call,
        /// while enableClose is false.
        /// </summary>
        private void UploadMessage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!enableClose)
            {
                e.Cancel = true;
            }
        }

        private void bnOkMessage_Click(object sender, EventArgs e)
        {
            // Close goes through FormClosing, so it only closes the form when enableClose allows
            // it.
            this.Close();
        }

        #endregion
    }
}
