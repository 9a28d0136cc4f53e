using System;
using System.Linq;
using System.Windows.Forms;
using Zalrator.RBSW024;
using Zalrator.ESWConfig.Properties;
using SwitchTypeInfo = Zalrator.RBSW024.Rbsw024TypeId.SwitchTypeInfo;
using System.Text.RegularExpressions;

namespace Zalrator.ESWConfig.Controls
{
    /// <summary>
    /// ESW Project panel.
    /// </summary>
    public partial class ProjectPanel : UserControl, IPanel, IValidateable, ILoadable, ISaveable, IClearable
    {
        #region Constants

        /// <summary>
        /// Section type string.
        /// </summary>
        private const string ETHERNETSWITCH = "Ethernetswitch";

        #endregion

        #region Fields

        /// <summary>
        /// Selectable device models, the first one is the empty entry.
        /// </summary>
        private SwitchTypeInfo[] models;

        #endregion

        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        public ProjectPanel()
        {
            InitializeComponent();
            Setup();
        }

        public int ModelIndex { get; set; }
        /// <summary>
        /// Setup of controls, data binding, ...
        /// </summary>
        private void Setup()
        {

            // Slot 0 is a default SwitchTypeInfo that stands for "no model", and DeviceDB is
            // shifted up by one. Combo index i therefore maps to DeviceDB[i - 1]; with 3 database
            // entries the array has 4 items.
            models = new SwitchTypeInfo[
                     Enumerable.Count(Rbsw024TypeId.DeviceDB) + 1];
            models[0] = new SwitchTypeInfo();

            // The combo holds the same instances as DeviceDB, so SelectedItem can be set from a
            // DeviceDB lookup and compared by reference.
            Array.Copy(Rbsw024TypeId.DeviceDB, 0, models, 1, Enumerable.Count(Rbsw024TypeId.DeviceDB));

            cbDeficeModel.DataSource = models;
            // Setting index 0 in code does not raise SelectionChangeCommitted, so no model events
            // are raised during construction.
            cbDeficeModel.SelectedIndex = 0;

            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(tbVersion, Resources.txtTbVersionTip);
            // These placeholder values match the ones Clear restores.
            tbAuthor.Text = "Author";
            tbVersion.Text = "00000000";
            ModelIndex = 0;
        }

        #endregion

        #region StateChange event

        /// <summary>
        /// Delegate member of the state changed event.
        /// </summary>
        /// <param name="sender">Sender of the state change.</param>
        /// <param name="e">EventArgs.</param>
        public delegate void StateChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// State changed event.
        /// </summary>
        public event StateChangedEventHandler ConfigurationChanged = delegate { };

        /// <summary>
        /// Raises the state changed event.
        /// </summary>
        private void OnConfigurationChanged()
        {
            // Every event starts with an empty delegate, so raising it needs no null check.
            ConfigurationChanged(this, EventArgs.Empty);
        }

        #endregion

        #region ModelEnablingChange event

        /// <summary>
        /// Delegate member of the state changed event.
        /// </summary>
        /// <param name="sender">Sender of the state change.</param>
        /// <param name="validModel">Model state.</param>
        public delegate void ModelEnablingChangedEventHandler(object sender, bool validModel);

        /// <summary>
        /// State changed event.
        /// </summary>
        public event ModelEnablingChangedEventHandler ModelEnablingChanged = delegate { };

        /// <summary>
        /// Raises the model enabling invalidated event.
        /// </summary>
        private void OnModelEnablingChanged(bool validModel)
        {
            ModelEnablingChanged(this, validModel);
        }
        #endregion

        #region ModelnChange Event
        public delegate void ModelChangedEventHandler(object sender, deviceSectionModel model);

        public event ModelChangedEventHandler ModelChanged = delegate { };

        private void OnModelChanged(deviceSectionModel model)
        {
            ModelChanged(this, model);
        }

        #endregion

        #region VLanEnablingChange event

        /// <summary>
        /// Delegate member of the state changed event.
        /// </summary>
        /// <param name="sender">Sender of the state change.</param>
        /// <param name="state">Txt file VLan state.</param>
        public delegate void VLanEnablingChangedEventHandler(object sender, bool state);

