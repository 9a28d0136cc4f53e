/*
 * A WinForms panel that shows one editable row of QoS settings (priority method, default priority,
 * output queue method) for each trunk and for each port that is not in a trunk, and moves those
 * settings between the grid and a LogicModel. AssignPortsByModel builds the rows from the device's
 * port list and the model's trunks. LoadConfiguration rebuilds them, fills every row with the
 * model's port defaults and then overrides the rows named in each QoS rule. SaveConfiguration goes
 * the other way: the most common combination of settings becomes the port defaults and every other
 * combination becomes a rule. Clear and LoadConfiguration move themselves onto the UI thread, and
 * each committed cell edit raises ConfigurationChanged.
 */
using Zalrator.RBSW024;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Zalrator.ESWConfig.Controls
{
    public partial class QualityOfServicePanel
        : UserControl
        , IPanel
        , IValidateable
        , ILoadable
        , ISaveable
        , IClearable
    {
        /// <summary>
        /// AssignPortsByModel reads bonding and trunk membership from this model, so it must be set
        /// before rows are built; LoadConfiguration replaces it.
        /// </summary>
        private LogicModel logicModel;

        /// <summary>
        /// Holds the device model most recently passed to AssignPortsByModel.
        /// </summary>
        private deviceSectionModel deviceModel;
        
        /// <summary>
        /// The class used for dgvQualityOfService binding
        /// </summary>
        private class PortTrunkQoSRuleEntry    // used in DataGridView
        {
            public string Name { get; set; }
            /// <summary>
            /// Key used to match rows against rule ports when loading and to rebuild port or trunk
            /// links when saving; for ports it equals the port name.
            /// </summary>
            public string Id { get; set; }

            public QoSEthSecPortDefaultsPriorityMethod PriorityMethod { get; set; }
            public string DefaultPriority { get; set; }
            public QoSEthSecPortDefaultsOutQueueMethod OutQueueMethod { get; set; }

			public PortTrunkQoSRuleEntry(string name, string id)
            {
                this.Name = name;
                this.Id = id;
				// "0" is one of the choices listed in the default priority combo column, so a new
				// row starts on a valid selection. The two enum properties start at their enum's
				// zero value.
				this.DefaultPriority = "0";
            }
        }

        /// <summary>
        /// Grid data source: trunk rows come first, then the ports that are not in any trunk.
        /// </summary>
        private BindingList<PortTrunkQoSRuleEntry> portTrunkQoSRuleItems;

        public QualityOfServicePanel()
        {
            // Must run first because Setup configures dgvQualityOfService, which
            // InitializeComponent creates.
            InitializeComponent();
            Setup();
        }

        /// <summary>
        /// Setup the components with necessary events
        /// </summary>
        private void Setup()
        {
            portTrunkQoSRuleItems = new BindingList<PortTrunkQoSRuleEntry>();
            // Created before AssignPortsByModel because that call reads the model's bonding
            // settings.
            logicModel = new LogicModel();
            deviceModel = deviceSectionModel.RBSW024CM1;
            AssignPortsByModel(deviceSectionModel.RBSW024CM1);

            
            // Turned off so that only the four columns defined below appear, each bound through
            // DataPropertyName; otherwise the grid would also add generated columns, including one
            // for Id.
            dgvQualityOfService.AutoGenerateColumns = false;
            dgvQualityOfService.DataSource = this.portTrunkQoSRuleItems;

            // Step 1: Prepare Name port or Trunk column
            DataGridViewTextBoxColumn portTrunkNameWatchInOutCol = new DataGridViewTextBoxColumn();
            portTrunkNameWatchInOutCol.DataPropertyName = "Name";
            portTrunkNameWatchInOutCol.Name = "portTrunkNameWatchInOutCol";
            portTrunkNameWatchInOutCol.HeaderText = "Name port or trunk";
            portTrunkNameWatchInOutCol.ValueType = typeof(string);
            portTrunkNameWatchInOutCol.Width = 150;
			portTrunkNameWatchInOutCol.MinimumWidth = 120;
            portTrunkNameWatchInOutCol.ReadOnly = true;
            portTrunkNameWatchInOutCol.DefaultCellStyle.BackColor = Color.LightGray;
 
            dgvQualityOfService.Columns.Add(portTrunkNameWatchInOutCol);


            // Step 2: Prepare PriorityMethod column of ComboBox type
            DataGridViewComboBoxColumn priorityMethodCol = new DataGridViewComboBoxColumn();
            // The combo lists the enum values and ValueType is the enum, so the cell value is the
            // same enum value that the bound entry property holds.
            priorityMethodCol.DataSource = Enum.GetValues(typeof(QoSEthSecPortDefaultsPriorityMethod));
		    priorityMethodCol.DataPropertyName = "PriorityMethod";
            priorityMethodCol.Name = "priorityMethodCol";
            priorityMethodCol.HeaderText = "Priority selection method";
            priorityMethodCol.ValueType = typeof(QoSEthSecPortDefaultsPriorityMethod);
            priorityMethodCol.Width = 150;
			priorityMethodCol.MinimumWidth = 130;
            dgvQualityOfService.Columns.Add(priorityMethodCol);


            // Step 3: Prepare DefaultPriority column of ComboBox type
            DataGridViewComboBoxColumn defaultPriorityCol = new DataGridViewComboBoxColumn();
            // Priorities are kept as strings, so these items compare equal to the string values
            // held in DefaultPriority.
            List<String> defaultPriorityItems = new List<String> { "0", "1", "2", "3" };
            defaultPriorityCol.DataSource = defaultPriorityItems;
		    defaultPriorityCol.DataPropertyName = "DefaultPriority";
            defaultPriorityCol.Name = "defaultPriorityCol";
            defaultPriorityCol.HeaderText = "Default priority";
            defaultPriorityCol.ValueType = typeof(String);
            defaultPriorityCol.Width = 100;
			defaultPriorityCol.MinimumWidth = 80;
            dgvQualityOfService.Columns.Add(defaultPriorityCol);


            // Step 4: Prepare OutQueueMethod column of ComboBox type
            DataGridViewComboBoxColumn outQueueMethodCol = new DataGridViewComboBoxColumn();
            outQueueMethodCol.DataSource = Enum.GetValues(typeof(QoSEthSecPortDefaultsOutQueueMethod));
		    outQueueMethodCol.DataPropertyName = "OutQueueMethod";
            outQueueMethodCol.Name = "outQueueMethodCol";
            outQueueMethodCol.HeaderText = "Output Queue Handling Method";
            outQueueMethodCol.ValueType = typeof(QoSEthSecPortDefaultsOutQueueMethod);
            outQueueMethodCol.Width = 200;
			outQueueMethodCol.MinimumWidth = 170;
            dgvQualityOfService.Columns.Add(outQueueMethodCol);
        }

        public delegate void StateChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised after each committed cell edit in the grid.
        /// </summary>
        public event StateChangedEventHandler ConfigurationChanged;

        public void Clear()
        {
            // Called off the UI thread, the method runs itself again through Invoke and returns,
            // so the bound list only changes on the UI thread.
            if (this.InvokeRequired)
            {
                MethodInvoker mi = new MethodInvoker(() =>
                {
                    Clear();
                });
                this.Invoke(mi);
                return;
            }

            portTrunkQoSRuleItems.Clear();
        }

        public void NewConfiguration(LogicModel model) {
            Clear();
            // With a null model the grid is left empty and the stored logicModel is kept.
            if (model != null) LoadConfiguration(model);
        }

        public void LoadConfiguration(LogicModel model)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker mi = new MethodInvoker(() =>
                {
                    LoadConfiguration(model);
                });
                this.Invoke(mi);
                return;
            }

            Clear();
            // Assigned before AssignPortsByModel because the rows are built from this model's
            // trunks.
            logicModel = model;
            AssignPortsByModel(model.XmlLogicModel.Device.Model);

            // First pass: every row gets the port defaults, so any row that no rule names keeps
            // them.
            foreach (PortTrunkQoSRuleEntry item in portTrunkQoSRuleItems)
            {
                item.PriorityMethod = model.XmlLogicModel.Ethernet.QualityOfService.PortDefaults.PriorityMethod;
                item.DefaultPriority = model.XmlLogicModel.Ethernet.QualityOfService.PortDefaults.DefaultPriority;
                item.OutQueueMethod = model.XmlLogicModel.Ethernet.QualityOfService.PortDefaults.OutQueueMethod;
            }

            foreach (QoSEthSecQoSRule qosRule in model.XmlLogicModel.Ethernet.QualityOfService.QoSRule)
            {
                // Second pass: a rule overrides each row whose Id matches an affected port.
                // PortLink ids are enum values turned into names; TrunkLink ids are strings and
                // are compared directly. Ports with no matching row are skipped. SingleOrDefault
                // throws if two rows share the same Id.
                foreach (object port in qosRule.AffectedPorts.Items)
                {
                    PortTrunkQoSRuleEntry item = null;
                    if (port is PortLink)
                    {
                        item = portTrunkQoSRuleItems.SingleOrDefault(t => t.Id == ((PortLink)port).id.ToString());
                    }
                    else if (port is TrunkLink)
                    {
                        item = portTrunkQoSRuleItems.SingleOrDefault(t => t.Id == ((TrunkLink)port).id);
                    }
                    if(item != null)
                    {
                        item.PriorityMethod = qosRule.PriorityMethod;
                        item.DefaultPriority = qosRule.DefaultPriority;
                        item.OutQueueMethod = qosRule.OutQueueMethod;
                    }
                }
            }
        }

        public void SaveConfiguration(ref LogicModel model)
        {
            // Rows are grouped by their three settings and the groups are ordered from largest to
            // smallest. Example: 20 ports on (A,"0",X), 3 on (B,"2",X) and 1 trunk on (A,"1",Y)
            // give three groups of 20, 3 and 1. OrderByDescending is stable, so groups of equal
            // size keep the order in which they first appear in the rows.
            var qoSRuleGroup = portTrunkQoSRuleItems
                .GroupBy(x => new { x.PriorityMethod, x.DefaultPriority, x.OutQueueMethod })
                .Select(group => new { PriorityMethod = group.Key.PriorityMethod, DefaultPriority = group.Key.DefaultPriority, OutQueueMethod = group.Key.OutQueueMethod, Items = group.Select(i => i.Id).ToList() })
                .OrderByDescending(x => x.Items.Count);
            List<QoSEthSecQoSRule> ruleList = new List<QoSEthSecQoSRule>();
            int loopCtr = 0;
            foreach (var item in qoSRuleGroup)
            {
                // The first and largest group becomes the port defaults and gets no rule; in the
                // example above it covers the 20 ports.
                if(loopCtr == 0)
                {
                    model.XmlLogicModel.Ethernet.QualityOfService.PortDefaults.PriorityMethod = item.PriorityMethod;
                    model.XmlLogicModel.Ethernet.QualityOfService.PortDefaults.DefaultPriority = item.DefaultPriority;
                    model.XmlLogicModel.Ethernet.QualityOfService.PortDefaults.OutQueueMethod = item.OutQueueMethod;
                }
                else
                {
                    QoSEthSecQoSRule qosRule = new QoSEthSecQoSRule();
                    List<Object> affectedPortsList = new List<object>();

                    
                    qosRule.PriorityMethod = item.PriorityMethod;
                    qosRule.DefaultPriority = item.DefaultPriority;
                    qosRule.OutQueueMethod = item.OutQueueMethod;
                    foreach (var i in item.Items)
                    {
                        // An Id that names a PortName enum member is turned back into a PortLink;
                        // any other Id is treated as a trunk id.
                        if (Enum.IsDefined(typeof(PortName), i))
                        {
                            PortLink port = new PortLink();
                            port.id = (PortName)Enum.Parse(typeof(PortName), i);
                            affectedPortsList.Add(port);
                        }
                        else
                        {
                            TrunkLink port = new TrunkLink();
                            port.id = i;
                            affectedPortsList.Add(port);
                        }
                    }
                    
                    qosRule.AffectedPorts = new PortTrunkList();
                    qosRule.AffectedPorts.Items = affectedPortsList.ToArray();
					ruleList.Add(qosRule);
                }
                loopCtr++;
            }
            // Replaces the whole rule array. With no rows it becomes empty and the port defaults
            // are left unchanged.
            model.XmlLogicModel.Ethernet.QualityOfService.QoSRule = ruleList.ToArray();
        }

        public EErrorType ValidateConfiguration()
        {
            //just for compatibility with other forms
            return EErrorType.ok;
        }

        public void AssignPortsByModel(deviceSectionModel deviceModel)
        {
            // Rows are always rebuilt from scratch, so any settings edited in the grid are lost.
            Clear();
			this.deviceModel = deviceModel;

            if (logicModel.XmlLogicModel.Ethernet.Bonding.enabled)
            {
                foreach (TrunkDefinition trunk in logicModel.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList)
                {
                    var trunk1 = new PortTrunkQoSRuleEntry(trunk.Name, trunk.id);
                    this.portTrunkQoSRuleItems.Add(trunk1);
                }
            }

            // Ports come from the switch type of the deviceModel argument.
            foreach (Rbsw024TypeId.PortInfo item in Rbsw024TypeId.GetSwitchType(deviceModel).Ports)
            {
                // FindTrunkOf gives null while bonding is off, so then every port has a row of
                // its own.
                if (logicModel.FindTrunkOf(item.Name) == null)
                {
                    var port = new PortTrunkQoSRuleEntry($"{item.Name}", $"{item.Name}");
                    this.portTrunkQoSRuleItems.Add(port);
                }
            }
        }

        private void dgvQualityOfService_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The grid marks a cell dirty as soon as its value changes in the editor. Committing
            // here writes a combo box choice to the bound entry right away instead of waiting for
            // the cell to lose focus, and only then is the change reported.
            if (dgvQualityOfService.IsCurrentCellDirty)
            {
                dgvQualityOfService.CommitEdit(DataGridViewDataErrorContexts.Commit);
                OnConfigurationChanged();
            }
        }

        private void OnConfigurationChanged()
        {
            // The null check covers the case where nothing is subscribed to ConfigurationChanged.
            if (ConfigurationChanged != null) ConfigurationChanged(this, EventArgs.Empty);
        }
    }
}
