/*
 * Drives the main window's device page in this process against the fixture's switch process,
 * clicking buttons as a user would and answering the dialogs they open. WithWindow wraps
 * MainFormTests.WithForm with a synchronization context bound to a control made on the test's own
 * thread, so worker reports land there. Choose selects an adapter, and Until pumps messages until
 * a condition holds or 30 seconds pass. Job clicks a button while a timer scans open modal forms,
 * answers each one and returns the texts of the last one shown. Several tests then read the device
 * EEPROM back through the console dump to check what an upload wrote.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zalrator.ESWConfig;
using Zalrator.ESWConfig.GUI;
using Zalrator.ESWConfig.Properties;
using Zalrator.RBSW024;
using static ESWConfig.Tests.DeviceFixture;
using static ESWConfig.Tests.MainFormTests;

namespace ESWConfig.Tests
{
    /// <summary>
    /// The device page's jobs G13-G19 in the window, against the stand-in.
    /// </summary>
    [Collection("Device")]
    public class DevicePageTests
    {
        readonly DeviceFixture device;
        string output;

        public DevicePageTests(DeviceFixture device)
        {
            this.device = device;
        }

        /// <summary>
        /// Runs body on the window as WithForm does, with the workers reporting back to the
        /// window's thread. Mono's WindowsFormsSynchronizationContext sends every report to the
        /// thread that made the process's first control, while each test has a thread of its own.
        /// </summary>
        static void WithWindow(Action<MainForm> body)
        {
            WithForm(form =>
            {
                // With AutoInstall off, creating controls does not replace the context set next
                // with the Windows Forms one. The finally restores it so later windows keep the
                // default behaviour.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                try
                {
                    SynchronizationContext.SetSynchronizationContext(new ThreadContext());
                    body(form);
                }
                finally { WindowsFormsSynchronizationContext.AutoInstall = true; }
            });
        }

        /// <summary>
        /// Routes posted and sent callbacks through a control created on the constructing thread.
        /// They therefore run on the test's thread whenever it pumps messages in Until or in a
        /// modal loop.
        /// </summary>
        sealed class ThreadContext : SynchronizationContext
        {
            readonly Control control = new Control();

            public ThreadContext()
            {
                // The handle is created now, because BeginInvoke and Invoke need one to route
                // calls to this thread.
                control.CreateControl();
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                // Post queues the callback and returns at once; Send below blocks until it has
                // run.
                control.BeginInvoke(d, state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                control.Invoke(d, state);
            }
        }

        static void Until(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                // Fails after 30 seconds instead of hanging. DoEvents keeps the window and the
                // posted worker reports moving while waiting.
                Assert.True(watch.ElapsedMilliseconds < 30000, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Chooses esw0 (or the adapter whose text holds adapter) in the adapter list as the user
        /// does and waits for the detection to end.
        /// </summary>
        static void Choose(MainForm form, string adapter = "esw0 ")
        {
            ShowPage(form, "slbDevice");
            var adapters = Find<ComboBox>(form, "cbSelectAdapter");
            // Picks the first adapter entry containing the given text. The trailing space in the
            // default keeps it from matching longer names that start with esw0.
            Pick(adapters, adapters.Items.Cast<object>().Select(x => x.ToString()).First(x => x.Contains(adapter)));
            // The refresh button is enabled again when detection ends, which is taken as the
            // signal to continue.
            Until(() => Find<Button>(form, "btnRefreshAdapter").Enabled);
        }

        static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
        }

        /// <summary>
        /// Clicks the button and answers the dialogs it opens as a user does: a file dialog takes
        /// file, a progress dialog is closed with its OK once its job is over, a dump is saved to
        /// file (when given) and closed, a message box is answered OK. Returns what the last of
        /// them showed.
        /// </summary>
        static string[] Job(MainForm form, string button, string file = null)
        {
            string[] shown = null;
            var seen = new System.Collections.Generic.List<Form>();
            // A Windows Forms timer ticks on the UI thread and keeps ticking inside the modal
            // loops that PerformClick enters. It can therefore answer dialogs that the click opens
            // before the click returns.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only visible modal forms not yet handled are answered. Message boxes are never
                // added to seen, so they are looked at again on every tick.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !seen.Contains(f)).ToList())
                {
                    if (dialog is EswconfigMessage)
                    {
                        // Closed once OK has stayed enabled on the same texts for a tick.
                        var ok = Find<Button>(dialog, "bnOkMessage");
                        var texts = new[] { Text(dialog, "lbMessageTitle"), Text(dialog, "lbMassage") };
                        // OK is pressed only when the same texts were seen with OK enabled on the
                        // previous tick, so a message still changing is not closed early.
                        if (ok.Enabled && shown != null && texts.SequenceEqual(shown))
                            ok.PerformClick();
                        shown = ok.Enabled ? texts : null;
                        continue;
                    }
                    seen.Add(dialog);
                    if (dialog is ReadingDataDialog)
                    {
                        shown = new[] { Text(dialog, "rtbReadingData") };
                        // Saving and closing run later through the dialog's message queue, after
                        // this tick's loop has recorded the dialog's text.
                        dialog.BeginInvoke((MethodInvoker)(() =>
                        {
                            if (file != null)
                                Find<Button>(dialog, "btnSaveReadingData").PerformClick();
                            // Cancel closes the dump dialog. Its text was already taken for shown
                            // when it first appeared.
                            dialog.DialogResult = DialogResult.Cancel;
                        }));
                    }
                    else if (dialog.GetType().Name == "DialogForm")    // Mono's open and save file dialog
                    {
                        // Puts the path into the file dialog's plain editable combo box and
                        // presses whichever of Save or Open it has.
                        dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        dialog.Controls.OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    }
                    else
                    {
                        // Any other modal form is closed with OK at once, and its title is
                        // recorded.
                        shown = new[] { dialog.Text };
                        dialog.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            // The timer stops when the click returns, even if it threw, so dialogs are answered
            // only while the click runs.
            try { Find<Button>(form, button).PerformClick(); } finally { timer.Stop(); }
            // This is null if no dialog was recorded. With several dialogs only the last one's
            // texts remain, so callers index 0 for a dump or title and 1 for a message body.
            return shown;
        }

        static string Text(Control root, string name)
        {
            return Find<Control>(root, name).Text;
        }

        [Fact]
        public void G13_ChoosingTheAdapterShowsTheDeviceAndSetsTheModel()
        {
            device.Run(TwoBoards);
            // Loads a configuration first so the device holds the version and model that the
            // fields are checked against.
            Program(out output, "--if", "esw0", "-c", ConfigurationFile(TwoBoards));
            WithWindow(form =>
            {
                Choose(form);
                Assert.Equal(TwoBoards, Text(form, "tbDeviceType"));
                Assert.Equal("20240001", Text(form, "tbSerialNumber"));
                Assert.Equal("V1-0    ", Text(form, "tbCfgVersion"));
                Assert.Equal("0", Text(form, "tbHardwareConfigVersion"));
                Assert.Equal(TwoBoards, Text(form, "cbDeficeModel"));

                // An adapter the program cannot use shows no device, not the one found before.
                Choose(form, "NFLOG");
                Assert.Equal(Resources.valNA, Text(form, "tbDeviceType"));
            });
        }

        [Fact]
        public void G14_DetectModelScansTheAdaptersAndSetsTheModel()
        {
            device.Run(TwoBoards);
            // With no saved adapter, detection must find esw0 by scanning and then store it in the
            // settings.
            Settings.Default.currentAdapter = null;
            WithWindow(form =>
            {
                ShowPage(form, "slbDevice");
                // Index 1 is the message box body; index 0 is its title.
                Assert.Equal(string.Format(Resources.msgDetectModelOk_0, TwoBoards), Job(form, "btnDetectModelDevice")[1]);
                Until(() => Text(form, "cbDeficeModel") == TwoBoards);
                Assert.Equal("esw0", Settings.Default.currentAdapter);
                Assert.StartsWith("esw0 ", Text(form, "cbSelectAdapter"));
                Assert.Equal(TwoBoards, Text(form, "tbDeviceType"));
            });
        }

        [Fact]
        public void AnUnsupportedDeviceIsNotTakenForADetectedOne()
        {
            device.Run(OneBoard);
            try
            {
                // Run skips restarting when the model is unchanged, so the finally's Stop keeps
                // this altered hardware id from reaching later tests.
                ProgramTyping("W 0 EEPROM 0xFF 0x00 0x99\nq\n", out output, "--if", "esw0", "-ddro");   // hardware id 0x99
                WithWindow(form =>
                {
                    ShowPage(form, "slbDevice");
                    Assert.Equal(Resources.msgDetectModelFailed, Job(form, "btnDetectModelDevice")[1]);
                    Choose(form);
                    Assert.Equal(Resources.valNA, Text(form, "tbDeviceType"));
                });
            }
            finally { device.Stop(); }
        }

        [Fact]
        public void G15_UploadsTheConfigurationThePagesHold()
        {
            device.Run(TwoBoards);
            WithWindow(form =>
            {
                Choose(form);
                Find<TextBox>(form, "tbVersion").Text = "TEST-G15";
                Find<CheckBox>(form, "chbVLans").Checked = true;
                // For the last message box, the title must be the upload result and the body the
                // restart notice.
                Assert.Equal(new[] { Resources.msgUploadingOk, Resources.msgRestart }, Job(form, "btnDownload"));
                Assert.Equal(Resources.msgUploadingOk, Find<StatusStrip>(form, "ssMain").Items["tsslStatus"].Text);
            });
            // The console dump after the window closes reads back what the upload wrote.
            Program(out output, "--if", "esw0", "-ddde");
            Assert.Contains("01  1EC :    [ FF FF    54 45 ]", output);    // "TE" of TEST-G15 on the second board
            Assert.Contains("01  014 :    [ 8B E7    00 00 ]", output);    // its first user entry after the start-up data
        }

        [Fact]
        public void G16_UploadsFactorySettings()
        {
            device.Run(OneBoard);
            Program(out output, "--if", "esw0", "-c", ConfigurationFile(OneBoard));
            WithWindow(form =>
            {
                Choose(form);
                Assert.Equal(new[] { Resources.msgUploadingOk, Resources.msgRestart }, Job(form, "btnUploadFactorySettings"));
            });
            Program(out output, "--if", "esw0", "-ddde");
            Assert.Contains("00  034 :    [ FF FF", output);                // end mark right after the start-up data
            Assert.Contains("00  1F0 :    [ 00 00    00 00 ]", output);
        }

        [Fact]
        public void G17_DownloadsTheDeviceIntoABinaryFile()
        {
            device.Run(TwoBoards);
            Program(out output, "--if", "esw0", "-c", ConfigurationFile(TwoBoards));
            string file = TempFile(".bin");
            WithWindow(form =>
            {
                Choose(form);
                Assert.Equal(Resources.msgDownloadingOk, Job(form, "btnDownloadToBinaryFile", file)[0]);
                // The file may be written after the job returns, so the wait lasts until it exists
                // and parses.
                Until(() => File.Exists(file) && BinaryConfigurationHolder.LoadFromFile(file, x => { }) != null);
            });
            var saved = BinaryConfigurationHolder.LoadFromFile(file, x => Assert.True(false, x));
            var conf = new RbswUserConfHolder(Configuration(TwoBoards));
            Assert.Equal(0x54, saved.HwId);
            for (int b = 0; b < 2; b++)
                Assert.Equal(Enumerable.Range(0, conf[b].Length).Select(i => conf[b][i]), Enumerable.Range(0, saved[b].Length).Select(i => saved[b][i]));
        }

        [Fact]
        public void G18_UploadsABinaryFile()
        {
            device.Run(TwoBoards);
            string file = TempFile(".bin");
            // The binary file is built from a generated image. The factory reset then ensures that
            // what the dump shows can only have come from this upload.
            new BinaryConfigurationHolder(new RbswUserConfHolder(Configuration(TwoBoards))).SaveToFile(file, x => Assert.True(false, x));
            Program(out output, "--if", "esw0", "-f");
            WithWindow(form =>
            {
                Choose(form);
                Assert.Equal(new[] { Resources.msgUploadingOk, Resources.msgRestart }, Job(form, "btnUploadFromBinaryFile", file));
            });
            Program(out output, "--if", "esw0", "-ddde");
            Assert.Contains("01  1EC :    [ FF FF    56 31 ]", output);    // "V1"
            Assert.Contains("01  014 :    [ 8B E7    00 00 ]", output);
        }

        [Fact]
        public void G19_DumpsBoardsPortsAndAtuAndSavesThem()
        {
            device.Run(TwoBoards);
            string file = TempFile(".rtf");
            var mac = string.Join(":", Interface().MacAddress.GetAddressBytes().Select(x => x.ToString("X2")));
            WithWindow(form =>
            {
                Choose(form);
                string boards = Job(form, "btnDumpDeviceDiagBoard", file)[0];
                // The dump text separates lines with bare newlines inside the rich text box.
                Assert.Contains("Board 1  GLOBAL2  reg 0x1F:  0x0000\nBoard 1  PHY 0    reg 0x1A:  0x000D\nBoard 1 temperature:  40 C", boards);
                var saved = new RichTextBox();
                // Loads the RTF file the dump dialog saved and compares its plain text, ignoring
                // surrounding whitespace.
                saved.LoadFile(file);
                Assert.Equal(boards.Trim(), saved.Text.Trim());

                Assert.Equal(12, Job(form, "btnDumpDeviceDiagPorts")[0].Split('\n').Count(x => x.EndsWith("reg 0x03:  0x1761")));

                string atu = Job(form, "btnDumpDeviceAtu")[0];
                Assert.Contains("ATU dump for board 0 \n" + mac + "  ports 6  state 0x7", atu);
                Assert.Contains("ATU dump for board 1 \n" + mac + "  ports 5  state 0x7", atu);
            });
        }

        [Fact]
        public void UploadWithoutTheDeviceReportsInTheLog()
        {
            device.Run(OneBoard);
            WithWindow(form =>
            {
                Choose(form);
                // Stopping after the adapter is chosen makes the upload itself fail, not the
                // detection.
                device.Stop();
                Assert.Equal(Resources.msgUploadingField, Job(form, "btnUploadFactorySettings")[0]);
                // Log comes from MainFormTests, and the second column holds the message text.
                Assert.Contains(Log(form), i => i.SubItems[1].Text.StartsWith("The device did not answer"));
            });
        }
    }
}
