/*
 * Edits the trunk groups held in the logic model's Ethernet.Bonding.TrunkGroupsList and keeps the
 * port lists of other sections in step when trunks change. LoadConfiguration turns each
 * TrunkDefinition into a TrunkEntry holding one PortEntry per port of the device's switch type.
 * The upper grid lists these entries, and selecting one copies that entry's own PortEntry objects
 * into the lower grid, so checkbox edits land directly in the trunk. SaveConfiguration writes the
 * entries back as a new TrunkDefinition array and raises NewConfigurationTrunkSaveLM with the
 * array it replaced. RepairLogicModel compares such old and new arrays and swaps port references
 * for trunk references, or back, in VLAN, mirroring, QoS and filtering lists. User edits raise
 * ConfigurationChanged.
 */
using Zalrator.RBSW024;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zalrator.ESWConfig.Properties;

namespace Zalrator.ESWConfig.Controls
{
    public partial class TrunkingPanel : UserControl, IPanel
    {
        /// <summary>
        /// Used only by the Add button while it searches for a free default name and id. It is
        /// reset to 0 on each click.
        /// </summary>
        private Int32 trunkIdx;
        /// <summary>
        /// Starts as an empty LogicModel from Setup and is replaced by each LoadConfiguration.
        /// RepairLogicModel reads this field's trunk list, not its parameter's, when deciding which
        /// earlier trunks were removed.
        /// </summary>
        private LogicModel logicModel;
        /// <summary>
        /// Chooses the switch type whose ports fill every TrunkEntry. Only LoadConfiguration sets
        /// it, so Add relies on a configuration having been loaded first.
        /// </summary>
        private deviceSectionModel deviceModel;
        /// <summary>
        /// Bound to the upper grid, so a grid row index equals the list index; the remove and
        /// selection handlers rely on this.
        /// </summary>
        private BindingList<TrunkEntry> trunkItems;
        /// <summary>
        /// Holds only the selected trunk's PortEntry objects. They are the same instances as in
        /// that TrunkEntry.Ports, so lower-grid edits change the trunk with no copy back.
        /// </summary>
        private BindingList<PortEntry> portItems;
        private Boolean previousEnable;
        /// <summary>
        /// Set once the "return to previous value" question has been asked for the current name
        /// edit, so repeated failed validations do not ask again. CellValidated clears it.
        /// </summary>
        Boolean showErrorQuestion;

        /// <summary>
        /// These indexes must match the order in which Setup adds the columns.
        /// </summary>
        private const Int32 TRUNKNAMECOLIDX = 0;
        private const Int32 PORTMEMBERTRUNKCOLIDX = 1;

        #region Załadowanie okna
        public TrunkingPanel()
        {
            this.InitializeComponent();
            this.Setup();
        }

        /// <summary>
        /// AutoGenerateColumns is turned off so only the columns added here appear. Each column is
        /// bound by DataPropertyName to a TrunkEntry or PortEntry property.
        /// </summary>
        private void Setup()
        {
            this.logicModel = new LogicModel();

            this.trunkItems = new BindingList<TrunkEntry>();
            this.portItems = new BindingList<PortEntry>();

            this.dgvTrunks.AutoGenerateColumns = false;
            this.dgvTrunks.DataSource = this.trunkItems;
            // Editable; every change passes dgvTrunks_CellValidating, which requires a non-empty
            // name that no other trunk uses.
            DataGridViewTextBoxColumn nameCol = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Name",
                Name = "nameTrunkCol",
                HeaderText = "Name trunk",
                ValueType = typeof(String),
                Width = 200,
                MinimumWidth = 150
            };
            this.dgvTrunks.Columns.Add(nameCol);

