using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SharpPcap.LibPcap;
using Xunit;
using Zalrator.ESWConfig;
using Zalrator.RBSW024;

namespace ESWConfig.Tests
{
    /// <summary>
    /// Runs the switch stand-in (stubs/switch-standin.sh, on esw1) for the model a test asks for,
    /// and the program's console mode in this process.
    /// </summary>
    public sealed class DeviceFixture : IDisposable
    {
        public const string OneBoard = "RB-SW024/CM1", TwoBoards = "RB-SW0B0/CR1";

        static readonly string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        Process standIn;
        string model;

        // Started at once, so that the veth pair is there before the interface list is first read.
        public DeviceFixture()
        {
            Run(OneBoard);
        }

        /// <summary>
        /// Starts the stand-in with this model unless it already runs it.
        /// </summary>
        public void Run(string model)
        {
            if (standIn != null && this.model == model)
                return;
            Stop();
            standIn = Process.Start(new ProcessStartInfo("bash", Path.Combine(root, "stubs/switch-standin.sh") + " " + model)
            { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.Contains("answering on esw1", standIn.StandardOutput.ReadLine());
            this.model = model;
        }

        public void Stop()
        {
            if (standIn == null)
                return;
            standIn.Kill();
            standIn.WaitForExit();
            standIn = null;
        }

        public void Dispose()
        {
            Stop();
        }

        public static LibPcapLiveDevice Interface(string name = "esw0")
        {
            return LibPcapLiveDeviceList.Instance.First(x => x.Name == name);
        }

        /// <summary>
        /// Runs the program's entry point with these arguments and this typed at its prompts.
        /// </summary>
        public static int ProgramTyping(string input, out string output, params string[] args)
        {
            var writer = new StringWriter();
            var oldOut = Console.Out;
            var oldIn = Console.In;
            Console.SetOut(writer);
            Console.SetIn(new StringReader(input));
            try
            {
                var code = (int)typeof(Rbsw024Communicator).Assembly.EntryPoint.Invoke(null, new object[] { args });
                // Where the program allocated its console, it writes its pause prompt after the job.
                Console.WriteLine();
                return code;
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetIn(oldIn);
                output = writer.ToString();
            }
        }

        public static int Program(out string output, params string[] args)
        {
            return ProgramTyping("", out output, args);
        }

        /// <summary>
        /// A valid configuration for the model with VLANs on, so that every board has user entries.
        /// </summary>
        public static LogicModel Configuration(string model)
        {
            var logicModel = new LogicModel();
            logicModel.ChangeModel(logicModel.XmlLogicModel.Device.Model, Rbsw024TypeId.DeviceDB.First(x => x.Name == model).Model);
            logicModel.XmlLogicModel.ConfigurationInfo.Version = "V1-0    ";
            logicModel.XmlLogicModel.Ethernet.VLANs.enabled = true;
            return logicModel;
        }

        public static string ConfigurationFile(string model)
        {
            var file = Path.GetTempFileName();
            Configuration(model).SaveToFile(file, x => Assert.True(false, x), x => { });
            return file;
        }
    }

    [CollectionDefinition("Device")]
    public class DeviceCollection : ICollectionFixture<DeviceFixture>
    {
    }
}
