// A stand-in for the scanner's ActiveX control (CLSID 529CEB86-B6C0-11D6-BD0E-00B0D0541EE4)
// and the scanner on its serial port, which exist only on Windows. It is not that control: it
// plays the scanner's part with the labels it is given, so that the libraries can run here.
namespace SSIConnectStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices.ComTypes;
    using SSICONNECTLib;

    /// <summary>
    /// The control and its scanner: the dispatch interface, and the connection point for
    /// _DSSIConnectEvents.
    /// </summary>
    public class SSIConnectStandIn : _DSSIConnect, IConnectionPointContainer, IConnectionPoint
    {
        private const int Success = 0;
        private const int NotConnected = 1;
        private const int BadInput = -1;
        private const short NoMoreParameters = 1;
        private const int FrameWidth = 640;
        private const int FrameHeight = 480;
        private const int TransferSteps = 4;
        private const string VersionText = "Scanner stand-in 1.0";
        private static readonly int[] OfferedBaudRates = { 9600, 19200, 38400, 57600 };

        private readonly short symbology;
        private readonly Queue<string> labels;
        private readonly SortedDictionary<int, int> parameters = new SortedDictionary<int, int>();
        private readonly SortedDictionary<int, _DSSIConnectEvents> sinks = new SortedDictionary<int, _DSSIConnectEvents>();
        private int nextCookie;
        private int walkPosition;
        private bool connected;
        private bool enabled;
        private string lastLabel;

        /// <summary>
        /// Places the labels before the scanner; each decode reads the next one, in the given
        /// symbology.
        /// </summary>
        public SSIConnectStandIn(short symbology, params string[] labels)
        {
            this.symbology = symbology;
            this.labels = new Queue<string>(labels);
            BaudRate = OfferedBaudRates[0];
        }

        /// <summary>
        /// How often the control was asked for its about box.
        /// </summary>
        public int AboutBoxCount { get; private set; }

        public int ComPortNumber { get; set; }
        public int BaudRate { get; set; }
        public short BeepCode { get; set; }
        public bool SendMacroPDFDataOnAbort { get; set; }
        public bool ParameterPersistance { get; set; }
        public string ImageFilename { get; set; }
        public short LEDCode { get; set; }

        public int ConnectComPort()
        {
            if (ComPortNumber < 1 || !OfferedBaudRates.Contains(BaudRate))
            {
                return BadInput;
            }
            connected = true;
            Raise(sink => sink.ScannerCapabilities((short)Commands().Length));
            return Success;
        }

        public int DisconnectComPort()
        {
            connected = false;
            return Success;
        }

        public int SendCommand(enumSendCommands Command)
        {
            if (!Enum.IsDefined(typeof(enumSendCommands), Command))
            {
                return BadInput;
            }
            if (!connected)
            {
                return NotConnected;
            }
            switch (Command)
            {
                case enumSendCommands.ssiEnableScanner:
                case enumSendCommands.ssiDisableScanner:
                    enabled = Command == enumSendCommands.ssiEnableScanner;
                    Raise(sink => sink.ScannerStatusAvailable(enabled ? 1 : 0));
                    break;
                case enumSendCommands.ssiSWTriggerPull:
                case enumSendCommands.ssiSWTriggerRelease:
                    Raise(sink => sink.EventDataAvailable((short)Command));
                    if (Command == enumSendCommands.ssiSWTriggerPull && enabled && labels.Count > 0)
                    {
                        lastLabel = labels.Dequeue();
                        Raise(sink => sink.DecodeDataAvailable(lastLabel.Length));
                    }
                    break;
                case enumSendCommands.ssiTakePicture:
                    int total = FrameWidth * FrameHeight;
                    for (int step = 1; step <= TransferSteps; step++)
                    {
                        int current = total * step / TransferSteps;
                        Raise(sink => sink.ImageTransferStatusAvailable(total, current));
                    }
                    Raise(sink => sink.ImageDataAvailable(new Frame()));
                    break;
                case enumSendCommands.ssiStartVideoStream:
                    Raise(sink => sink.VideoFrameAvailable(new Frame()));
                    break;
                case enumSendCommands.ssiRequestCapabilities:
                    Raise(sink => sink.ScannerCapabilities((short)Commands().Length));
                    break;
                case enumSendCommands.ssiRequestAllParameters:
                    walkPosition = 0;
                    Raise(sink => sink.AllParametersAvailable((short)parameters.Count));
                    break;
                case enumSendCommands.ssiRequestVersionData:
                    Raise(sink => sink.VersionDataAvailable(VersionText.Length));
                    break;
            }
            return Success;
        }

        public int GetSSICommandsSupported(ref object SSICommands)
        {
            SSICommands = Commands();
            return Success;
        }

        public int GetBaudRateCapabilities(ref object BaudRates)
        {
            BaudRates = OfferedBaudRates.ToArray();
            return Success;
        }

        public int GetVersionData(ref object Version, short Type)
        {
            Version = VersionText;
            return Success;
        }

        public int RequestParameter(int Parameter)
        {
            if (!connected)
            {
                return NotConnected;
            }
            Raise(sink => sink.ParameterAvailable());
            return Success;
        }

        public bool GetParameter(int Parameter, ref int Value)
        {
            return parameters.TryGetValue(Parameter, out Value);
        }

        public int ChangeParameter(int Parameter, int Value)
        {
            if (!connected)
            {
                return NotConnected;
            }
            parameters[Parameter] = Value;
            return Success;
        }

        public int GetDecodeData(ref object DecodeData, short Type, ref short SSICode)
        {
            DecodeData = lastLabel;
            SSICode = symbology;
            return Success;
        }

        public short GetNextParameter(ref int Parameter, ref int Value)
        {
            if (walkPosition >= parameters.Count)
            {
                return NoMoreParameters;
            }
            KeyValuePair<int, int> next = parameters.ElementAt(walkPosition++);
            Parameter = next.Key;
            Value = next.Value;
            return Success;
        }

        public bool GetParityCheckCapabilities(ref bool CheckParitySupported, ref bool NoParityCheckSupported)
        {
            CheckParitySupported = true;
            NoParityCheckSupported = true;
            return true;
        }

        public bool GetParityCapabilities(ref bool OddParitySupported, ref bool EvenParitySupported, ref bool NoParitySupported)
        {
            OddParitySupported = true;
            EvenParitySupported = true;
            NoParitySupported = true;
            return true;
        }

        public bool GetStopBitsSupported(ref bool OneStopBitSupported, ref bool TwoStopBitsSupported)
        {
            OneStopBitSupported = true;
            TwoStopBitsSupported = false;
            return true;
        }

        public bool MultiPacketOptionCapabilities(ref bool MultiPacketOption1, ref bool MultiPacketOption2, ref bool MultiPacketOption3)
        {
            MultiPacketOption1 = true;
            MultiPacketOption2 = false;
            MultiPacketOption3 = false;
            return true;
        }

        public void AboutBox()
        {
            AboutBoxCount++;
        }

        /// <summary>
        /// An unknown IID yields a null point here with no error, whereas a COM connection point
        /// container fails the call with CONNECT_E_NOCONNECTION.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = riid == typeof(_DSSIConnectEvents).GUID ? this : null;
        }

        /// <summary>
        /// A sink that does not implement _DSSIConnectEvents throws InvalidCastException here,
        /// whereas COM's Advise fails with CONNECT_E_CANNOTCONNECT.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++nextCookie;
            sinks.Add(pdwCookie, (_DSSIConnectEvents)pUnkSink);
        }

        /// <summary>
        /// An unknown cookie is silently ignored here, whereas COM's Unadvise fails with
        /// CONNECT_E_NOCONNECTION.
        /// </summary>
        public void Unadvise(int dwCookie)
        {
            sinks.Remove(dwCookie);
        }

        /// <summary>
        /// These four members throw NotImplementedException, whereas a COM connection point returns
        /// its enumerators, its interface IID and its container.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        private static short[] Commands()
        {
            return Enum.GetValues(typeof(enumSendCommands)).Cast<enumSendCommands>().Select(c => (short)c).ToArray();
        }

        /// <summary>
        /// Calls every advised sink, in advise order; a sink may unadvise while it is called.
        /// </summary>
        private void Raise(Action<_DSSIConnectEvents> call)
        {
            foreach (_DSSIConnectEvents sink in sinks.Values.ToList())
            {
                call(sink);
            }
        }

        /// <summary>
        /// One frame from the imager, as the picture object the events carry.
        /// </summary>
        private class Frame : stdole.StdPicture
        {
            /// <summary>
            /// Width and Height are pixel counts in this stub, whereas IPicture reports them in
            /// HIMETRIC units; Handle, hPal, Type and Render throw instead of answering.
            /// </summary>
            public int Width { get { return FrameWidth; } }
            public int Height { get { return FrameHeight; } }
            public int Handle { get { throw new NotImplementedException(); } }
            public int hPal { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
            public short Type { get { throw new NotImplementedException(); } }

            public void Render(int hdc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, IntPtr prcWBounds)
            {
                throw new NotImplementedException();
            }
        }
    }
}