            this.dgvPorts.AutoGenerateColumns = false;
            this.dgvPorts.DataSource = this.portItems;
            // Read-only because ConvertToTrunkDefinition parses this text back into a PortName;
            // only membership may be edited.
            DataGridViewTextBoxColumn portNameColumn = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Name",
                Name = "portNameCol",
                HeaderText = "Port name",
                ValueType = typeof(String),
                Width = 150,
                MinimumWidth = 80,
                ReadOnly = true,
                DefaultCellStyle = { BackColor = Color.LightGray }
            };
            this.dgvPorts.Columns.Add(portNameColumn);
            // Bound to PortEntry.MemberTrunk. A click is committed at once by
            // dgvPorts_CurrentCellDirtyStateChanged and then checked against the limits in
            // dgvPorts_CellValueChanged.
            DataGridViewCheckBoxColumn memberTrunkColumn = new DataGridViewCheckBoxColumn
            {
                DataPropertyName = "MemberTrunk",
                Name = "memberTrunkCol",
                HeaderText = "Member",
                ValueType = typeof(Boolean),
                Width = 50,
                MinimumWidth = 50
            };
            this.dgvPorts.Columns.Add(memberTrunkColumn);
        }
        #endregion

        #region Methods
        public void Clear()
        {
            // The binding lists update the grids, so they are cleared on the UI thread; calls from
            // other threads are re-sent through Invoke, which waits for completion.
            if (this.InvokeRequired)
            {
                MethodInvoker MethodClear = delegate { this.Clear(); };
                this.Invoke(MethodClear);
                return;
            }
            this.trunkItems.Clear();
            this.portItems.Clear();
        }

        /// <summary>
        /// A null model leaves the panel empty.
        /// </summary>
        public void NewConfiguration(LogicModel model)
        {
            this.Clear();
            if (model != null)
            {
                this.LoadConfiguration(model);
            }
        }

        public void LoadConfiguration(LogicModel model)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker invokerLoadConfiguration = delegate { this.LoadConfiguration(model); };
                this.Invoke(invokerLoadConfiguration);
                return;
            }
            this.Clear();
            logicModel = model;
            // Read before the loop because every trunk needs the port set of this device's switch
            // type.
            deviceModel = model.XmlLogicModel.Device.Model;

            foreach (TrunkDefinition trunkDefinition in model.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList)
            {
                var targetTrunk = new TrunkEntry(trunkDefinition.Name, trunkDefinition.id);
                // Each trunk gets one unchecked entry per switch port, so the lower grid always
                // shows the full port set. Membership is marked afterwards.
                var listTargetTrunk = (Rbsw024TypeId.GetSwitchType(deviceModel)).Ports;
                foreach (var port in listTargetTrunk)
                {
                    var portEntry = new PortEntry(port.Name.ToString(), false);
                    targetTrunk.AddPort(portEntry);
                }
                // Only PortLink items mark membership, matched by comparing the link id as a
                // string with the entry name. A port not on this switch is ignored.
                // SingleOrDefault needs the switch port names to be distinct.
                foreach (var port in trunkDefinition.Ports)
                {
                    if (port is PortLink)
                    {
                        var targetPortEntry = targetTrunk.Ports.SingleOrDefault(t => t.Name == ((PortLink)port).id.ToString());
                        if (targetPortEntry != null)
                        {
                            targetPortEntry.MemberTrunk = true;
                        }
                    }
                }
                trunkItems.Add(targetTrunk);
            }
        }

        /// <summary>
        /// The old array is kept aside and a new one is assigned rather than filled in place. That
        /// lets NewConfigurationTrunkSaveLM subscribers compare the previous membership with the
        /// saved one.
        /// </summary>
        public void SaveConfiguration(ref LogicModel model)
        {
            //saving current configuration
            var previousTrunkDefinition = model.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList;

            // Trunk order follows the grid, and each definition holds only its checked ports.
            model.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList = new TrunkDefinition[trunkItems.Count()];
            for (int i= 0; i < trunkItems.Count(); i++)
            {
                model.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList[i] = trunkItems[i].ConvertToTrunkDefinition();
            }

            //repair ports in trunk settings
            this.OnNewConfigurationTrunkSaveLM(this, previousTrunkDefinition);
        }

        /// <summary>
        /// No checks are made here; the name rules and the port and trunk limits are enforced while
        /// editing.
        /// </summary>
        public EErrorType ValidateConfiguration()
        {
            return EErrorType.ok;
        }

        /// <summary>
        /// Updates every port list of the other sections after a trunk change. Trunks added or
        /// grown get their member ports replaced by one trunk reference. Trunks removed or shrunk
        /// get their reference expanded back into ports. With checkTrunking set, enableSection
        /// decides whether all current trunks count as added or all count as removed.
        /// </summary>
        public void RepairLogicModel(ref LogicModel model, TrunkDefinition[] previousTrunkDefinition, Boolean enableSection, Boolean checkTrunking)
        {
            // A current trunk counts as added unless an old trunk has the same id and holds all of
            // its ports. Example: old id 1 {P1,P2}, new id 1 {P1,P2,P3}; P3 is not in the old
            // trunk, so trunk 1 is added.
            var trunksAdded = model.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList.Where(
                                p => !previousTrunkDefinition.Any(
                                    l => p.id == l.id
                                        && (p.Ports.Where(c => l.Ports.Any(f => f.id == c.id))).Count() == p.Ports.Count()));

            // The mirror test: an old trunk counts as removed unless a trunk in the logicModel
            // field has its id and all its ports. Example: old id 1 {P1,P2}, now id 1 {P1}; P2 is
            // missing, so trunk 1 is removed.
            var trunksRemoved = previousTrunkDefinition.Where(
                                p => !logicModel.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList.Any(
                                    l => p.id == l.id
                                        && (p.Ports.Where(c => l.Ports.Any(f => f.id == c.id))).Count() == p.Ports.Count()));

            if (checkTrunking)
            {
                if (enableSection)
                {
                    trunksAdded = model.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList;
                    // Builds an empty sequence of TrunkDefinition, so nothing is treated as
                    // removed.
                    trunksRemoved = new[] { new TrunkDefinition() }.Where(p => false);
                }
            }

            if (checkTrunking && !enableSection)
            {
                trunksAdded = new[] { new TrunkDefinition() }.Where(p => false);
                trunksRemoved = model.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList;
            }
            previousEnable = enableSection;

            // This is the model's own array: the loops write through vlans[i], and the array is
            // assigned back afterwards.
            var vlans = model.XmlLogicModel.Ethernet.VLANs.VLANList;

            // Additions run before removals. Each added trunk's ports are read from the model's
            // current trunk list.
            foreach (var trunk in trunksAdded)
            {
                for (int i = 0; i < model.XmlLogicModel.Ethernet.VLANs.VLANList.Count(); i++)
                {
                    vlans[i].UntagPorts = RepairTrunksOnPortTrunkList(model.XmlLogicModel.Ethernet.VLANs.VLANList[i].UntagPorts, trunk.id, model);
                    vlans[i].TagPorts = RepairTrunksOnPortTrunkList(model.XmlLogicModel.Ethernet.VLANs.VLANList[i].TagPorts, trunk.id, model);
                    vlans[i].KeeptagPorts = RepairTrunksOnPortTrunkList(model.XmlLogicModel.Ethernet.VLANs.VLANList[i].KeeptagPorts, trunk.id, model);
                }

                model.XmlLogicModel.Ethernet.Mirroring.WatchInbound = RepairTrunksOnPortTrunkList(model.XmlLogicModel.Ethernet.Mirroring.WatchInbound, trunk.id, model);
                model.XmlLogicModel.Ethernet.Mirroring.WatchOutgoing = RepairTrunksOnPortTrunkList(model.XmlLogicModel.Ethernet.Mirroring.WatchOutgoing, trunk.id, model);

                for (int i = 0; i < model.XmlLogicModel.Ethernet.QualityOfService.QoSRule.Count(); i++)
                {
                    model.XmlLogicModel.Ethernet.QualityOfService.QoSRule[i].AffectedPorts = RepairTrunksOnPortTrunkList(model.XmlLogicModel.Ethernet.QualityOfService.QoSRule[i].AffectedPorts, trunk.id, model);
                }

                for (int i = 0; i < model.XmlLogicModel.Ethernet.Filtering.StaticSwitching.Count(); i++)
                {
                    model.XmlLogicModel.Ethernet.Filtering.StaticSwitching[i].TargetPorts = RepairTrunksOnPortTrunkList(model.XmlLogicModel.Ethernet.Filtering.StaticSwitching[i].TargetPorts, trunk.id, model);
                }

                for (int i = 0; i < model.XmlLogicModel.Ethernet.Filtering.PortOutputFiltering.Count(); i++)
                {
                    model.XmlLogicModel.Ethernet.Filtering.PortOutputFiltering[i].AffectedPorts = RepairTrunksOnPortTrunkList(model.XmlLogicModel.Ethernet.Filtering.PortOutputFiltering[i].AffectedPorts, trunk.id, model);
                }
            }
            model.XmlLogicModel.Ethernet.VLANs.VLANList = vlans;

            // Expansion reads the trunk's old port set from previousTrunkDefinition.
            foreach (var trunk in trunksRemoved)
            {
                for (int i = 0; i < model.XmlLogicModel.Ethernet.VLANs.VLANList.Count(); i++)
                {
                    vlans[i].UntagPorts = RepairPortsOnTrunkTrunkList(model.XmlLogicModel.Ethernet.VLANs.VLANList[i].UntagPorts, trunk.id, previousTrunkDefinition, model, enableSection);
                    vlans[i].TagPorts = RepairPortsOnTrunkTrunkList(model.XmlLogicModel.Ethernet.VLANs.VLANList[i].TagPorts, trunk.id, previousTrunkDefinition, model, enableSection);
                    vlans[i].KeeptagPorts = RepairPortsOnTrunkTrunkList(model.XmlLogicModel.Ethernet.VLANs.VLANList[i].KeeptagPorts, trunk.id, previousTrunkDefinition, model, enableSection);
                }

                model.XmlLogicModel.Ethernet.Mirroring.WatchInbound = RepairPortsOnTrunkTrunkList(model.XmlLogicModel.Ethernet.Mirroring.WatchInbound, trunk.id, previousTrunkDefinition, model, enableSection);
                model.XmlLogicModel.Ethernet.Mirroring.WatchOutgoing = RepairPortsOnTrunkTrunkList(model.XmlLogicModel.Ethernet.Mirroring.WatchOutgoing, trunk.id, previousTrunkDefinition, model, enableSection);

                // After this loop, QoS rules left with no ports are dropped. That covers every
                // rule, and it only happens when at least one trunk is removed.
                for (int i = 0; i < model.XmlLogicModel.Ethernet.QualityOfService.QoSRule.Count(); i++)
                {
                    model.XmlLogicModel.Ethernet.QualityOfService.QoSRule[i].AffectedPorts = RepairPortsOnTrunkTrunkList(model.XmlLogicModel.Ethernet.QualityOfService.QoSRule[i].AffectedPorts, trunk.id, previousTrunkDefinition, model, enableSection);
                }
                
                //remove empty Qos rules
                model.XmlLogicModel.Ethernet.QualityOfService.QoSRule = model.XmlLogicModel.Ethernet.QualityOfService.QoSRule.Where(x => x.AffectedPorts.Items.Length!=0).ToArray();

                for (int i = 0; i < model.XmlLogicModel.Ethernet.Filtering.StaticSwitching.Count(); i++)
                {
                    model.XmlLogicModel.Ethernet.Filtering.StaticSwitching[i].TargetPorts = RepairPortsOnTrunkTrunkList(model.XmlLogicModel.Ethernet.Filtering.StaticSwitching[i].TargetPorts, trunk.id, previousTrunkDefinition, model, enableSection);
                }

                for (int i = 0; i < model.XmlLogicModel.Ethernet.Filtering.PortOutputFiltering.Count(); i++)
                {
                    model.XmlLogicModel.Ethernet.Filtering.PortOutputFiltering[i].AffectedPorts = RepairPortsOnTrunkTrunkList(model.XmlLogicModel.Ethernet.Filtering.PortOutputFiltering[i].AffectedPorts, trunk.id, previousTrunkDefinition, model, enableSection);
                }
            }
            model.XmlLogicModel.Ethernet.VLANs.VLANList = vlans;
        }

        /// <summary>
        /// Replaces a trunk's ports with one TrunkLink, but only when the list names every port of
        /// the trunk. Example: trunk {P1,P2} and list {P1,P2,P5} give {P5, trunk}. The list {P1,P5}
        /// gets no TrunkLink and still loses P1, giving {P5}. An empty list stays empty.
        /// </summary>
        private PortTrunkList RepairTrunksOnPortTrunkList(PortTrunkList context, String changedTrunkId, LogicModel logicModel)
        {
            var portsOfTrunk = PortsOfTrunk(changedTrunkId, logicModel.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList);

            var listContext = context.Items.ToList();

            //add trunk word in qos list
            if (listContext.Count > 0 && (portsOfTrunk.Count() > 0))
            {
                // Trunk ports that have no PortLink in the list.
                var trunkWordNotInQosList = portsOfTrunk.Where(x => !listContext.Any(p => (p is PortLink) && ((PortLink)p).id == x));

                if ((trunkWordNotInQosList.Count()==0)&&(portsOfTrunk.Count() > 0))
                {
                    var trunkLink = new TrunkLink();
                    trunkLink.id = changedTrunkId;
                    listContext.Add(trunkLink);
                }
            }


            // Drops PortLinks for the trunk's ports. Items that are neither PortLink nor TrunkLink
            // are dropped too, but only when the trunk has at least one port.
            foreach (var portId in portsOfTrunk)
            {
                listContext = listContext.Where(x => (x is PortLink && ((PortLink)x).id != portId) || x is TrunkLink).ToList();
            }

            // The passed object is changed in place and returned for assignment.
            context.Items = listContext.ToArray();
            return context;
        }

        /// <summary>
        /// Acts only on lists that hold a TrunkLink with this id. If the trunk is gone, or the
        /// section is disabled, that link becomes the trunk's old ports. Example: {trunk 1, P5}
        /// with old trunk 1 {P1,P2} gives {P5,P1,P2}. If the trunk still exists, ports it lost are
        /// added beside the kept link.
        /// </summary>
        private PortTrunkList RepairPortsOnTrunkTrunkList(PortTrunkList context, String changedTrunkId, TrunkDefinition[] previousTrunkDefinition, LogicModel logicModel, Boolean enableSection)
        {
            var containsTrunkWord = context.Items.FirstOrDefault(x => (x is TrunkLink)
                                                                && ((TrunkLink)x).id == changedTrunkId) != null;
            
            if (containsTrunkWord)
            {
                // Non-null means a trunk with this id is still in the current list.
                var isTrunkDelete = logicModel.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList.FirstOrDefault(x => x.id == changedTrunkId);

                if ((isTrunkDelete == null)||(enableSection==false))
                {
                    var listContext = context.Items.ToList();
                    var portsOfTrunk = PortsOfTrunk(changedTrunkId, previousTrunkDefinition);

                    // Null when the trunk is not in the old array. No ports are added then, but
                    // the trunk reference is still removed.
                    if (portsOfTrunk!=null)
                    {
                        foreach (var portId in portsOfTrunk)
                        {
                            if (listContext.FirstOrDefault(x => (x is PortLink) && ((PortLink)x).id == portId) == null)
                            {
                                var portLink = new PortLink();
                                portLink.id = portId;
                                listContext.Add(portLink);
                            }
                        }
                    }

                    // Keeps other trunks' links and every PortLink, while removing this trunk's
                    // link.
                    context.Items = listContext.Where(x => (x is TrunkLink && ((TrunkLink)x).id != changedTrunkId)
                                                            || (x is PortLink)).ToArray();
                    return context;
               }
                else
                {
                    // The trunk still exists, so its link stays. Old {P1,P2} and new {P1} add P2
                    // as a separate port.
                    var listContext = context.Items.ToList();
                    var portsOfTrunkOld = PortsOfTrunk(changedTrunkId, previousTrunkDefinition);
                    var portsOfTrunkNew = PortsOfTrunk(changedTrunkId, logicModel.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList);
                    var portsRemove = portsOfTrunkOld.Except(portsOfTrunkNew);

                    foreach (var portId in portsRemove)
                    {
                        // Writes one diagnostic line to the console for each port moved out of the
                        // trunk.
                        Console.WriteLine("Odstranen port: "+ portId.ToString() + " z trunku "+changedTrunkId.ToString());
                        if (listContext.FirstOrDefault(x => (x is PortLink) && ((PortLink)x).id == portId) == null)
                        {
                            var portLink = new PortLink();
                            portLink.id = portId;
                            listContext.Add(portLink);
                        }
                    }
                    context.Items = listContext.ToArray();
                    return context;
                }
            }
            else
            {
                // The list does not mention this trunk, so it is returned unchanged.
                return context;
            }
        }

        /// <summary>
        /// Returns the first trunk definition whose ports include the given port, or null if no
        /// trunk includes it.
        /// </summary>
        private TrunkDefinition FindTrunkOf(PortName port, TrunkDefinition[] trunkDefinition)
        {
            return trunkDefinition.FirstOrDefault(x => x.Ports.Any(y => y.id == port));
        }

        /// <summary>
        /// Returns null, not an empty sequence, when no trunk has this id, and callers check for
        /// that. The port ids are read from the definition lazily.
        /// </summary>
        private IEnumerable<PortName> PortsOfTrunk(String trunkId, TrunkDefinition[] trunkDefinition)
        {
            var targetTrunk = trunkDefinition.FirstOrDefault(x => x.id == trunkId);

            if (targetTrunk == null)
            {
                return null;
            }
            else
            {
                return targetTrunk.Ports.Select(x => x.id);
            }
        }

        #endregion Methods

        #region State changed
        public delegate void StateChangedEventHandler(object sender, System.EventArgs e);
        /// <summary>
        /// Raised after any user edit to names, membership or the trunk list, but not by loading or
        /// saving.
        /// </summary>
        public event StateChangedEventHandler ConfigurationChanged;

        private void OnConfigurationChanged()
        {
            if (this.ConfigurationChanged != null)
            {
                this.ConfigurationChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Save configuration changed
        public delegate void NewConfigurationTrunkSaveLMEventHandler(object sender, TrunkDefinition[] previousTrunkDefinition);
        /// <summary>
        /// The handler receives the trunk array that SaveConfiguration replaced; the model already
        /// holds the new one.
        /// </summary>
        public event NewConfigurationTrunkSaveLMEventHandler NewConfigurationTrunkSaveLM;

        private void OnNewConfigurationTrunkSaveLM(object sender, TrunkDefinition[] previousTrunkDefinition)
        {
            if (this.NewConfigurationTrunkSaveLM != null)
            {
                this.NewConfigurationTrunkSaveLM(this, previousTrunkDefinition);
            }
        }

        #endregion

        #region TrunkEntry
        /// <summary>
        /// One trunk as edited in the panel. Its Ports always list every switch port, and
        /// membership is a flag on each entry.
        /// </summary>
        private class TrunkEntry
        {
            public TrunkEntry(string nameTrunk, string id)
            {
                Name = nameTrunk;
                Id = id;
                Ports = new BindingList<PortEntry>();
            }

            public String Name { get; set; }

            /// <summary>
            /// Fixed at creation. The Add button avoids reusing it, and it is saved as
            /// TrunkDefinition.id.
            /// </summary>
            public String Id { get; private set; }

            public BindingList<PortEntry> Ports { get; private set; }

            public void AddPort(PortEntry targetPortEntry)
            {
                this.Ports.Add(targetPortEntry);
            }

            /// <summary>
            /// Builds a fresh definition holding one PortLink per checked port, in the switch's
            /// port order.
            /// </summary>
            public TrunkDefinition ConvertToTrunkDefinition()
            {
                var trunkDefinition = new TrunkDefinition();
                trunkDefinition.Name = Name;
                trunkDefinition.id = Id;
                var list = new List<PortLink>();
                foreach (var port in Ports)
                {
                    if (port.MemberTrunk)
                    {
                        var portLink = new PortLink();
                        // The names came from PortName.ToString in LoadConfiguration and the Add
                        // button, so parsing gets back the same value. Text that is not a PortName
                        // member name makes Enum.Parse throw.
                        portLink.id = (PortName)Enum.Parse(typeof(PortName), port.Name);
                        list.Add(portLink);
                    }
                }
                trunkDefinition.Ports = list.ToArray();
                return trunkDefinition;
            }
        }
        #endregion TrunkEntry

        #region PortEntry
        /// <summary>
        /// Shared between a TrunkEntry and the lower grid. MemberTrunk is the only value edited.
        /// </summary>
        private class PortEntry
        {
            public PortEntry(String name, Boolean memberTrunk)
            {
                Name = name;
                MemberTrunk = memberTrunk;
            }

            public String Name { get; set; }

            public Boolean MemberTrunk { get; set; }
        }
        #endregion

        #region Events
        /// <summary>
        /// Adds a trunk with the lowest free number N, named "TrunkN" with id "N", holding every
        /// switch port unchecked.
        /// </summary>
        private void btnAddTrunkGroups_Click(object sender, EventArgs e)
        {
            String newName;
            String newId;
            trunkIdx = 0;
            // Refused when more than 15 trunks exist, so at most 16 can be created here.
            if (this.trunkItems.Count() > 15)
            {
                MessageBox.Show(Zalrator.ESWConfig.Properties.Resources.msgTooManyTrunkGroups, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Both the name and the id must be unused. Example: ids 1 and 2 named "Trunk1" and
            // "Trunk3". N=1 has its name taken, N=2 its id and N=3 its name, so N=4 gives "Trunk4"
            // with id "4".
            do
            {
                trunkIdx++;
                newName = $"{ "Trunk"}{trunkIdx }";
                newId = trunkIdx.ToString();
            } while (this.trunkItems.SingleOrDefault(x => newName == x.Name) != null ||
                     this.trunkItems.SingleOrDefault(x => newId == x.Id) != null);

            var newTrunk = new TrunkEntry(newName, newId);

            // Same port set as LoadConfiguration builds, so loaded and new trunks look alike.
            var listPort = (Rbsw024TypeId.GetSwitchType(deviceModel)).Ports;

            foreach (var port in listPort)
            {
                var portEntry = new PortEntry(port.Name.ToString(), false);
                newTrunk.AddPort(portEntry);
            }

            trunkItems.Add(newTrunk);
            OnConfigurationChanged();
        }

        /// <summary>
        /// Removing the row changes the grid selection, and the selection handler then refills the
        /// lower grid.
        /// </summary>
        private void btnRemoveTrunkGroups_Click(object sender, EventArgs e)
        {
            if (this.dgvTrunks.CurrentRow != null)
            {
                trunkItems.RemoveAt(this.dgvTrunks.CurrentRow.Index);
            }
            // Raised even when no row was selected.
            OnConfigurationChanged();
        }

        private void dgvPorts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Runs only when a Member box becomes checked; unchecking needs no limit check.
            if ((e.ColumnIndex == PORTMEMBERTRUNKCOLIDX) && (portItems[e.RowIndex].MemberTrunk))
            {
                //check limit 6 ports for trunk
                var countTrunks = portItems.GroupBy(x => x.MemberTrunk, (key, group) => new { TrunkMember = key, Item = group.Count() });
                // First cannot fail here because the row just checked gives a true group. A
                // seventh checked port is unchecked again, so a trunk holds at most 6 ports.
                if (countTrunks.First(x => x.TrunkMember).Item > 6)
                {
                    MessageBox.Show(Zalrator.ESWConfig.Properties.Resources.msgTooManyPortsTrunkGroup, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    portItems[e.RowIndex].MemberTrunk = false;
                    dgvPorts.RefreshEdit();
                }
                //check port appears in more trunks 
                var appearsPortInMoreTrunks = trunkItems.Where(x => x.Ports.Any(y => y.MemberTrunk && (y.Name == portItems[e.RowIndex].Name)));
                // More than one hit means another trunk already has the port. The message names
                // the first hit in list order, and the new check is undone.
                if (appearsPortInMoreTrunks.Count() > 1)
                {
                    MessageBox.Show(string.Format(Zalrator.ESWConfig.Properties.Resources.msgPortIsMemberMoreTrunk_0, appearsPortInMoreTrunks.First().Name), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    portItems[e.RowIndex].MemberTrunk = false;
                    dgvPorts.RefreshEdit();
                }
            }
        }

        /// <summary>
        /// The lower grid always shows the current row's trunk or nothing.
        /// </summary>
        private void dgvTrunks_SelectionChanged(object sender, EventArgs e)
        {
            this.portItems.Clear();
            this.gbPorts.Text = "Ports";
            // Under Mono the removed row is still current while the selection changes.
            if (this.dgvTrunks.CurrentRow != null && this.dgvTrunks.CurrentRow.Index < this.trunkItems.Count)
            {
                var targetTrunk = this.trunkItems[this.dgvTrunks.CurrentRow.Index];
                this.FillDetails(targetTrunk);
            }
        }

        /// <summary>
        /// Adds the trunk's own PortEntry objects, not copies, so checkbox edits change the trunk.
        /// </summary>
        private void FillDetails(TrunkEntry trunkEntry)
        {
            if (trunkEntry != null)
            {
                this.gbPorts.Text = String.Format(Resources.txtGbPortsTrunk_0, trunkEntry.Name);
                foreach (var porItem in trunkEntry.Ports)
                {
                    this.portItems.Add(porItem);
                }
            }
        }

        /// <summary>
        /// Only the name column is validated. Setting e.Cancel keeps the user in the cell until the
        /// value is accepted or undone.
        /// </summary>
        private void dgvTrunks_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Clear the row error in case the user presses ESC.   
            this.dgvTrunks.Rows[e.RowIndex].ErrorText = String.Empty;

            if (e.ColumnIndex == TRUNKNAMECOLIDX)
            {
                var oldValue = (String)this.dgvTrunks[e.ColumnIndex, e.RowIndex].Value;

                String newValue = (String)e.FormattedValue;

                // An empty name is an error even when it is unchanged. The early return below then
                // skips the question.
                if (newValue.Count() == 0)
                {
                    this.dgvTrunks.Rows[e.RowIndex].ErrorText = Zalrator.ESWConfig.Properties.Resources.msgMissingTrunkNameField;
                    e.Cancel = true;
                }
                // An unchanged value would otherwise match its own row in the duplicate search.
                if (oldValue == newValue)
                {
                    return;
                }
                // The row's own name is still the old value, so any match here is another trunk.
                if (this.trunkItems.SingleOrDefault(x => newValue == x.Name) != null)
                {
                    this.dgvTrunks.Rows[e.RowIndex].ErrorText = String.Format(Resources.msgTrunkName_0_AleradyExists, newValue);
                    e.Cancel = true;
                }
                else
                {
                    this.gbPorts.Text = String.Format(Resources.txtGbPortsTrunk_0, newValue);
                }

                // Asks only once per edit. Answering No leaves the error and the cancel in place
                // until the user enters a valid name.
                if ((this.dgvTrunks.Rows[e.RowIndex].ErrorText != String.Empty) && (!this.showErrorQuestion))
                {
                    this.showErrorQuestion = true;
                    var answer = MessageBox.Show(Resources.msgReturnPreviousValue, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (answer == DialogResult.Yes)
                    {
                        this.dgvTrunks.Rows[e.RowIndex].ErrorText = String.Empty;
                        this.dgvTrunks.CancelEdit();
                        // Mono commits the entered value after this handler all the same, so the previous one is put back after it.
                        var previous = this.dgvTrunks[e.ColumnIndex, e.RowIndex].Value;
                        this.BeginInvoke((MethodInvoker)delegate { this.dgvTrunks[e.ColumnIndex, e.RowIndex].Value = previous; });
                        e.Cancel = false;
                    }
                }
            }
        }

        private void dgvTrunks_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            this.showErrorQuestion = false;
        }
        #endregion Events

        /// <summary>
        /// Checkbox clicks normally reach the data only when the cell is left. Committing here
        /// makes CellValueChanged and the limit checks run at the click.
        /// </summary>
        private void dgvPorts_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.dgvPorts.IsCurrentCellDirty)
            {
                // Commit the current cell change.
                this.dgvPorts.CommitEdit(DataGridViewDataErrorContexts.Commit);
                this.OnConfigurationChanged();
          }            
        }

        /// <summary>
        /// Signals the change as soon as a name is being typed; the value itself is committed only
        /// after validation.
        /// </summary>
        private void dgvTrunks_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.dgvTrunks.IsCurrentCellDirty)
            {
                this.OnConfigurationChanged();
            }
        }

    }
}