        /// <summary>
        /// State changed event.
        /// </summary>
        public event VLanEnablingChangedEventHandler VLanEnablingChanged = delegate { };

        /// <summary>
        /// Raises the model enabling invalidated event.
        /// </summary>
        private void OnVLanEnablingChanged(bool state)
        {
            VLanEnablingChanged(this, state);
        }
        #endregion

        #region LogThrow event

        /// <summary>
        /// Throwing log line event.
        /// </summary>
        public event LogThrowEventHandler LogThrow = delegate { };

        /// <summary>
        /// Raises the LogThrow event.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="eLogType"></param>
        /// <param name="source"></param>
        private void OnLogThrow(string message, EErrorType eLogType, Navigation source)
        {
            LogThrow(this, message, eLogType, source);
        }

        #endregion

        #region ConfigurationInfo

        /// <summary>
        /// Delegate member of the state changed event.
        /// </summary>
        /// <param name="author">Author of the project.</param>
        /// <param name="version">Version of the project.</param>
        /// <param name="description">Description of the version.</param>
        public delegate void ProjectInfoChangedEventHandler(string author, string version, string description);
        /// <summary>
        /// State changed event.
        /// </summary>
        public event ProjectInfoChangedEventHandler ProjectInfoChanged = delegate { };

        /// <summary>
        /// Raises the LogThrow event.
        /// </summary>
        /// <param name="author">Author of the project.</param>
        /// <param name="version">Version of the project.</param>
        /// <param name="description">Description of the version.</param>
        private void OnProjectInfoChanged(String author, String version, String description)
        {
            ProjectInfoChanged(author, version, description);
        }

        #endregion


        /// <summary>
        /// Déviz modell típusa.
        /// </summary>
        public deviceSectionModel DeviceModel
        {
            get
            {
                // With the empty entry selected, this returns the Model of the default
                // SwitchTypeInfo in slot 0.
                var device = (SwitchTypeInfo)cbDeficeModel.SelectedItem;
                return device.Model;
            }
        }

        /// <summary>
        /// Validates the panel controls.
        /// </summary>
        /// <returns>Returns the result of the validation.</returns>
        public EErrorType ValidateConfiguration()
        {
            // Old error markers are cleared first, so only problems found in this pass stay
            // visible.
            epProjectPanel.SetError(tbAuthor, string.Empty);
            epProjectPanel.SetError(tbVersion, string.Empty);
            var errorType = EErrorType.ok;
            
            if (string.IsNullOrEmpty(tbAuthor.Text))
            {
                epProjectPanel.SetError(tbAuthor, Resources.msgMissingAuthorField);
                OnLogThrow(Resources.msgMissingAuthorField, EErrorType.warning, Navigation.ConfigurationInfo);
                // A missing author is only a warning. A version error later sets error, which
                // outranks it.
                errorType = EErrorType.warning;
            }
            if (string.IsNullOrEmpty(tbVersion.Text))
            {
                // An empty version becomes eight spaces. Space is in the allowed set, so that
                // value passes the format check.
                tbVersion.Text = "        ";
            }
            // Shorter input is right-padded with spaces to exactly 8 characters; for example "AB1"
            // becomes "AB1" plus five spaces. MaxLength 8 on the text box keeps longer input out.
            if (tbVersion.Text.Length < 8 && tbVersion.Text.Length>0)
            {
                string version=tbVersion.Text.ToString();
                
                for (int i = tbVersion.Text.Length; i < 8; i++)
                {
                    version += " ";
                }
                // Writing the padded text fires tbVersion_TextChanged, which raises
                // ConfigurationChanged and ProjectInfoChanged during validation.
                tbVersion.Text = version;
            }

            if (!string.IsNullOrEmpty(tbVersion.Text))
            {
                // The version must be exactly 8 characters, each a letter, digit, space,
                // underscore or hyphen. For example "1.2" padded to 8 still fails because of the
                // dot.
                Regex regex = new Regex("^[a-zA-Z0-9 _-]{8}$");
                if (!regex.IsMatch(tbVersion.Text))
                {
                    epProjectPanel.SetError(tbVersion, Resources.msgInvalidFormatOfVersion);
                    OnLogThrow(Resources.msgInvalidFormatOfVersion, EErrorType.error, Navigation.ConfigurationInfo);
                    errorType = EErrorType.error;
                }
            }

            return errorType;
        }

