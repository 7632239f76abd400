namespace ScannerExample
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using AxSSICONNECTLib;
    using SSICONNECTLib;

    /// <summary>
    /// Scans the labels given on the command line through the form control, on the stand-in for
    /// the scanner.
    /// </summary>
    internal static class Program
    {
        private const short Symbology = 8;
        private const int Parameter = 140;

        private static int Main(string[] labels)
        {
            // With no labels the program still connects and runs every other step; the loop below
            // then pulls the trigger zero times.
            if (labels.Length == 0)
            {
                Console.WriteLine("No label given, so nothing is scanned. Usage: ScannerExample.exe LABEL...");
            }
            SSIConnectStandIn.SSIConnectStandIn scanner = new SSIConnectStandIn.SSIConnectStandIn(Symbology, labels);
            AxSSIConnect control = new AxSSIConnect();

            // The host's part. On Windows, Windows Forms attaches the ActiveX control to the AxHost
            // and advises its event sink, and the runtime creates the event provider that
            // [ComEventInterface] names; Mono's AxHost cannot, so these lines do it on the stand-in.
            typeof(AxSSIConnect).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, scanner);
            Guid events = typeof(_DSSIConnectEvents).GUID;
            IConnectionPoint connectionPoint;
            ((IConnectionPointContainer)scanner).FindConnectionPoint(ref events, out connectionPoint);
            int cookie;
            connectionPoint.Advise(new AxSSIConnectEventMulticaster(control), out cookie);
            ComEventInterfaceAttribute join = (ComEventInterfaceAttribute)typeof(_DSSIConnectEvents_Event)
                .GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
            _DSSIConnectEvents_Event provider = (_DSSIConnectEvents_Event)Activator.CreateInstance(join.EventProvider,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { scanner }, null);

            // Each pull and release raises EventDataAvailable, which only this provider handler
            // prints, since the control gets no handler for it.
            provider.EventDataAvailable += eventData => Console.WriteLine("Provider handler: device event " + eventData);
            // Handlers must be in place before ConnectComPort, which raises ScannerCapabilities
            // during the call.
            control.ScannerCapabilities += (sender, e) => Console.WriteLine("Capabilities: " + e.numCommands + " commands");
            control.DecodeDataAvailable += (sender, e) =>
            {
                object label = null;
                short code = 0;
                if (Succeeded("GetDecodeData", control.GetDecodeData(ref label, 0, ref code)))
                {
                    Console.WriteLine("Scanned " + label + " (symbology code " + code + ")");
                }
            };
            control.VersionDataAvailable += (sender, e) =>
            {
                object version = null;
                if (Succeeded("GetVersionData", control.GetVersionData(ref version, 0)))
                {
                    Console.WriteLine("Version: " + version);
                }
            };

            control.ComPortNumber = 1;
            control.BaudRate = 9600;
            if (!Succeeded("ConnectComPort", control.ConnectComPort()))
            {
                // A refused connect is the only failure that changes the exit code; later refusals
                // are just logged.
                return 1;
            }
            Succeeded("ssiEnableScanner", control.SendCommand(enumSendCommands.ssiEnableScanner));
            foreach (string label in labels)
            {
                Succeeded("ssiSWTriggerPull", control.SendCommand(enumSendCommands.ssiSWTriggerPull));
                Succeeded("ssiSWTriggerRelease", control.SendCommand(enumSendCommands.ssiSWTriggerRelease));
            }
            int value = 0;
            // && skips the read if the change is refused; GetParameter returns false for a number
            // never set, and then nothing is printed.
            if (Succeeded("ChangeParameter", control.ChangeParameter(Parameter, 1)) && control.GetParameter(Parameter, ref value))
            {
                Console.WriteLine("Parameter " + Parameter + " = " + value);
            }
            // VersionDataAvailable is raised during this call, so the version is printed before
            // the disconnect.
            Succeeded("ssiRequestVersionData", control.SendCommand(enumSendCommands.ssiRequestVersionData));
            Succeeded("DisconnectComPort", control.DisconnectComPort());
            ((IDisposable)provider).Dispose();
            return 0;
        }

        private static bool Succeeded(string call, int result)
        {
            if (result != 0)
            {
                Console.WriteLine(call + " refused: result code " + result);
            }
            return result == 0;
        }
    }
}
