/*
 * Edits the port-mirroring part of a switch configuration: two drop-downs pick the in and out
 * monitor ports, and a grid lists trunks and untrunked ports with inbound and outbound watch
 * checkboxes. AssignPortsByModel builds the rows and port lists from the device model and the
 * bonding held in logicModel. LoadConfiguration ticks rows from a model, and SaveConfiguration
 * writes the ticked rows back. Every user edit raises ConfigurationChanged.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Zalrator.RBSW024;

namespace Zalrator.ESWConfig.Controls
{
    public partial class MirroringPanel : UserControl, IPanel, IValidateable, ILoadable, ISaveable, IClearable
    {
        #region Private fields

        /// <summary>
        /// Rows of the grid, bound as its DataSource, so adding, clearing or flagging entries here
        /// is what the grid shows.
        /// </summary>
        private BindingList<PortTrunkMonitorPortEntry> PortTrunkMonitorPortItems;
        /// <summary>
        /// Source of bonding and trunk membership for AssignPortsByModel; replaced by
        /// LoadConfiguration.
        /// </summary>
        private LogicModel logicModel;
        private deviceSectionModel deviceModel;
        #endregion


        #region Init

        public MirroringPanel()
        {
            // The designer controls must exist before Setup binds and fills them.
            InitializeComponent();
            Setup();
        }

        private void Setup()
        {
            PortTrunkMonitorPortItems = new BindingList<PortTrunkMonitorPortEntry>();
            //port monitor
            logicModel = new LogicModel();
            // The fresh LogicModel assigned just above must already exist, since
            // AssignPortsByModel reads its bonding settings to build the rows.
            deviceModel = deviceSectionModel.RBSW024CM1; // default model
            AssignPortsByModel(deviceSectionModel.RBSW024CM1); // default model

            // Filled here as well, each box again with its own copy as in AssignPortsByModel, so
            // that the two selections stay apart.
            var allPortsList = Rbsw024TypeId.GetSwitchType(deviceModel).Ports.Select(x => x.Name).ToList();
            // These replace the data sources AssignPortsByModel has just set, with the same port
            // names for the current deviceModel.
            cbInMonitorPort.DataSource = allPortsList;
            cbOutMonitorPort.DataSource = allPortsList.ToList();


            //Monitored port entries
            dgvMonitorWatchInOut.AutoGenerateColumns = false;
            // With AutoGenerateColumns off, only the three columns added below appear, each mapped
            // to an entry property through DataPropertyName.
            dgvMonitorWatchInOut.DataSource = PortTrunkMonitorPortItems;

            var dataGridViewColumn1 = new DataGridViewTextBoxColumn
                                          {
                                              DataPropertyName = "Name",
                                              Name = "portTrunkNameWatchInOutCol",
                                              HeaderText = "Name port or trunk",
                                              ValueType = typeof(String),
                                              Width = 150,
                                              MinimumWidth = 120,
                                              ReadOnly = true,
                                              DefaultCellStyle = { BackColor = System.Drawing.Color.LightGray },
                                          };
            dgvMonitorWatchInOut.Columns.Add(dataGridViewColumn1);


            // Bound to WatchInbound; ticking it sets that flag on the row's entry once the edit is
            // committed.
            var dataGridViewColumn2 = new DataGridViewCheckBoxColumn
                                          {
                                              DataPropertyName = "WatchInbound",
                                              Name = "watchInboundCol",
                                              HeaderText = "Inbound",
                                              ValueType = typeof(Boolean),
                                              Width = 100,
                                              MinimumWidth = 60,

                                          };
            dgvMonitorWatchInOut.Columns.Add(dataGridViewColumn2);


            var dataGridViewColumn3 = new DataGridViewCheckBoxColumn
                                          {
                                              DataPropertyName = "WatchOutgoing",
                                              Name = "watchOutgoingCol",
                                              HeaderText = "Outbound",
                                              ValueType = typeof(Boolean),
                                              Width = 100,
                                              MinimumWidth = 60,
                                          };
            dgvMonitorWatchInOut.Columns.Add(dataGridViewColumn3);
        }

        public void Clear()
        {
            // The list is bound to the grid, so it is changed only on the UI thread; a call from
            // another thread is re-run there and this one returns.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => Clear()));
                return;
            }

            // Empties only the grid rows; the drop-down lists and their selections stay.
            PortTrunkMonitorPortItems.Clear();
        }

        public void NewConfiguration(LogicModel model)
        {
            // With a null model the panel is left empty; otherwise LoadConfiguration clears once
            // more and rebuilds.
            Clear();

            if (model != null)
            {
                LoadConfiguration(model);
            }
        }

        public void LoadConfiguration(LogicModel model)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => LoadConfiguration(model)));
                return;
            }

            Clear();
            
            // Must precede AssignPortsByModel, which reads trunk groups and membership from
            // logicModel to decide which rows exist.
            logicModel = model;

            // Rebuilds the rows with both flags false, so only items listed in the model end up
            // ticked.
            AssignPortsByModel(model.XmlLogicModel.Device.Model);

            //port monitor
            cbInMonitorPort.SelectedItem =  model.XmlLogicModel.Ethernet.Mirroring.InMonitorPort.Port.id;
            // Both combo lists hold port names, so the stored PortName ids select the matching
            // entries.
            cbOutMonitorPort.SelectedItem = model.XmlLogicModel.Ethernet.Mirroring.OutMonitorPort.Port.id;

            //port watch in
            foreach (var portOrTrunk in model.XmlLogicModel.Ethernet.Mirroring.WatchInbound.Items)
            {
                // Port ids are PortName values while row Ids are strings, so the id is turned into
                // its name before comparing; an item of any other type is skipped.
                if (portOrTrunk is PortLink)
                {
                    var portEntryToSet = PortTrunkMonitorPortItems.Where(t => t.Id == (((PortLink)portOrTrunk).id).ToString()).SingleOrDefault();
                    // No row matches when the port now sits in a trunk or the trunk no longer
                    // exists, and the item is then skipped; SingleOrDefault throws if two rows
                    // share an Id.
                    if (portEntryToSet != null)
                    {
                        portEntryToSet.WatchInbound = true;
                    }
                }
                else if (portOrTrunk is TrunkLink)
                {
                    // Trunk ids are already strings and compare directly with the row Id.
                    var portEntryToSet = PortTrunkMonitorPortItems.Where(t => t.Id == ((TrunkLink)portOrTrunk).id).SingleOrDefault();
                    if (portEntryToSet != null)
                    {
                        portEntryToSet.WatchInbound = true;
                    }
                }
            }

            foreach (var portOrTrunk in model.XmlLogicModel.Ethernet.Mirroring.WatchOutgoing.Items)
            {
                if (portOrTrunk is PortLink)
                {
                    var portEntryToSet = PortTrunkMonitorPortItems.Where(t => t.Id == ((PortLink)portOrTrunk).id.ToString()).SingleOrDefault();
                    if (portEntryToSet != null)
                    {
                        portEntryToSet.WatchOutgoing = true;
                    }
                }
                else if (portOrTrunk is TrunkLink)
                {
                    var portEntryToSet = PortTrunkMonitorPortItems.Where(t => t.Id == ((TrunkLink)portOrTrunk).id).SingleOrDefault();
                    if (portEntryToSet != null)
                    {
                        portEntryToSet.WatchOutgoing = true;
                    }
                }
            }
        }
        #endregion

        #region ISavePanel<LogicModel> Members

        public void SaveConfiguration(ref LogicModel model)
        {
            //port monitor
            model.XmlLogicModel.Ethernet.Mirroring.InMonitorPort.Port.id = (PortName)cbInMonitorPort.SelectedItem;
            // SelectedItem holds a PortName because the combo lists are built from port Names.
            model.XmlLogicModel.Ethernet.Mirroring.OutMonitorPort.Port.id = (PortName)cbOutMonitorPort.SelectedItem;

            //port watch in/out

            var watchInboundEntryList = PortTrunkMonitorPortItems.Where(x => x.WatchInbound).ToList();
            var watchOutboundEntryList = PortTrunkMonitorPortItems.Where(x => x.WatchOutgoing).ToList();

            // Both watch lists are replaced whole, so whatever the model held before is discarded
            // and only the currently ticked rows remain.
            model.XmlLogicModel.Ethernet.Mirroring.WatchInbound = new PortTrunkList();
            model.XmlLogicModel.Ethernet.Mirroring.WatchInbound.Items = new object[watchInboundEntryList.Count()];
            for (int i = 0; i < watchInboundEntryList.Count(); i++)
            {
                // ConvertToPortTrunk picks the link type per row; a row whose Id is a PortName
                // name becomes a PortLink, any other becomes a TrunkLink.
                model.XmlLogicModel.Ethernet.Mirroring.WatchInbound.Items[i] = watchInboundEntryList[i].ConvertToPortTrunk();
            }

            model.XmlLogicModel.Ethernet.Mirroring.WatchOutgoing = new PortTrunkList();
            model.XmlLogicModel.Ethernet.Mirroring.WatchOutgoing.Items = new object[watchOutboundEntryList.Count()];
            for (int i = 0; i < watchOutboundEntryList.Count(); i++)
            {
                model.XmlLogicModel.Ethernet.Mirroring.WatchOutgoing.Items[i] = watchOutboundEntryList[i].ConvertToPortTrunk();
            }
        }
        #endregion

        #region IValidatePanel Members

        public EErrorType ValidateConfiguration()
        {
            // No mirroring rule is checked; every state is accepted.
            return EErrorType.ok;
        }

        #endregion

        public void AssignPortsByModel(deviceSectionModel deviceModel)
        {
            // Clearing first keeps rows from a previous model from piling up with the new ones.
            Clear();
            this.deviceModel = deviceModel;
            
            var allPortsList = Rbsw024TypeId.GetSwitchType(deviceModel).Ports.Select(x => x.Name).ToList();
            cbInMonitorPort.DataSource = allPortsList.ToList();
            cbOutMonitorPort.DataSource = allPortsList.ToList();

            var ports = Rbsw024TypeId.GetSwitchType(deviceModel).Ports;

            // Trunk rows come first, and only when bonding is enabled; each shows the trunk Name
            // and keeps its id for matching.
            if (logicModel.XmlLogicModel.Ethernet.Bonding.enabled)
            {
                foreach (TrunkDefinition items in logicModel.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList)
                {
                    PortTrunkMonitorPortEntry portTrunkMonitorPortEntry = new PortTrunkMonitorPortEntry(items.Name, items.id);
                    PortTrunkMonitorPortItems.Add(portTrunkMonitorPortEntry);
                }
            }

            // A port gets a row only when FindTrunkOf returns null for it, so a member port is
            // watched through its trunk's row; with ports P1 to P4 and a trunk reported for P1 and
            // P2, the rows are that trunk, P3 and P4.
            foreach (var port in ports)
            {
                if (logicModel.FindTrunkOf(port.Name) == null)
                {
                    // Name and Id are both the port name, which ConvertToPortTrunk later parses
                    // back to a PortName.
                    PortTrunkMonitorPortEntry portTrunkMonitorPortEntry = new PortTrunkMonitorPortEntry(port.Name.ToString(), port.Name.ToString());
                    PortTrunkMonitorPortItems.Add(portTrunkMonitorPortEntry);
                }
            }
        }

        private void dgvMonitorWatchInOut_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox edit stays pending until the cell is left; committing on the dirty event
            // pushes each click to the bound entry at once and reports it.
            if (dgvMonitorWatchInOut.IsCurrentCellDirty)
            {
                dgvMonitorWatchInOut.CommitEdit(DataGridViewDataErrorContexts.Commit);
                OnConfigurationChanged();
            }
        }

        public delegate void StateChangedEventHandler(object sender, EventArgs e);
        public event StateChangedEventHandler ConfigurationChanged;

        private void OnConfigurationChanged()
        {
            if (ConfigurationChanged != null)
            {
                ConfigurationChanged(this, EventArgs.Empty);
            }
        }

        private void cbInMonitorPort_SelectedValueChanged(object sender, EventArgs e)
        {
            // Can also fire when a new DataSource moves the selection, not only on a user pick.
            OnConfigurationChanged();
        }

        private void cbOutMonitorPort_SelectedValueChanged(object sender, EventArgs e)
        {
            OnConfigurationChanged();
        }

        /// <summary>
        /// One grid row: a port or trunk with its two watch flags; Id, not Name, is what loading
        /// matches and saving converts.
        /// </summary>
        class PortTrunkMonitorPortEntry
        {
            public string Name { get; set; }
            public string Id { get; set; }
            public bool WatchInbound { get; set; }
            public bool WatchOutgoing { get; set; }

            public PortTrunkMonitorPortEntry(string name, string id)
            {
                this.Name = name;
                this.Id = id;
                this.WatchInbound = false;
                this.WatchOutgoing = false;
            }

            public Object ConvertToPortTrunk()
            {
                // Enum.IsDefined with a string tests for an exact, case-sensitive name among
                // PortName values; anything else is treated as a trunk id.
                if (Enum.IsDefined(typeof(PortName), Id))
                {
                    PortLink p = new PortLink();
                    p.id = (PortName)Enum.Parse(typeof(PortName), Id);
                    return p;
                }
                else
                {
                    TrunkLink t = new TrunkLink();
                    t.id = Id;
                    return t;
                }
            }
        }

    }
}