        /// <summary>
        /// Creates a new configuration on the specified logic model.
        /// </summary>
        /// <param name="model">Logic model to create.</param>
        public void NewConfiguration(LogicModel model)
        {

            if (model != null)
            {
                if (InvokeRequired)
                {
                    // Invoke blocks the calling thread until the UI thread has run the delegate.
                    Invoke((MethodInvoker)delegate
                    {
                        NewConfiguration(model);
                    });
                    return;
                }

                // First throws InvalidOperationException if the model is not in DeviceDB.
                var device = Rbsw024TypeId.DeviceDB.Where(x => x.Model == model.XmlLogicModel.Device.Model).First();
                cbDeficeModel.SelectedItem = device;
                OnModelEnablingChanged(true);
            }
            else
            {
                Clear();
            }
        }

        /// <summary>
        /// Loads a configuration from the specified logic model.
        /// </summary>
        /// <param name="model">Logic model to load.</param>
        public void LoadConfiguration(LogicModel model)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate
                {
                    LoadConfiguration(model);
                });
                return;
            }

            tbAuthor.Text = model.XmlLogicModel.ConfigurationInfo.Author;
            tbVersion.Text = model.XmlLogicModel.ConfigurationInfo.Version;
            // The day-first format with 24-hour time is for display only; the field is read-only.
            tbLastChange.Text = model.XmlLogicModel.ConfigurationInfo.LastChange.ToString("dd.MM.yyyy HH:mm:ss");
            // First throws InvalidOperationException if the saved model is not in DeviceDB.
            var device = Rbsw024TypeId.DeviceDB.Where(x => x.Model == model.XmlLogicModel.Device.Model).First();
            cbDeficeModel.SelectedItem = device;
            // This keeps ModelIndex in step with the loaded model, so that a later user change
            // triggers the confirmation question.
            ModelIndex = cbDeficeModel.SelectedIndex;
            OnModelEnablingChanged(true);
            
        }

        /// <summary>
        /// Saves a configuration from the specified logic model.
        /// </summary>
        /// <param name="model">Logic model to save.</param>
        public void SaveConfiguration(ref LogicModel model)
        {
            model.XmlLogicModel.ConfigurationInfo.Author = tbAuthor.Text;
            model.XmlLogicModel.ConfigurationInfo.Version = tbVersion.Text;
            // The stamp is taken on every save and uses local time.
            model.XmlLogicModel.ConfigurationInfo.LastChange = DateTime.Now;

            // Enum.Parse throws ArgumentException if deviceSectionType has no member named by
            // ETHERNETSWITCH.
            model.XmlLogicModel.Device.Type = (deviceSectionType) Enum.Parse(typeof (deviceSectionType), ETHERNETSWITCH);
            var switchModel = (SwitchTypeInfo)cbDeficeModel.SelectedItem;
            // With the empty entry selected, this stores the Model of a default SwitchTypeInfo.
            model.XmlLogicModel.Device.Model = switchModel.Model;
        }

        /// <summary>
        /// Clears the panel and its controls to initial state.
        /// </summary>
        public void Clear()
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate
                {
                    Clear();
                });
                return;
            }

            epProjectPanel.SetError(tbAuthor, String.Empty);
            tbAuthor.Text = "Author";
            epProjectPanel.SetError(tbVersion, String.Empty);
            tbVersion.Text = "00000000";
            tbLastChange.Text = String.Empty;
            // Setting SelectedIndex here does not raise the commit handler, so ModelIndex is reset
            // by hand right after.
            cbDeficeModel.SelectedIndex = 0;
            ModelIndex = 0;
            // False tells listeners that no valid model is selected now.
            OnModelEnablingChanged(false);
        }

        /// <summary>
        /// Beolvasott massage típus és a beállított különbség ellenörzése.
        /// </summary>
        /// <param name="detectDevice"></param>
        public void detectDeviceModel(SwitchTypeInfo detectDevice)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    detectDeviceModel(detectDevice);
                });
                return;
            }
            
            // ModelIndex 0 means no model is chosen yet, so the detected device is taken without
            // asking.
            if(ModelIndex==0)
            {
                cbDeficeModel.SelectedItem = detectDevice;
                // ModelIndex must follow every programmatic selection, or the next user pick would
                // be compared against a stale index.
                ModelIndex = cbDeficeModel.SelectedIndex;
                OnModelChanged(detectDevice.Model);
                return;
            }
            // This is a reference comparison, so it matches only when detectDevice is the very
            // instance held in the combo.
            if (cbDeficeModel.SelectedItem == detectDevice)
            {
                return;
            }
            else
            {
                // Argument {0} is the currently selected item and {1} is the detected device's
                // name. On No, the selection and ModelIndex stay as they were.
                if (MessageBox.Show(string.Format(Resources.msgDifferentDeviceModel_0_1, cbDeficeModel.SelectedItem, detectDevice.Name), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    cbDeficeModel.SelectedItem = detectDevice;
                    ModelIndex = cbDeficeModel.SelectedIndex;
                    OnModelChanged(detectDevice.Model);
                }
            }
        }
        #region Event handlers

        #region btnChange event

        private void btnChange_Click(object sender, EventArgs e)
        {
            // ConfigurationChanged is raised only when the dialog returns OK; the chosen path is
            // not read here.
            if (folderOutputDialog.ShowDialog() == DialogResult.OK)
            {
                OnConfigurationChanged();
            }
        }
        #endregion
        #region tbAuthor event

        private void tbAuthor_TextChanged(object sender, EventArgs e)
        {
            // This runs on every keystroke and also when code sets the text, as Setup, Clear and
            // LoadConfiguration do.
            OnConfigurationChanged();
            OnProjectInfoChanged(tbAuthor.Text, tbVersion.Text, tbDescription.Text);
        }
        #endregion

        #region tbVersion event

        private void tbVersion_TextChanged(object sender, EventArgs e)
        {
            OnConfigurationChanged();
            OnProjectInfoChanged(tbAuthor.Text, tbVersion.Text, tbDescription.Text);
        }
        #endregion

        #region tbDescription event

        private void tbDescription_TextChanged(object sender, EventArgs e)
        {
            OnConfigurationChanged();
            OnProjectInfoChanged(tbAuthor.Text, tbVersion.Text, tbDescription.Text);
        }
        #endregion 

        #region cbDeficeModel event
        private void cbDeficeModel_SelectedValueChanged(object sender, EventArgs e)
        {
            // Wired to SelectionChangeCommitted, so this runs only on user picks, not when code
            // sets SelectedIndex. ModelIndex holds the last accepted index, and writing it back to
            // SelectedIndex restores that choice without calling this handler again.
            if (cbDeficeModel.SelectedIndex != ModelIndex)
            {
                /// Ha már be van töltve modell, akkor kérdezzen rá.
                if (cbDeficeModel.SelectedIndex != 0)
                {
                    if (ModelIndex == 0)
                    {
                        var switchModel = (SwitchTypeInfo)cbDeficeModel.SelectedItem;
                        OnModelChanged(switchModel.Model);
                        OnModelEnablingChanged(true);
                        // ModelIndex is updated only after the events are raised, so handlers
                        // still see the previous index.
                        ModelIndex = cbDeficeModel.SelectedIndex;
                    }
                    else if (MessageBox.Show(Resources.msgModelChangesQuestion, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        var switchModel = (SwitchTypeInfo)cbDeficeModel.SelectedItem;
                        OnModelChanged(switchModel.Model);
                        OnModelEnablingChanged(true);
                        ModelIndex = cbDeficeModel.SelectedIndex;
                    }
                    else
                    {
                        // The user declined, so the previous model is restored.
                        cbDeficeModel.SelectedIndex = ModelIndex;
                    }
                }
                else
                {
                    // Choosing the empty entry also asks first. No restores the old model; Yes
                    // disables the model-dependent parts.
                    if (MessageBox.Show(Resources.msgModelChangesToNoneQuestion, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        cbDeficeModel.SelectedIndex = ModelIndex;
                    }
                    else
                    {
                        ModelIndex = cbDeficeModel.SelectedIndex;
                        OnModelEnablingChanged(false);
                    }
                }
            }
        }
        #endregion
        #endregion
    }


}
