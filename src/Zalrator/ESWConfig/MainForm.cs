using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SharpPcap;
using Zalrator.ESWConfig.Controls;
using Zalrator.ESWConfig.GUI;
using Zalrator.ESWConfig.Properties;
using Zalrator.RBSW024;

namespace Zalrator.ESWConfig
{
    /// <summary>
    /// The main window: one page per panel, the log and the file commands. Every page works on the
    /// one LogicModel held here.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Fields

        private LogicModel model;

        /// <summary>
        /// File of the configuration; null until it is opened or saved.
        /// </summary>
        private string fileName;

        private bool changed;

        /// <summary>
        /// Set while the pages are filled from the model, so the change events they raise meanwhile
        /// are not taken for the user's.
        /// </summary>
        private bool loading;

        private bool validModel;

        #endregion

        public MainForm()
        {
            InitializeComponent();
            ofdConfiguration.Filter = Resources.xmlExtension;
            sfdConfiguration.Filter = Resources.xmlExtension;
            sfdConfiguration.DefaultExt = Resources.xmlDefaultExtension;
            NewConfiguration();
        }

        /// <summary>
        /// Configuration pages in the order they write the model. Trunking comes last: its save
        /// repairs the port lists the other pages have just written.
        /// </summary>
        private IPanel[] Panels
        {
            get { return new IPanel[] { projectPanel, vLanPanel, mirroringPanel, qualityOfServicePanel, portControlPanel, filteringPanel, trunkingPanel }; }
        }

        /// <summary>
        /// Labels of the Ethernet pages in the order of the Navigation screens (bits 8-10 = 1..6).
        /// </summary>
        private SelectionLabel[] EthernetLabels
        {
            get { return new SelectionLabel[] { slbVLan, slbTrunking, slbMirroring, slbQualityOfService, slbPortControl, slbFiltering }; }
        }

        #region Configuration

        internal void NewConfiguration()
        {
            logPanel.Clear();
            model = new LogicModel();
            LoadConfiguration(true);
            SetStatus(string.Empty);
            ShowFile(null);
        }

        internal void OpenConfiguration(string fileName)
        {
            logPanel.Clear();
            SetStatus(string.Format(Resources.msgLoadingOf_0, Path.GetFileName(fileName)));
            bool failed = false;
            LogicModel opened = new LogicModel();
            opened.LoadFromFile(fileName,
                delegate(string message, Navigation source) { logPanel.Log(message, EErrorType.error, source); failed = true; },
                delegate(string message, Navigation source) { logPanel.Log(message, EErrorType.warning, source); });
            // LoadFromFile keeps the ports as the file names them; ChangeModel drops those the
            // device lacks.
            opened.ChangeModel(opened.XmlLogicModel.Device.Model, opened.XmlLogicModel.Device.Model);
            model = opened;
            LoadConfiguration(false);
            SetStatus(string.Format(failed ? Resources.msgLoadingOf_0_failed : Resources.msgLoadingOf_0_Ok, Path.GetFileName(fileName)));
            ShowFile(fileName);
        }

