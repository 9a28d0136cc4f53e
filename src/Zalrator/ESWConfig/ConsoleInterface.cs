/*
 * Command-line front end for a switch configuration tool. Main starts the GUI when there are no
 * arguments; otherwise it attaches or allocates a Windows console and hands the arguments to
 * CuiMainProgram. CuiMainProgram picks a capture adapter from SharpPcap's LibPcapLiveDeviceList by
 * index, by name or from an interactive prompt, and parseSubinterfaceArguments then sends the
 * action switch to one do* worker. Each worker creates its own Rbsw024Communicator for the
 * adapter, runs its steps in order and stops at the first step that reports an error through a
 * callback or throws, returning a step-specific code that becomes the exit code. Progress lines
 * end in a carriage return, and later messages start with clearLine so they overwrite them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;

using Zalrator.RBSW024;
using SharpPcap;
using SharpPcap.LibPcap;

namespace Zalrator.ESWConfig
{
  /// <summary>
  /// Holds no instance state. An instance exists only so Main can call CuiMainProgram, and every
  /// worker keeps its state in locals and in variables captured by its callback lambdas.
  /// </summary>
  internal class ConsoleInterface
  {
    // This hack is needed to safely assume that the windows console app actually exists and that user can see it.
    [DllImport("kernel32.dll", SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    static extern bool AllocConsole();

    /// <summary>
    /// Detaches the process from whichever console AttachConsole or AllocConsole gave it; Main
    /// calls it on Windows after the command has finished.
    /// </summary>
    [DllImport("kernel32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    static extern bool FreeConsole();

    /// <summary>
    /// Passing -1 asks Windows to attach to the console of the parent process; the call fails when
    /// the parent has no console.
    /// </summary>
    [DllImport("kernel32")]
    static extern bool AttachConsole(int dwProcessId);

    [DllImport("kernel32.dll")]
    static extern uint GetConsoleProcessList(uint[] ProcessList, uint ProcessCount);

    //Just inits the thing and passes command line arguments on.
    [STAThread]
    public static int Main(string[] args)
    {
      // Stays 0 on the GUI path, so launching the GUI gives exit code 0 from here unless
      // Program.Main throws.
      int returnCode = 0;

      // Must run before anything touches SharpPcap or another embedded library, because this
      // resolver is what loads them from resources.
      allowEmbeddedDllsUsage();

      //With no arguments, launch GUI
      if (args.Length == 0)
      {
        Program.Main();
      }
      else // Otherwise launch CUI
      {
        // Try to attach to parent console if running inside windows cmd
        // or powershell via console redirection. Otherwise allocate own console window. This is
        // due this program being designed as windows GUI one (were working console window does no exist).
        bool consoleFreshlyAllocated;
        // kernel32 exists only on Windows; elsewhere the process already has its terminal.
        bool onWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        // Short-circuit evaluation means AttachConsole is called only on Windows, so no kernel32
        // entry point is used elsewhere.
        if (!onWindows || AttachConsole(-1))
          consoleFreshlyAllocated = false;
        else
        {
          // Reached only on Windows when the parent has no console. If no console can be created,
          // the exception leaves Main, since there is nowhere to print it.
          if (!AllocConsole())
            throw new Exception("Could not allocate own console!");

          consoleFreshlyAllocated = true;
        }
        
        var cui = new ConsoleInterface();
        returnCode = cui.CuiMainProgram(args);

        // A console created just for this process closes with it, so the pause keeps the output
        // readable; an attached parent console stays open anyway.
        if (consoleFreshlyAllocated)
        {
          Console.WriteLine();
          Console.WriteLine("Press any key to continue ...");
          Console.ReadKey();
        }

        if (onWindows)
          FreeConsole();
      }

      return returnCode;
    }
    

    /// <summary>
    /// This is required to let the app run from integrated single .exe.
    /// 
    /// This function is called whenever the CLR is unable to resolve a type reference.
    /// This type usually comes from one of the embedded library assemblies.
    /// 
    /// Delegate that handles this is subscribed here.
    /// </summary>
    private static void allowEmbeddedDllsUsage()
    {
      // The handler is called for every failed resolution, not only for embedded libraries;
      // returning null leaves the runtime to fail the load in its usual way.
      AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
      {
        // Transform embedded path (there are no directories) to file name (i.e. 'Zalrator.ESWConfig.libs.SharpPcap.dll').
        var assemblyName = "Zalrator." +
                           Assembly.GetExecutingAssembly().GetName().Name +
                           ".libs." +
                           new AssemblyName(args.Name).Name + ".dll";

        // Only the simple name from args.Name is used, so the version, culture and key of the
        // request are ignored and whichever resource has that name is loaded.
        using (var inputStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(assemblyName))
        {
          if (inputStream == null)
            return null;

          // The whole resource is read into one buffer and loaded from bytes, so the loaded
          // assembly has no file location of its own.
          var buffer = new byte[inputStream.Length];
          inputStream.Read(buffer, 0, buffer.Length);

          return Assembly.Load(buffer);
        }
      };
    }


    /// <summary>
    /// Spaces followed by a carriage return. Writing it blanks a progress line left by a
    /// Console.Write ending in \r and puts the cursor back at column 0, so the text after it starts
    /// on a clean line. Progress text is blanked only up to the width of this run of spaces.
    /// </summary>
    private const string clearLine = "                                                                               \r";
    
    /// <summary>
    /// Exit codes are 0 on success, 1 on a usage error or an exception, 2 when the interface is not
    /// found, and otherwise whatever the chosen worker returns.
    /// </summary>
    public int CuiMainProgram(string[] args)
    {
      Console.WriteLine("ESWConfig  v{0}.{1}", Assembly.GetExecutingAssembly().GetName().Version.Major,
                                               Assembly.GetExecutingAssembly().GetName().Version.Minor);
      Console.WriteLine();

      int returnCode = 0;

      // Main never calls this with an empty array, but a direct caller gets the usage text and
      // code 0.
      if (args.Length == 0)
      {
        doPrintUsage();
        return returnCode;
      }
      
      // Every exception from the dispatch, or from a worker that escapes the worker's own
      // handlers, ends here, so the process exits with 1 instead of crashing.
      try
      {
        // Switch based on first type
        switch (args[0])
        {
          // At this level -l lists adapters. After an interface, -l instead means loading a binary
          // file into the device.
          case "--list-interfaces":
          case "-l":
            if (args.Length > 1)
              Console.WriteLine("Note:  Extra arguments ignored.");
            doListInterfaces();
            break;
          case "--if":
            // args[1] is read without a length check, so a bare "--if" throws. The exception is
            // caught below, its message is printed and the return code is 1.
            var iface = getInterfaceByIndexOrName(args[1]);
            // For --if the action switch is at args[2], after the interface argument.
            if (iface != null)
              returnCode = parseSubinterfaceArguments(iface, args, 2);
            else
            {
              Console.WriteLine("Error:  The interface specified could not be found!");
              returnCode = 2;
            }
            break;
          // -i takes the interface from the prompt, so the action switch is at args[1]. If no
          // action follows, parseSubinterfaceArguments throws while reading args[1], and the catch
          // below turns that into code 1.
          case "-i":
          case "--interactive":
            // Null when standard input ends before a valid index has been typed.
            var iface2 = askForInterface();
            if (iface2 != null)
              returnCode = parseSubinterfaceArguments(iface2, args, 1);
            else
            {
              Console.WriteLine("Error:  The interface specified could not be found!");
              returnCode = 2;
            }
            break;
          // -h and --help match no case, so they land here, print the usage and return 1.
          default:
            doPrintUsage();
            returnCode = 1;
            break;
        }
      }
      catch(Exception e)
      {
        Console.WriteLine();
        Console.WriteLine("An exception occured during execution:  " + e.Message);
        returnCode = 1;
      }

      return returnCode;
    }

    /// <summary>
    /// Print the huge and well maintained help window.
    /// </summary>
    private void doPrintUsage()
    {
      // Fixed text; it does not follow the actual name of the executable.
      var selfName = "ESWConfig.exe";

      Console.WriteLine("Usage:  {0} -h|--help              Print this help", selfName);
      Console.WriteLine("        {0} -l                     List network interface controllers", selfName);
      Console.WriteLine("        {0} <interface> <action>", selfName);
      Console.WriteLine();
      Console.WriteLine("Valid <interface> can be:");
      Console.WriteLine("        -i|--interactive           Ask for interface interactively");
      Console.WriteLine("        --if <interface_name | interface_index>");
      Console.WriteLine();
      Console.WriteLine("Valid actions are:");
      Console.WriteLine("        -m                         Print out device metadata");
      Console.WriteLine("        -c <configuration_file>    Configure device");
      Console.WriteLine("        -f                         Reset device to factory sttings");
      Console.WriteLine("        -s <binary_image>          Save bin configuration from device to file");
      Console.WriteLine("        -l <binary_image>          Load bin configuration from file to device");
      Console.WriteLine("        -dr [filename]             Dump registers - board-wide diagnostics");
      Console.WriteLine("        -dp [filename]             Dump ports - port-wide statistics");
      Console.WriteLine("        -da [filename]             Dump ATU - get routing table of the switch");
      Console.WriteLine();
      Console.WriteLine();
      Console.WriteLine("Examples:");
      Console.WriteLine("    {0} -i -m", selfName);
      Console.WriteLine("        Asks for interface interactively and print metadata");
      Console.WriteLine();
      Console.WriteLine("    {0} --if \"Připojení k místní síti\" -c c.xml", selfName);
      Console.WriteLine("        Loads configuration from file  c.xml  into the device connected");
      Console.WriteLine("        to the network adapter named  Připojení k místní síti");
    }

    /// <summary>
    /// Process all of argument after correct interface has been judged.
    /// </summary>
    private int parseSubinterfaceArguments(ICaptureDevice iface, string[] args, int argsIndex)
    {
      // args[argsIndex] is the action, and its operands, if any, start at argsIndex + 1. Each case
      // checks the count against that offset. With --if 0 -c x.xml, argsIndex is 2, and -c needs
      // args.Length of at least 4.
      int returnCode = 0;

      // Switch based on first type
      switch (args[argsIndex])
      {
        case "--print-device-metadata":
        case "-m":
          if (args.Length > argsIndex + 1)
            Console.WriteLine("Note:  Extra arguments ignored.");
          returnCode = doPrintDeviceMetadata(iface);
          break;
        case "--configure-device-batch":
        case "-cb":
        case "-c":
          // Too many operands only print a note, and the action still runs. Too few stop with code
          // 1 before any device traffic.
          if (args.Length > argsIndex + 2)
            Console.WriteLine("Note:  Extra arguments ignored.");

          if (args.Length < argsIndex + 2)
          {
            Console.WriteLine("Error:  One more argument required:  Path to XML configuration file");
            returnCode = 1;
            break;
          }

          returnCode = doConfigureDeviceBatch(iface, args[argsIndex + 1]);
          break;
        case "--reset-device-to-factory-settings":
        case "-f":
          if (args.Length > argsIndex + 1)
            Console.WriteLine("Note:  Extra arguments ignored.");
          returnCode = doFactorySettingsDeviceBatch(iface);
          break;
        case "--save-eeprom-to-file":
        case "-s":
          if (args.Length > argsIndex + 2)
            Console.WriteLine("Note:  Extra arguments ignored.");

          if (args.Length < argsIndex + 2)
          {
            Console.WriteLine("Error:  One more argument required:  Path to binary configuration file to save to");
            returnCode = 1;
            break;
          }

          returnCode = doSaveBinaryConfiguration(iface, args[argsIndex + 1]);
          break;
        case "--load-eeprom-from-file":
        case "-l":
          if (args.Length > argsIndex + 2)
            Console.WriteLine("Note:  Extra arguments ignored.");

          if (args.Length < argsIndex + 2)
          {
            Console.WriteLine("Error:  One more argument required:  Path to binary configuration file to load from");
            returnCode = 1;
            break;
          }

          returnCode = doLoadBinaryConfiguration(iface, args[argsIndex + 1]);
          break;
        case "--dump-registers":
        case "-dr":
          if (args.Length > argsIndex + 2)
            Console.WriteLine("Note:  Extra arguments ignored.");

          // No file name sends the dump to the console, and one file name writes it to that file.
          // Any further arguments are ignored after the note above.
          if (args.Length == argsIndex + 1)
          {
            returnCode = doDumpRegisters(iface, dumpType.Registers);
            break;
          }

          if (args.Length >= argsIndex + 2)
          {
            returnCode = doDumpRegisters(iface, dumpType.Registers, args[argsIndex + 1]);
            break;
          }
          break;
        case "--dump-ports":
        case "-dp":
          if (args.Length > argsIndex + 2)
            Console.WriteLine("Note:  Extra arguments ignored.");

          if (args.Length == argsIndex + 1)
          {
            returnCode = doDumpRegisters(iface, dumpType.Ports);
            break;
          }

          if (args.Length >= argsIndex + 2)
          {
            returnCode = doDumpRegisters(iface, dumpType.Ports, args[argsIndex + 1]);
            break;
          }
          break;
        case "--dump-atu":
        case "-da":
          if (args.Length > argsIndex + 2)
            Console.WriteLine("Note:  Extra arguments ignored.");

          if (args.Length == argsIndex + 1)
          {
            returnCode = doDumpRegisters(iface, dumpType.ATU);
            break;
          }

          if (args.Length >= argsIndex + 2)
          {
            returnCode = doDumpRegisters(iface, dumpType.ATU, args[argsIndex + 1]);
            break;
          }

          break;
        // The debug switches from here on are not listed in the usage text.
        case "--debug-dump-device-eeprom":
        case "-ddde":
          if (args.Length > argsIndex + 1)
            Console.WriteLine("Note:  Extra arguments ignored.");
          returnCode = doDebugDumpDeviceEeprom(iface);
          break;
        case "--debug-dump-generated-eeprom":
        case "-ddge":
          if (args.Length > argsIndex + 2)
            Console.WriteLine("Note:  Extra arguments ignored.");

          if (args.Length < argsIndex + 2)
          {
            Console.WriteLine("Error:  One more argument required:  Path to XML configuration file");
            returnCode = 1;
            break;
          }

          // Builds the binary from XML only; the selected interface is not used.
          returnCode = doDebugDumpGeneratedEeprom(args[argsIndex + 1]);
          break;
        // Prints the full four-part assembly version and the creation time of the executable file.
        // The interface is not used and the return code stays 0.
        case "--debug-dump-version":
        case "-ddv":
          var foo = "";
          Console.WriteLine("ESWConfig    v{0} ({1})" + foo, Assembly.GetExecutingAssembly().GetName().Version,
                                                                 File.GetCreationTime(Assembly.GetExecutingAssembly().Location));
          break;
        case "--debug-direct-register-operation":
        case "-ddro":
          if (args.Length > argsIndex + 3)
            Console.WriteLine("Note:  Extra arguments ignored.");

          // With no operand, commands come from the console. One operand reads them from that file
          // and prints to the console, and two operands also send the results to the second file.
          // Operands past the second are ignored.
          if (args.Length == argsIndex + 1)
          {
            returnCode = doDebugLoadRegisterFile(iface);
            break;
          }

          if (args.Length == argsIndex + 2)
          {
            returnCode = doDebugLoadRegisterFile(iface, args[argsIndex + 1]);
            break;
          }

          returnCode = doDebugLoadRegisterFile(iface, args[argsIndex + 1], args[argsIndex + 2]);
          break;
        default:
          doPrintUsage();
          returnCode = 1;
          break;
      }

      return returnCode;
    }

    /// <summary>
    /// Print the known adapters
    /// </summary>
    private void doListInterfaces()
    {
      Console.WriteLine("Network Interface Controllers available:");
      Console.WriteLine("  Index Name / Description");
      
      // The index printed here is the one getInterfaceByIndexOrName and askForInterface accept,
      // because all three read the same list in the same order.
      for (int i = 0; i < LibPcapLiveDeviceList.Instance.Count; i++)
      {
        Console.WriteLine("  {0:D2}    {1}", i, LibPcapLiveDeviceList.Instance[i].Interface.FriendlyName);
        Console.WriteLine("        {0}", LibPcapLiveDeviceList.Instance[i].Interface.Description);
        Console.WriteLine();
      }
    }

    /// <summary>
    /// Get the interface that either have the specified index, or the index that is represented by specified parameter.
    /// </summary>
    private ICaptureDevice getInterfaceByIndexOrName(string indexOrName)
    {
      int ix;

      // Any string that parses as an integer is taken as an index, so an adapter whose friendly
      // name is made only of digits cannot be picked by name. Otherwise the name must match
      // exactly, case included; the first match wins, and null means there is none.
      bool parsedAndValid = int.TryParse(indexOrName, out ix);

      // Get interface by index from PCAP
      if (parsedAndValid)
      {
        // An out-of-range index prints its own message and returns null, and the caller then also
        // prints its not-found error.
        if (ix < 0 || ix >= LibPcapLiveDeviceList.Instance.Count)
        {
          Console.WriteLine("Invalid index:  {0}!", ix);
          return null;
        }

        return LibPcapLiveDeviceList.Instance[ix];
      }
      // Get interface by name
      else
        return LibPcapLiveDeviceList.Instance.FirstOrDefault(x => x.Interface.FriendlyName == indexOrName);
    }

    /// <summary>
    /// Asks user for network adapter via console interface.
    /// </summary>
    private ICaptureDevice askForInterface()
    {
      int ix;
      string line;

      // The end of the input gives no interface; an index out of the list asks again.
      do
      {
        // The list is printed again before each retry, so every prompt shows the indexes it
        // accepts.
        doListInterfaces();
        Console.WriteLine();
        Console.WriteLine("Enter the index of interface to be used:  ");
        line = Console.ReadLine();
        if (line == null)
          return null;
      } while (!int.TryParse(line, out ix) || ix < 0 || ix >= LibPcapLiveDeviceList.Instance.Count);

      return LibPcapLiveDeviceList.Instance[ix];
    }



    /// <summary>
    /// Do work  ->  Printing device info.
    /// </summary>
    private int doPrintDeviceMetadata(ICaptureDevice iface)
    {
      // Each worker builds its own communicator for the chosen adapter; no communicator is shared
      // between commands.
      var comm = new Rbsw024Communicator(iface);
      // Communication errors are printed here; then there is no metadata to print and the code is 1.
      var deviceInfo = comm.GetDeviceInfo((x) =>
      {
        Console.WriteLine("Device communication error:  " + x);
      });

      // Null here follows the error callback, which has already printed the reason, so only the
      // return code is added.
      if (deviceInfo == null)
        return 1;

      Console.WriteLine("Device configuration read:");
      Console.WriteLine("    Device model                  :    {0}", Rbsw024TypeId.GetSwitchType(deviceInfo.HardwareId).Model.ToString());
      // Each element's ToString text is joined with no separator; elements 1 and 12 print as 112.
      Console.WriteLine("    User configuration version    :    {0}", string.Join("", Array.ConvertAll(deviceInfo.UserConfigVersion, x => x.ToString())));
      Console.WriteLine("    Device serial number          :    {0}", string.Join("", Array.ConvertAll(deviceInfo.SerialNumber, x => x.ToString())));
      Console.WriteLine("    Hardware configuration version:    {0}", deviceInfo.HardwareConfigVersion);

      return 0;
    }

    /// <summary>
    /// Do work  ->  Writing configuration into device.
    /// </summary>
    private int doConfigureDeviceBatch(ICaptureDevice iface, string configurationFileName)
    {
      // Captured by every error callback below. Any error clears it, and the check after each step
      // stops the sequence; warnings never clear it. Codes: 11 loading the file, 12 building the
      // binary, 13 push or verify error, 100 verification returned false, 0 success.
      bool goodSoFar = true;

      // Do the steps required
      var comm = new Rbsw024Communicator(iface);

      // Read logic model
      var logicModel = new LogicModel();

      // LoadFromFile is outside any try, so an exception from it reaches CuiMainProgram and gives
      // code 1 instead of 11.
      logicModel.LoadFromFile(configurationFileName, (x) =>
      {
        goodSoFar = false;
        Console.WriteLine(clearLine + "Loading configuration file:  Error:  " + x);
      },
      (x) =>
      {
        Console.WriteLine(clearLine + "Loading configuration file:  Warning:  " + x);
      });

      if (!goodSoFar)
      {
        Console.WriteLine(clearLine + "Configuring device failed in step:  Loading configuration file");
        return 11;
      }

      // Construct binary image of the userconfiguration
      RbswUserConfHolder userConf = null;

      try
      {
        // The last callback reports progress. With actionNo 3 and actionsTotal 8, integer division
        // gives 300 / 8 = 37, printed as 037 %. The line ends in \r so the next report overwrites
        // it.
        userConf = new RbswUserConfHolder(logicModel,
        (x) =>
        {
          goodSoFar = false;
          // The empty line first moves past the current progress line, so the error text is not
          // overwritten by the next progress report.
          Console.WriteLine();
          Console.WriteLine(clearLine + "Building configuration binary:  Error:  " + x);
        },
        (x) =>
        {
          Console.WriteLine();
          Console.WriteLine(clearLine + "Building configuration binary:  Warning:  " + x);
        },
        (actionNo, actionsTotal, message) =>
        {
          Console.Write(clearLine + "  {0:D3} %    Building binary:  {1}\r", (actionNo * 100)/(actionsTotal), message);
        });

        // Only errors clear goodSoFar, so this success line is printed even when warnings were
        // reported.
        if (goodSoFar) // show message only if there are no warnings
          Console.WriteLine(clearLine + "Building configuration binary ended succesfully.");
      }
      catch (Exception e)
      {
        goodSoFar = false;
        Console.WriteLine(clearLine + "Building configuration binary:  Error:  " + e.Message);
      }

      if (!goodSoFar)
      {
        Console.WriteLine(clearLine + "Configuring device failed in step:  Building configuration binary");
        return 12;
      }

      // Push the configuration into the device
      try
      {
        // Runs only with a userConf that was built without errors. Both a thrown exception and an
        // error callback lead to code 13 below.
        comm.LoadUserConfToDevice(userConf,
          (x) =>
          {
            goodSoFar = false;
            Console.WriteLine();
            Console.WriteLine(clearLine + "Loading:  Error:  " + x);
          },
          (actionNo, actionsTotal, message) =>
          {
            Console.Write(clearLine + "  {0:D3} %    Loading:  {1}\r", (actionNo * 100) / (actionsTotal), message);
          });
      }
      catch (Exception e)
      {
        goodSoFar = false;
        Console.WriteLine(clearLine + "Loading:  Error:  " + e.Message);
      }

      if (!goodSoFar)
      {
        Console.WriteLine(clearLine + "Configuring device failed in step:  Push configuration into the device");
        return 13;
      }

      // Verify stuff if verification is available
      var verifyResult = comm.ValidateUserConfLoadedToDevice(userConf,
        (x) =>
        {
          goodSoFar = false;
          Console.WriteLine();
          Console.WriteLine(clearLine + "Verify:  Error:  " + x);
        },
        (x) =>
        {
          Console.WriteLine();
          Console.WriteLine(clearLine + "Verify:  Warning:  " + x);
        },
        (actionNo, actionsTotal, message) =>
        {
          Console.Write(clearLine + "  {0:D3} %    Verifying:  {1}\r", (actionNo * 100) / (actionsTotal), message);
        });

      // An error from the verifier gives 13; a false result with no error gives 100 below.
      // Verification is not inside a try, so its exceptions reach CuiMainProgram and give 1.
      if (!goodSoFar)
      {
        Console.WriteLine(clearLine + "Configuring device failed in step:  Verify configuration written into the device");
        return 13;                        // This should have been thrown as exception
      }

      if (!verifyResult)
      {
        Console.WriteLine(clearLine + "Configuration in the device could not be verified!");
        return 100;
      }

      Console.WriteLine(clearLine + "Configuration loaded into the device succesfully.");
      return 0;
    }

    /// <summary>
    /// Do work  ->  Resetting device to factory settings.
    /// 
    /// Quite similiar to config, but there is no file to load nor to validate.
    /// </summary>
    private int doFactorySettingsDeviceBatch(ICaptureDevice iface)
    {
      // Same step order as doConfigureDeviceBatch, but with no file to read or build: the device
      // is asked for its model, which is then loaded and verified. Codes: 12 model query, 13 load
      // or verify error, 100 verification returned false, 0 success.
      bool goodSoFar = true;

      // Do the steps required
      var comm = new Rbsw024Communicator(iface);

      // Get device model
      Rbsw024TypeId.SwitchTypeInfo deviceModel = null;

      try
      {
        // If GetDeviceInfo returns null, reading HardwareId throws and the catch reports it, so
        // one failure can print both messages.
        deviceModel = Rbsw024TypeId.GetSwitchType(comm.GetDeviceInfo((x) =>
        {
          goodSoFar = false;
          Console.WriteLine();
          Console.WriteLine(clearLine + "Get device model:  Error:  " + x);
        }).HardwareId);
      }
      catch (Exception e)
      {
        goodSoFar = false;
        Console.WriteLine(clearLine + "Asking device for its model:  Error:  " + e.Message);
      }

      if (!goodSoFar)
      {
        Console.WriteLine(clearLine + "Configuring device failed in step:  Obtain device model");
        return 12;
      }

      // Load it into the device
      try
      {
        // Reached only when the model query neither threw nor reported an error. The same
        // deviceModel is passed to the validation step afterwards.
        comm.LoadFactorySettings(deviceModel,
        (x) =>
        {
          goodSoFar = false;
          Console.WriteLine();
          Console.WriteLine(clearLine + "Loading:  Error:  " + x);
        },
        (actionNo, actionsTotal, message) =>
        {
          Console.Write(clearLine + "  {0:D3} %    Loading:  {1}\r", (actionNo * 100)/(actionsTotal), message);
        });
      }
      catch (Exception e)
      {
        goodSoFar = false;
        Console.WriteLine(clearLine + "Loading:  Error:  " + e.Message);
      }

      if (!goodSoFar)
      {
        Console.WriteLine(clearLine + "Configuring device failed in step:  Push configuration into the device");
        return 13;
      }

      // Verify stuff if verification is available
      var verifyResult = comm.ValidateFactorySettings(deviceModel,
      (x) =>
      {
        goodSoFar = false;
        Console.WriteLine();
        Console.WriteLine(clearLine + "Verify:  Error:  " + x);
      },
      (actionNo, actionsTotal, message) =>
      {
        Console.Write(clearLine + "  {0:D3} %    Verifying:  {1}\r", (actionNo * 100)/(actionsTotal), message);
      });

      if (!goodSoFar)
      {
        Console.WriteLine(clearLine + "Configuring device failed in step:  Verify configuration written into the device");
        return 13;                        // This should have been thrown as exception
      }

      if (!verifyResult)
      {
        Console.WriteLine(clearLine+"Configuration in the device could not be verified!");
        return 100;
      }

      Console.WriteLine(clearLine + "Factory default configuration loaded into the device succesfully.");
      return 0;
    }
    
    /// <summary>
    /// Do work  ->  Dump current binary configuration fro device to file
    /// </summary>
    private int doSaveBinaryConfiguration(ICaptureDevice iface, string saveFileName)
    {
      // Codes: 1 the download threw, 2 the download reported an error, 3 saving threw, 4 saving
      // reported an error, 0 success. Unlike the configure path, no final failed-step line is
      // printed here.
      bool goodSoFar = true;

      // Load stuff from device to be saved
      var comm = new Rbsw024Communicator(iface);
      BinaryConfigurationHolder conf = null;

      try
      {
        conf = comm.GetDeviceBinaryConfiguration(
        (x) =>
        {
          goodSoFar = false;
          Console.WriteLine(clearLine + "Load from device: Error:  " + x);
        },
        (actionNo,actionsTotal, message) =>
        {
          Console.Write(clearLine + "  {0:D3} %    Downloading:  {1}\r", (actionNo * 100) / (actionsTotal), message);
        });
      }
      catch (Exception e)
      {
        // When there is an inner exception, its message is appended in parentheses directly after
        // the outer one.
        Console.WriteLine(clearLine + "Load binary configuration from device: An exception occured:  " + e.Message +
                        ((e.InnerException != null) ? ("(" + e.InnerException.Message + ")") : ""));
        return 1;
      }

      // conf is used only when the download both returned and reported no error.
      if (!goodSoFar)
        return 2;

      // Dump configuation into the file
      try
      {
        conf.SaveToFile(saveFileName, (x) =>
        {
          goodSoFar = false;
          Console.WriteLine(clearLine + "Save to file: Error:  " + x);
        });
      }
      catch (Exception e)
      {
        Console.WriteLine(clearLine + "Save binary configuration to file: An exception occured:  " + e.Message +
                        ((e.InnerException != null) ? ("(" + e.InnerException.Message + ")") : ""));
        return 3;
      }
      
      if (!goodSoFar)
        return 4;

      return 0;
    }

    /// <summary>
    /// Do work  ->  Load binary configuration from file into device.
    /// 
    /// Very similiar thing for device configuration, but the configuration is already taken from file in compiled form.
    /// </summary>
    private int doLoadBinaryConfiguration(ICaptureDevice iface, string loadFileName)
    {
      // Codes: 1 reading the file threw, 2 reading reported an error, 13 load or verify error, 100
      // verification returned false, 0 success.
      bool goodSoFar = true;

      // Do the steps required
      var comm = new Rbsw024Communicator(iface);

      // Load the file stuff
      BinaryConfigurationHolder conf = null;

      try
      {
        conf = BinaryConfigurationHolder.LoadFromFile(loadFileName, (x) =>
        {
          goodSoFar = false;
          Console.WriteLine(clearLine + "Load from file: Error:  " + x);
        });
      }
      catch(Exception e)
      {
        Console.WriteLine(clearLine + "Load binary configuration from file: An exception occured:  " + e.Message +
                              ((e.InnerException != null) ? ("(" + e.InnerException.Message + ")") : ""));
        return 1;
      }
      
      if (!goodSoFar)
        return 2;

      // Load all the stuff into the device
      try
      {
        comm.LoadBinaryConfToDevice(conf,
        (x) =>
        {
          goodSoFar = false;
          Console.WriteLine();
          Console.WriteLine(clearLine + "Loading:  Error:  " + x);
        },
        (actionNo, actionsTotal, message) =>
        {
          Console.Write(clearLine + "  {0:D3} %    Loading:  {1}\r", (actionNo * 100) / (actionsTotal), message);
        });
      }
      catch (Exception e)
      {
        goodSoFar = false;
        Console.WriteLine(clearLine + "Loading:  Error:  " + e.Message);
      }

      if (!goodSoFar)
      {
        Console.WriteLine(clearLine + "Configuring device failed in step:  Push configuration into the device");
        return 13;
      }

      // Verify the configuration written into the device
      bool verifyResult;
      // Not wrapped in try, so an exception from verification ends in CuiMainProgram with code 1.
      verifyResult = comm.ValidateBinaryConfLoadedToDevice(conf,
      (x) =>
      {
        goodSoFar = false;
        Console.WriteLine();
        Console.WriteLine(clearLine+"Verify:  Error:  " + x);
      },
      (x) =>
      {
        Console.WriteLine();
        Console.WriteLine(clearLine + "Verify:  Warning:  " + x);
      },
      (actionNo, actionsTotal, message) =>
      {
        Console.Write(clearLine + "  {0:D3} %    Verifying:  {1}\r", (actionNo * 100) / (actionsTotal), message);
      });

      if (!goodSoFar)
      {
        Console.WriteLine(clearLine + "Configuring device failed in step:  Verify configuration written into the device");
        return 13;
      }

      if (!verifyResult)
      {
        Console.WriteLine(clearLine + "Configuration in the device could not be verified!");
        return 100;
      }

      Console.WriteLine(clearLine + "Configuration loaded into the device succesfully.");
      return 0;
    }

    /// <summary>
    /// Selects which of the three dump loops doDumpRegisters runs.
    /// </summary>
    enum dumpType { Registers, Ports, ATU};

    /// <summary>
    /// Dump registers status into the output.
    /// 
    /// These registers reflect the current status of the switch
    /// </summary>
    private int doDumpRegisters(ICaptureDevice iface, dumpType type, string outputFileName = null)
    {
      // Codes: 51 the output file could not be opened, 12 the model query failed, 667 a dump query
      // failed, 0 success.
      bool goodSoFar = true;

      // Open files first
      FileStream outputFile = null;

      try
      {
        // The file is created or truncated before the device is contacted, so a later failure
        // leaves it empty or partly written. Only IOException is caught here; other open failures,
        // such as access being denied, reach CuiMainProgram.
        if (outputFileName != null) outputFile = File.Open(outputFileName, FileMode.Create, FileAccess.Write, FileShare.None);
      }
      catch (IOException e)
      {
        goodSoFar = false;
        Console.WriteLine("An error occured during file open:  " + e.Message + ((e.InnerException != null) ? (" (" + e.InnerException.Message + ")") : ""));
      }

      if (!goodSoFar)
        return 51;

      TextWriter output;

      // StreamWriter buffers its text, so output reaches the file only when it is closed on one of
      // the paths below.
      if (outputFileName != null)
        output = new StreamWriter(outputFile);
      else
        output = Console.Out;

      // Do the steps required
      var comm = new Rbsw024Communicator(iface);

      // Get device model
      Rbsw024TypeId.SwitchTypeInfo deviceModel = null;

      try
      {
        // Same model query as in doFactorySettingsDeviceBatch. A null device info shows up as an
        // exception in the catch below.
        deviceModel = Rbsw024TypeId.GetSwitchType(comm.GetDeviceInfo((x) =>
        {
          goodSoFar = false;
          Console.WriteLine();
          Console.WriteLine(clearLine + "Get device model:  Error:  " + x);
        }).HardwareId);
      }
      catch (Exception e)
      {
        goodSoFar = false;
        Console.WriteLine(clearLine + "Asking device for its model:  Error:  " + e.Message);
      }

      if (!goodSoFar)
      {
        Console.WriteLine(clearLine + "Configuring device failed in step:  Obtain device model");
        if (outputFileName != null) output.Close();
        return 12;
      }

      // Print data
      try
      {
        // Register and ATU dumps use board indexes 0 to BoardCount - 1. Port dumps instead walk
        // the model's port list and use each port's own board and port mapping.
        if (type == dumpType.Registers)
          for (byte i = 0; i < deviceModel.BoardCount; i++)
          {
            var regs = comm.DumpDeviceDiagBoard(i);
            foreach (var reg in regs)
              output.WriteLine(reg);
            // The temperature is computed from the regs just printed for this board.
            output.WriteLine("Board {0} temperature:  {1} C", i, Rbsw024Communicator.BoardDiagRegister.GetTemperatureInC(regs));
          }
        else if (type == dumpType.Ports)
          foreach (var port in deviceModel.Ports)
          {
            var regs = comm.DumpDeviceDiagPorts((byte)port.Mapping.port, port.Mapping.board, false);
            foreach (var reg in regs)
              output.WriteLine(reg);
            output.WriteLine();
          }
        else if (type == dumpType.ATU)
          for (byte i = 0; i < deviceModel.BoardCount; i++)
          {
            output.WriteLine("ATU dump for board {0}", i);
            var atuData = comm.DumpDeviceAtu(i);
            foreach (var dataRow in atuData)
              output.WriteLine(dataRow);
            output.WriteLine();
          }
      }
      catch(Exception e)
      {
        goodSoFar = false;
        Console.WriteLine(ConsoleInterface.clearLine + "Obtaining information error:  " + e.Message);
      }

      if (!goodSoFar)
      {
        Console.WriteLine(ConsoleInterface.clearLine + "Dump of device data failed.");
        if (outputFileName != null) output.Close();
        // Whatever was written before the failure stays in the file.
        return 667;
      }


      // With no file name, output is Console.Out, which stays open for the program's later output.
      if (outputFileName != null) output.Close();
      return 0;
    }

    /// <summary>
    /// Debugging routine - dump content of the devices' eeprom to console window.
    /// 
    /// This may be used to compare the before/after stuff
    /// </summary>
    private int doDebugDumpDeviceEeprom(ICaptureDevice iface)
    {
      // Board 0 is always dumped first, with its prefix fixed as 00; the later loop starts at
      // board 1 for the remaining boards.
      var comm = new Rbsw024Communicator(iface);

      Console.WriteLine("    EEPROM    ADDRESS   VALUE");
      // Each row covers 4 bytes as two 16-bit words, and the word position is the byte address
      // halved: i = 8 reads words 4 and 5. The last row, i = 508, reads words 254 and 255, which
      // still fit the byte cast.
      for (int i = 0; i < 512; i += 4)
      {
        byte valHi, valLo;
        byte valHi2, valLo2;
        comm.EepromReadShort(out valHi, out valLo, (byte)(i / 2), 0);
        comm.EepromReadShort(out valHi2, out valLo2, (byte)((i + 2) / 2), 0);
        Console.WriteLine(  "00  {0:X3} :    [ {1:X2} {2:X2}    {3:X2} {4:X2} ]", i, valHi, valLo, valHi2, valLo2);
      }

      bool error = false;
      // Model info is fetched only after board 0 has been printed, so a failure here returns 1
      // with board 0 already shown.
      DeviceInfo deviceInfo = comm.GetDeviceInfo((x) => {error = true; Console.WriteLine("Unable to obtain info: " + x); });
      if (error)
        return 1;

      Rbsw024TypeId.SwitchTypeInfo deviceModel = Rbsw024TypeId.GetSwitchType(deviceInfo.HardwareId);

      // With a BoardCount of 1 this loop does not run and only board 0 has been printed.
      for (byte b = 1; b < deviceModel.BoardCount; b++)
      {
        Console.WriteLine();
        Console.WriteLine("EEPROM of board #{0}", b);

        Console.WriteLine("    EEPROM    ADDRESS   VALUE");
        for (int i = 0; i < 512; i += 4)
        {
          byte valHi, valLo;
          comm.EepromReadShort(out valHi, out valLo, (byte)(i / 2), b);
          byte valHi2, valLo2;
          comm.EepromReadShort(out valHi2, out valLo2, (byte)((i + 2) / 2), b);
          Console.WriteLine( "{5:X2}  {0:X3} :    [ {1:X2} {2:X2}    {3:X2} {4:X2} ]", i, valHi, valLo, valHi2, valLo2, b);
        }
      }

      return 0;
    }

    /// <summary>
    /// Debugging routine - Write down COMPILED configuration file to the console window.
    /// 
    /// This may be used to pregenerate things in advance
    /// </summary>
    private int doDebugDumpGeneratedEeprom(string configurationFileName)
    {
      // Repeats the load and build steps of doConfigureDeviceBatch with the same codes 11 and 12,
      // but never contacts a device.
      bool goodSoFar = true;

      // Read logic model
      var logicModel = new LogicModel();

      logicModel.LoadFromFile(configurationFileName, (x) =>
      {
        goodSoFar = false;
        Console.WriteLine(clearLine + "Loading configuration file:  Error:  " + x);
      },
      (x) =>
      {
        Console.WriteLine(clearLine + "Loading configuration file:  Warning:  " + x);
      });

      if (!goodSoFar)
      {
        Console.WriteLine(clearLine + "Configuring device failed in step:  Loading configuration file");
        return 11;
      }

      RbswUserConfHolder userConf = null;

      try
      {
        userConf = new RbswUserConfHolder(logicModel, (x) =>
        {
          goodSoFar = false;
          Console.WriteLine();
          Console.WriteLine(clearLine + "Building configuration binary:  Error:  " + x);
        },
        (x) =>
        {
          Console.WriteLine();
          Console.WriteLine(clearLine + "Building configuration binary:  Warning:  " + x);
        },
        (actionNo, actionsTotal, message) =>
        {
          Console.Write(clearLine + "  {0:D3} %    Building binary:  {1}\r", (actionNo * 100) / (actionsTotal), message);
        });

        if (goodSoFar) // show message only if there are no warnings
          Console.WriteLine(clearLine + "Building configuration binary ended succesfully.");
      }
      catch (Exception e)
      {
        goodSoFar = false;
        Console.WriteLine(clearLine + "Building configuration binary:  Error:  " + e.Message);
      }

      if (!goodSoFar)
      {
        Console.WriteLine(clearLine + "Configuring device failed in step:  Building configuration binary");
        return 12;
      }

      // Dump stuff to console!
      for (byte b = 0; b < userConf.Device.BoardCount; b++)
      {
        Console.WriteLine("Board {0} eeprom:", b);
        Console.WriteLine("EEPROM    ADDRESS   VALUE");
        // Each row shows four consecutive bytes of board b's image starting at byte i, printed in
        // hex.
        for (int i = 0; i < userConf[b].Length; i += 4)
        {
          var valHi = userConf[b][i];
          var valLo = userConf[b][i + 1];
          var valHi2 = userConf[b][i + 2];
          var valLo2 = userConf[b][i + 3];
          Console.WriteLine( " {0:X3} :    [ {1:X2} {2:X2}    {3:X2} {4:X2} ]", i, valHi, valLo, valHi2, valLo2);
        }

        // Entries kept at fixed addresses are listed after the rows as address, byte value and the
        // byte shown as a character.
        foreach (var pos in userConf[b].GetFixedAddressDataArray())
          Console.WriteLine( " {0:X3} :    [ {1:X2} ('{2}') ]", pos.Item1, pos.Item2, (char)pos.Item2);
      }

      return 0;
    }

    /// <summary>
    /// Debugging routine - Perform direct register/port operations with device.
    /// 
    /// This may be used to work with registers.
    /// </summary>
    private int doDebugLoadRegisterFile(ICaptureDevice iface, string registerFileName = null, string outputFileName = null)
    {
      // Returns 51 when a file cannot be opened, otherwise 0. Failures on single lines are written
      // to output, and processing goes on with the next line.
      bool goodSoFar = true;

      // Open files first
      FileStream registerFile = null;
      FileStream outputFile = null;

      try
      {
        // The register file is opened before the output file, so if only the output open fails,
        // the register file is closed below.
        if (registerFileName != null) registerFile = File.Open(registerFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
        if (outputFileName != null) outputFile = File.Open(outputFileName, FileMode.Create, FileAccess.Write, FileShare.None);
      }
      catch (IOException e)
      {
        goodSoFar = false;
        Console.WriteLine("An error occured during file open:  " + e.Message + ((e.InnerException != null) ? (" (" + e.InnerException.Message + ")") : ""));
      }

      if (!goodSoFar)
      {
        if (registerFile != null) registerFile.Close();
        return 51;
      }

      // Scan the file and process line by line
      var comm = new Rbsw024Communicator(iface);

      // A line must start with R or W in upper case, then board 0 or 1, MAC or PHY, port 0 to 6,
      // then three hex bytes each written as 0x and exactly two digits. Anything after them, such
      // as a # note, is ignored. Lines are tried against this pattern, then GLOBAL1/GLOBAL2, then
      // EEPROM. Reads must carry the two data bytes too, although a read overwrites them.
      var regexMac  = new Regex(@"^\s*(?<rw>(R|W))\s+(?<boardId>[0-1])\s+(?<type>((MAC)|(PHY)))\s+(?<port>[0-6])\s+0x(?<offsetHex>[0-9a-fA-F][0-9a-fA-F])\s+0x(?<dataHiHex>[0-9a-fA-F][0-9a-fA-F])\s+0x(?<dataLoHex>[0-9a-fA-F][0-9a-fA-F]).*");
      var regexGlob = new Regex(@"^\s*(?<rw>(R|W))\s+(?<boardId>[0-1])\s+(?<type>(GLOBAL)(1|2))\s+0x(?<offsetHex>[0-9a-fA-F][0-9a-fA-F])\s+0x(?<dataHiHex>[0-9a-fA-F][0-9a-fA-F])\s+0x(?<dataLoHex>[0-9a-fA-F][0-9a-fA-F]).*");
      var regexEeprom = new Regex(    @"^\s*(?<rw>(R|W))\s+(?<boardId>[0-1])\s+EEPROM\s+0x(?<posHex>[0-9a-fA-F][0-9a-fA-F])\s+0x(?<dataHiHex>[0-9a-fA-F][0-9a-fA-F])\s+0x(?<dataLoHex>[0-9a-fA-F][0-9a-fA-F]).*");

      // Counts every line read, including empty and ignored ones, so the numbers reported match
      // the lines of the register file.
      uint lineNumber = 0;

      TextReader input;

      if (registerFileName != null)
        input = new StreamReader(registerFile);
      else
        input = Console.In;

      TextWriter output;

      if (outputFileName != null)
        output = new StreamWriter(outputFile);
      else
        output = Console.Out;

      while (true)
      {
        // The prompt is shown only when commands come from the console. It goes to output, so when
        // an output file is given the prompts land in that file.
        if (registerFileName == null) output.Write(" > ");
        var line = input.ReadLine();
        // The end of the input ends the loop just as q does.
        if (line == null) break;

        lineNumber++;

        if (line.Length == 0)
          continue;

        // Only the first character is checked, so any line starting with q, Q, h or H is taken as
        // quit or help, even if it was meant as a comment.
        if (line[0] == 'q' || line[0] == 'Q')
          break;
        if (line[0] == 'h' || line[0] == 'H')
        {
          output.WriteLine("Quit Help");
          output.WriteLine("Format: Read|Write board {MAC|PHY} port regHex dataHiHex dataLoHex");
          output.WriteLine("Format: Read|Write board {GLOBAL1|GLOBAL2} regHex dataHiHex dataLoHex");
          output.WriteLine("Format: Read|Write board EEPROM posHex dataHiHex dataLoHex");
          output.WriteLine("Note: Hex numbers have to be exactly 0x[0-9a-fA-F][0-9a-fA-F]");
          output.WriteLine("Note: Lines not matching q h or register command are ignored as comments.");
          output.WriteLine("Example: R 0 MAC 1 0x03 0x00 0x00\t# Should read product number");
          continue;
        }

        int addr, offset;
        byte hi, lo, boardId;
        bool writing;
        Match m;

        // byte.Parse cannot fail in these branches, because the patterns allow only a digit 0 or 1
        // for the board, 0 to 6 for the port and two hex digits for each byte.
        if ((m = regexMac.Match(line)).Success)   // MAC registers
        {
          boardId = byte.Parse(m.Groups["boardId"].Value);
          writing = (m.Groups["rw"].Value[0] == 'W');
          hi = byte.Parse(m.Groups["dataHiHex"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
          lo = byte.Parse(m.Groups["dataLoHex"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
          offset = int.Parse(m.Groups["offsetHex"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);

          byte port = byte.Parse(m.Groups["port"].Value);

          // MAC registers map to device address 16 + port: port 2 gives 18, printed as 0x12. PHY
          // registers go through the indirect path below and never reach the common tail.
          if (m.Groups["type"].Value == "MAC")
            addr = 16 + port;   // Port + 0x10
          else  // Phy
          {      
            try
            {   
              // So the PHY stuff (using it as raw device) -> first we have to lock SMI (Smart Management Interface)
              byte busyHi = 0, busyLo = 0;
              // Polls bit 7 of the high byte of register 24 at device address 28 up to 10 times,
              // 100 ms apart, so for at most about one second. The code treats a set bit as busy.
              for (int i = 0; i < 10; i++)
              {
                comm.RegisterRead(out busyHi, out busyLo, 28, 24, boardId);
                if ((busyHi & 128) == 0)
                  break;

                Thread.Sleep(100);
              }

              // Still busy after the retries: the line is skipped without writing any register.
              if ((busyHi & 128) != 0)
              {
                output.WriteLine("Unable to perform PHY register operation:  SMI busy.");
                continue;
              }

              // For port 3 and offset 0x02 the write command is 0x94 and 0x62. Since & binds
              // tighter than |, the high byte is 0x94 | ((port >> 3) & 3), and with ports limited
              // to 0 to 6 that term is always 0. The low byte is (3 << 5) & 0xE0 = 0x60, OR-ed
              // with offset & 0x1F.
              if (writing)
              {
                //G2:25 data
                comm.RegisterWrite(hi, lo, 28,25, boardId);
                //G2:24 command
                comm.RegisterWrite((byte)(0x94 | (port>>3)&3), (byte)(((int)(port<<5) & 0xE0) | (offset&0x1F)), 28,24, boardId);
                output.WriteLine("{5:D3}: Written  0x{0:X2} 0x{1:X2}  to  PHY port: 0x{2:X1}  reg: 0x{3:X2}  (board {4})", hi,lo,port,offset, boardId, lineNumber);
              }
              else
              {
                //G2:24 command
                comm.RegisterWrite((byte)(0x98 | (port>>3)&3), (byte)(((int)(port<<5) & 0xE0) | (offset&0x1F)), 28,24, boardId);
                
                // G2:24 wait for completion
                for (int i = 0; i < 10; i++)
                {
                  // The read command differs from the write only in its high-byte base, 0x98
                  // instead of 0x94. After it, the same busy bit is polled again before register
                  // 25 is read back.
                  comm.RegisterRead(out busyHi, out busyLo, 28, 24, boardId);
                  if ((busyHi & 128) == 0)
                    break;

                  Thread.Sleep(100);
                }

                if ((busyHi & 128) != 0)
                {
                  output.WriteLine("Unable to perform PHY register operation:  SMI busy.");
                  continue;
                }

                //Get 25
                comm.RegisterRead(out hi, out lo, 28,25, boardId);
                output.WriteLine("{5:D3}: Read  0x{0:X2} 0x{1:X2}  from  PHY port: 0x{2:X1}  reg: 0x{3:X2}  (board {4})", hi,lo,port,offset, boardId, lineNumber);
              }

              // Every PHY outcome continues, so the shared register code below never runs with an
              // unset addr.
              continue;
            }
            catch (Exception e)
            {
              output.WriteLine("Exception while performing register operation on line " + lineNumber + ":  " + e.Message + ((e.InnerException != null) ? (" (" + e.InnerException.Message + ")") : ""));
              continue;
            }
          }
        }
        else if ((m = regexGlob.Match(line)).Success)    // Global registers
        {
          boardId = byte.Parse(m.Groups["boardId"].Value);
          writing = (m.Groups["rw"].Value[0] == 'W');
          hi = byte.Parse(m.Groups["dataHiHex"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
          lo = byte.Parse(m.Groups["dataLoHex"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
          offset = int.Parse(m.Groups["offsetHex"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);

          // GLOBAL1 maps to device address 27 and GLOBAL2 to 28, the same address the PHY path
          // uses for its registers 24 and 25.
          if (m.Groups["type"].Value == "GLOBAL1")
            addr = 27;
          else
            addr = 28;
        }
        else if ((m = regexEeprom.Match(line)).Success)    // EEPROM
        {
          boardId = byte.Parse(m.Groups["boardId"].Value);
          writing = (m.Groups["rw"].Value[0] == 'W');
          hi = byte.Parse(m.Groups["dataHiHex"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
          lo = byte.Parse(m.Groups["dataLoHex"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
          // The position is a 16-bit word index, the byte address halved as in the EEPROM dump:
          // pos 0x10 is the word shown at address 020 there.
          byte eepromPos = byte.Parse(m.Groups["posHex"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);

          try
          {
            if (writing)
            {
              comm.EepromWriteShort(hi,lo, eepromPos, boardId);
              output.WriteLine("{4:D3}: Written  0x{0:X2} 0x{1:X2}  to  EEPROM pos: 0x{2:X2}  (board {3})", hi,lo,eepromPos, boardId, lineNumber);
            }
            else
            {
              comm.EepromReadShort(out hi, out lo, eepromPos, boardId);
              output.WriteLine("{4:D3}: Read  0x{0:X2} 0x{1:X2}  from  EEPROM pos: 0x{2:X2}  (board {3})", hi, lo, eepromPos, boardId, lineNumber);
            }

            continue;
          }
          catch (Exception e)
          {
            output.WriteLine("Exception while performing EEPROM operation on line " + lineNumber + ":  " + e.Message + ((e.InnerException != null) ? (" (" + e.InnerException.Message + ")") : ""));
            continue;
          }
        }
        else
        {
          // Lines that match no pattern are reported and skipped, so register files can carry
          // free-form comment lines.
          output.WriteLine("Note: Line {0:D3} ignored as a comment.", lineNumber);
          continue;
        }

        // If it has not matched, it has continued
        try
        {
          // Reached only by MAC and GLOBAL lines, whose branches set addr, offset, hi, lo, boardId
          // and writing.
          if (writing)
          {
            comm.RegisterWrite(hi, lo, addr, offset, boardId);
            output.WriteLine("{5:D3}: Written  0x{0:X2} 0x{1:X2}  to  addr: 0x{2:X2}  reg: 0x{3:X2}  (board {4})", hi, lo, addr, offset, boardId, lineNumber);
          }
          else
          {
            comm.RegisterRead(out hi, out lo, addr, offset, boardId);
            output.WriteLine("{5:D3}: Read  0x{0:X2} 0x{1:X2}  from  addr: 0x{2:X2}  reg: 0x{3:X2}  (board {4})", hi,lo, addr, offset, boardId, lineNumber);
          }
        }
        catch (Exception e)
        {
          // The error goes to output, and the loop goes on with the next line.
          output.WriteLine("Exception while performing register operation on line " + lineNumber + ":  " + e.Message + ((e.InnerException != null) ? (" (" + e.InnerException.Message + ")") : ""));
        }
      }

      // Console.In and Console.Out stay open when no file was given.
      if (registerFileName != null) input.Close();
      if (outputFileName != null) output.Close();
      return 0;
    }
  }
}
