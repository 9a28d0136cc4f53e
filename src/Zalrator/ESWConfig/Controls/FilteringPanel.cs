/*
 * Edits the Ethernet filtering section of a LogicModel. It covers two kinds of rule: static switch
 * rules, each mapping a destination MAC address to a set of member ports or trunks, and output
 * filter flags for each port or trunk. LoadConfiguration stores the model and has
 * AssignPortsByModel build the port and trunk list. It then copies the XML rules into three
 * binding lists that the grids show. SaveConfiguration writes those lists back into the model, and
 * every edit made in the grids raises ConfigurationChanged. AssignPortsByModel reads logicModel,
 * so it only works after LoadConfiguration has set it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Zalrator.ESWConfig.Properties;
using Zalrator.RBSW024;
using Zalrator.ESWConfig.GUI;

namespace Zalrator.ESWConfig.Controls
{
    public partial class FilteringPanel : UserControl, IPanel, IValidateable, ILoadable, ISaveable, IClearable
    {
        /// <summary>
        /// Signature used by ConfigurationChanged, matching the standard EventHandler shape.
        /// </summary>
        public delegate void StateChangedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised through OnConfigurationChanged after each add, remove, MAC change or checkbox
        /// commit, so a host can mark the configuration as modified.
        /// </summary>
        public event StateChangedEventHandler ConfigurationChanged;

        /// <summary>
        /// One row of the MAC grid. It carries the destination MAC and its own list of port and
        /// trunk entries, whose MemberStaticSwitch flags say which ports the rule sends to.
        /// </summary>
        private class StaticSwitchRuleEntry
        {
            public string DestinationMACAddress { get; set; }
            /// <summary>
            /// Each rule owns a separate list, built by copying the port and trunk entries. Ticking
            /// a port for one MAC therefore never changes another MAC's row.
            /// </summary>
            public BindingList<TargetPortTrunkEntry> TargetPorts { get; private set; }

            public StaticSwitchRuleEntry(string destinationMACAddress)
            {
                DestinationMACAddress = destinationMACAddress;
                TargetPorts = new BindingList<TargetPortTrunkEntry>();
            }

            public void AddPort(TargetPortTrunkEntry targetPortEntry)
            {
                TargetPorts.Add(targetPortEntry);
            }

            // convert the entry list into an array according to the schema definition 
            public FilterEthSecStaticSwitchRule ConvertToFilterEthSecStaticSwitchRule()
            {
                // Only entries whose MemberStaticSwitch is true are written. A rule with nothing
                // ticked gets an empty Items array rather than null.
                FilterEthSecStaticSwitchRule retRule = new FilterEthSecStaticSwitchRule();
                retRule.DestinationMACAddress = DestinationMACAddress;

                var lstTargetPorts = new List<object>();
                foreach (var targetPort in TargetPorts)
                {
                    if (targetPort.MemberStaticSwitch)
                    {
                        // The Id decides the link type. An Id that exactly matches a PortName
                        // member name becomes a PortLink; any other Id is written as a TrunkLink
                        // with the Id copied as is.
                        if (Enum.IsDefined(typeof(PortName), targetPort.Id))
                        {
                            PortLink p = new PortLink();
                            p.id = (PortName)(Enum.Parse(typeof(PortName), targetPort.Id));
                            lstTargetPorts.Add(p);
                        }
                        else
                        {
                            TrunkLink t = new TrunkLink();
                            t.id = targetPort.Id;
                            lstTargetPorts.Add(t);
                        }
                    }
                }

                retRule.TargetPorts = new PortTrunkList();
                retRule.TargetPorts.Items = lstTargetPorts.ToArray();
                return retRule;
            }
        }

        /// <summary>
        /// One port or trunk inside a static switch rule. Id holds either a PortName name or a
        /// trunk id, and Name is the text shown in the read-only column.
        /// </summary>
        private class TargetPortTrunkEntry
        {
            public string Name { get; set; }
            public string Id { get; set; }
            public bool MemberStaticSwitch { get; set; }

            public TargetPortTrunkEntry(string name, string id, bool memberStaticSwitch)
            {
                Name = name;
                Id = id;
                MemberStaticSwitch = memberStaticSwitch;
            }
        }

        /// <summary>
        /// One row of the output filter grid, and also the template for the port list of every
        /// static switch rule. It starts with all three filter flags false.
        /// </summary>
        private class PortTrunkOutputFilterRuleEntry
        {
            public string Name { get; set; }
            public string Id { get; set; }
            public bool FilterUnicasts { get; set; }
            public bool FilterMulticasts { get; set; }
            /// <summary>
            /// No grid column is bound to this flag. It is only carried from LoadConfiguration
            /// through to SaveConfiguration and cannot be changed in this panel.
            /// </summary>
            public bool FilterBroadcasts { get; set; }

            public PortTrunkOutputFilterRuleEntry(string name, string id)
            {
                Name = name;
                Id = id;
                FilterUnicasts = false;
                FilterMulticasts = false;
                FilterBroadcasts = false;
            }
        }

        #region Constants

        /// <summary>
        /// Index of the only column added to dgvDestinationMacAddress in Setup. CellValidating uses
        /// it to react only to MAC edits.
        /// </summary>
        private const int DESTINATIONMACADDRESSCOLIDX = 0;
        private const int PORTMEMBERSTATICSWITCHINGCOLIDX = 1;

        #endregion

        /// <summary>
        /// One tooltip is shared by the whole MAC grid. CellMouseEnter sets its text for the
        /// hovered cell, and CellMouseLeave removes it.
        /// </summary>
        ToolTip toolTipDgvCell = new ToolTip();
        /// <summary>
        /// Counter behind generated MAC addresses. It keeps counting across adds and is reset to 0
        /// only when Add is pressed while the rule list is empty.
        /// </summary>
        ulong macAddressGenerate = 0;

        /// <summary>
        /// Set by LoadConfiguration. AssignPortsByModel reads its bonding settings and trunk
        /// membership from here.
        /// </summary>
        Zalrator.RBSW024.LogicModel logicModel;

        deviceSectionModel deviceModel;
        
        /// <summary>
        /// Set while the revert question is open or has already been answered. It stays set until
        /// CellValidated clears it, so a failed validation asks the user only once.
        /// </summary>
        bool showErrorQuestion = false;

        /// <summary>
        /// These three lists are the data sources of the three grids. Adding or removing entries
        /// updates the grids through BindingList change notifications.
        /// </summary>
        BindingList<StaticSwitchRuleEntry> staticSwitchRuleItems;
        /// <summary>
        /// Holds the same entry objects as the selected rule's TargetPorts. Ticking a checkbox in
        /// dgvTargetPorts therefore writes straight into that rule.
        /// </summary>
        BindingList<TargetPortTrunkEntry> targetPortItems;
        BindingList<PortTrunkOutputFilterRuleEntry> portOutputFilterRuleItems;

        public FilteringPanel()
        {
            InitializeComponent();
            // Setup binds the grids to lists it creates itself, so it must run after
            // InitializeComponent has created the grids.
            Setup();
        }

        private void Setup()
        {
            staticSwitchRuleItems = new BindingList<StaticSwitchRuleEntry>();
            targetPortItems = new BindingList<TargetPortTrunkEntry>();
            portOutputFilterRuleItems = new BindingList<PortTrunkOutputFilterRuleEntry>();

            // Add columns to destinationMACAddress data grid view
            dgvDestinationMacAddress.AutoGenerateColumns = false;
            // AutoGenerateColumns is off, so only the columns added below appear. The
            // DataPropertyName strings must match the entry property names exactly, or the cells
            // stay empty.
            dgvDestinationMacAddress.DataSource = staticSwitchRuleItems;
            // Add a column of destination MAC adress
            DataGridViewTextBoxColumn staticSwitchRuleColumn = new DataGridViewTextBoxColumn();
            staticSwitchRuleColumn.DataPropertyName = "DestinationMACAddress";
            staticSwitchRuleColumn.Name = "destinationMACAddressCol";
            staticSwitchRuleColumn.HeaderText = "Destination MAC address";
            staticSwitchRuleColumn.ValueType = typeof(string);
            staticSwitchRuleColumn.Width = 200;
            staticSwitchRuleColumn.MinimumWidth = 150;
            dgvDestinationMacAddress.Columns.Add(staticSwitchRuleColumn);

            // Add columns to ports data grid view
            dgvTargetPorts.AutoGenerateColumns = false;
            dgvTargetPorts.DataSource = targetPortItems;
            // Add a column of port name for port member filter list (not editable)
            DataGridViewTextBoxColumn tpPortNameColumn = new DataGridViewTextBoxColumn();
            tpPortNameColumn.DataPropertyName = "Name";
            tpPortNameColumn.Name = "portNameCol";
            tpPortNameColumn.HeaderText = "Port name";
            tpPortNameColumn.ValueType = typeof(string);
            tpPortNameColumn.Width = 150;
            tpPortNameColumn.MinimumWidth = 80;
            tpPortNameColumn.ReadOnly = true;
            tpPortNameColumn.DefaultCellStyle.BackColor = Color.LightGray;
            dgvTargetPorts.Columns.Add(tpPortNameColumn);
            // Add a column of "member" static switching for port member filter list
            DataGridViewCheckBoxColumn memberStaticSwitchColumn = new DataGridViewCheckBoxColumn();
            memberStaticSwitchColumn.DataPropertyName = "MemberStaticSwitch";
            memberStaticSwitchColumn.Name = "memberStaticSwitchCol";
            memberStaticSwitchColumn.HeaderText = "Member";
            memberStaticSwitchColumn.ValueType = typeof(bool);
            memberStaticSwitchColumn.Width = 50;
            memberStaticSwitchColumn.MinimumWidth = 50;
            dgvTargetPorts.Columns.Add(memberStaticSwitchColumn);

            // Add columns to port output filter rule  data grid view
            dgvPortOutputFilter.AutoGenerateColumns = false;
            dgvPortOutputFilter.DataSource = portOutputFilterRuleItems;
            // Add a column of port name for port output filter rule list (not editable)
            DataGridViewTextBoxColumn portOutFilterPortNameColumn = new DataGridViewTextBoxColumn();
            portOutFilterPortNameColumn.DataPropertyName = "Name";
            portOutFilterPortNameColumn.Name = "portNameOutputFilterCol";
            portOutFilterPortNameColumn.HeaderText = "Port name";
            portOutFilterPortNameColumn.ValueType = typeof(string);
            portOutFilterPortNameColumn.Width = 150;
            portOutFilterPortNameColumn.MinimumWidth = 80;
            portOutFilterPortNameColumn.ReadOnly = true;
            portOutFilterPortNameColumn.DefaultCellStyle.BackColor = Color.LightGray;
            dgvPortOutputFilter.Columns.Add(portOutFilterPortNameColumn);
            // Add a column of "Filter unicast" static switching
            DataGridViewCheckBoxColumn filterUnicastColumn = new DataGridViewCheckBoxColumn();
            filterUnicastColumn.DataPropertyName = "FilterUnicasts";
            filterUnicastColumn.Name = "filterUnicastCol";
            filterUnicastColumn.HeaderText = "Filter unicasts";
            filterUnicastColumn.ValueType = typeof(bool);
            filterUnicastColumn.Width = 100;
            filterUnicastColumn.MinimumWidth = 80;
            dgvPortOutputFilter.Columns.Add(filterUnicastColumn);
            // Add a column of "Filter multicast" static switching
            DataGridViewCheckBoxColumn filterMulticastColumn = new DataGridViewCheckBoxColumn();
            filterMulticastColumn.DataPropertyName = "FilterMulticasts";
            filterMulticastColumn.Name = "filterMulticastsCol";
            filterMulticastColumn.HeaderText = "Filter multicasts";
            filterMulticastColumn.ValueType = typeof(bool);
            filterMulticastColumn.Width = 100;
            filterMulticastColumn.MinimumWidth = 90;
            dgvPortOutputFilter.Columns.Add(filterMulticastColumn);

            // Set up TooltipDgvCell
            toolTipDgvCell.AutomaticDelay = 100;
            // The popup stays up to 20 seconds, which leaves time to read the list of IP addresses
            // shown for a multicast MAC.
            toolTipDgvCell.AutoPopDelay = 20000;
            toolTipDgvCell.InitialDelay = 200;
            toolTipDgvCell.ReshowDelay = 10;
        }

        public void Clear()
        {
            // Calls from other threads are marshalled to the UI thread, because the lists are
            // bound to grids.
            if (this.InvokeRequired)
            {
                MethodInvoker mi = delegate { this.Clear(); };
                this.Invoke(mi);
            }
            else
            {
                // Empties the rule and port lists. Their grids update through the binding.
                this.staticSwitchRuleItems.Clear();
                this.portOutputFilterRuleItems.Clear();
            }
        }

        public void NewConfiguration(LogicModel model)
        {
            // Clears even when model is null, so a null model leaves an empty panel.
            Clear();
            if (model != null)
                LoadConfiguration(model);
        }

        public void LoadConfiguration(LogicModel model)
        {
            // Reruns itself on the UI thread, since it fills lists bound to the grids.
            if (this.InvokeRequired)
            {
                MethodInvoker mi = delegate { this.LoadConfiguration(model); };
                this.Invoke(mi);
            }
            else
            {
                Clear();
                // Must be assigned before AssignPortsByModel, which reads bonding and trunk data
                // from logicModel. AssignPortsByModel also clears both lists again.
                logicModel = model;

                AssignPortsByModel(model.XmlLogicModel.Device.Model);

                // Load static switching rules
                foreach (FilterEthSecStaticSwitchRule filterEthSecStaticSwitchRule in model.XmlLogicModel.Ethernet.Filtering.StaticSwitching)
                {
                    // Every loaded rule starts with a copy of the current port and trunk list, all
                    // unticked. Then each port or trunk named in the XML is ticked. Ids that are
                    // not in the list are skipped without notice.
                    StaticSwitchRuleEntry staticSwitchRuleEntry = new StaticSwitchRuleEntry(filterEthSecStaticSwitchRule.DestinationMACAddress);

                    // Copy port entries
                    foreach (PortTrunkOutputFilterRuleEntry portOutputFilterRuleEntry in portOutputFilterRuleItems)
                    {
                        TargetPortTrunkEntry targetPortTrunkEntry = new TargetPortTrunkEntry(portOutputFilterRuleEntry.Name, portOutputFilterRuleEntry.Id, false);
                        staticSwitchRuleEntry.AddPort(targetPortTrunkEntry);
                    }

                    foreach (Object obj in filterEthSecStaticSwitchRule.TargetPorts.Items)
                    {
                        if (obj is PortLink)
                        {
                            // SingleOrDefault throws if two entries share an Id. Ids in the list
                            // built by AssignPortsByModel are therefore expected to be unique.
                            TargetPortTrunkEntry targetPortTrunkEntry = staticSwitchRuleEntry.TargetPorts.SingleOrDefault(t => t.Id == ((PortLink)obj).id.ToString());
                            if (targetPortTrunkEntry != null) targetPortTrunkEntry.MemberStaticSwitch = true;
                        }
                        else if (obj is TrunkLink)
                        {
                            TargetPortTrunkEntry targetPortTrunkEntry = staticSwitchRuleEntry.TargetPorts.SingleOrDefault(t => t.Id == ((TrunkLink)obj).id);
                            if (targetPortTrunkEntry != null) targetPortTrunkEntry.MemberStaticSwitch = true;
                        }

                    }
                    staticSwitchRuleItems.Add(staticSwitchRuleEntry);
                }

                // Load static filter rules
                foreach (FilterEthSecPortOutputFilterRule filterEthSecPortOutputFilterRule in model.XmlLogicModel.Ethernet.Filtering.PortOutputFiltering)
                {
                    // Each XML rule's three flags are copied onto every port or trunk it names. If
                    // a port appears in two rules, the later rule wins. For example, if P1 is in a
                    // unicast-only rule and then in a broadcast-only rule, it ends with only
                    // FilterBroadcasts set.
                    for (int i = 0; i < filterEthSecPortOutputFilterRule.AffectedPorts.Items.Count(); i++)
                    {
                        if (filterEthSecPortOutputFilterRule.AffectedPorts.Items[i] is PortLink)
                        {
                            PortTrunkOutputFilterRuleEntry staticFilteingRuleEntry = portOutputFilterRuleItems.SingleOrDefault(p => p.Id == ((PortLink)filterEthSecPortOutputFilterRule.AffectedPorts.Items[i]).id.ToString());
                            if (staticFilteingRuleEntry != null)
                            {
                                staticFilteingRuleEntry.FilterUnicasts = filterEthSecPortOutputFilterRule.FilterUnicasts;
                                staticFilteingRuleEntry.FilterMulticasts = filterEthSecPortOutputFilterRule.FilterMulticasts;
                                staticFilteingRuleEntry.FilterBroadcasts = filterEthSecPortOutputFilterRule.FilterBroadcasts;
                            }
                        }
                        else if (filterEthSecPortOutputFilterRule.AffectedPorts.Items[i] is TrunkLink)
                        {
                            PortTrunkOutputFilterRuleEntry staticFilteingRuleEntry = portOutputFilterRuleItems.SingleOrDefault(p => p.Id == ((TrunkLink)filterEthSecPortOutputFilterRule.AffectedPorts.Items[i]).id);
                            if (staticFilteingRuleEntry != null)
                            {
                                staticFilteingRuleEntry.FilterUnicasts = filterEthSecPortOutputFilterRule.FilterUnicasts;
                                staticFilteingRuleEntry.FilterMulticasts = filterEthSecPortOutputFilterRule.FilterMulticasts;
                                staticFilteingRuleEntry.FilterBroadcasts = filterEthSecPortOutputFilterRule.FilterBroadcasts;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Replaces both arrays in the model entirely. Static rules are written one for one, in the
        /// order of the grid.
        /// </summary>
        public void SaveConfiguration(ref LogicModel model)
        {
            // Save static switching rules
            model.XmlLogicModel.Ethernet.Filtering.StaticSwitching = new FilterEthSecStaticSwitchRule[staticSwitchRuleItems.Count()];
            for (int i = 0; i < staticSwitchRuleItems.Count(); i++)
                model.XmlLogicModel.Ethernet.Filtering.StaticSwitching[i] = staticSwitchRuleItems[i].ConvertToFilterEthSecStaticSwitchRule();

            // Save ports and filter rules
            var directives = portOutputFilterRuleItems.GroupBy(x => new { x.FilterUnicasts, x.FilterMulticasts, x.FilterBroadcasts})
                                     .Select(group => new
                                     {
                                         group.Key.FilterUnicasts,
                                         group.Key.FilterMulticasts,
                                         group.Key.FilterBroadcasts,
                                         Items = group.Select(i => new { i.Id }).ToList()
                                     });

            List<FilterEthSecPortOutputFilterRule> portOutputFilterRules = new List<FilterEthSecPortOutputFilterRule>();

            foreach (var rule in directives)
            {
                var filterEthSecPortOutputFilterRule = new FilterEthSecPortOutputFilterRule();            
                var entries = new List<object>();

                filterEthSecPortOutputFilterRule.FilterUnicasts = rule.FilterUnicasts;
                filterEthSecPortOutputFilterRule.FilterMulticasts = rule.FilterMulticasts;
                filterEthSecPortOutputFilterRule.FilterBroadcasts = rule.FilterBroadcasts;

                foreach (var element in rule.Items)
                {
                    // Same Id rule as in ConvertToFilterEthSecStaticSwitchRule: a PortName name
                    // gives a PortLink, and anything else gives a TrunkLink.
                    if (Enum.IsDefined(typeof(PortName), element.Id))
                    {
                        PortLink p = new PortLink();
                        p.id = (PortName)(Enum.Parse(typeof(PortName), element.Id));
                        entries.Add(p);
                    }
                    else
                    {
                        TrunkLink t = new TrunkLink();
                        t.id = element.Id;
                        entries.Add(t);
                    }
                }

                filterEthSecPortOutputFilterRule.AffectedPorts = new PortTrunkList();
                filterEthSecPortOutputFilterRule.AffectedPorts.Items = entries.ToArray();

                portOutputFilterRules.Add(filterEthSecPortOutputFilterRule);
            }
            model.XmlLogicModel.Ethernet.Filtering.PortOutputFiltering = portOutputFilterRules.ToArray();
        }

        public EErrorType ValidateConfiguration()
        {
            // No check is made. The panel always reports ok.
            return EErrorType.ok;
        }

        // Assign ports by the model from the device section
        public void AssignPortsByModel(deviceSectionModel deviceModel)
        {
            // Clear() also empties the static switch rules, so calling this method drops every MAC
            // rule as well as the port list.
            portOutputFilterRuleItems.Clear();
            Clear();
            this.deviceModel = deviceModel;


            // First add trunks from bonding
            if (logicModel.XmlLogicModel.Ethernet.Bonding.enabled)
            {
                foreach (var trunk in logicModel.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList)
                {
                    PortTrunkOutputFilterRuleEntry p = new PortTrunkOutputFilterRuleEntry(trunk.Name, trunk.id);
                    portOutputFilterRuleItems.Add(p);
                }
            }

            // now add ports
            foreach (Rbsw024TypeId.PortInfo portInfo in Rbsw024TypeId.GetSwitchType(deviceModel).Ports)
            {
                // Ports that belong to a trunk are left out, so each port shows up either alone or
                // through its trunk. A stand-alone port uses its PortName text as both Name and
                // Id, which lets the save path turn it back into a PortLink.
                if (logicModel.FindTrunkOf(portInfo.Name) == null)
                {
                    PortTrunkOutputFilterRuleEntry p = new PortTrunkOutputFilterRuleEntry(portInfo.Name.ToString(), portInfo.Name.ToString());
                    portOutputFilterRuleItems.Add(p);
                }
            }
        }

        #region Event Handlers

        private void slbMacRules_Click(object sender, EventArgs e)
        {
            // The two labels act as the tab headers of the tab control and switch pages by
            // selecting the tab.
            filteringTabControl.SelectedTab = tabMacRules;
        }

        private void slbPortRules_Click(object sender, EventArgs e)
        {
            filteringTabControl.SelectedTab = tabPortRules;
        }

        private void btnAddDestinationMacAddress_Click(object sender, EventArgs e)
        {
            string strMacAddr;

            // With no rules left the counter starts over, so the first generated address is
            // 00:00:00:00:00:01.
            if (staticSwitchRuleItems.Count() == 0)
            {
                macAddressGenerate = 0;
            }
            do
            {
                // The low 48 bits of the counter are written as six upper-case hex pairs, most
                // significant first. For example, 0x1A2B gives 00:00:00:00:1A:2B. The loop moves
                // on until the text matches no existing entry exactly.
                macAddressGenerate = macAddressGenerate + 1;
                strMacAddr = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}",
                    ((macAddressGenerate >> 40) & 0xFF), ((macAddressGenerate >> 32) & 0xFF), ((macAddressGenerate >> 24) & 0xFF),
                    ((macAddressGenerate >> 16) & 0xFF), ((macAddressGenerate >> 8) & 0xFF), ((macAddressGenerate >> 0) & 0xFF));
            } while (staticSwitchRuleItems.SingleOrDefault(x => strMacAddr == x.DestinationMACAddress) != null);

            // The new rule gets a copy of the current port and trunk list with nothing ticked,
            // just as loaded rules do.
            StaticSwitchRuleEntry staticSwitchRuleEntry = new StaticSwitchRuleEntry(strMacAddr);

            // Copy port entries
            foreach (PortTrunkOutputFilterRuleEntry portOutputFilterRuleEntry in portOutputFilterRuleItems)
            {
                TargetPortTrunkEntry targetPortTrunkEntry = new TargetPortTrunkEntry(portOutputFilterRuleEntry.Name, portOutputFilterRuleEntry.Id, false);
                staticSwitchRuleEntry.AddPort(targetPortTrunkEntry);
            }

            staticSwitchRuleItems.Add(staticSwitchRuleEntry);
            OnConfigurationChanged();
        }


        private void btnRemoveDestinationMacAddress_Click(object sender, EventArgs e)
        {
            // The grid row index is used as the list index, which holds because the grid is bound
            // directly to staticSwitchRuleItems. The event is raised even when no row was current.
            if (dgvDestinationMacAddress.CurrentRow != null)
                staticSwitchRuleItems.RemoveAt(dgvDestinationMacAddress.CurrentRow.Index);
            OnConfigurationChanged();
        }

        private void btnInsertMulticastIPAddress_Click(object sender, EventArgs e)
        {
            // The flag passed in tells the dialog whether the list is empty. The dialog's
            // CreateNew answer then decides between adding a new rule and renaming the current
            // one.
            using (InsertIpAddress insertIpAddressForm = new InsertIpAddress(staticSwitchRuleItems.Count() == 0))
            {
                if (insertIpAddressForm.ShowDialog() == DialogResult.OK)
                {
                    // The duplicate check ignores case, so 01:00:5e:00:00:01 counts as equal to
                    // 01:00:5E:00:00:01. On a match nothing is changed.
                    if (staticSwitchRuleItems.SingleOrDefault(x => insertIpAddressForm.MacAddress.ToUpper() == x.DestinationMACAddress.ToUpper()) != null)
                    {
                        MessageBox.Show(string.Format(Resources.msgMacAddress_0_AleradyExists, insertIpAddressForm.MacAddress),
                            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (insertIpAddressForm.CreateNew)
                    {
                        StaticSwitchRuleEntry staticSwitchRuleEntry = new StaticSwitchRuleEntry(insertIpAddressForm.MacAddress);
                        // Copy port entries
                        foreach (PortTrunkOutputFilterRuleEntry portOutputFilterRuleEntry in portOutputFilterRuleItems)
                        {
                            TargetPortTrunkEntry targetPortTrunkEntry = new TargetPortTrunkEntry(portOutputFilterRuleEntry.Name, portOutputFilterRuleEntry.Id, false);
                            staticSwitchRuleEntry.AddPort(targetPortTrunkEntry);
                        }
                        staticSwitchRuleItems.Add(staticSwitchRuleEntry);
                        OnConfigurationChanged();
                    }
                    else if (dgvDestinationMacAddress.CurrentRow != null)
                    {
                        // StaticSwitchRuleEntry sends no property change notification, so the grid
                        // is refreshed by hand to show the new address.
                        staticSwitchRuleItems.ElementAt(dgvDestinationMacAddress.CurrentRow.Index).DestinationMACAddress = insertIpAddressForm.MacAddress;
                        dgvDestinationMacAddress.Refresh();
                        OnConfigurationChanged();
                    }
                }
            }
        }

        private void dgvDestinationMacAddress_SelectionChanged(object sender, EventArgs e)
        {
            // The detail grid is emptied first, so it stays empty when no row is current.
            targetPortItems.Clear();
            gbTargetPorts.Text = "Destination ports";
            // Under Mono the removed row is still current while the selection changes.
            if (dgvDestinationMacAddress.CurrentRow != null && dgvDestinationMacAddress.CurrentRow.Index < staticSwitchRuleItems.Count)
            {
                StaticSwitchRuleEntry staticSwitchRuleEntry = staticSwitchRuleItems[dgvDestinationMacAddress.CurrentRow.Index];
                this.FillDetails(staticSwitchRuleEntry);
            }
        }

        private void FillDetails(StaticSwitchRuleEntry staticSwitchRuleEntry)
        {
            if (staticSwitchRuleEntry != null)
            {
                // The group box title names the MAC address being edited, using a format string
                // from the resources.
                gbTargetPorts.Text = string.Format(Resources.txtGbTargedPorts_0, staticSwitchRuleEntry.DestinationMACAddress);

                foreach (TargetPortTrunkEntry targetPortEntry in staticSwitchRuleEntry.TargetPorts)
                {
                    // The entries are added by reference, not copied. Edits in the detail grid
                    // therefore go straight into the selected rule.
                    targetPortItems.Add(targetPortEntry);
                }
            }
        }

        private void dgvDestinationMacAddress_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == DESTINATIONMACADDRESSCOLIDX)
            {
                dgvDestinationMacAddress.Rows[e.RowIndex].ErrorText = string.Empty;

                // The cell's stored value is compared with the text being committed. An unchanged
                // value returns at once, so the check below does not flag the row as a duplicate
                // of itself.
                string sourMacAddress = (string)dgvDestinationMacAddress[e.ColumnIndex, e.RowIndex].Value;
                string newMacAddress = (string)e.FormattedValue;
                if (sourMacAddress == newMacAddress) return;

                // Case-insensitive duplicate test against all rules. It sets the error text but
                // goes on to the format check, so a duplicate in valid form still updates the
                // title.
                if (staticSwitchRuleItems.SingleOrDefault(x => newMacAddress.ToUpper() == x.DestinationMACAddress.ToUpper()) != null)
                {
                    dgvDestinationMacAddress.Rows[e.RowIndex].ErrorText = string.Format(Resources.msgMacAddress_0_AleradyExists, newMacAddress);
                    e.Cancel = true;
                    
                }

                // Requires six two-digit hex groups separated by colons. For example,
                // 01:00:5E:7F:00:01 passes, while 01-00-5E-7F-00-01 or 1:0:5E:7F:0:1 fail.
                Regex ipv4MACAddressRegex = new Regex(@"^([0-9A-Fa-f]{2}[:]){5}([0-9A-Fa-f]{2})$");
                if (ipv4MACAddressRegex.IsMatch(newMacAddress) == false)
                {
                    dgvDestinationMacAddress.Rows[e.RowIndex].ErrorText = Resources.msgInvalidFormatOfDestinationMACAddress;
                    e.Cancel = true;
                }
                else
                {
                    gbTargetPorts.Text = string.Format(Resources.txtGbTargedPorts_0, newMacAddress);
                }

                // Any error keeps the user in the cell through e.Cancel. The question below lets
                // them drop the edit instead.
                if (dgvDestinationMacAddress.Rows[e.RowIndex].ErrorText != string.Empty)
                {
                    if (showErrorQuestion == false)
                    {
                        showErrorQuestion = true;
                        DialogResult dr = MessageBox.Show(Resources.msgReturnPreviousValue, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == System.Windows.Forms.DialogResult.Yes)
                        {
                            // On Yes the error is cleared, the edit is cancelled and the previous
                            // value is restored. Leaving e.Cancel false then lets focus move on;
                            // on No the cell stays in edit with its error shown.
                            dgvDestinationMacAddress.Rows[e.RowIndex].ErrorText = string.Empty;
                            dgvDestinationMacAddress.CancelEdit();
                            // Mono commits the entered value after this handler all the same, so the previous one is put back after it.
                            var previous = dgvDestinationMacAddress[e.ColumnIndex, e.RowIndex].Value;
                            BeginInvoke((MethodInvoker)delegate { dgvDestinationMacAddress[e.ColumnIndex, e.RowIndex].Value = previous; });
                            e.Cancel = false;
                        }
                    }
                }
            }
        }

        private void dgvDestinationMacAddress_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Clearing the flag here means the next failed validation asks the question again.
            showErrorQuestion = false;
        }

        private void dgvDestinationMacAddress_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {

            // Check bounds of the DataGridView
            if (e.ColumnIndex < 0 || e.ColumnIndex >= dgvDestinationMacAddress.ColumnCount ||
                e.RowIndex < 0 || e.RowIndex >= staticSwitchRuleItems.Count()) return;

            // Show tooltip with IPs for destination MAC address
            if (e.ColumnIndex == dgvDestinationMacAddress.Columns["destinationMACAddressCol"].Index
                && dgvDestinationMacAddress.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                DataGridViewCell cell = dgvDestinationMacAddress.Rows[e.RowIndex].Cells[e.ColumnIndex];
                
                string[] ipsAffectedByMulticastMac;
                // If the conversion call throws, the tooltip shows the not-multicast message.
                // Otherwise it lists the returned addresses, one per line.
                try
                {
                    ipsAffectedByMulticastMac = IP.ConvertMulticastMacToIpv4(dgvDestinationMacAddress.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                }
                catch
                {
                    toolTipDgvCell.SetToolTip(dgvDestinationMacAddress, Resources.toolTipMacNotMulticast);
                    return;
                }

                // The tooltip is attached to the whole grid, not to a cell, so the text is
                // replaced on each cell entered.
                toolTipDgvCell.SetToolTip(dgvDestinationMacAddress, string.Format(
                    Resources.tollTipCorrespondingAddresses_0_ipAddresses, cell.Value, string.Join("\n", ipsAffectedByMulticastMac)));
            } 
        }

        private void dgvDestinationMacAddress_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (toolTipDgvCell.Active == true)
            {
                // Removes the grid's tooltip text, so it does not carry over to cells outside the
                // MAC column.
                toolTipDgvCell.RemoveAll();
            }
        }

        private void dgvPortOutputFilter_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox change only reaches the bound entry once the edit is committed.
            // Committing as soon as the cell turns dirty stores each click at once and raises the
            // event per click.
            if (dgvPortOutputFilter.IsCurrentCellDirty)
            {
                dgvPortOutputFilter.CommitEdit(DataGridViewDataErrorContexts.Commit);
                OnConfigurationChanged();
            }
        }

        private void dgvTargetPorts_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvTargetPorts.IsCurrentCellDirty)
            {
                // Same immediate commit as the output filter grid. The value lands in the selected
                // rule's TargetPortTrunkEntry, shared through targetPortItems.
                dgvTargetPorts.CommitEdit(DataGridViewDataErrorContexts.Commit);
                OnConfigurationChanged();
            }
        }

        private void dgvDestinationMacAddress_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // No commit here, because MAC text must still pass CellValidating. The event only
            // signals that an edit has started.
            if (dgvDestinationMacAddress.IsCurrentCellDirty)
            {
                OnConfigurationChanged();
            }
        }

        #endregion

        #region IPanel Members

        public void GotoPage(string tabPage)
        {
            // Reruns itself on the UI thread. A name other than the two handled below does
            // nothing.
            if (this.InvokeRequired)
            {
                MethodInvoker mi = delegate { this.GotoPage(tabPage); };
                this.Invoke(mi);
            }
            else
            {
                if (tabPage == "tabMacRules") { slbMacRules.PerformClick(); }
                else if (tabPage == "tabPortRules") { slbPortRules.PerformClick(); }
            }
        }

        void OnConfigurationChanged()
        {
            // The null check covers the case where nothing has subscribed.
            if (ConfigurationChanged != null)
            {
                ConfigurationChanged(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