        /// <summary>
        /// Saving is refused on errors; on warnings the user is asked first.
        /// </summary>
        internal bool SaveConfiguration(string fileName)
        {
            SetStatus(Resources.msgSavingConfiguration);
            EErrorType result = ValidateConfiguration();
            bool saved = false;
            if (result == EErrorType.error)
            {
                MessageBox.Show(Resources.msgValidationFailed, Resources.msgConfigurationError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (result == EErrorType.ok ||
                     MessageBox.Show(Resources.msgSaveChangesQuestion, Resources.msgConfigurationWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                saved = true;
                model.SaveToFile(fileName,
                    delegate(string message, Navigation source) { logPanel.Log(message, EErrorType.error, source); saved = false; },
                    delegate(string message, Navigation source) { logPanel.Log(message, EErrorType.warning, source); });
            }
            SetStatus(string.Format(saved ? Resources.msgSavingOf_0_Ok : Resources.msgSavingOf_0_failed, Path.GetFileName(fileName)));
            if (saved)
            {
                ShowFile(fileName);
            }
            return saved;
        }

        /// <summary>
        /// Collects the model from the pages and checks it; every message goes to the log.
        /// </summary>
        internal EErrorType ValidateConfiguration()
        {
            logPanel.Clear();
            // With no model chosen the pages cannot be written to the model.
            if (!validModel)
            {
                logPanel.Log(Resources.msgSelectModel, EErrorType.error, Navigation.ConfigurationInfo);
                return EErrorType.error;
            }
            // The pages check first, as ProjectPanel completes the version it then writes.
            EErrorType result = EErrorType.ok;
            foreach (IPanel panel in Panels)
            {
                result = (EErrorType)Math.Max((int)result, (int)panel.ValidateConfiguration());
            }
            CollectConfiguration();
            model.Validate(
                delegate(string message, Navigation source) { logPanel.Log(message, EErrorType.error, source); result = EErrorType.error; },
                delegate(string message, Navigation source) { logPanel.Log(message, EErrorType.warning, source); if (result == EErrorType.ok) result = EErrorType.warning; });
            return result;
        }

        private void CollectConfiguration()
        {
            foreach (IPanel panel in Panels)
            {
                panel.SaveConfiguration(ref model);
            }
        }

        /// <summary>
        /// Fills every page and the section boxes from the model; create hands a new model to the
        /// pages' NewConfiguration.
        /// </summary>
        private void LoadConfiguration(bool create)
        {
            EndGridEdits(this);
            loading = true;
            if (create)
            {
                devicePanel.NewConfiguration(model);
            }
            else
            {
                devicePanel.LoadConfiguration(model);
            }
            foreach (IPanel panel in Panels)
            {
                if (create)
                {
                    // ProjectPanel's NewConfiguration keeps the typed project info otherwise.
                    panel.Clear();
                    panel.NewConfiguration(model);
                }
                else
                {
                    panel.LoadConfiguration(model);
                }
            }
            chbVLans.Checked = model.XmlLogicModel.Ethernet.VLANs.enabled;
            chbBonding.Checked = model.XmlLogicModel.Ethernet.Bonding.enabled;
            chbMirroring.Checked = model.XmlLogicModel.Ethernet.Mirroring.enabled;
            chbQualityOfService.Checked = model.XmlLogicModel.Ethernet.QualityOfService.enabled;
            chbPortControl.Checked = model.XmlLogicModel.Ethernet.PortControl.enabled;
            chbFiltering.Checked = model.XmlLogicModel.Ethernet.Filtering.enabled;
            loading = false;
            UpdatePages();
        }

        /// <summary>
        /// Under Mono a grid that still edits a cell keeps that cell while the page empties the
        /// grid's rows, and then fails; the pages empty their grids when they are filled again.
        /// </summary>
        private static void EndGridEdits(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                DataGridView grid = control as DataGridView;
                if (grid != null)
                {
                    grid.CancelEdit();
                    grid.CurrentCell = null;
                }
                EndGridEdits(control);
            }
        }

        #endregion

        #region Pages

        /// <summary>
        /// An Ethernet page is open only while a model is chosen and its section is enabled.
        /// </summary>
        private void UpdatePages()
        {
            EnablePage(slbVLan, vLanPanel, chbVLans);
            EnablePage(slbTrunking, trunkingPanel, chbBonding);
            EnablePage(slbMirroring, mirroringPanel, chbMirroring);
            EnablePage(slbQualityOfService, qualityOfServicePanel, chbQualityOfService);
            EnablePage(slbPortControl, portControlPanel, chbPortControl);
            EnablePage(slbFiltering, filteringPanel, chbFiltering);
        }

        private void EnablePage(SelectionLabel label, Control panel, CheckBox box)
        {
            box.Enabled = validModel;
            panel.Enabled = validModel && box.Checked;
            if (!panel.Enabled)
            {
                label.State = SelectionLabel.SelectionState.disabled;
            }
            else
            {
                label.State = tcMain.SelectedIndex == tlpNavigation.GetRow(label) ? SelectionLabel.SelectionState.selected : SelectionLabel.SelectionState.unselected;
            }
        }

        /// <summary>
        /// Shows the page of the label, or tells the user that the page is disabled.
        /// </summary>
        private bool ShowPage(SelectionLabel label)
        {
            if (label.State == SelectionLabel.SelectionState.disabled)
            {
                MessageBox.Show(string.Format(Resources.msgGoToPageWhereEnableFalse_0, label.Text), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            label.PerformClick();
            return true;
        }

        private void SetStatus(string text)
        {
            tsslStatus.Text = string.Format(Resources.statusFormat, text);
        }

        private void ShowFile(string fileName)
        {
            this.fileName = fileName;
            changed = false;
            Text = fileName == null ? Resources.applicationTitleFormatEmpty : string.Format(Resources.applicationTitleFormat, Path.GetFileName(fileName));
        }

        #endregion

        #region Event handlers

        private void tsmiNew_Click(object sender, EventArgs e)
        {
            NewConfiguration();
        }

        private void tsmiOpen_Click(object sender, EventArgs e)
        {
            if (ofdConfiguration.ShowDialog() == DialogResult.OK)
            {
                OpenConfiguration(ofdConfiguration.FileName);
            }
        }

        private void tsmiSave_Click(object sender, EventArgs e)
        {
            if (fileName == null)
            {
                tsmiSaveAs_Click(sender, e);
            }
            else
            {
                SaveConfiguration(fileName);
            }
        }

        private void tsmiSaveAs_Click(object sender, EventArgs e)
        {
            if (sfdConfiguration.ShowDialog() == DialogResult.OK)
            {
                SaveConfiguration(sfdConfiguration.FileName);
            }
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tsmiValidate_Click(object sender, EventArgs e)
        {
            switch (ValidateConfiguration())
            {
                case EErrorType.ok:
                    MessageBox.Show(Resources.msgValidationOk, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case EErrorType.warning:
                    MessageBox.Show(Resources.msgValidationWarning, Resources.msgConfigurationWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                default:
                    MessageBox.Show(Resources.msgValidationFailed, Resources.msgConfigurationError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        /// <summary>
        /// Lists the files of the Help folder beside the program.
        /// </summary>
        private void tsmiHelp_Click(object sender, EventArgs e)
        {
            string directory = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Help");
            List<string> files = Directory.Exists(directory) ? Directory.GetFiles(directory).Select(Path.GetFileName).OrderBy(x => x).ToList() : new List<string>();
            using (HelpBox helpBox = new HelpBox(files, directory))
            {
                helpBox.ShowDialog(this);
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (changed && MessageBox.Show(Resources.msgExitQuestionError, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The labels stand in the navigation rows in the order of the pages.
        /// </summary>
        private void slbPage_Click(object sender, EventArgs e)
        {
            tcMain.SelectedIndex = tlpNavigation.GetRow((Control)sender);
        }

        private void chbSection_CheckedChanged(object sender, EventArgs e)
        {
            if (loading)
            {
                return;
            }
            model.XmlLogicModel.Ethernet.VLANs.enabled = chbVLans.Checked;
            model.XmlLogicModel.Ethernet.Mirroring.enabled = chbMirroring.Checked;
            model.XmlLogicModel.Ethernet.QualityOfService.enabled = chbQualityOfService.Checked;
            model.XmlLogicModel.Ethernet.PortControl.enabled = chbPortControl.Checked;
            model.XmlLogicModel.Ethernet.Filtering.enabled = chbFiltering.Checked;
            UpdatePages();
            changed = true;
        }

        /// <summary>
        /// Bonding decides whether the pages list trunks or their ports, so the port lists are
        /// repaired and the pages filled again.
        /// </summary>
        private void chbBonding_CheckedChanged(object sender, EventArgs e)
        {
            if (loading)
            {
                return;
            }
            if (MessageBox.Show(Resources.msgTrunkChangesQuestion, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                loading = true;
                chbBonding.Checked = !chbBonding.Checked;
                loading = false;
                return;
            }
            // The pages are written while the old flag holds, as they were filled under it.
            bool enabled = chbBonding.Checked;
            CollectConfiguration();
            model.XmlLogicModel.Ethernet.Bonding.enabled = enabled;
            trunkingPanel.RepairLogicModel(ref model, model.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList, enabled, true);
            LoadConfiguration(false);
            changed = true;
        }

        private void trunkingPanel_NewConfigurationTrunkSaveLM(object sender, TrunkDefinition[] previousTrunkDefinition)
        {
            trunkingPanel.RepairLogicModel(ref model, previousTrunkDefinition, model.XmlLogicModel.Ethernet.Bonding.enabled, false);
            // The pages list trunks and ports as the model had them; they follow the new trunks.
            LoadConfiguration(false);
        }

        private void projectPanel_ModelChanged(object sender, deviceSectionModel newModel)
        {
            deviceSectionModel oldModel = model.XmlLogicModel.Device.Model;
            CollectConfiguration();
            model.ChangeModel(oldModel, newModel);
            LoadConfiguration(false);
            changed = true;
        }

        private void projectPanel_ModelEnablingChanged(object sender, bool validModel)
        {
            this.validModel = validModel;
            UpdatePages();
        }

        private void panel_ConfigurationChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                changed = true;
            }
        }

        private void panel_LogThrow(object sender, string message, EErrorType eLogType, Navigation source)
        {
            logPanel.Log(message, eLogType, source);
        }

        private void devicePanel_LogClear(object sender, EventArgs e)
        {
            logPanel.Clear();
        }

        /// <summary>
        /// Ends a detection on the device page or a scan of the adapters (then on the scan's
        /// thread): the device page takes the adapter and shows the device, and the project page
        /// takes its model.
        /// </summary>
        private void devicePanel_DetectDeviceModel(object sender, DeviceInfo deviceInfo, ICaptureDevice iface, Rbsw024Communicator communicator)
        {
            devicePanel.SetInterfaceAndCommunicator(iface, communicator);
            devicePanel.UpdateDeviceInfo(deviceInfo);
            if (deviceInfo != null)
            {
                projectPanel.detectDeviceModel(Rbsw024TypeId.GetSwitchType(deviceInfo.HardwareId));
            }
        }

        /// <summary>
        /// The scan saves the adapter that answered; the adapter list selects it again.
        /// </summary>
        private void message_DetectDeviceModel(object sender, DeviceInfo deviceInfo, ICaptureDevice iface, Rbsw024Communicator communicator)
        {
            devicePanel.LoadAdapters();
            devicePanel_DetectDeviceModel(sender, deviceInfo, iface, communicator);
        }

        /// <summary>
        /// Scans the adapters off the window's thread while the dialog shows its progress.
        /// </summary>
        private void devicePanel_DetectModelRequest(object sender, EventArgs e)
        {
            using (EswconfigMessage message = new EswconfigMessage())
            {
                message.DetectDeviceModel += message_DetectDeviceModel;
                message.LogThrow += panel_LogThrow;
                message.LogClear += devicePanel_LogClear;
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += delegate { message.DetectDeviceModelFunction(); };
                // Started once the dialog has its window, so that its updates are marshalled to it.
                message.Shown += delegate { worker.RunWorkerAsync(); };
                message.ShowDialog(this);
            }
        }

        /// <summary>
        /// An upload takes the configuration as the pages hold it now.
        /// </summary>
        private void devicePanel_DownloadRequest(object sender, EventArgs e)
        {
            CollectConfiguration();
            devicePanel.UpdateConfiguration(model);
        }

        private void devicePanel_DownloadFinished(object sender, EventArgs e)
        {
            SetStatus(Resources.msgUploadingOk);
        }

        /// <summary>
        /// Raised on the upload's thread.
        /// </summary>
        private void devicePanel_DownloadProgress(object sender, uint actionNumber, uint actionsTotal, string actuallyDoing)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => devicePanel_DownloadProgress(sender, actionNumber, actionsTotal, actuallyDoing)));
                return;
            }
            SetStatus(string.Format("{0} {1}/{2} {3}", Resources.msgUploading, actionNumber, actionsTotal, actuallyDoing));
        }

        /// <summary>
        /// Bit 12 is the project page; in the Ethernet area bits 8-10 pick the page, and the VLAN and
        /// filtering pages also turn to the sub-page of the message.
        /// </summary>
        private void logPanel_NavigateToErrorSourceNavigation(object sender, Navigation source)
        {
            int screen = ((int)source >> 8) & 7;
            if (source == Navigation.ConfigurationInfo)
            {
                ShowPage(slbProject);
            }
            else if (source.HasFlag(Navigation.Ethernet) && screen > 0 && ShowPage(EthernetLabels[screen - 1]))
            {
                if (screen == 1 && source != Navigation.EthernetVlans)
                {
                    vLanPanel.GotoPage(source == Navigation.EthernetVlansVlansList ? "tabVlan" : "tabPorts");
                }
                else if (screen == 6 && source != Navigation.EthernetFiltering)
                {
                    filteringPanel.GotoPage(source.HasFlag(Navigation.EthernetFilteringStaticSwitching) ? "tabMacRules" : "tabPortRules");
                }
            }
        }

        #endregion
    }
}
