/*
 * Edits the per-port link settings of a switch configuration: a default combo box with speed check
 * boxes, plus a grid with one row per port. AssignPortsByModel builds the rows from the switch
 * type's port list and the default entry from the model's port defaults. LoadConfiguration then
 * overlays each saved port-control rule onto the matching rows. SaveConfiguration writes the
 * defaults back and regroups the rows into rules, one rule for each distinct combination of
 * settings. Every edit in the combo box, the check boxes or the grid raises ConfigurationChanged,
 * so a host can mark its configuration as modified.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Zalrator.ESWConfig.Controls
{
    public partial class PortControlPanel : UserControl, IPanel, IValidateable, ILoadable, ISaveable, IClearable
    {
        #region Events

        public delegate void StateChangedEventHandler (object sender, EventArgs e);

        /// <summary>
        /// Raised after any user edit in this panel, and also when code changes the default combo
        /// box's selection, because that fires the same handler.
        /// </summary>
        public event StateChangedEventHandler ConfigurationChanged;

        /// <summary>
        /// Checks for null subscribers before invoking, so raising the event with no listeners does
        /// nothing.
        /// </summary>
        private void OnConfigurationChanged ()
        {
            if ( ConfigurationChanged != null )
                ConfigurationChanged(this, EventArgs.Empty);
        }

        #endregion

        /// <summary>
        /// Backs one grid row. The grid binds to the property names Name, LinkConfiguration and the
        /// three AutonegotiationAllowed flags, so renaming a property breaks its column silently.
        /// It does not raise change notifications.
        /// </summary>
        private class PortControlEntry
        {
            public string Name
            {
                get;
                set;
            }


            public string LinkConfiguration
            {
                get;
                set;
            }


            public bool AutonegotiationAllowed10Mbps
            {
                get;
                set;
            }


            public bool AutonegotiationAllowed100Mbps
            {
                get;
                set;
            }


            public bool AutonegotiationAllowed1Gbps
            {
                get;
                set;
            }


            /// <summary>
            /// The full-duplex speeds this port supports. Only 1 Gbps, 100 Mbps and 10 Mbps ever
            /// appear, because AssignPortsByModel filters the port's options down to those three.
            /// </summary>
            public LinkType[] PortLinkOptions
            {
                get;
                set;
            }


            /// <summary>
            /// The choices offered in this row's combo box while it is being edited: each supported
            /// speed name, then Autonegotiate, then Default.
            /// </summary>
            public string[] PortLinkOptionsString
            {
                get;
                set;
            }


            public PortControlEntry (string name, string linkConfiguration, bool autonegotiationAllowed1Gbps, bool autonegotiationAllowed100Mbps,
                                     bool autonegotiationAllowed10Mbps, LinkType[] portLinkOptions)
            {
                Name                          = name;
                LinkConfiguration             = linkConfiguration;
                AutonegotiationAllowed10Mbps  = autonegotiationAllowed10Mbps;
                AutonegotiationAllowed100Mbps = autonegotiationAllowed100Mbps;
                AutonegotiationAllowed1Gbps   = autonegotiationAllowed1Gbps;
                PortLinkOptions               = portLinkOptions;
                // Two extra slots are kept for the Autonegotiate and Default entries. For example,
                // a port with options {FullDuplex100Mbps, FullDuplex10Mbps} gets the array
                // ["FullDuplex100Mbps", "FullDuplex10Mbps", "Autonegotiate", "Default"] of length
                // 4.
                PortLinkOptionsString         = new String[PortLinkOptions.Count() + 2];
                for ( Int32 i = 0 ; i < PortLinkOptions.Count() ; i++ )
                    PortLinkOptionsString[i] = PortLinkOptions[i].ToString();
                PortLinkOptionsString[PortLinkOptions.Count()]     = AUTONEGOTIATE;
                PortLinkOptionsString[PortLinkOptions.Count() + 1] = DEFAULT;
            }


            /// <summary>
            /// Updates only the settings taken from a saved rule. The port name and option lists
            /// stay as AssignPortsByModel built them.
            /// </summary>
            public void Fill (string linkConfiguration, bool autonegotiationAllowed1Gbps, bool autonegotiationAllowed100Mbps, bool autonegotiationAllowed10Mbps)
            {
                LinkConfiguration             = linkConfiguration;
                AutonegotiationAllowed10Mbps  = autonegotiationAllowed10Mbps;
                AutonegotiationAllowed100Mbps = autonegotiationAllowed100Mbps;
                AutonegotiationAllowed1Gbps   = autonegotiationAllowed1Gbps;
            }
        }


        /// <summary>
        /// Backs the default controls at the top of the panel. The three speed flags raise
        /// PropertyChanged, so the bound check boxes pick up values assigned in code, as Clear and
        /// LoadConfiguration do.
        /// </summary>
        private class PortControlDefaultEntry : INotifyPropertyChanged
        {
            private bool autonegotiationAllowed10Mbps;

            private bool autonegotiationAllowed100Mbps;

            private bool autonegotiationAllowed1Gbps;

            /// <summary>
            /// Plain auto-property with no notification.
            /// cbLinkConfigurationDefault_SelectedValueChanged writes it from the combo box, so it
            /// follows the combo box rather than driving it.
            /// </summary>
            public string LinkConfiguration
            {
                get;
                set;
            }


            public bool AutonegotiationAllowed10Mbps
            {
                get
                {
                    return autonegotiationAllowed10Mbps;
                }
                set
                {
                    autonegotiationAllowed10Mbps = value;
                    OnPropertyChanged("AutonegotiationAllowed10Mbps");
                }
            }


            public bool AutonegotiationAllowed100Mbps
            {
                get
                {
                    return autonegotiationAllowed100Mbps;
                }
                set
                {
                    autonegotiationAllowed100Mbps = value;
                    OnPropertyChanged("AutonegotiationAllowed100Mbps");
                }
            }


            public bool AutonegotiationAllowed1Gbps
            {
                get
                {
                    return autonegotiationAllowed1Gbps;
                }
                set
                {
                    autonegotiationAllowed1Gbps = value;
                    OnPropertyChanged("AutonegotiationAllowed1Gbps");
                }
            }


            public LinkType[] PortLinkOptions
            {
                get;
                set;
            }


            public string[] PortLinkOptionsString
            {
                get;
                set;
            }


            /// <summary>
            /// The array gets only one extra slot, Autonegotiate, so Default is never offered for
            /// the defaults themselves. For example, three speeds give a list of length 4.
            /// </summary>
            public PortControlDefaultEntry (string linkConfiguration, bool autonegotiationAllowed1Gbps, bool autonegotiationAllowed100Mbps, bool autonegotiationAllowed10Mbps,
                                            LinkType[] portLinkOptions)
            {
                LinkConfiguration             = linkConfiguration;
                AutonegotiationAllowed10Mbps  = autonegotiationAllowed10Mbps;
                AutonegotiationAllowed100Mbps = autonegotiationAllowed100Mbps;
                AutonegotiationAllowed1Gbps   = autonegotiationAllowed1Gbps;
                PortLinkOptions               = portLinkOptions;
                PortLinkOptionsString         = new String[PortLinkOptions.Count() + 1];
                for ( Int32 i = 0 ; i < PortLinkOptions.Count() ; i++ )
                    PortLinkOptionsString[i] = PortLinkOptions[i].ToString();
                PortLinkOptionsString[PortLinkOptions.Count()] = AUTONEGOTIATE;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Copies the delegate to a local first, so a subscriber removed between the null check
            /// and the call cannot cause a null invocation.
            /// </summary>
            protected void OnPropertyChanged (string name)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if ( handler != null )
                    handler(this, new PropertyChangedEventArgs(name));
            }


            /// <summary>
            /// Prints the entry's settings and the lengths of both option arrays to the debug
            /// output only.
            /// </summary>
            public void Write ()
            {
                Debug.WriteLine(String.Format("Pridan default port s linkem {0} 1G {1} 100M {2} 10M {3} a velikost " +
                                              "nastacenych rychosti je {4}  a {5}",
                                              LinkConfiguration, AutonegotiationAllowed1Gbps, AutonegotiationAllowed100Mbps, AutonegotiationAllowed10Mbps,
                                              PortLinkOptions.Count(), PortLinkOptionsString.Count()));
            }


            /// <summary>
            /// Unlike the row entry's Fill, this also replaces the option list and rebuilds its
            /// string array. The default choices depend on the switch model, which can change on
            /// every load.
            /// </summary>
            public void Fill (string linkConfiguration, bool autonegotiationAllowed1Gbps, bool autonegotiationAllowed100Mbps, bool autonegotiationAllowed10Mbps,
                              LinkType[] portLinkOptions)
            {
                LinkConfiguration             = linkConfiguration;
                AutonegotiationAllowed10Mbps  = autonegotiationAllowed10Mbps;
                AutonegotiationAllowed100Mbps = autonegotiationAllowed100Mbps;
                AutonegotiationAllowed1Gbps   = autonegotiationAllowed1Gbps;
                PortLinkOptions               = portLinkOptions;
                PortLinkOptionsString         = new String[PortLinkOptions.Count() + 1];
                for ( Int32 i = 0 ; i < PortLinkOptions.Count() ; i++ )
                    PortLinkOptionsString[i] = PortLinkOptions[i].ToString();
                PortLinkOptionsString[PortLinkOptions.Count()] = AUTONEGOTIATE;
            }
        }

        #region Constants and fields

        /// <summary>
        /// Stored in a row's LinkConfiguration to mean the port follows the defaults.
        /// SaveConfiguration writes no rule for such ports.
        /// </summary>
        private const String                       DEFAULT                = "Default";
        /// <summary>
        /// Selecting this value is what unlocks the speed check boxes, both for the default entry
        /// and for individual grid rows.
        /// </summary>
        private const String                       AUTONEGOTIATE          = "Autonegotiate";
        /// <summary>
        /// Holds the configuration model. AssignPortsByModel reads the port defaults from it, so it
        /// must be set before that method runs.
        /// </summary>
        private       Zalrator.RBSW024.LogicModel      logicModel;
        private       BindingList<PortControlEntry> portControlItems;
        /// <summary>
        /// The device model of the ports currently shown. AssignPortsByModel sets it on every call.
        /// </summary>
        private       deviceSectionModel            deviceModel;
        private       PortControlDefaultEntry       defaultPortControl;
        /// <summary>
        /// Union of every value a row can hold. It serves as the grid combo column's list, so any
        /// bound value is valid there, while each editing combo box is narrowed to its own row's
        /// options in dgvPortControl_EditingControlShowing.
        /// </summary>
        private readonly string[] LINKCONFIGURATION = { LinkType.FullDuplex10Mbps.ToString(), LinkType.FullDuplex100Mbps.ToString(), LinkType.FullDuplex1Gbps.ToString(), AUTONEGOTIATE, DEFAULT };

        #endregion
        #region Public and private methods

        public PortControlPanel ()
        {
            InitializeComponent();
            Setup();
        }

        /// <summary>
        /// The order matters here. logicModel must exist before AssignPortsByModel reads its port
        /// defaults, and AssignPortsByModel creates defaultPortControl, which the check box
        /// bindings below need as their data source.
        /// </summary>
        private void Setup ()
        {
            logicModel     = new Zalrator.RBSW024.LogicModel();
            portControlItems = new BindingList<PortControlEntry>();
            //Output model switche RBSW-024
            AssignPortsByModel(deviceSectionModel.RBSW024CM1);
            // OnPropertyChanged update mode pushes a check box change into defaultPortControl at
            // once, without waiting for the control to lose focus.
            chbAutonegotiation1g.DataBindings.Add("Checked", defaultPortControl, "AutonegotiationAllowed1Gbps", false, DataSourceUpdateMode.OnPropertyChanged);
            chbAutonegotiation100m.DataBindings.Add("Checked", defaultPortControl, "AutonegotiationAllowed100Mbps", false, DataSourceUpdateMode.OnPropertyChanged);
            chbAutonegotiation10m.DataBindings.Add("Checked", defaultPortControl, "AutonegotiationAllowed10Mbps", false, DataSourceUpdateMode.OnPropertyChanged);
            // Disabling auto-generation keeps exactly the five columns added below, in a fixed
            // order: name, link configuration, 1 Gbps, 100 Mbps and 10 Mbps. DataGridViewRefresh
            // and dgvPortControl_DisabledAutonegotiationAllowed address cells by these positions,
            // 1 and 2 to 4.
            dgvPortControl.AutoGenerateColumns = false;
            dgvPortControl.DataSource = portControlItems;

            var colName = new DataGridViewTextBoxColumn();
            colName.DataPropertyName = "Name";
            colName.Name             = "portControlNameCol";
            colName.HeaderText       = ("Name");
            colName.ValueType        = typeof (string);
            colName.Width            = 50;
            colName.MinimumWidth     = 40;
            colName.ReadOnly         = true;
            // The grey background marks the name column as non-editable, matching ReadOnly.
            colName.DefaultCellStyle.BackColor = Color.LightGray;
            dgvPortControl.Columns.Add(colName);

            var colLinkConfiguration = new DataGridViewComboBoxColumn();
            // Uses the full list here rather than any one row's list, so every row's stored value
            // can be displayed. Per-row narrowing happens only while editing.
            colLinkConfiguration.DataSource     = LINKCONFIGURATION;
            colLinkConfiguration.DataPropertyName = "LinkConfiguration";
            colLinkConfiguration.Name             = "linkConfigurationCol";
            colLinkConfiguration.HeaderText       =("Link configuration");
            colLinkConfiguration.ValueType        = typeof(string);
            colLinkConfiguration.Width            = 150;
            colLinkConfiguration.MinimumWidth     = 120;
            dgvPortControl.Columns.Add(colLinkConfiguration);

            var col1GfullDuplex = new DataGridViewCheckBoxColumn();
            col1GfullDuplex.DataPropertyName     = "AutonegotiationAllowed1Gbps";
            col1GfullDuplex.Name                 = "fullDuplex1gCol";
            col1GfullDuplex.HeaderText           = ("Full Duplex 1 Gbps");
            col1GfullDuplex.ValueType            = typeof(bool);
            col1GfullDuplex.Width                = 150;
            col1GfullDuplex.MinimumWidth         = 120;
            dgvPortControl.Columns.Add(col1GfullDuplex);

            var col100MfullDuplex = new DataGridViewCheckBoxColumn();
            col100MfullDuplex.DataPropertyName = "AutonegotiationAllowed100Mbps";
            col100MfullDuplex.Name             = " fullDuplex100mCol";
            col100MfullDuplex.HeaderText       = "Full Duplex 100 Mbps";
            col100MfullDuplex.ValueType        = typeof(bool);
            col100MfullDuplex.Width            = 150;
            col100MfullDuplex.MinimumWidth     = 120;
            dgvPortControl.Columns.Add(col100MfullDuplex);

            var col10MfullDuplex = new DataGridViewCheckBoxColumn();
            col10MfullDuplex.DataPropertyName = "AutonegotiationAllowed10Mbps";
            col10MfullDuplex.Name             = " fullDuplex100mCol";
            col10MfullDuplex.HeaderText       = "Full Duplex 10 Mbps";
            col10MfullDuplex.ValueType        = typeof(bool);
            col10MfullDuplex.Width            = 150;
            col10MfullDuplex.MinimumWidth     = 120;
            dgvPortControl.Columns.Add(col10MfullDuplex);
        }

        /// <summary>
        /// Converts a list of allowed speeds into three flags. Any speed missing from the list
        /// gives false. For example, {FullDuplex1Gbps, FullDuplex10Mbps} gives true, false, true.
        /// </summary>
        private void FillAutonegotiationAllowed (LinkType[] links, out bool autonegotAllowed1Gbps, out bool autonegotAllowed100Mbps,
                                                                                                  out bool autonegotAllowed10Mbps)
        {
            autonegotAllowed1Gbps   = false;
            autonegotAllowed100Mbps = false;
            autonegotAllowed10Mbps  = false;
            if ( links.Contains(LinkType.FullDuplex1Gbps) )
                autonegotAllowed1Gbps = true;
            if ( links.Contains(LinkType.FullDuplex100Mbps) )
                autonegotAllowed100Mbps = true;
            if ( links.Contains(LinkType.FullDuplex10Mbps) )
                autonegotAllowed10Mbps = true;
        }

        /// <summary>
        /// The inverse of FillAutonegotiationAllowed, always emitting speeds in the order 1 Gbps,
        /// 100 Mbps, 10 Mbps. For example, false, true, true gives {FullDuplex100Mbps,
        /// FullDuplex10Mbps}, and all false gives an empty array.
        /// </summary>
        private LinkType[] ReturnAutonegotiationAllowed (bool autonegotAllowed1Gbps, bool autonegotAllowed100Mbps, bool autonegotAllowed10Mbps)
        {
            List<LinkType> list = new List<LinkType>();
            if ( autonegotAllowed1Gbps )
                list.Add(LinkType.FullDuplex1Gbps);
            if ( autonegotAllowed100Mbps )
                list.Add(LinkType.FullDuplex100Mbps);
            if ( autonegotAllowed10Mbps )
                list.Add(LinkType.FullDuplex10Mbps);
            return list.ToArray();
        }

        public void Clear ()
        {
            // When called from another thread, the method re-runs itself synchronously on the
            // control's UI thread through Invoke, then returns so the body runs only once.
            if ( InvokeRequired )
            {
                MethodInvoker method = delegate
                {
                    Clear();
                }
                ;
                Invoke(method);
                return;
            }

            defaultPortControl.AutonegotiationAllowed1Gbps   = false;
            defaultPortControl.AutonegotiationAllowed100Mbps = false;
            defaultPortControl.AutonegotiationAllowed10Mbps  = false;
            // Setting the index fires cbLinkConfigurationDefault_SelectedValueChanged. That
            // handler copies the first option into defaultPortControl, updates which check boxes
            // are enabled and raises ConfigurationChanged.
            cbLinkConfigurationDefault.SelectedIndex           = 0;
            // Resets only the speed flags. Each row's LinkConfiguration keeps its value.
            foreach ( PortControlEntry port in portControlItems )
            {
                port.AutonegotiationAllowed1Gbps   = false;
                port.AutonegotiationAllowed100Mbps = false;
                port.AutonegotiationAllowed10Mbps  = false;
            }
        }

        /// <summary>
        /// A null model only clears the panel. A non-null model is loaded, which clears again as
        /// its first step.
        /// </summary>
        public void NewConfiguration (Zalrator.RBSW024.LogicModel model)
        {
            Clear();
            if ( model != null )
                LoadConfiguration(model);
        }

        /// <summary>
        /// Marshals to the UI thread in the same way as Clear, then rebuilds the rows for the
        /// model's device type and applies the saved rules and defaults.
        /// </summary>
        public void LoadConfiguration (Zalrator.RBSW024.LogicModel model)
        {
            if ( InvokeRequired )
            {
                MethodInvoker method = delegate
                {
                    LoadConfiguration(model);
                }
                ;
                Invoke(method);
                return;
            }

            Clear();
            bool autonegotAllowed10Mbps;
            bool autonegotAllowed100Mbps;
            bool autonegotAllowed1Gbps;
            logicModel = model;
            // Replaces every row with fresh entries set to Default for the model's device. The
            // rule loop below then overrides only the ports named in a rule.
            AssignPortsByModel(model.XmlLogicModel.Device.Model);
            foreach ( PortCtlEthSecPortCtlRule rule in model.XmlLogicModel.Ethernet.PortControl.PortCtlRule )
                foreach ( PortLink link in rule.AffectedPorts )
                {
                    // Ports are matched by the text of their id. Rule ports with no row for this
                    // device return -1 and are skipped.
                    Int32 portControlIdx = FindIndexPortInItems(link.id.ToString());
                    if ( portControlIdx != -1 )
                    {
                        // If a port appears in more than one rule, the later rule's Fill
                        // overwrites the earlier one.
                        FillAutonegotiationAllowed(rule.AutonegotiationAllowed, out autonegotAllowed1Gbps, out autonegotAllowed100Mbps, out autonegotAllowed10Mbps);
                        portControlItems.ElementAt(portControlIdx)
                                         .Fill(rule.LinkConfiguration,autonegotAllowed1Gbps, autonegotAllowed100Mbps, autonegotAllowed10Mbps);
                    }
                }
            {//Aktualizace prvku "defaultní nastavení rychlosti portu"
                // Repeats the default update that AssignPortsByModel already made from the same
                // logicModel. Setting the combo box's DataSource and SelectedItem again triggers
                // its change handler, which updates defaultPortControl.LinkConfiguration and the
                // enabled state of the check boxes.
                var portDefaults = logicModel.XmlLogicModel.Ethernet.PortControl.PortDefaults;
                FillAutonegotiationAllowed(portDefaults.AutonegotiationAllowed, out autonegotAllowed1Gbps, out autonegotAllowed100Mbps, out autonegotAllowed10Mbps);
                defaultPortControl.AutonegotiationAllowed1Gbps   = autonegotAllowed1Gbps;
                defaultPortControl.AutonegotiationAllowed100Mbps = autonegotAllowed100Mbps;
                defaultPortControl.AutonegotiationAllowed10Mbps  = autonegotAllowed10Mbps;
                cbLinkConfigurationDefault.DataSource = defaultPortControl.PortLinkOptionsString;
                cbLinkConfigurationDefault.SelectedItem = portDefaults.LinkConfiguration;
                // Reapplies the locked or editable styling of each row's speed cells to match the
                // loaded link configurations.
                DataGridViewRefresh();
            }

        }

        /// <summary>
        /// Linear search by port name. It returns the first matching index, or -1 when no row has
        /// that name.
        /// </summary>
        public Int32 FindIndexPortInItems (String portName)
        {
            for ( Int32 i = 0 ; i < portControlItems.Count ; i++ )
                if ( portControlItems.ElementAt(i).Name == portName )
                    return i;
            return -1;
        }

        /// <summary>
        /// Overwrites the port defaults and, when there are rows, replaces the whole rule array.
        /// Ports set to Default end up in no rule.
        /// </summary>
        public void SaveConfiguration (ref Zalrator.RBSW024.LogicModel model)
        {
            // The defaults and the rules both go into the model passed by reference.
            if ( defaultPortControl != null )
            {//Aktualizace nastaveni nastaveni defaultní port control
                model.XmlLogicModel.Ethernet.PortControl.PortDefaults.LinkConfiguration = defaultPortControl.LinkConfiguration;
                model.XmlLogicModel.Ethernet.PortControl.PortDefaults.AutonegotiationAllowed =
                    ReturnAutonegotiationAllowed(defaultPortControl.AutonegotiationAllowed1Gbps, defaultPortControl.AutonegotiationAllowed100Mbps,
                                                 defaultPortControl.AutonegotiationAllowed10Mbps);
            }
            // With no rows, the existing rules in the model are left as they are.
            if ( portControlItems.Count() > 0 )
            {
                // The working copy shrinks as ports are assigned to rules. The loop ends when
                // every port has been either grouped or skipped.
                List<PortControlEntry> tmpList = new List<PortControlEntry>();
                tmpList.AddRange(portControlItems);
                //Smaze z tmpListu všechny prvky které mají shodné parametry
                List<PortCtlEthSecPortCtlRule> modelList = new List<PortCtlEthSecPortCtlRule>();
                while ( tmpList.Count() > 0 )
                {
                    PortCtlEthSecPortCtlRule tmpModel = new PortCtlEthSecPortCtlRule();
                    PortControlEntry portControl = tmpList.First();
                    // A Default port is dropped without producing a rule.
                    if ( portControl.LinkConfiguration == DEFAULT )
                    {
                        tmpList.Remove(portControl);
                        continue;
                    }
                    // Searches all rows, not just the working copy. Equal settings form a group,
                    // so every match is still in the working copy when it is found. For example,
                    // ports A and B set to Autonegotiate with only 1 Gbps, plus port C set to
                    // Default, give one rule covering A and B, and nothing for C.
                    String[] identicallyPorts = portControlItems.Where(x => x.LinkConfiguration == portControl.LinkConfiguration && 
                                                                            x.AutonegotiationAllowed1Gbps == portControl.AutonegotiationAllowed1Gbps &&
                                                                            x.AutonegotiationAllowed100Mbps == portControl.AutonegotiationAllowed100Mbps &&
                                                                            x.AutonegotiationAllowed10Mbps == portControl.AutonegotiationAllowed10Mbps).Select(x => x.Name).ToArray();
                    tmpModel.LinkConfiguration = portControl.LinkConfiguration;
                    tmpModel.AutonegotiationAllowed = ReturnAutonegotiationAllowed(portControl.AutonegotiationAllowed1Gbps, portControl.AutonegotiationAllowed100Mbps,
                                                                                       portControl.AutonegotiationAllowed10Mbps);
                    tmpModel.AffectedPorts = new PortLink[identicallyPorts.Count()];
                    for ( Int32 i = 0 ; i < identicallyPorts.Count() ; i++ )
                    {
                        // Row names come from the port enum in AssignPortsByModel, so they parse
                        // back to it. A name that did not match the enum would throw here.
                        PortName affectedPort = (PortName)Enum.Parse(typeof(PortName), identicallyPorts[i]);
                        tmpModel.AffectedPorts[i] = new PortLink();
                        tmpModel.AffectedPorts[i].id = affectedPort;
                        // Each grouped port is removed from the working copy, so the next
                        // iteration starts with a port whose settings differ from this group.
                        tmpList.Remove(tmpList.First(x => x.Name == identicallyPorts[i]));
                    }
                    modelList.Add(tmpModel);
                }
                // Replaces the previous rules as a whole, so rules for ports no longer shown are
                // dropped.
                model.XmlLogicModel.Ethernet.PortControl.PortCtlRule = modelList.ToArray();
            }
        }

        /// <summary>
        /// Case-insensitive enum parse. It throws when the text names no member of T.
        /// </summary>
        public static T ParseEnum<T> (string value)
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }

        /// <summary>
        /// Returns ok unconditionally, so this panel never reports a validation error.
        /// </summary>
        public EErrorType ValidateConfiguration ()
        {
            return EErrorType.ok;
        }


        /// <summary>
        /// Rebuilds the rows for the given device and refreshes the default entry from logicModel's
        /// port defaults. Every row starts as Default with all speeds off.
        /// </summary>
        public void AssignPortsByModel (deviceSectionModel deviceModel)
        {
            Boolean autonegotAllowed10Mbps   = false;
            Boolean autonegotAllowed100Mbps  = false;
            Boolean autonegotAllowed1Gbps    = false;

            // Clearing the bound list first empties the grid, so calling this method twice does
            // not duplicate rows.
            this.portControlItems.Clear();
            this.deviceModel = deviceModel;
            var switchModel = Zalrator.RBSW024.Rbsw024TypeId.GetSwitchType(deviceModel);
            var ports = switchModel.Ports;
            foreach (var entry in ports)
            {
                // Only the three full-duplex speeds are kept from the port's link options. The
                // check box columns exist only for those three speeds.
                var item = new PortControlEntry(entry.Name.ToString(), DEFAULT, false, false, false,
                                        entry.LinkOptions.Where<LinkType>(x => x == LinkType.FullDuplex1Gbps || 
                                                                               x == LinkType.FullDuplex100Mbps ||
                                                                               x == LinkType.FullDuplex10Mbps).ToArray());
                portControlItems.Add(item);
            }
            //Aktualizace prvku "defaultní nastavení rychlosti portu"
            {
                // Reads the defaults from logicModel, not from the device argument, so logicModel
                // must already hold a loaded or newly created model.
                var portDefaults = logicModel.XmlLogicModel.Ethernet.PortControl.PortDefaults;
                FillAutonegotiationAllowed(portDefaults.AutonegotiationAllowed, out autonegotAllowed1Gbps, out autonegotAllowed100Mbps, out autonegotAllowed10Mbps);
                // The default entry is created once and then refilled. The check box bindings made
                // in Setup point at this instance, so replacing it would disconnect them. Its
                // option list comes from the port at index 5, so the switch type must list at
                // least six ports.
                if ( defaultPortControl == null )
                    defaultPortControl = new PortControlDefaultEntry(portDefaults.LinkConfiguration,autonegotAllowed1Gbps, autonegotAllowed100Mbps, autonegotAllowed10Mbps,
                                                        ports[5].LinkOptions.Where<LinkType>(x => x == LinkType.FullDuplex1Gbps || x == LinkType.FullDuplex100Mbps || x == LinkType.FullDuplex10Mbps).ToArray());
                else
                    defaultPortControl.Fill(portDefaults.LinkConfiguration, autonegotAllowed1Gbps, autonegotAllowed100Mbps, autonegotAllowed10Mbps,
                                    ports[5].LinkOptions.Where<LinkType>(x => x == LinkType.FullDuplex1Gbps || x == LinkType.FullDuplex100Mbps || x == LinkType.FullDuplex10Mbps).ToArray());
                // Assigning the data source and selection fires
                // cbLinkConfigurationDefault_SelectedValueChanged. That is why defaultPortControl
                // has to be assigned above before this line.
                cbLinkConfigurationDefault.DataSource = defaultPortControl.PortLinkOptionsString;
                cbLinkConfigurationDefault.SelectedItem = portDefaults.LinkConfiguration;
            }
        }

        /// <summary>
        /// Walks every row and styles its three speed cells from the row's link configuration. It
        /// runs after loading and when the control first loads, because styling set on cells is not
        /// carried by the data binding.
        /// </summary>
        private void DataGridViewRefresh ()
        {
            for ( Int32 i = 0 ; i < dgvPortControl.RowCount ; i++ )
            {
                var cell1 = dgvPortControl.Rows[i].Cells[1];
                DataGridViewComboBoxCell comboBoxCell = cell1 as DataGridViewComboBoxCell;
                if ( comboBoxCell != null )
                {
                    // Cell 1 holds the bound LinkConfiguration. An Autonegotiate row unlocks only
                    // the speed cells its port supports, using the same helper as a live edit
                    // does.
                    if ( comboBoxCell.Value.Equals(AUTONEGOTIATE))
                        dgvPortControl_DisabledAutonegotiationAllowed(dgvPortControl.Rows[i], false);
                    else
                    {
                        var row = dgvPortControl.Rows[i];
                        Boolean isDefault = true;
                        Int32 idxInformation = row.Index;
                        // The row index is used as the list index. This holds because the grid is
                        // bound directly to portControlItems without sorting.
                        PortControlEntry item = portControlItems.ElementAt(idxInformation);
                        for ( Int32 j = 2 ; j < 5 ; j++ )
                        {
                            var rowCell = (DataGridViewCheckBoxCell)row.Cells[j];
                            //Zapnuti nebo vypnuti prvku v závislosti na tom, jestli je součástí možných nastavení rychlosti portu
                            if ( isDefault )
                            {
                                rowCell.FlatStyle       = FlatStyle.Flat;
                                rowCell.Style.ForeColor = Color.DarkGray;
                                rowCell.ReadOnly        = true;
                            }
                            else
                                if ( (item.PortLinkOptions.Contains(LinkType.FullDuplex1Gbps) && j == 2) ||
                                     (item.PortLinkOptions.Contains(LinkType.FullDuplex100Mbps) && j == 3) ||
                                     (item.PortLinkOptions.Contains(LinkType.FullDuplex10Mbps) && j == 4) )
                                {
                                    rowCell.FlatStyle       = FlatStyle.Standard;
                                    rowCell.Style.ForeColor = SystemColors.Control;
                                    rowCell.ReadOnly        = false;
                                }
                                else
                                {
                                    rowCell.FlatStyle       = FlatStyle.Flat;
                                    rowCell.Style.ForeColor = Color.DarkGray;
                                    rowCell.ReadOnly        = true;
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the selection into the default entry, then enables only the speed check boxes the
        /// default options support, and only while Autonegotiate is chosen. Any other choice
        /// disables all three.
        /// </summary>
        private void cbLinkConfigurationDefault_SelectedValueChanged (object sender, EventArgs e)
        {
            defaultPortControl.LinkConfiguration = (String)cbLinkConfigurationDefault.SelectedItem;
            if ( cbLinkConfigurationDefault.SelectedItem.Equals(AUTONEGOTIATE) )
            {//Pokud je zvoleno autonegociate povolen chekbox s rychlostma
                if ( defaultPortControl.PortLinkOptions.Contains(LinkType.FullDuplex1Gbps))
                    chbAutonegotiation1g.Enabled = true;
                else
                    chbAutonegotiation1g.Enabled = false;
                if ( defaultPortControl.PortLinkOptions.Contains(LinkType.FullDuplex100Mbps))
                    chbAutonegotiation100m.Enabled = true;
                else
                    chbAutonegotiation100m.Enabled = false;
                if ( defaultPortControl.PortLinkOptions.Contains(LinkType.FullDuplex10Mbps))
                    chbAutonegotiation10m.Enabled = true;
                else
                    chbAutonegotiation10m.Enabled = false;
            }
            else
            {
                chbAutonegotiation1g.Enabled = false;
                chbAutonegotiation100m.Enabled = false;
                chbAutonegotiation10m.Enabled = false;
            }
            // Raised here too, so a programmatic change of the selection, such as one made by
            // Clear or by a load, is also reported as a change.
            OnConfigurationChanged();
        }
        /// <summary>
        /// Při editaci comboboxu přiřadí handler pro zaznamenání aktuální hodnoty
        /// </summary>
        private void dgvPortControl_EditingControlShowing (object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // pokud je zobrazen combobox
            ComboBox cb = e.Control as ComboBox;
            if ( cb != null )
            {//Je nastavene vracení hodnot při ztrátě focusu,proto se nastavi comboxu aktualni link configurace
                // The current value is saved first, because replacing the DataSource resets the
                // selection.
                var selectedValue = cb.SelectedItem;
                // Narrows the editing list to this row's own choices. For example, a port without
                // 1 Gbps does not offer FullDuplex1Gbps.
                cb.DataSource = portControlItems.ElementAt(dgvPortControl.CurrentCell.RowIndex).PortLinkOptionsString;
                cb.SelectedItem = selectedValue;
                // Hooks the live selection handler, so the speed cells lock or unlock as soon as
                // the choice changes rather than after the edit is committed.
                cb.SelectedValueChanged += new EventHandler(cbCell_SelectedValueChanged);
            }
        }

        //Je zavolána při každé změně comboboxu v datagridu, zajišťuje zapínaní a vypínaní check boxů rychlosti
        private void cbCell_SelectedValueChanged (object sender, EventArgs e)
        {
            // The sender is the grid's editing combo box, so dgvPortControl.CurrentRow is the row
            // being edited.
            var cb = (ComboBox)sender;
            // A null value, such as can occur while the data source is being swapped, changes
            // nothing.
            if ( cb.SelectedValue != null )
            {
                String selectedValueString = cb.SelectedValue.ToString();
                // Autonegotiate unlocks the supported speed cells. Any other choice locks all
                // three.
                if ( selectedValueString == AUTONEGOTIATE )
                {
                    dgvPortControl_DisabledAutonegotiationAllowed(dgvPortControl.CurrentRow, false);
                    return;
                }
                dgvPortControl_DisabledAutonegotiationAllowed(dgvPortControl.CurrentRow, true);
            }
        }

        //Vypinani nebo zapínání jednotlivých buněk rychlostí podle toho, jestli je daný port schopný dané rychlosti podporovat
        private void dgvPortControl_DisabledAutonegotiationAllowed (DataGridViewRow row, Boolean disabled)
        {
            // Maps the grid row to its entry by index, which assumes the grid and portControlItems
            // share the same order.
            Int32 idxInformation = row.Index;
            PortControlEntry item = portControlItems.ElementAt(idxInformation);
            // Columns 2, 3 and 4 are the 1 Gbps, 100 Mbps and 10 Mbps cells, in the order Setup
            // added them. When disabled is false, a cell becomes editable only if its speed is in
            // the port's options. For example, a port with {100M, 10M} keeps column 2 locked and
            // unlocks columns 3 and 4.
            for ( Int32 j = 2 ; j < 5 ; j++ )
            {
                var rowCell = (DataGridViewCheckBoxCell)row.Cells[j];
                //Zapnuti nebo vypnuti prvku v závislosti na tom, jestli je součástí možných nastavení rychlosti portu
                if ( disabled )
                {
                    rowCell.FlatStyle = FlatStyle.Flat;
                    rowCell.Style.ForeColor = Color.DarkGray;
                    rowCell.ReadOnly = true;
                }
                else
                    if ( (item.PortLinkOptions.Contains(LinkType.FullDuplex1Gbps) && j == 2) ||
                            (item.PortLinkOptions.Contains(LinkType.FullDuplex100Mbps) && j == 3) ||
                            (item.PortLinkOptions.Contains(LinkType.FullDuplex10Mbps) && j == 4) )
                    {
                        rowCell.FlatStyle = FlatStyle.Standard;
                        rowCell.Style.ForeColor = SystemColors.Control;
                        rowCell.ReadOnly = false;
                    }
                    else
                    {
                        rowCell.FlatStyle = FlatStyle.Flat;
                        rowCell.Style.ForeColor = Color.DarkGray;
                        rowCell.ReadOnly = true;
                    }
            }
        }
        //Aktivuje commit každé uvedené změny v datagridView, tak aby automaticky prohlášlo modálne okno za dirty
        private void dgvPortControl_CurrentCellDirtyStateChanged (object sender, EventArgs e)
        {
            // Commits right away, so a check box click or combo box choice reaches the bound
            // PortControlEntry without the user leaving the cell. The event raised after the
            // commit then reflects the new value.
            if ( dgvPortControl.IsCurrentCellDirty )
            {
                dgvPortControl.CommitEdit(DataGridViewDataErrorContexts.Commit);
                OnConfigurationChanged();
            }
        }

        #endregion

        /// <summary>
        /// Applies the cell styling once the control is loaded, after Setup has filled the grid.
        /// </summary>
        private void PortControlPanel_Load (object sender, EventArgs e)
        {
            DataGridViewRefresh();
        }


        /// <summary>
        /// The check box value itself reaches defaultPortControl through the data binding. This
        /// handler only reports the change.
        /// </summary>
        private void chbAutonegotiation1g_Click (object sender, EventArgs e)
        {
            OnConfigurationChanged();
        }


        private void chbAutonegotiation100m_Click (object sender, EventArgs e)
        {
            OnConfigurationChanged();
        }


        private void chbAutonegotiation10m_Click (object sender, EventArgs e)
        {
            OnConfigurationChanged();
        }
    }
}
