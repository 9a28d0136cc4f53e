/*
 * Runs the main window on its own STA thread and drives its real pages through the same controls,
 * menus and grids a user touches, then checks the saved XML files or the error log. WithForm must
 * wrap every test body, because controls are touched only on the thread that created them and
 * exceptions there are carried back to the test thread. Answer answers modal dialogs from a timer
 * on that thread while an action blocks in the dialog's message loop. Models with deliberate
 * errors are serialized straight to temp files, opened through OpenConfiguration, and saved
 * results are read back with LogicModel.LoadFromFile for assertions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;
using Zalrator.ESWConfig;
using Zalrator.ESWConfig.Controls;
using Zalrator.ESWConfig.Properties;
using Zalrator.RBSW024;

namespace ESWConfig.Tests
{
    /// <summary>
    /// Drives the main window and its real pages on an STA thread under Xvfb, as a user would.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Builds, shows and disposes the form entirely on a new thread and blocks the caller until
        /// body finishes; DoEvents lets pending load and layout messages run before body starts.
        /// </summary>
        internal static void WithForm(Action<MainForm> body)
        {
            // Written on the UI thread and read only after Join, so the caller sees the exception
            // the body threw.
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (var form = new MainForm())
                    {
                        form.Show();
                        Application.DoEvents();
                        body(form);
                    }
                }
                catch (Exception e) { error = e; }
            });
            // Windows Forms needs a single-threaded apartment, and the apartment state has to be
            // set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // The original exception is kept as the inner exception, so the failing assertion from
            // the UI thread still shows in the test report.
            if (error != null) throw new Exception("UI thread", error);
        }

        /// <summary>
        /// Runs action and answers every dialog it opens (after inspect has seen it); returns the
        /// dialogs' captions.
        /// </summary>
        static List<string> Answer(DialogResult answer, Action action, Action<Form> inspect = null)
        {
            // Each dialog is answered and recorded once, in the order it was found, even if it
            // stays in OpenForms for a few more ticks.
            var seen = new List<Form>();
            // A Windows Forms timer ticks on this thread's message loop, so it fires while the
            // dialog's own modal loop runs inside action, checking every 50 ms.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The main form is not modal, so only dialogs match; ToList takes a snapshot
                // because closing a dialog changes OpenForms during the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !seen.Contains(f)).ToList())
                {
                    seen.Add(dialog);
                    if (inspect != null) inspect(dialog);
                    // Setting DialogResult on a modal form closes it and makes its ShowDialog
                    // return this value to the code under test.
                    dialog.DialogResult = answer;
                }
            };
            timer.Start();
            // The timer stops even when action throws, so it cannot answer dialogs of a later
            // step.
            try { action(); } finally { timer.Stop(); }
            // An empty list means action opened no dialog; tests use Assert.Single to require
            // exactly one.
            return seen.Select(f => f.Text).ToList();
        }

        internal static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all nested children; Single throws when the name is missing or appears
            // twice, so a renamed control fails the test at once.
            return (T)root.Controls.Find(name, true).Single();
        }

        static DataGridView Grid(Control form, string panel, string grid)
        {
            // The panel scopes the search because a grid name such as dgvPorts is used both in
            // trunkingPanel and in vLanPanel.
            return Find<DataGridView>(Find<Control>(form, panel), grid);
        }

        static void Click(MainForm form, string item)
        {
            // Looks only one level under each top-level menu, and Single requires exactly one item
            // with that name.
            form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(m => m.Name == item).PerformClick();
        }

        internal static void ShowPage(MainForm form, string label)
        {
            // Navigation labels live in tlpNavigation; DoEvents lets the page switch finish before
            // the test touches the new page.
            Find<SelectionLabel>(Find<Control>(form, "tlpNavigation"), label).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Picks an item as the user does, which raises SelectionChangeCommitted.
        /// </summary>
        internal static void Pick(ComboBox box, string text)
        {
            // IndexOf gives -1 for an unknown text, which clears the selection instead of failing.
            // Setting SelectedIndex does not raise SelectionChangeCommitted, so the protected
            // raiser is called through reflection.
            box.SelectedIndex = box.Items.Cast<object>().Select(x => x.ToString()).ToList().IndexOf(text);
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        static void SetCell(DataGridView grid, int row, int column, object value)
        {
            // The indexer takes the column first; DoEvents lets the grid's value-changed handlers
            // run before the next step.
            grid[column, row].Value = value;
            Application.DoEvents();
        }

        static int Row(DataGridView grid, string name)
        {
            // Column 0 holds the row's label, such as a port name or a VLAN name.
            return grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == name).Index;
        }

        static void AddTrunk(MainForm form, params string[] ports)
        {
            // Needs bonding already enabled; the new trunk is appended as the last row.
            ShowPage(form, "slbTrunking");
            Find<Button>(form, "btnAddTrunkGroups").PerformClick();
            var trunks = Find<DataGridView>(form, "dgvTrunks");
            // Making the new trunk current loads its members into dgvPorts, whose column 1 is the
            // membership checkbox.
            trunks.CurrentCell = trunks[0, trunks.RowCount - 1];
            var members = Grid(form, "trunkingPanel", "dgvPorts");
            foreach (string port in ports)
                SetCell(members, Row(members, port), 1, true);
        }

        static string TempFile()
        {
            // GetRandomFileName already carries an extension, so names look like
            // "abcd1234.xyz.xml".
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
        }

        /// <summary>
        /// Writes a model as it is, errors included (LogicModel.SaveToFile refuses those).
        /// </summary>
        static string Write(LogicModel model)
        {
            string file = TempFile();
            // Serializes XmlLogicModel as it is, skipping the checks that save runs.
            using (var stream = File.Create(file))
                new XmlSerializer(typeof(ZALRATORDeviceConfiguration)).Serialize(stream, model.XmlLogicModel);
            return file;
        }

        static TrunkDefinition Trunk(string id, params PortName[] ports)
        {
            // Trunk("1", X1) yields id "1", Name "Trunk1" and one PortLink for X1.
            return new TrunkDefinition { id = id, Name = "Trunk" + id, Ports = ports.Select(p => new PortLink { id = p }).ToArray() };
        }

        static LogicModel Load(string file)
        {
            var model = new LogicModel();
            // Both message callbacks discard what they receive.
            model.LoadFromFile(file, (string m) => { }, (string m) => { });
            return model;
        }

        internal static List<ListViewItem> Log(MainForm form)
        {
            // Column 1 of each item holds the message text and ImageIndex its severity.
            return Find<ListView>(form, "lvErrorList").Items.Cast<ListViewItem>().ToList();
        }

        static void DoubleClick(MainForm form, string message)
        {
            var list = Find<ListView>(form, "lvErrorList");
            // Selects the first entry whose text contains message, so a partial message is enough.
            list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text.Contains(message)).Selected = true;
            // Raises DoubleClick through the protected OnDoubleClick, which needs no mouse input.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        static string SelectedPage(MainForm form)
        {
            // Tab names identify the page the log or navigation switched to.
            return Find<TabControl>(form, "tcMain").SelectedTab.Name;
        }

        [Fact]
        public void NewHandsAFreshModelToEveryPage()
        {
            // Changes three pages first, so each assertion shows that New reset that page.
            WithForm(form =>
            {
                Find<TextBox>(form, "tbAuthor").Text = "Me";
                Find<CheckBox>(form, "chbVLans").Checked = true;
                ShowPage(form, "slbVLan");
                Find<Button>(form, "btnAddVLan").PerformClick();

                Click(form, "tsmiNew");

                Assert.Equal("Author", Find<TextBox>(form, "tbAuthor").Text);
                Assert.False(Find<CheckBox>(form, "chbVLans").Checked);
                // One VLAN row is what a fresh model shows; the one added above must be gone.
                Assert.Equal(1, Find<DataGridView>(form, "dgvVLans").RowCount);
                Assert.Equal(Resources.applicationTitleFormatEmpty, form.Text);
            });
        }

        [Fact]
        public void SaveWritesEveryPageAndOpenShowsItAgain()
        {
            string saved = TempFile(), again = TempFile();
            WithForm(form =>
            {
                // Picking the device model first gives the port set (up to X13) used below.
                Pick(Find<ComboBox>(form, "cbDeficeModel"), "RB-SW0B0/CR1");
                Find<TextBox>(form, "tbAuthor").Text = "Tester";

                Find<CheckBox>(form, "chbVLans").Checked = true;
                ShowPage(form, "slbVLan");
                Find<Button>(form, "btnAddVLan").PerformClick();
                var vlans = Find<DataGridView>(form, "dgvVLans");
                // Row 1 is the VLAN just added; selecting it fills dgvDetails with its ports.
                vlans.CurrentCell = vlans[0, 1];
                var details = Find<DataGridView>(form, "dgvDetails");
                SetCell(details, Row(details, "X4"), 1, VLanPanel.EUntagTagKeepTag.Tag);

                // Enabling bonding asks for confirmation, answered Yes.
                Answer(DialogResult.Yes, () => Find<CheckBox>(form, "chbBonding").Checked = true);
                AddTrunk(form, "X2", "X3");

                Find<CheckBox>(form, "chbMirroring").Checked = true;
                ShowPage(form, "slbMirroring");
                var watch = Find<DataGridView>(form, "dgvMonitorWatchInOut");
                SetCell(watch, Row(watch, "X5"), 1, true);

                Find<CheckBox>(form, "chbQualityOfService").Checked = true;
                var qos = Find<DataGridView>(form, "dgvQualityOfService");
                SetCell(qos, Row(qos, "X6"), 1, QoSEthSecPortDefaultsPriorityMethod.FrameTag);

                Find<CheckBox>(form, "chbPortControl").Checked = true;
                var control = Find<DataGridView>(form, "dgvPortControl");
                SetCell(control, Row(control, "X11"), 1, "FullDuplex100Mbps");

                Find<CheckBox>(form, "chbFiltering").Checked = true;
                ShowPage(form, "slbFiltering");
                Answer(DialogResult.OK, () => Find<Button>(form, "btnInsertMulticastIPAddress").PerformClick(), dialog =>
                {
                    Find<TestAsimp.IPEditBox>(dialog, "ipEditBox").Text = "239.1.2.3";
                    Find<Button>(dialog, "btnOk").PerformClick();
                });
                var macs = Find<DataGridView>(form, "dgvDestinationMacAddress");
                // Selecting the new MAC rule shows its target ports in dgvTargetPorts.
                macs.CurrentCell = macs[0, 0];
                var targets = Find<DataGridView>(form, "dgvTargetPorts");
                SetCell(targets, Row(targets, "X12"), 1, true);
                var output = Find<DataGridView>(form, "dgvPortOutputFilter");
                SetCell(output, Row(output, "X13"), 1, true);

                // Ports in no VLAN only warn, and the user saves anyway.
                Assert.Equal(new[] { Resources.msgConfigurationWarning }, Answer(DialogResult.Yes, () => Assert.True(form.SaveConfiguration(saved))));
                // After a successful save the title names the saved file.
                Assert.Equal(string.Format(Resources.applicationTitleFormat, Path.GetFileName(saved)), form.Text);
                // New, then Open, must rebuild every page from the file, so the second save can be
                // compared with the first.
                Click(form, "tsmiNew");
                form.OpenConfiguration(saved);
                Answer(DialogResult.Yes, () => Assert.True(form.SaveConfiguration(again)));
            });

            // Reads the file outside the form so the values are checked as stored, not as shown.
            var model = Load(saved).XmlLogicModel;
            Assert.Equal(deviceSectionModel.RBSW0B0CR1, model.Device.Model);
            Assert.Equal("Tester", model.ConfigurationInfo.Author);
            Assert.Equal(2, model.Ethernet.VLANs.VLANList.Length);
            Assert.Equal(PortName.X4, ((PortLink)model.Ethernet.VLANs.VLANList[1].TagPorts.Items.Single()).id);
            Assert.True(model.Ethernet.Bonding.enabled);
            Assert.Equal(new[] { PortName.X2, PortName.X3 }, model.Ethernet.Bonding.TrunkGroupsList.Single().Ports.Select(p => p.id).ToArray());
            Assert.Equal(PortName.X5, ((PortLink)model.Ethernet.Mirroring.WatchInbound.Items.Single()).id);
            Assert.Equal(PortName.X6, ((PortLink)model.Ethernet.QualityOfService.QoSRule.Single().AffectedPorts.Items.Single()).id);
            Assert.Equal("FullDuplex100Mbps", model.Ethernet.PortControl.PortCtlRule.Single().LinkConfiguration);
            Assert.Equal("01:00:5e:01:02:03", model.Ethernet.Filtering.StaticSwitching.Single().DestinationMACAddress);
            Assert.Contains(model.Ethernet.Filtering.PortOutputFiltering, r => r.FilterUnicasts && r.AffectedPorts.Items.OfType<PortLink>().Single().id == PortName.X13);
            Assert.True(model.Ethernet.Filtering.enabled);
            // Opened and saved again, the file holds the same values (a list may come in another order).
            Func<string, IEnumerable<string>> lines = file => File.ReadAllLines(file).Where(l => !l.Contains("LastChange")).OrderBy(l => l);
            // LastChange lines are dropped because that value changes between the two saves;
            // sorting hides list order.
            Assert.Equal(lines(saved), lines(again));
        }

        [Fact]
        public void ValidateListsTheErrorsAndSavingIsRefused()
        {
            // An empty author and X2 in two trunks give two errors that the form must report.
            var model = new LogicModel();
            model.XmlLogicModel.ConfigurationInfo.Author = "";
            model.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList = new[] { Trunk("1", PortName.X1, PortName.X2), Trunk("2", PortName.X2, PortName.X3) };
            string file = Write(model), target = TempFile();
            WithForm(form =>
            {
                form.OpenConfiguration(file);

                // Validate opens one error box and fills the log.
                Assert.Equal(new[] { Resources.msgConfigurationError }, Answer(DialogResult.OK, () => Click(form, "tsmiValidate")));
                Assert.Contains(Log(form), i => i.SubItems[1].Text.Contains("more than one trunk") && i.ImageIndex == (int)EErrorType.error);
                Assert.Contains(Log(form), i => i.SubItems[1].Text == Resources.msgMissingAuthorField);

                ShowPage(form, "slbDevice");
                // The log entry navigates to tabProject even while the device page is shown.
                DoubleClick(form, Resources.msgMissingAuthorField);
                Assert.Equal("tabProject", SelectedPage(form));

                // Saving runs the same checks, shows the error box, returns false and writes no
                // file.
                Assert.Equal(new[] { Resources.msgConfigurationError }, Answer(DialogResult.OK, () => Assert.False(form.SaveConfiguration(target))));
                Assert.Contains(Log(form), i => i.SubItems[1].Text.Contains("more than one trunk"));
            });
            Assert.False(File.Exists(target));
        }

        [Fact]
        public void LogNavigationOpensTheSubPageOrTellsThePageIsOff()
        {
            // VLANs and filtering are on, bonding stays off; the model holds duplicate static MAC
            // rules, ports in no VLAN, and X1 in two trunks.
            var model = new LogicModel();
            model.XmlLogicModel.Ethernet.VLANs.enabled = true;
            model.XmlLogicModel.Ethernet.Filtering.enabled = true;
            model.XmlLogicModel.Ethernet.Filtering.StaticSwitching = new[]
            {
                new FilterEthSecStaticSwitchRule { DestinationMACAddress = "01:00:5e:00:00:01", TargetPorts = new PortTrunkList { Items = new object[0] } },
                new FilterEthSecStaticSwitchRule { DestinationMACAddress = "01:00:5e:00:00:01", TargetPorts = new PortTrunkList { Items = new object[0] } }
            };
            model.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList = new[] { Trunk("1", PortName.X1), Trunk("2", PortName.X1) };
            string file = Write(model);
            WithForm(form =>
            {
                form.OpenConfiguration(file);

                // Each entry opens the main page and its sub-tab for the rule behind the message.
                DoubleClick(form, "Multiple rules for MAC address");
                Assert.Equal("tabFiltering", SelectedPage(form));
                Assert.Equal("tabMacRules", Find<TabControl>(form, "filteringTabControl").SelectedTab.Name);
                DoubleClick(form, "The port is not member of any VLAN");
                Assert.Equal("tabVLan", SelectedPage(form));
                Assert.Equal("tabPorts", Find<TabControl>(form, "vLanTabControl").SelectedTab.Name);

                // Bonding is off, so its page cannot be shown.
                Assert.Single(Answer(DialogResult.OK, () => DoubleClick(form, "more than one trunk")));
                // The refused navigation leaves the previous page selected.
                Assert.Equal("tabVLan", SelectedPage(form));
            });
        }

        [Fact]
        public void ModelChangeAsksAndDropsThePortsTheNewModelLacks()
        {
            string file = TempFile();
            WithForm(form =>
            {
                var models = Find<ComboBox>(form, "cbDeficeModel");
                // The first model has X11; the model picked below does not.
                Pick(models, "RB-SW0B0/CR1");
                Find<CheckBox>(form, "chbVLans").Checked = true;
                ShowPage(form, "slbVLan");
                Find<Button>(form, "btnAddVLan").PerformClick();
                var vlans = Find<DataGridView>(form, "dgvVLans");
                vlans.CurrentCell = vlans[0, 1];
                var details = Find<DataGridView>(form, "dgvDetails");
                SetCell(details, Row(details, "X1"), 1, VLanPanel.EUntagTagKeepTag.Tag);
                SetCell(details, Row(details, "X11"), 1, VLanPanel.EUntagTagKeepTag.Tag);

                // One question is asked before the model changes, answered Yes.
                Assert.Single(Answer(DialogResult.Yes, () => Pick(models, "RB-SW024/CM1")));

                // Reselecting the VLAN reloads dgvDetails with the new model's six ports.
                vlans.CurrentCell = vlans[0, 1];
                Assert.Equal(6, details.RowCount);
                Answer(DialogResult.Yes, () => Assert.True(form.SaveConfiguration(file)));
            });
            var model = Load(file).XmlLogicModel;
            Assert.Equal(deviceSectionModel.RBSW024CM1, model.Device.Model);
            // X11 was dropped with the model change, so only X1 stays tagged.
            Assert.Equal(new object[] { PortName.X1 }, model.Ethernet.VLANs.VLANList[1].TagPorts.Items.Select(p => (object)((PortLink)p).id).ToArray());
        }

        [Fact]
        public void DefaultVlanChosenInThePortsGridIsKept()
        {
            string file = Write(SampleConfiguration.Build()), saved = TempFile();
            WithForm(form =>
            {
                form.OpenConfiguration(file);
                ShowPage(form, "slbVLan");
                // slbPorts opens the per-port sub-page of the VLAN page.
                Find<SelectionLabel>(form, "slbPorts").PerformClick();
                var ports = Grid(form, "vLanPanel", "dgvPorts");
                // The grid opens the combo on entering the cell; the user picks "Default" and leaves the row.
                ports.CurrentCell = ports[3, Row(ports, "X3")];
                Application.DoEvents();
                // While the cell is edited, EditingControl is the combo box the grid opened.
                Pick((ComboBox)ports.EditingControl, "Default");
                Application.DoEvents();
                // Leaving the row commits the choice; the next assertion checks it was accepted
                // and the cursor moved.
                ports.CurrentCell = ports[0, Row(ports, "X1")];
                Application.DoEvents();

                Assert.Equal(Row(ports, "X1"), ports.CurrentCell.RowIndex);
                Assert.Equal("Default", ports[3, Row(ports, "X3")].FormattedValue);
                Answer(DialogResult.Yes, () => Assert.True(form.SaveConfiguration(saved)));
            });
            var port = Load(saved).XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPort.Single(p => p.id == PortName.X3);
            // The Default choice is stored as a VLANLink to id "default".
            Assert.Equal("default", ((VLANLink)port.DefaultVLAN.Item).id);
        }

        [Fact]
        public void AnInvalidVlanTagOrNameIsRestoredWhenTheUserAgrees()
        {
            WithForm(form =>
            {
                Find<CheckBox>(form, "chbVLans").Checked = true;
                ShowPage(form, "slbVLan");
                Find<Button>(form, "btnAddVLan").PerformClick();
                var vlans = Find<DataGridView>(form, "dgvVLans");
                const int row = 1;
                // Column 1 of dgvVLans holds the tag of the VLAN in row 1.
                vlans.CurrentCell = vlans[1, row];
                vlans.BeginEdit(true);
                vlans.EditingControl.Text = "5000";
                // Leaving the cell with tag 5000 opens one question; Yes restores the tag and lets
                // the cursor move.
                Assert.Single(Answer(DialogResult.Yes, () => vlans.CurrentCell = vlans[0, 0]));
                Application.DoEvents();

                Assert.Equal(0, vlans.CurrentCell.RowIndex);
                // 2 is the tag the added VLAN had before the edit.
                Assert.Equal(2, vlans[1, row].Value);

                // An emptied name is refused and kept, so it cannot be given to another VLAN.
                string name = (string)vlans[0, row].Value;
                vlans.CurrentCell = vlans[0, row];
                vlans.BeginEdit(true);
                vlans.EditingControl.Text = "";
                // Like the tag, the emptied name brings one question and is put back.
                Assert.Single(Answer(DialogResult.Yes, () => vlans.CurrentCell = vlans[0, 0]));
                Application.DoEvents();
                Assert.Equal(name, vlans[0, row].Value);
                vlans.BeginEdit(true);
                vlans.EditingControl.Text = name;
                // Retyping the kept name still brings exactly one dialog when the cell is left.
                Assert.Single(Answer(DialogResult.Yes, () => vlans.CurrentCell = vlans[1, 0]));
            });
        }

        [Fact]
        public void RemovingAVlanTakesItFromThePortsThatHadItAsDefault()
        {
            string file = Write(SampleConfiguration.Build()), saved = TempFile();
            WithForm(form =>
            {
                form.OpenConfiguration(file);
                ShowPage(form, "slbVLan");
                var vlans = Find<DataGridView>(form, "dgvVLans");
                // Office is a VLAN of the sample configuration used as a default VLAN by some
                // ports.
                vlans.CurrentCell = vlans[0, Row(vlans, "Office")];
                Find<Button>(form, "btnRemoveVLan").PerformClick();
                Answer(DialogResult.Yes, () => Assert.True(form.SaveConfiguration(saved)));
            });
            var ports = Load(saved).XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration;
            // No port and not the port defaults may still point at a VLAN by a VLANLink once
            // Office is removed.
            Assert.DoesNotContain(ports.VlanPort.Select(p => p.DefaultVLAN.Item).Concat(new[] { ports.VlanPortDefaults.DefaultVLAN.Item }), x => x is VLANLink);
        }

        [Fact]
        public void BondingOffPutsTheTrunkPortsBackAndOnTakesThemAgain()
        {
            WithForm(form =>
            {
                var bonding = Find<CheckBox>(form, "chbBonding");
                // Enabling bonding asks first; the trunk takes X1 and X2.
                Answer(DialogResult.Yes, () => bonding.Checked = true);
                AddTrunk(form, "X1", "X2");
                Find<CheckBox>(form, "chbMirroring").Checked = true;
                // Validate writes the trunk, and the pages list it from then on.
                Answer(DialogResult.OK, () => Click(form, "tsmiValidate"));
                var watch = Find<DataGridView>(form, "dgvMonitorWatchInOut");
                SetCell(watch, Row(watch, "Trunk1"), 1, true);

                // Answering No keeps bonding on.
                Assert.Single(Answer(DialogResult.No, () => bonding.Checked = false));
                Assert.True(bonding.Checked);
                Answer(DialogResult.Yes, () => bonding.Checked = false);

                // The grid is looked up again after bonding is switched off.
                watch = Find<DataGridView>(form, "dgvMonitorWatchInOut");
                // The watched trunk is replaced by its member ports, each still watched.
                Assert.Equal(new[] { "X1", "X2" }, watch.Rows.Cast<DataGridViewRow>().Where(r => (bool)r.Cells[1].Value).Select(r => (string)r.Cells[0].Value));
                Assert.Equal(SelectionLabel.SelectionState.disabled, Find<SelectionLabel>(Find<Control>(form, "tlpNavigation"), "slbTrunking").State);

                Answer(DialogResult.Yes, () => bonding.Checked = true);
                // Turning bonding on again folds the watched ports back into Trunk1.
                Assert.Equal(new[] { "Trunk1" }, watch.Rows.Cast<DataGridViewRow>().Where(r => (bool)r.Cells[1].Value).Select(r => (string)r.Cells[0].Value));
            });
        }

        [Fact]
        public void ExitAsksWhileChangesAreUnsaved()
        {
            WithForm(form =>
            {
                Find<TextBox>(form, "tbAuthor").Text = "Changed";
                // With an unsaved change Exit asks; No keeps the window open.
                Assert.Single(Answer(DialogResult.No, () => Click(form, "tsmiExit")));
                Assert.True(form.Visible);
                Assert.Single(Answer(DialogResult.Yes, () => Click(form, "tsmiExit")));
                Assert.False(form.Visible);
            });
        }

        [Fact]
        public void HelpListsTheFilesOfTheHelpFolder()
        {
            // The Help folder is looked for next to the assembly holding MainForm; the two empty
            // files are enough for the list.
            string help = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Help");
            Directory.CreateDirectory(help);
            File.WriteAllText(Path.Combine(help, "Manual_ESWC_en.pdf"), "");
            File.WriteAllText(Path.Combine(help, "Manual_ESWC_cz.pdf"), "");
            var listed = new List<string>();
            try
            {
                // Cancel closes the help dialog after inspect has read its rows.
                WithForm(form => Assert.Single(Answer(DialogResult.Cancel, () => Click(form, "tsmiHelp"), dialog =>
                {
                    var files = Find<DataGridView>(dialog, "dgvHelp");
                    listed.AddRange(files.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value));
                    // Open with no row selected opens nothing.
                    files.ClearSelection();
                    // With no row selected, Open opens nothing and the dialog stays until Cancel.
                    Find<Button>(dialog, "btnOpen").PerformClick();
                })));
            }
            finally { Directory.Delete(help, true); }
            // Rows come sorted by file name, with the language read from the name's suffix.
            Assert.Equal(new[] { "Manual_ESWC_cz.pdf Czech", "Manual_ESWC_en.pdf English" }, listed);
        }
    }
}
