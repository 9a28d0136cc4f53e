/*
 * Edits a switch's VLAN list, each VLAN's membership of every port, and each port's ingress VLAN
 * settings, loading them from and saving them to a LogicModel. Ports that belong to a trunk appear
 * as one trunk row. portItems holds these rows, each VLAN holds its own copies of them as
 * membership details, and vLanDefaults lists "None" followed by every VLAN for the default-VLAN
 * combo. Membership edits in the details grid add the VLAN to, or remove it from, the matching
 * port's LinkedVLans, and that list limits the port's default-VLAN choices. On save, trunk rows
 * are expanded back to their member ports and the most common port setting becomes the port
 * defaults, with every other port written on its own. LoadConfiguration, Clear and GotoPage move
 * themselves onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using Zalrator.RBSW024;
using Zalrator.ESWConfig.Properties;

namespace Zalrator.ESWConfig.Controls
{
	/// <summary>
	/// Panel for editing VLANs and port VLAN settings.
	/// </summary>
	public partial class VLanPanel : UserControl, IPanel, IValidateable, ILoadable, ISaveable, IClearable
	{
		#region Constants
		/// <summary>
		/// Name given to a generated VLAN, e.g. number 7 gives "VLAN7"; btnAddVLan_Click also tests
		/// candidate names against vLanDefaults with this format.
		/// </summary>
		private const string VLANNAMEFORMATX = "VLAN{0:d}";
		/// <summary>
		/// Name and tag of the placeholder kept at index 0 of vLanDefaults; the tag -1 gives it the
		/// Id "-1", which the save code writes as an empty default-VLAN item instead of a VLANLink.
		/// </summary>
		private const string NONEDEFVLANNAME = "None";
		private const int NONEDEFVLANTAG = -1;
		/// <summary>
		/// Column positions in dgvVLans as Setup adds them; dgvVLans_CellValidating treats every
		/// column other than VLANNAMECOLIDX as the tag column.
		/// </summary>
		private const int VLANNAMECOLIDX = 0;
		private const int VLANTAGCOLIDX = 1;
		/// <summary>
		/// Inclusive tag range 1..4095 checked when a tag is edited; btnAddVLan_Click sets its
		/// counter back to 0 once it passes TAGMAX.
		/// </summary>
		private const int TAGMIN = 1;
		private const int TAGMAX = 4095;
		#endregion
		
		#region Members
		/// <summary>
		/// Set while the "return to previous value" question is handled, so a failing cell asks
		/// only once; dgvVLans_CellValidated clears it.
		/// </summary>
		bool showErrorQuestion;
		/// <summary>
		/// Re-entry guard for dgvDetails_CellValueChanged, which calls EndEdit on its own grid.
		/// </summary>
		bool endingDetailsEdit;
		/// <summary>
		/// Rows of dgvVLans; the same VLanEntry objects sit in vLanDefaults one index later, and
		/// the validating handler relies on this when it writes to index row + 1.
		/// </summary>
		BindingList<VLanEntry> vLanItems;
		/// <summary>
		/// Keyed by VLAN name. Index 0 is always the "None" entry, because Setup adds it and Clear
		/// never removes it; the VLANs follow in vLanItems order. Source of the default-VLAN
		/// column.
		/// </summary>
		BindingStringList<VLanEntry> vLanDefaults;
		/// <summary>
		/// One row per trunk while bonding is on, plus one per port outside any trunk, keyed by Id:
		/// the trunk id or the port name.
		/// </summary>
		BindingStringList<PortTrunkEntry> portItems;
		/// <summary>
		/// Rows of dgvDetails for the selected VLAN; they are that VLAN's own Details objects, so
		/// grid edits change the VLAN directly.
		/// </summary>
		BindingList<PortTrunkEntry> detailItems;
		/// <summary>
		/// Model last loaded; its bonding section decides which ports are grouped into trunk rows.
		/// </summary>
		LogicModel logicModel;
		deviceSectionModel deviceModel;
		/// <summary>
		/// Last VLAN number handed out or loaded; LoadConfiguration leaves the tag of the last VLAN
		/// read here, and btnAddVLan_Click searches upward from it.
		/// </summary>
		int vLanIdx;
		#endregion
		
		#region PortColumnsIndexes
		private struct PortColumnsIndexes {
			public const int NAME = 0;
			public const int DROPTAG = 1;
			public const int DROPUNTAG = 2;
			public const int DEFVLAN = 3;
			public const int ALLTODEF = 4;
		}
		#endregion
		
		#region Nested type EUntagTagKeepTag
		/// <summary>
		/// Membership of a port in one VLAN. The declaration order matters: NotMember is 0, the
		/// default for a new entry, and the code tests membership with "greater than NotMember" or
		/// a cast to int above 0.
		/// </summary>
		public enum EUntagTagKeepTag
		{
			[EnumDescription("Not member")]
			NotMember,
			[EnumDescription("Untagged")]
			Untag,
			[EnumDescription("Tagged")]
			Tag,
			[EnumDescription("Keep tag")]
			Keeptag
		}
		#endregion
		
		#region VLanEntry
		/// <summary>
		/// One VLAN: its name, tag and Id, plus a keyed list of port and trunk entries giving each
		/// one's membership. The same object sits in vLanItems, in vLanDefaults and in ports'
		/// LinkedVLans.
		/// </summary>
		private class VLanEntry
		{
			#region Members
			VLANDefinition vLanDef;
			#endregion
			
			#region Properties
			public string Name {
				get;
				set;
			}
			
			public int Tag {
				get;
				set;
			}
			
			public string Id {
				get;
				private set;
			}
			
			public BindingStringList<PortTrunkEntry> Details {
				get;
				private set;
			}
			
			/// <summary>
			/// Lets a combo column use the entry itself as its value (ValueMember "Self").
			/// </summary>
			public VLanEntry Self{
				get { return this; }
			}
			#endregion
			
			#region Public methods
			/// <summary>
			/// Each Details entry whose Id is a PortName member name becomes a PortLink and any
			/// other Id a TrunkLink. The link goes to the tagged, untagged or keep-tag list
			/// according to TagState, and NotMember entries are left out. E.g. a non-port Id with
			/// TagState Tag gives one TrunkLink in TagPorts. The Id is taken from the entry, so a
			/// renamed VLAN keeps its old Id.
			/// </summary>
			public VLANDefinition ConvertToVLANDefinition(BindingStringList<PortTrunkEntry> ports, LogicModel logicModel)
			{
				VLANDefinition def = new VLANDefinition();
				def.TagPorts = new PortTrunkList();
				def.UntagPorts = new PortTrunkList();
				def.KeeptagPorts = new PortTrunkList();
				
				def.Name = Name;
				def.Tag = Tag.ToString();
				def.id = Id;
				List<object> tagPorts = new List<object>();
				List<object> untagPorts = new List<object>();
				List<object> keeptagPorts = new List<object>();
				
				foreach (var item in Details.BindingValues) {
					// Enum.IsDefined with a string matches a member name exactly, including case.
					if(Enum.IsDefined(typeof(PortName), item.Id)) {
						var portLink = new PortLink();
						portLink.id = (PortName)Enum.Parse(typeof(PortName), item.Id);
						if(item.TagState == EUntagTagKeepTag.Keeptag)
							keeptagPorts.Add(portLink);
						else if(item.TagState == EUntagTagKeepTag.Tag)
							tagPorts.Add(portLink);
						else if(item.TagState == EUntagTagKeepTag.Untag)
							untagPorts.Add(portLink);
					}
					else {
						var trunkLink = new TrunkLink();
						trunkLink.id = item.Id;
						if(item.TagState == EUntagTagKeepTag.Keeptag)
							keeptagPorts.Add(trunkLink);
						else if(item.TagState == EUntagTagKeepTag.Tag)
							tagPorts.Add(trunkLink);
						else if(item.TagState == EUntagTagKeepTag.Untag)
							untagPorts.Add(trunkLink);
					}
				}
				// Each list is replaced as a whole, so a state with no ports gets an empty array.
				def.TagPorts.Items = tagPorts.ToArray();
				def.UntagPorts.Items = untagPorts.ToArray();
				def.KeeptagPorts.Items = keeptagPorts.ToArray();
				return def;
			}
			#endregion
			
			#region Constructors
			/// <summary>
			/// With rename set, the definition's own Name gets its id appended before it is read,
			/// e.g. name "VLAN1" with id "5" becomes "VLAN15"; LoadConfiguration uses this when the
			/// name is already taken. int.Parse throws on a Tag that is not a whole number.
			/// </summary>
			public VLanEntry(VLANDefinition vLanDef, bool rename)
			{
				if(rename)
					vLanDef.Name = vLanDef.Name + vLanDef.id;
				this.vLanDef = vLanDef;
				Name = vLanDef.Name;
				Tag = int.Parse(vLanDef.Tag);
				Id = vLanDef.id;
				Details = new BindingStringList<PortTrunkEntry>();
			}
			
			/// <summary>
			/// Keeps the definition so FillPortsTrunks can read its port lists; Details starts
			/// empty and the caller fills it.
			/// </summary>
			public VLanEntry(VLANDefinition vLanDef)
			{
				this.vLanDef = vLanDef;
				Name = vLanDef.Name;
				Tag = int.Parse(vLanDef.Tag);
				Id = vLanDef.id;
				Details = new BindingStringList<PortTrunkEntry>();
			}
			
			/// <summary>
			/// Builds an entry with no definition behind it and uses the tag as Id: tag 3 gives Id
			/// "3", and the "None" placeholder gets "-1". FillPortsTrunks reads the stored
			/// definition, so it cannot run on such an entry.
			/// </summary>
			public VLanEntry(string name, int tag)
			{
				Name = name;
				Tag = tag;
				Id = tag.ToString();
				Details = new BindingStringList<PortTrunkEntry>();
			}
			#endregion
			
			#region Public methods
			/// <summary>
			/// Keys the entry by its Id, which is the port name or the trunk id.
			/// </summary>
			public void AddPort(PortTrunkEntry portEntry)
			{
				Details.Add(portEntry.Id, portEntry);
			}
			
			/// <summary>
			/// Applies the stored definition's three port lists to Details in the order untagged,
			/// tagged, keep tag, so a port listed in more than one ends with the state set last. An
			/// entry already in Details only has its state changed. A missing port is added only if
			/// it belongs to no trunk. A missing trunk is added, and its member ports removed, only
			/// while bonding is enabled and the trunk is defined. Details is expected to hold
			/// copies of the port rows already.
			/// </summary>
			public void FillPortsTrunks(LogicModel logicModel)
			{
				foreach (var item in vLanDef.UntagPorts.Items) {
					
					var p = item as PortLink;
					if(p != null) { //port
						PortTrunkEntry port;
						if(Details.TryGetValue(p.id.ToString(), out port)) {
							port.TagState = EUntagTagKeepTag.Untag;
						}
						else {
							if(logicModel.FindTrunkOf(p.id) == null) {
								port = new PortTrunkEntry(p.id.ToString(), p.id.ToString(),
								                          false, false, null, false, EUntagTagKeepTag.Untag);
								Details.Add(port.Name, port);	
							}
						}
					}
					
					var t = item as TrunkLink;
					if(t != null && logicModel.XmlLogicModel.Ethernet.Bonding.enabled) { //trunk
						PortTrunkEntry trunk;
						if(Details.TryGetValue(t.id, out trunk)) {
							trunk.TagState = EUntagTagKeepTag.Untag;
						}
						else {
							var trunks = logicModel.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList;
							var trunkDef = trunks.FirstOrDefault(x => x.id == t.id);
							if(trunkDef != null) {
								trunk = new PortTrunkEntry(trunkDef.Name, trunkDef.id,
								                           false, false, null, false, EUntagTagKeepTag.Untag);
								Details.Add(trunk.Name, trunk);
								// Member ports are removed by name, so the trunk entry stands in
								// for them, as it does in the port grid.
								var ports = logicModel.PortsOfTrunk(t.id);
								foreach (var port in ports) {
									Details.Remove(port.ToString());
								}
							}
						}
					}
				}
				
				foreach (var item in vLanDef.TagPorts.Items) {
					var p = item as PortLink;
					if(p != null) { //port
						PortTrunkEntry port;
						if(Details.TryGetValue(p.id.ToString(), out port)) {
							port.TagState = EUntagTagKeepTag.Tag;
						}
						else {
							if(logicModel.FindTrunkOf(p.id) == null) {
								port = new PortTrunkEntry(p.id.ToString(), p.id.ToString(),
								                          false, false, null, false, EUntagTagKeepTag.Tag);
								Details.Add(port.Name, port);
							}
						}
					}
					
					var t = item as TrunkLink;
					// Tagged trunk links are also skipped when no trunk group is defined.
					if(t != null && logicModel.XmlLogicModel.Ethernet.Bonding.enabled &&
					   logicModel.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList.Count() > 0) {
						PortTrunkEntry trunk;
						if(Details.TryGetValue(t.id, out trunk)) {
							trunk.TagState = EUntagTagKeepTag.Tag;
						}
						else {
							var trunks = logicModel.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList;
							var trunkDef = trunks.FirstOrDefault(x => x.id == t.id);
							if(trunkDef != null) {
								trunk = new PortTrunkEntry(trunkDef.Name, trunkDef.id,
								                           false, false, null, false, EUntagTagKeepTag.Tag);
								Details.Add(trunk.Name, trunk);
								var ports = logicModel.PortsOfTrunk(t.id);
								foreach (var port in ports) {
									Details.Remove(port.ToString());
								}
							}
						}
					}
				}
				
				foreach (var item in vLanDef.KeeptagPorts.Items) {
					var p = item as PortLink;
					if(p != null) { //port
						PortTrunkEntry port;
						if(Details.TryGetValue(p.id.ToString(), out port)) {
							port.TagState = EUntagTagKeepTag.Keeptag;
						}
						else {
							if(logicModel.FindTrunkOf(p.id) == null) {
								port = new PortTrunkEntry(p.id.ToString(), p.id.ToString(),
								                          false, false, null, false, EUntagTagKeepTag.Keeptag);
								Details.Add(port.Name, port);
							}
						}
					}
					
					var t = item as TrunkLink;
					if(t != null && logicModel.XmlLogicModel.Ethernet.Bonding.enabled) {
						PortTrunkEntry trunk;
						if(Details.TryGetValue(t.id, out trunk)) {
							trunk.TagState = EUntagTagKeepTag.Keeptag;
						}
						else {
							var trunks = logicModel.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList;
							var trunkDef = trunks.FirstOrDefault(x => x.id == t.id);
							if(trunkDef != null) {
								trunk = new PortTrunkEntry(trunkDef.Name, trunkDef.id,
								                           false, false, null, false, EUntagTagKeepTag.Keeptag);
								Details.Add(trunk.Name, trunk);
								var ports = logicModel.PortsOfTrunk(t.id);
								foreach (var port in ports) {
									Details.Remove(port.ToString());
								}
							}
						}
					}
				}
			}
			#endregion
			
			#region overridden methods
			/// <summary>
			/// Name is the text shown wherever the entry is turned into a string.
			/// </summary>
			public override string ToString()
			{
				return Name;
			}
			#endregion
		}
		#endregion
		
		#region PortTrunkEntry
		/// <summary>
		/// One port or trunk row: its ingress settings (drop tagged, drop untagged, default VLAN,
		/// force to default), its membership state in one VLAN when used as a detail, and the VLANs
		/// it belongs to.
		/// </summary>
		private class PortTrunkEntry
		{
			#region Members
			EUntagTagKeepTag tagState;
			#endregion
			
			#region Properties
			public string Name {
				get;
				set;
			}
			
			public string Id {
				get;
				set;
			}
			
			public bool DropTag {
				get;
				set;
			}

			public bool DropUntag {
				get;
				set;
			}
			
			public VLanEntry DefVLan {
				get;
				set;
			}
			
			public bool AllTagsToDef {
				get;
				set;
			}
			
			public EUntagTagKeepTag TagState {
				get { return tagState; }
				set { tagState = value; }
			}
			
			public PortTrunkEntry Self{
				get { return this; }
			}
			
			public BindingStringList<VLanEntry> LinkedVLans {
				get;
				private set;
			}
			#endregion
			
			#region Members
			/// <summary>
			/// Builds one port's XML settings. The "None" placeholder has Id "-1" and yields a bare
			/// object as the default-VLAN item; any other default becomes a VLANLink carrying that
			/// VLAN's Id. The port id is set only when Name is a PortName member name, so a trunk
			/// row leaves it unset.
			/// </summary>
			public VLANsEthSecVLANPortConfigurationVlanPort CovertToVLANsEthSecVLANPortConfigurationVlanPort()
			{
				var port = new VLANsEthSecVLANPortConfigurationVlanPort();
				port.DefaultVLAN = new VLANsEthSecVLANPortConfigurationVlanPortDefaultsDefaultVLAN();
				var vLanLink = new VLANLink();
				vLanLink.id = DefVLan == null ? NONEDEFVLANNAME : DefVLan.Id;
				if(vLanLink.id == "-1") //None vlan
					port.DefaultVLAN.Item = new object();
				else
					port.DefaultVLAN.Item = vLanLink;
				port.DropIncomingTagged = DropTag;
				port.DropIncomingUntagged = DropUntag;
				port.ForceDefaultVlanToIncoming = AllTagsToDef;
				if(Enum.IsDefined(typeof(PortName), Name)) {
					port.id = (PortName)Enum.Parse(typeof(PortName), Name);
				}
				return port;
			}
			#endregion
			
			#region Constructor
			/// <summary>
			/// Copies the settings and the membership state; LinkedVLans starts empty and is not
			/// shared with the source.
			/// </summary>
			public PortTrunkEntry(PortTrunkEntry entry)
				: this(entry.Name, entry.Id, entry.DropTag, entry.DropUntag, entry.DefVLan, entry.AllTagsToDef, entry.TagState)
			{
			}
			
			public PortTrunkEntry(string name, string id, bool dropTag, bool dropUntag, VLanEntry defVLan, bool allTagsToDef)
			{
				Name = name;
				Id = id;
				DropTag = dropTag;
				DropUntag = dropUntag;
				DefVLan = defVLan;
				AllTagsToDef = allTagsToDef;
				LinkedVLans = new BindingStringList<VLanEntry>();
			}
			
			/// <summary>
			/// Used for membership details, where the state comes from one of a VLAN's port lists.
			/// </summary>
			public PortTrunkEntry(string name, string id, bool dropTag, bool dropUntag, VLanEntry defVLan, bool allTagsToDef,
			                      EUntagTagKeepTag tagState)
				: this(name, id, dropTag, dropUntag, defVLan, allTagsToDef)
			{
				TagState = tagState;
			}
			
			/// <summary>
			/// Takes its settings from an XML port entry; Id and DefVLan are left unset.
			/// </summary>
			public PortTrunkEntry(VLANsEthSecVLANPortConfigurationVlanPort vLanPort)
			{
				Name = vLanPort.id.ToString();
				DropTag = vLanPort.DropIncomingTagged;
				DropUntag = vLanPort.DropIncomingUntagged;
				AllTagsToDef = vLanPort.ForceDefaultVlanToIncoming;
				LinkedVLans = new BindingStringList<VLanEntry>();
			}
			
			public PortTrunkEntry()
				: this(string.Empty, string.Empty, false, false, null, false)
			{
				
			}
			#endregion
			
			#region Public methods
			/// <summary>
			/// Links are keyed by VLAN name, so a second VLAN with the same name is not added;
			/// renames go through FindAndReplaceKey to keep these keys current.
			/// </summary>
			public void AddVLan(VLanEntry vLanEntry) {
				if (!LinkedVLans.ContainsKey(vLanEntry.Name))
					LinkedVLans.Add(vLanEntry.Name, vLanEntry);
			}

			/// <summary>
			/// Does nothing if the VLAN is not linked.
			/// </summary>
			public void RemoveVLan(VLanEntry vLanEntry) {
				if (LinkedVLans.ContainsKey(vLanEntry.Name))
					LinkedVLans.Remove(vLanEntry.Name);
			}
			
			public override string ToString()
			{
				return Name;
			}
			
			/// <summary>
			/// True when nothing is dropped or forced and the default VLAN is none: null, named
			/// "None", or tagged -1.
			/// </summary>
			public bool IsDefaultConfiguration()
			{
				bool ok = (!DropTag && !DropUntag && !AllTagsToDef &&
				           (DefVLan == null || DefVLan.Name == NONEDEFVLANNAME || DefVLan.Tag == -1));
				return ok;
			}
			#endregion
		}
		#endregion
		
		#region StateChangedEventHandler
		public delegate void StateChangedEventHandler (object sender, EventArgs e);
		public event StateChangedEventHandler ConfigurationChanged;
		
		/// <summary>
		/// Raised after user edits so the host can mark the configuration as changed.
		/// </summary>
		void OnConfigurationChanged(){
			if (ConfigurationChanged != null)
				ConfigurationChanged(this, new EventArgs());
		}
		#endregion
		
		#region LogThrown
		public event LogThrowEventHandler LogThrown;
		/// <summary>
		/// Passes load and add errors on to the host with no navigation target.
		/// </summary>
		void OnLogThrown (string message, EErrorType eLogType, Navigation source)
		{
			if (LogThrown != null)
				LogThrown(this, message, eLogType, source);
		}
		#endregion
		
		#region Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		public VLanPanel()
		{
			// Setup binds the grids that the designer creates, so it must run after
			// InitializeComponent.
			InitializeComponent();
			Setup();
		}
		#endregion
		#region Private methods
		/// <summary>
		/// Builds the binding lists, the grid columns and an initial port set. The order matters:
		/// vLanDefaults must hold "None" and logicModel must exist before AssignPortsByModel runs,
		/// because it reads the bonding section and gives each new row index 0 of vLanDefaults as
		/// its default.
		/// </summary>
		void Setup()
		{
			vLanItems = new BindingList<VLanEntry>();
			vLanDefaults = new BindingStringList<VLanEntry>();
			vLanDefaults.Add(NONEDEFVLANNAME, new VLanEntry(NONEDEFVLANNAME, NONEDEFVLANTAG));
			detailItems = new BindingList<PortTrunkEntry>();
			portItems = new BindingStringList<PortTrunkEntry>();
			logicModel = new LogicModel();
			AssignPortsByModel(deviceSectionModel.RBSW024CM1);
			
			//VLANs grid
			dgvVLans.AutoGenerateColumns = false;
			// With AutoGenerateColumns off, only the columns added here are shown, in this order;
			// dgvVLans_CellValidating relies on the name being at 0 and the tag at 1.
			dgvVLans.DataSource = vLanItems;
			{ //vlan's name column
				DataGridViewTextBoxColumn insideColumn = new DataGridViewTextBoxColumn();
				insideColumn.DataPropertyName = "Name";
				insideColumn.Name = "Name";
				insideColumn.HeaderText = "Name";
				insideColumn.ValueType = typeof(string);
				insideColumn.Width = 150;
				insideColumn.MinimumWidth = 100;
				dgvVLans.Columns.Add(insideColumn);
			}
			{//vlan's tag column
				DataGridViewTextBoxColumn insideColumn = new DataGridViewTextBoxColumn();
				insideColumn.DataPropertyName = "Tag";
				insideColumn.Name = "Tag";
				insideColumn.HeaderText = "Tag";
				insideColumn.ValueType = typeof(string);
				insideColumn.Width = 150;
				insideColumn.MinimumWidth = 100;
				dgvVLans.Columns.Add(insideColumn);
			}
			
			//vlan's ports grid
			dgvDetails.AutoGenerateColumns = false;
			dgvDetails.DataSource = detailItems;
			{ //port's name column
				DataGridViewTextBoxColumn insideColumn = new DataGridViewTextBoxColumn();
				insideColumn.DataPropertyName = "Name";
				insideColumn.Name = "portNameCol";
				insideColumn.HeaderText = "Name";
				insideColumn.ValueType = typeof(string);
				insideColumn.Width = 150;
				insideColumn.ReadOnly = true;
				insideColumn.DefaultCellStyle.BackColor = Color.LightGray;
				insideColumn.MinimumWidth = 50;
				dgvDetails.Columns.Add(insideColumn);	
			}
			{ //port's membership state in defined vlan
				DataGridViewComboBoxColumn insideColumn = new DataGridViewComboBoxColumn();
				// Mono parses the chosen text with the enum's converter, so the items are the values.
				insideColumn.DataSource = Enum.GetValues(typeof(EUntagTagKeepTag));
				// The grid reads and writes TagState on the shared detail entries.
				insideColumn.DataPropertyName = "TagState";
				insideColumn.Name = "untagTagKeepTagCol";
				insideColumn.HeaderText = "Untagged/Tagged/Keep tag";
				insideColumn.ValueType = typeof(VLanEntry);
				insideColumn.Width = 150;
				insideColumn.MinimumWidth = 150;
				dgvDetails.Columns.Add(insideColumn);
			}
			
			//Ports's grid
			dgvPorts.AutoGenerateColumns = false;
			// Binding to the values keeps grid rows in portItems order, so a row index is used
			// directly as an index into portItems.BindingValues throughout.
			dgvPorts.DataSource = portItems.BindingValues;
			{ //port
				var insideColumn = new DataGridViewTextBoxColumn();
				insideColumn.DataPropertyName = "Name";
				insideColumn.Name = "portsNameCol";
				insideColumn.HeaderText = "Ports name";
				insideColumn.ValueType = typeof(string);
				insideColumn.Width = 150;
				insideColumn.ReadOnly = true;
				insideColumn.DefaultCellStyle.BackColor = Color.LightGray;
				insideColumn.MinimumWidth = 100;
				dgvPorts.Columns.Add(insideColumn);	
			}
			{ //remove tagged
				var insideColumn = new DataGridViewCheckBoxColumn();
				insideColumn.DataPropertyName = "DropTag";
				insideColumn.Name = "dropTagCol";
				insideColumn.HeaderText = "Drop tagged";
				insideColumn.ValueType = typeof(bool);
				insideColumn.Width = 100;
				insideColumn.MinimumWidth = 90;
				dgvPorts.Columns.Add(insideColumn);	
			}
			{ //remove untagged
				var insideColumn = new DataGridViewCheckBoxColumn();
				insideColumn.DataPropertyName = "DropUntag";
				insideColumn.Name = "dropUntagCol";
				insideColumn.HeaderText = "Drop untagged";
				insideColumn.ValueType = typeof(bool);
				insideColumn.Width = 100;
				insideColumn.MinimumWidth = 100;
				dgvPorts.Columns.Add(insideColumn);	
			}
			{
				var insideColumn = new DataGridViewComboBoxColumn();
				// Items are "None" plus every VLAN, and with ValueMember "Self" the cell value is
				// the VLanEntry object itself, matching DefVLan. This is column index 3, which
				// dgvPorts_DataError tests for; during editing the list is narrowed to the port's
				// linked VLANs.
				insideColumn.DataSource = vLanDefaults;
				insideColumn.DisplayMember = "Name";
				insideColumn.ValueMember = "Self";
				insideColumn.DataPropertyName = "DefVLan";
				insideColumn.Name = "defVLanCol";
				insideColumn.HeaderText = "Default VLAN";
				insideColumn.ValueType = typeof(VLanEntry);
				insideColumn.Width = 150;
				insideColumn.MinimumWidth = 120;
				dgvPorts.Columns.Add(insideColumn);	
			}
			{ //force all tags to default vlan
				var insideColumn = new DataGridViewCheckBoxColumn();
				insideColumn.DataPropertyName = "AllTagsToDef";
				insideColumn.Name = "allToDefCol";
				insideColumn.HeaderText = "Force all tags to default VLAN";
				insideColumn.ValueType = typeof(bool);
				insideColumn.Width = 200;
				insideColumn.MinimumWidth = 170;
				dgvPorts.Columns.Add(insideColumn);
			}
			
			//VLANs linked to port's grid
			dgvLinkedVLans.AutoGenerateColumns = false;
			// Read-only view whose source FillVLansLinkedToPort sets to the selected port's
			// LinkedVLans.
			dgvLinkedVLans.ReadOnly = true;
			{ //vlan's name
				var insideColumn = new DataGridViewTextBoxColumn();
				insideColumn.DataPropertyName = "Name";
				insideColumn.Name = "Name";
				insideColumn.HeaderText = "Name";
				insideColumn.ValueType = typeof(string);
				insideColumn.Width = 150;
				insideColumn.MinimumWidth = 120;
				insideColumn.DefaultCellStyle.BackColor = Color.LightGray;
				dgvLinkedVLans.Columns.Add(insideColumn);
			}
			{ //vlan's tag
				var insideColumn = new DataGridViewTextBoxColumn();
				insideColumn.DataPropertyName = "Tag";
				insideColumn.Name = "Tag";
				insideColumn.HeaderText = "Tag";
				insideColumn.ValueType = typeof(string);
				insideColumn.Width = 150;
				insideColumn.MinimumWidth = 100;
				insideColumn.DefaultCellStyle.BackColor = Color.LightGray;
				dgvLinkedVLans.Columns.Add(insideColumn);
			}
		}
		
		void dgvVLans_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// An empty name sets the error but does not return, so the duplicate check below still
			// runs, and the VLAN is not renamed. If the value is unchanged, the method returns before
			// the duplicate check.
			if(e.ColumnIndex == VLANNAMECOLIDX) {
				dgvVLans.Rows[e.RowIndex].ErrorText = String.Empty;
				var currentValue = (string)dgvVLans[e.ColumnIndex,e.RowIndex].Value;
				var enteredValue = (string)e.FormattedValue;
				if(enteredValue.Count() == 0)	{
					dgvVLans.Rows[e.RowIndex].ErrorText = Resources.msgMissingNameVLANField;
					e.Cancel = true;
				}
				if(currentValue == enteredValue) {
					return;
				}
				// Checked against vLanDefaults, so "None" and every other VLAN's name are refused;
				// the row's own name has already returned above.
				if(vLanDefaults.ContainsKey(enteredValue)) {
					dgvVLans.Rows[e.RowIndex].ErrorText = string.Format(Resources.msgName_0_AleradyExists, enteredValue);
					e.Cancel = true;
				}
				else if(!e.Cancel) {
					// Row r's VLAN is entry r + 1 in vLanDefaults, after "None", and is the same
					// object as vLanItems[r], so it is renamed before the grid commits; then the
					// key and every port's LinkedVLans key follow.
					vLanDefaults.BindingValues[e.RowIndex + 1].Name = enteredValue;
					vLanDefaults.ReplaceKey(e.RowIndex + 1, enteredValue);
					foreach (var port in portItems.BindingValues) {
						port.LinkedVLans.FindAndReplaceKey(currentValue, enteredValue);
					}
				}
			}
			else {
				// Tag column: e.g. "abc" fails parsing, and "5000" parses but lies outside
				// 1..4095. A tag equal to the current one returns before the duplicate scan, so
				// the scan never matches the row's own VLAN.
				var currentValue = Convert.ToInt32(dgvVLans[e.ColumnIndex,e.RowIndex].Value);
				int enteredValue;
				if(!int.TryParse(Convert.ToString(e.FormattedValue), out enteredValue)) {
					dgvVLans.Rows[e.RowIndex].ErrorText = Resources.msgInvalidTagValue;
					e.Cancel = true;
				}
				else {
					if(enteredValue < VLanPanel.TAGMIN || enteredValue > VLanPanel.TAGMAX) {
						dgvVLans.Rows[e.RowIndex].ErrorText = Resources.msgTagIsOutOfRange;
						e.Cancel = true;
					}
					if(currentValue == enteredValue) {
						return;
					}
					foreach (var item in vLanItems) {
						if(item.Tag == enteredValue) {
							dgvVLans.Rows[e.RowIndex].ErrorText = string.Format(Resources.msgTag_0_AlreadyExists, enteredValue);
							e.Cancel = true;
							break;
						}
					}
					if(!e.Cancel) {
						// Updates the shared VLanEntry's tag ahead of the grid commit; its Id
						// keeps the old value.
						vLanDefaults.BindingValues[e.RowIndex + 1].Tag = enteredValue;
					}
				}
			}
			// On the first error the user is asked whether to go back. Yes clears the error and
			// cancels the edit; No leaves e.Cancel set, so the cell stays in edit mode until the
			// value is corrected.
			if(dgvVLans.Rows[e.RowIndex].ErrorText != string.Empty && !showErrorQuestion) {
					showErrorQuestion = true;
					var dialogResult = MessageBox.Show(Resources.msgReturnPreviousValue, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (dialogResult == DialogResult.Yes) {
						dgvVLans.Rows[e.RowIndex].ErrorText = String.Empty;
						dgvVLans.CancelEdit();
						// Mono commits the entered value after this handler all the same, so the previous one is put back after it.
						var previous = dgvVLans[e.ColumnIndex, e.RowIndex].Value;
						BeginInvoke((MethodInvoker)delegate { dgvVLans[e.ColumnIndex, e.RowIndex].Value = previous; });
						e.Cancel = false;
					}
				} //user doesn't want to go back
		}
		
		void dgvVLans_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			showErrorQuestion = false; //error be exempted, user will then be prompt again on next error
		}
		
		/// <summary>
		/// Validates VLan settings.
		/// </summary>
		/// <returns>Validation result.</returns>
		public EErrorType ValidateConfiguration()
		{
			// A VLAN error stops the check before ports are looked at; otherwise the port result
			// is returned.
			var result = EErrorType.ok;
			result = ValidateVLans();
			if(result == EErrorType.error)
				return result;
			result = ValidatePorts();
			return result;
		}
		
		EErrorType ValidateVLans()
		{
			EErrorType result = EErrorType.ok;
			return result;
		}
		
		EErrorType ValidatePorts()
		{
			EErrorType result = EErrorType.ok;
			
			return result;
		}
		
		/// <summary>
		/// Setups new configuration.
		/// </summary>
		/// <param name="model">New configuration.</param>
		public void NewConfiguration(LogicModel model)
		{
			// With a null model both lists end up empty, port rows included, until a model is
			// loaded or AssignPortsByModel runs.
			portItems.Clear();
			Clear();
			if(model != null)
				LoadConfiguration(model);
		}
		
		/// <summary>
		/// Loads new configuration.
		/// </summary>
		/// <param name="model">New configuration values.</param>
		public void LoadConfiguration(LogicModel model)
		{
			// Re-enters itself on the UI thread, since it rebuilds bound lists.
			if(InvokeRequired) {
				MethodInvoker place = delegate() {
					LoadConfiguration(model);
				};
				Invoke(place);
			}
			else {
				Clear();
				logicModel = model;
				// Rebuilds port and trunk rows for the loaded device model and its bonding; this
				// reads logicModel, which is why it is set first.
				AssignPortsByModel(model.XmlLogicModel.Device.Model);
				//VLans
				foreach (var vlan in model.XmlLogicModel.Ethernet.VLANs.VLANList) {
					// A VLAN whose name is already used, by "None" or by an earlier VLAN, is
					// renamed by appending its id.
					VLanEntry xd;
					if(!vLanDefaults.ContainsKey(vlan.Name)) {
						xd = new VLanEntry(vlan);
					}
					else {
						xd = new VLanEntry(vlan, true);
					}
					// Each VLAN gets its own copies of every port row as membership details, all
					// NotMember until FillPortsTrunks applies the definition.
					try {
						foreach (var port in portItems.BindingValues) {
							xd.AddPort(new PortTrunkEntry(port));
						}
					} catch(Exception ex) {
						OnLogThrown(string.Format(Resources.msgLoadVlanFailed_0, ex.Message),
						            EErrorType.error, Navigation.Unspecified);
						// A failure ends the load here and keeps the VLANs read so far.
						return;
					}
					xd.FillPortsTrunks(logicModel);
					vLanItems.Add(xd);
					try {
						vLanDefaults.Add(xd.Name, xd);
					}
					catch(ArgumentException ex) {
						OnLogThrown(string.Format(Resources.msgLoadVlanFailed_0, ex.Message),
						            EErrorType.error, Navigation.Unspecified);
						return;
					}
					// Fills in the links the other way: every port row whose key matches a detail
					// with a membership state lists this VLAN.
					foreach (var item in xd.Details) {
						var port = item.Value;
						PortTrunkEntry xportx;
						if(portItems.TryGetValue(item.Key, out xportx) &&
						   port.TagState > EUntagTagKeepTag.NotMember) {
							xportx.AddVLan(xd);
						}
					}
					vLanIdx = xd.Tag;
				}
				//Ports
				{
					// Port settings are applied in two passes: the XML defaults go to every port
					// row, then each listed VlanPort overrides its own row. A port inside a trunk
					// maps to its trunk row, so in the second pass the last member read wins. The
					// default VLAN is looked up by Id and falls back to "None".
					var portsList = Rbsw024TypeId.GetSwitchType(deviceModel).Ports;
					var defs = model.XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults;
					foreach (Rbsw024TypeId.PortInfo port in portsList) {
						string id;
						if(logicModel.FindTrunkOf(port.Name)== null)
							id = port.Name.ToString();
						else {
							var trunk = logicModel.FindTrunkOf(port.Name);
							id = trunk.id;
						}
						
						if(portItems.ContainsKey(id)) {
							portItems[id].DropTag = defs.DropIncomingTagged;
							portItems[id].DropUntag = defs.DropIncomingUntagged;
							portItems[id].AllTagsToDef = defs.ForceDefaultVlanToIncoming;
							portItems[id].DefVLan = vLanDefaults.BindingValues[0];
							var defVLan = defs.DefaultVLAN.Item as VLANLink;
							if(defVLan != null) {
								var vLan = FindVLanByTag(defVLan.id);
								portItems[id].DefVLan = vLan;
							}
						}
					}
					
					foreach (var port in model.XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPort) {
						string id;
						if(logicModel.FindTrunkOf(port.id)== null)
							id = port.id.ToString();
						else {
							var trunk = logicModel.FindTrunkOf(port.id);
							id = trunk.id;
						}
						
						if(portItems.ContainsKey(id)) {
							portItems[id].DropTag = port.DropIncomingTagged;
							portItems[id].DropUntag = port.DropIncomingUntagged;
							portItems[id].AllTagsToDef = port.ForceDefaultVlanToIncoming;
							portItems[id].DefVLan = vLanDefaults.BindingValues[0];
							var defVLan = port.DefaultVLAN.Item as VLANLink;
							if(defVLan != null) {
								var vLan = FindVLanByTag(defVLan.id);
								portItems[id].DefVLan = vLan;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Matches the Id text, e.g. "-1" finds "None"; an Id with no match also yields "None" at
		/// index 0.
		/// </summary>
		VLanEntry FindVLanByTag(string id)
		{
			foreach(var vlan in vLanDefaults.BindingValues) {
				if(vlan.Id == id)
					return vlan;
			}
			return vLanDefaults.BindingValues[0];
		}
		
		/// <summary>
		/// Assigns proper ports by device model.
		/// </summary>
		/// <param name="deviceModel">Device model.</param>
		public void AssignPortsByModel(deviceSectionModel deviceModel)
		{
			// Clearing first drops the VLANs and links that refer to the old rows.
			portItems.Clear();
			Clear();
			this.deviceModel = deviceModel;
			var portsList = Rbsw024TypeId.GetSwitchType(deviceModel).Ports;
			
			// Trunk rows come first, then each port that belongs to no trunk, every row with
			// "None" as its default; this is the row order of the port grid. Reads logicModel, so
			// it must be set before the call.
			if(logicModel.XmlLogicModel.Ethernet.Bonding.enabled) {
				foreach (TrunkDefinition trunk in logicModel.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList) {
					var xportx = new PortTrunkEntry(trunk.Name, trunk.id, false, false, null, false);
					xportx.DefVLan = vLanDefaults.BindingValues[0];
					portItems.Add(xportx.Id, xportx);
				}
			}
			foreach (Rbsw024TypeId.PortInfo port in portsList) {
				if(logicModel.FindTrunkOf(port.Name) == null) 	{
					var xportx = new PortTrunkEntry(port.Name.ToString(), port.Name.ToString(), false, false, null, false);
					xportx.DefVLan = vLanDefaults.BindingValues[0];
					portItems.Add(xportx.Id, xportx);
				}
			}
		}
		
		/// <summary>
		/// Adds the VLAN's own detail objects, not copies, so membership edits land in the VLAN;
		/// the caller clears detailItems first, and a null entry leaves the grid empty.
		/// </summary>
		void FillDetails(VLanEntry vLanEntry)
		{
			if(vLanEntry != null) {
				gbDetails.Text = string.Format(Resources.txtGbDetails_0, vLanEntry.Name);
				foreach (var item in vLanEntry.Details.BindingValues) {
					detailItems.Add(item);
				}
			}
		}
		
		void FillVLansLinkedToPort(PortTrunkEntry portEntry)
		{
			// Binds the read-only grid to the port's own LinkedVLans list, not a copy.
			dgvLinkedVLans.DataSource = portEntry.LinkedVLans.BindingValues;
		}
		
		/// <summary>
		/// Saves current configuration.
		/// </summary>
		/// <param name="model">Destination for new configuration.</param>
		public void SaveConfiguration(ref LogicModel model)
		{
			//VLans
			if(vLanItems.Count > 0) {
				// With no VLANs, the model's VLAN list is left as it was.
				model.XmlLogicModel.Ethernet.VLANs.VLANList = new VLANDefinition[vLanItems.Count];
				for (int index = 0; index < vLanItems.Count; index++) {
					model.XmlLogicModel.Ethernet.VLANs.VLANList[index] = vLanItems[index]
						.ConvertToVLANDefinition(portItems, logicModel);
				}
			}
			//ports
			List<PortTrunkEntry> allPortsList =new List<PortTrunkEntry>();
			// Expands rows to ports: a row with a non-null PortsOfTrunk list is a trunk and gives
			// one entry per member carrying the trunk's settings; any other row is copied as it
			// is.
			for (int i = 0; i < portItems.Count(); i++) {
				var portList = logicModel.PortsOfTrunk(portItems[i].Value.Id);
				if(portList != null) { //port is one of trunk's member
					foreach (var portName in portList) {
						var port = new PortTrunkEntry(portName.ToString(), portName.ToString(),
						                              portItems[i].Value.DropTag,
						                              portItems[i].Value.DropUntag,
						                              portItems[i].Value.DefVLan,
						                              portItems[i].Value.AllTagsToDef);
						allPortsList.Add(port);
					}
				}
				else {
					var port = new PortTrunkEntry(portItems[i].Value);
					allPortsList.Add(port);
				}
			}
			// Groups ports by their four settings and sorts the groups by size, largest first.
			// E.g. with 24 ports, where 20 share one setting and 4 drop tagged frames, the 20
			// become VlanPortDefaults and only the 4 are written as VlanPort entries.
			// OrderByDescending is stable, so among groups of equal size the one met first wins.
			var orderedByCountGroup = from element in allPortsList
				group element by new {UT = element.DropUntag, T = element. DropTag,
			 							I = element.DefVLan.Id, A = element.AllTagsToDef}
				into groupItem
				select new { DropUntag = groupItem.Key.UT, DropTag = groupItem.Key.T,
			 				Id = groupItem.Key.I, AllTagsToDef = groupItem.Key.A,
				Items = (from element in groupItem select new { Name = element.Name }).ToList() };
			orderedByCountGroup = orderedByCountGroup.OrderByDescending(x => x.Items.Count );
			
			int j = 0;
			List<VLANsEthSecVLANPortConfigurationVlanPort> portConf = new List<VLANsEthSecVLANPortConfigurationVlanPort>();
			foreach (var item in orderedByCountGroup) {
				// The first group only sets the defaults and writes no port entries; this assumes
				// VlanPortDefaults and its DefaultVLAN already exist in the model.
				if(j == 0) {
					model.XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DropIncomingTagged = item.DropTag;
					model.XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DropIncomingUntagged = item.DropUntag;
					// "-1" is the Id of the "None" entry, written as a bare object instead of a
					// link.
					if(item.Id == "-1") {
						model.XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DefaultVLAN.Item = new object();
					}
					else {
						var xVLanLink = new VLANLink();
						xVLanLink.id = item.Id;
						model.XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DefaultVLAN.Item = xVLanLink;
					}
					model.XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.ForceDefaultVlanToIncoming = item.AllTagsToDef;
				}
				else {
					foreach (var port in item.Items) {
						var xPort = new VLANsEthSecVLANPortConfigurationVlanPort();
						xPort.DropIncomingTagged = item.DropTag;
						xPort.DropIncomingUntagged = item.DropUntag;
						xPort.DefaultVLAN = new VLANsEthSecVLANPortConfigurationVlanPortDefaultsDefaultVLAN();
						xPort.ForceDefaultVlanToIncoming = item.AllTagsToDef;
						if(item.Id == "-1") {
							xPort.DefaultVLAN.Item = new object();
						}
						else {
							var xVLanLink = new VLANLink();
							xVLanLink.id = item.Id;
							xPort.DefaultVLAN.Item = xVLanLink;
						}
						// The port id is set only for names that are PortName members.
						if(Enum.IsDefined(typeof(PortName), port.Name)) {
							xPort.id = (PortName)Enum.Parse(typeof(PortName), port.Name);
						}
						portConf.Add(xPort);
					}
				}
				j++;
			}
			// Replaces the whole port list, so ports from an earlier save that now match the
			// defaults are dropped.
			model.XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPort = portConf.ToArray();
		}
		
		/// <summary>
		/// Clears VLAN settings
		/// </summary>
		public void Clear()
		{
			// Moves itself onto the UI thread, as LoadConfiguration does.
			if(InvokeRequired) {
				MethodInvoker place = delegate() {
					Clear();
				};
				Invoke(place);
			}
			else {
				vLanItems.Clear();
				// Everything after index 0 is removed, so "None" survives; port rows stay but lose
				// their links.
				while(vLanDefaults.BindingValues.Count > 1) {
					vLanDefaults.RemoveAt(vLanDefaults.BindingValues.Count - 1);
				}
				foreach (var port in portItems.BindingValues) {
					port.LinkedVLans.Clear();
				}
			}
		}
		#endregion
		#region Event handlers
		void slbVLan_Click(object sender, EventArgs e)
		{
			// The two labels act as tab headers for the tab control.
			vLanTabControl.SelectedTab = tabVlan;
		}
		
		void slbPorts_Click(object sender, EventArgs e)
		{
			vLanTabControl.SelectedTab = tabPorts;
		}
		
		/// <summary>
		/// Picks a number for the new VLAN. It starts one past vLanIdx (from 0 when at most one
		/// VLAN exists, and back at 0 past TAGMAX), then steps up while the generated name is in
		/// vLanDefaults or a VLAN already has that tag or Id. E.g. with VLAN1 and VLAN2 tagged 1
		/// and 2 and vLanIdx at 2, the result is VLAN3 with tag and Id 3.
		/// </summary>
		void btnAddVLan_Click(object sender, EventArgs e)
		{
			//Get free number for VLAN
			new VLANDefinition();
			if(vLanItems.Count <= 1) {
				vLanIdx = 0;
			}
			vLanIdx++;
			if(vLanIdx > TAGMAX) {
				vLanIdx = 0;
			}
			bool free = false;
			while (!free) {
				free = true;
				if(vLanDefaults.ContainsKey(string.Format(VLANNAMEFORMATX, vLanIdx))) {
					free = false;
					vLanIdx++;
				}
				else {
					foreach (var vlan in vLanItems) {
						if(vlan.Tag == vLanIdx || vlan.Id == vLanIdx.ToString()) {
							free = false;
							vLanIdx++;
							break;
						}
					}
				}
			}
			var xVLanDef = new VLanEntry(string.Format(VLANNAMEFORMATX, vLanIdx), vLanIdx);
			// The new VLAN gets copies of all port rows, none of them members, and joins both
			// lists; an ArgumentException from these adds is logged, and ConfigurationChanged is
			// raised either way.
			try {
				foreach (var port in portItems.BindingValues) {
					xVLanDef.AddPort(new PortTrunkEntry(port));
				}
				vLanItems.Add(xVLanDef);
				vLanDefaults.Add(xVLanDef.Name, xVLanDef);
			}
			catch (ArgumentException Ax) {
				OnLogThrown(Ax.Message,
				            EErrorType.error, Navigation.Unspecified);
			}
			OnConfigurationChanged();
		}
		
		void btnRemoveVLan_Click(object sender, EventArgs e)
		{
			if(dgvVLans.CurrentRow != null) {
				// At least one VLAN always remains. The removed VLAN is also dropped from every
				// port's LinkedVLans, matched by name, and a port whose default it was goes back to
				// "None".
				if(vLanItems.Count > 1) {
					// The current row index is also the index into vLanItems; in vLanDefaults the
					// VLAN is matched by its name.
					var vlanToDelete = vLanItems[dgvVLans.CurrentRow.Index];
					vLanItems.RemoveAt(dgvVLans.CurrentRow.Index);
					vLanDefaults.Remove(vlanToDelete.Name);
					foreach (var item in portItems.BindingValues) {
						if(item.DefVLan == vlanToDelete) {
							item.DefVLan = vLanDefaults.BindingValues[0];
						}
						if(item.LinkedVLans.ContainsKey(vlanToDelete.Name)) {
							item.LinkedVLans.Remove(vlanToDelete.Name);
						}
					}
				}
				else {
					MessageBox.Show(Resources.msgOneVLANDefault,
				                    Application.ProductName, 
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Warning);
				}
			}
			// Raised even when nothing was removed.
			OnConfigurationChanged();
		}
		
		void dgvPorts_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// For the default-VLAN combo, the choices are cut down to "None" plus the VLANs the
			// port is linked to, and the item chosen before is selected again.
			var comboBox = e.Control as ComboBox;
			if (comboBox != null && dgvPorts.CurrentRow != null) {
				var entry = comboBox.SelectedItem;
				if(portItems.BindingValues.Count > 0) {
					var portEntry = portItems.BindingValues[dgvPorts.CurrentRow.Index];
					var binding = new BindingStringList<VLanEntry>();
					binding.Add(NONEDEFVLANNAME, new VLanEntry(NONEDEFVLANNAME, NONEDEFVLANTAG));
					binding.AddRange(portEntry.LinkedVLans);
					comboBox.DataSource = binding;
					comboBox.SelectedItem = entry;
					// Mono's combo commits only when the cell is left, and then cannot make a VLanEntry of
					// the chosen text: under Mono the choice is taken as the user makes it.
					comboBox.SelectionChangeCommitted -= defVLanCombo_SelectionChangeCommitted;
					if(Type.GetType("Mono.Runtime") != null)
						comboBox.SelectionChangeCommitted += defVLanCombo_SelectionChangeCommitted;
				}
			}
		}
		
		void defVLanCombo_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Writes the chosen VLanEntry straight into the port row, then cancels the grid edit
			// so the cell text is not parsed back.
			portItems.BindingValues[dgvPorts.CurrentRow.Index].DefVLan = (VLanEntry)((ComboBox)sender).SelectedItem;
			dgvPorts.CancelEdit();
			OnConfigurationChanged();
		}
		
		void dgvVLans_SelectionChanged(object sender, EventArgs e)
		{
			// Details grid and title reset before they are filled for the new current VLAN.
			detailItems.Clear();
			gbDetails.Text = "Details";
			// Under Mono the removed row is still current while the selection changes.
			if(dgvVLans.CurrentRow != null && dgvVLans.CurrentRow.Index < vLanItems.Count) {
				var vLanEntry = vLanItems[dgvVLans.CurrentRow.Index];
				FillDetails(vLanEntry);
			}
		}
		void dgvPorts_SelectionChanged(object sender, EventArgs e)
		{
			// Unbinds first, so no port's list stays shown when no row is current.
			dgvLinkedVLans.DataSource = null;
			if(dgvPorts.CurrentRow != null && portItems.BindingValues.Count > 0) {
				var portEntry = portItems.BindingValues[dgvPorts.CurrentRow.Index];
				FillVLansLinkedToPort(portEntry);
			}
		}
		
		void dgvPorts_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Index 3 is the default-VLAN column as Setup adds it; an ArgumentException here
			// resets the cell to "None". Because the event is handled, the grid does not show its
			// default error dialog for this grid's other errors either.
			if(e.ColumnIndex == 3 /*Default VLAN*/) {
				var ex = e.Exception as ArgumentException;
				if(ex != null) {
					dgvPorts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = vLanDefaults.BindingValues[0];;
				}
			}
		}
		
		void dgvDetails_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Column 1 is the membership column. The edited row index is used as an index into
			// portItems, which relies on detail rows lining up with port rows. Any membership adds
			// the selected VLAN to the port's links; NotMember removes it and resets a default
			// that pointed to it to "None".
			if(e.ColumnIndex == 1 && dgvVLans.CurrentRow != null) {
				var vLanEntry = vLanItems[dgvVLans.CurrentRow.Index];
				var portEntry = portItems.BindingValues[e.RowIndex];
				var value = (int)dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
				if(value > 0) {
					portEntry.AddVLan(vLanEntry);
				}
				else {
					if(portEntry.DefVLan == vLanEntry) {
						portEntry.DefVLan = vLanDefaults.BindingValues[0];
					}
					portEntry.RemoveVLan(vLanEntry);
				}
			}
			// Under Mono EndEdit commits the value again and raises this event once more.
			if(!endingDetailsEdit) {
				endingDetailsEdit = true;
				dgvDetails.EndEdit();
				endingDetailsEdit = false;
			}
		}
		#endregion
		#region IPanel implementation
		/// <summary>
		/// Goes to selected tab page.
		/// </summary>
		/// <param name="tabPage">Tab page.</param>
		public void GotoPage(string tabPage)
		{
			// Moves itself onto the UI thread, as LoadConfiguration does.
			if(InvokeRequired) {
				MethodInvoker place = delegate() {
					GotoPage(tabPage);
				};
				Invoke(place);
			}
			else {
				// Pages are matched by control name ("tabVlan" or "tabPorts"), and PerformClick
				// goes through the same label handlers as a mouse click; any other name does
				// nothing.
				if(tabPage == tabVlan.Name) {
					slbVLan.PerformClick();
				}
				else if(tabPage == tabPorts.Name) {
					slbPorts.PerformClick();
				}
			}
		}
		#endregion
		
		void dgvDetails_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// Commits a combo choice at once, so CellValueChanged, and with it the port links,
			// follows each choice instead of waiting for the cell to be left.
			if (dgvDetails.IsCurrentCellDirty) {
				dgvDetails.CommitEdit(DataGridViewDataErrorContexts.Commit);
				OnConfigurationChanged();
			}
		}
		
		void dgvVLans_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// Only raises the change; the text is committed and checked through CellValidating
			// when the cell is left.
			if(dgvVLans.IsCurrentCellInEditMode) {
				OnConfigurationChanged();
			}
		}
		
		void dgvPorts_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// Commits at once, so a checkbox or combo change reaches the bound port row
			// immediately.
			if (dgvPorts.IsCurrentCellDirty) {
				dgvPorts.CommitEdit(DataGridViewDataErrorContexts.Commit);
				OnConfigurationChanged();
			}
		}
		
		void dgvLinkedVLans_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if(dgvLinkedVLans.IsCurrentCellDirty) {
				dgvLinkedVLans.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}
	}
}
