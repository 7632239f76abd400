namespace SSIConnect.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using AxSSICONNECTLib;
    using SSICONNECTLib;
    using Xunit;

    public class AxSSIConnectTests
    {
        private const short Symbology = 8;

        private static AxSSIConnect Connected(SSIConnectStandIn.SSIConnectStandIn scanner)
        {
            AxSSIConnect control = Host.Attach(scanner);
            control.ComPortNumber = 1;
            Assert.Equal(0, control.ConnectComPort());
            return control;
        }

        [Fact]
        public void EveryMemberOfAnUnattachedControlThrowsNamingItself()
        {
            // A new wrapper has no control attached, so each member must throw
            // AxHost.InvalidActiveXStateException, which Invoke wraps in
            // TargetInvocationException.
            AxSSIConnect control = new AxSSIConnect();
            // Event accessors are left out, and DeclaredOnly keeps AxHost's own members out.
            MethodInfo[] members = typeof(AxSSIConnect).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(m => !m.Name.StartsWith("add_") && !m.Name.StartsWith("remove_")).ToArray();
            // Read as 7 properties with a getter and a setter each, plus 16 methods; adding a
            // public member to the wrapper breaks this count.
            Assert.Equal(7 * 2 + 16, members.Length);
            foreach (MethodInfo member in members)
            {
                // CreateInstance cannot make a by-ref type, so ref parameters use their element
                // type; value types get their default and all other types get null.
                object[] arguments = member.GetParameters()
                    .Select(p => p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType)
                    .Select(t => t.IsValueType ? Activator.CreateInstance(t) : null).ToArray();
                TargetInvocationException thrown = Assert.Throws<TargetInvocationException>(() => member.Invoke(control, arguments));
                Assert.IsType<AxHost.InvalidActiveXStateException>(thrown.InnerException);
                // Accessors have special names such as get_BaudRate, and Substring(4) drops the
                // get_ or set_ prefix, so the message must name BaudRate itself.
                Assert.Contains(member.IsSpecialName ? member.Name.Substring(4) : member.Name, thrown.InnerException.ToString());
            }
        }

        [Fact]
        public void ConnectsAndLearnsTheScannersCapabilities()
        {
            AxSSIConnect control = Host.Attach(new SSIConnectStandIn.SSIConnectStandIn(Symbology));
            object sender = null;
            short numCommands = 0;
            // The handler is added before connecting, because ConnectComPort raises
            // ScannerCapabilities during the call.
            control.ScannerCapabilities += (s, e) => { sender = s; numCommands = e.numCommands; };
            control.ComPortNumber = 3;
            control.BaudRate = 19200;

            Assert.Equal(0, control.ConnectComPort());
            Assert.Same(control, sender);
            Assert.Equal(3, control.ComPortNumber);
            object commands = null;
            Assert.Equal(0, control.GetSSICommandsSupported(ref commands));
            Assert.Equal(numCommands, ((short[])commands).Length);
            object baudRates = null;
            Assert.Equal(0, control.GetBaudRateCapabilities(ref baudRates));
            Assert.Contains(control.BaudRate, (int[])baudRates);
            bool first = false, second = true, third = true;
            Assert.True(control.GetParityCheckCapabilities(ref first, ref second));
            Assert.True(first && second);
            Assert.True(control.GetParityCapabilities(ref first, ref second, ref third));
            Assert.True(first && second && third);
            Assert.True(control.GetStopBitsSupported(ref first, ref second));
            Assert.True(first && !second);
            Assert.True(control.MultiPacketOptionCapabilities(ref first, ref second, ref third));
            Assert.True(first && !second && !third);
            Assert.Equal(0, control.DisconnectComPort());
            Assert.Equal(1, control.SendCommand(enumSendCommands.ssiSendBeep));
        }

        [Fact]
        public void SendsCommandsWithTheBeepAndLedCodes()
        {
            AxSSIConnect control = Connected(new SSIConnectStandIn.SSIConnectStandIn(Symbology));
            control.BeepCode = 4;
            control.LEDCode = 2;

            Assert.Equal(0, control.SendCommand(enumSendCommands.ssiSendBeep));
            Assert.Equal(0, control.SendCommand(enumSendCommands.ssiTurnLedOn));
            Assert.Equal(4, control.BeepCode);
            Assert.Equal(2, control.LEDCode);
        }

        [Fact]
        public void RefusedCallsGiveTheControlsResultCodeAndRaiseNoEvent()
        {
            AxSSIConnect control = Host.Attach(new SSIConnectStandIn.SSIConnectStandIn(Symbology));
            int capabilities = 0;
            control.ScannerCapabilities += (s, e) => capabilities++;

            // A fresh control has port 0, which is below 1, so connect gives -1 and raises no
            // ScannerCapabilities.
            Assert.Equal(-1, control.ConnectComPort());
            Assert.Equal(0, capabilities);
            Assert.Equal(1, control.SendCommand(enumSendCommands.ssiSendBeep));
            control.ComPortNumber = 1;
            Assert.Equal(0, control.ConnectComPort());
            Assert.Equal(-1, control.SendCommand((enumSendCommands)17));
        }

        [Fact]
        public void ScansEachLabelWithItsSymbologyInOrder()
        {
            AxSSIConnect control = Connected(new SSIConnectStandIn.SSIConnectStandIn(Symbology, "5012345678900", "HELLO"));
            List<int> statuses = new List<int>();
            List<short> deviceEvents = new List<short>();
            List<string> decoded = new List<string>();
            control.ScannerStatusAvailable += (s, e) => statuses.Add(e.statusCode);
            control.EventDataAvailable += (s, e) => deviceEvents.Add(e.eventData);
            control.DecodeDataAvailable += (s, e) =>
            {
                object data = null;
                short code = 0;
                // Read inside the handler, GetDecodeData returns the label of the pull being
                // handled, because the next pull has not yet replaced it.
                Assert.Equal(0, ((AxSSIConnect)s).GetDecodeData(ref data, 0, ref code));
                decoded.Add(data + " " + code + " " + e.length);
            };

            control.SendCommand(enumSendCommands.ssiEnableScanner);
            for (int label = 0; label < 2; label++)
            {
                control.SendCommand(enumSendCommands.ssiSWTriggerPull);
                control.SendCommand(enumSendCommands.ssiSWTriggerRelease);
            }

            // Enabling raises a single status of 1; only pulls decode, while both pulls and
            // releases raise device events.
            Assert.Equal(new[] { 1 }, statuses);
            Assert.Equal(new short[] { 7, 8, 7, 8 }, deviceEvents);
            // Each entry is the label, symbology 8 and the event's length: 13 characters for
            // 5012345678900, 5 for HELLO.
            Assert.Equal(new[] { "5012345678900 8 13", "HELLO 8 5" }, decoded);
        }

        [Fact]
        public void ChangesRequestsAndWalksParameters()
        {
            AxSSIConnect control = Connected(new SSIConnectStandIn.SSIConnectStandIn(Symbology));
            int available = 0;
            short count = 0;
            control.ParameterAvailable += (s, e) => available++;
            control.AllParametersAvailable += (s, e) => count = e.numValues;
            // The parameters are set out of numeric order, so the walk below shows that they come
            // back sorted.
            Assert.Equal(0, control.ChangeParameter(140, 1));
            Assert.Equal(0, control.ChangeParameter(2, 9));

            // RequestParameter only raises ParameterAvailable; the value itself is then read with
            // GetParameter.
            Assert.Equal(0, control.RequestParameter(140));
            Assert.Equal(1, available);
            int value = 0;
            Assert.True(control.GetParameter(140, ref value));
            Assert.Equal(1, value);
            // Parameter 77 was never set, so GetParameter returns false.
            Assert.False(control.GetParameter(77, ref value));

            // Requesting all parameters resets the walk position and reports the count, 2.
            control.SendCommand(enumSendCommands.ssiRequestAllParameters);
            Assert.Equal(2, count);
            List<string> walked = new List<string>();
            int parameter = 0;
            // GetNextParameter returns 0 for each parameter and 1 after the last, which ends the
            // loop; the sorted store gives 2 before 140.
            while (control.GetNextParameter(ref parameter, ref value) == 0)
            {
                walked.Add(parameter + "=" + value);
            }
            Assert.Equal(new[] { "2=9", "140=1" }, walked);
        }

        [Fact]
        public void ReadsTheVersionData()
        {
            AxSSIConnect control = Connected(new SSIConnectStandIn.SSIConnectStandIn(Symbology));
            int length = 0;
            control.VersionDataAvailable += (s, e) => length = e.length;

            control.SendCommand(enumSendCommands.ssiRequestVersionData);
            object version = null;
            Assert.Equal(0, control.GetVersionData(ref version, 0));
            Assert.NotEqual(0, length);
            // The length from the event must equal the length of the string GetVersionData
            // returns.
            Assert.Equal(length, ((string)version).Length);
        }

        [Fact]
        public void TakesAPictureWithProgressAndStreamsVideo()
        {
            AxSSIConnect control = Connected(new SSIConnectStandIn.SSIConnectStandIn(Symbology));
            List<int> progress = new List<int>();
            int total = 0;
            stdole.StdPicture image = null, frame = null;
            control.ImageTransferStatusAvailable += (s, e) => { total = e.totalFileLength; progress.Add(e.currentFileLength); };
            control.ImageDataAvailable += (s, e) => image = e.image;
            control.VideoFrameAvailable += (s, e) => frame = e.video;

            control.SendCommand(enumSendCommands.ssiTakePicture);
            Assert.True(progress[0] < total);
            Assert.Equal(progress.OrderBy(p => p), progress);
            Assert.Equal(total, progress.Last());
            Assert.Equal(total, image.Width * image.Height);
            // A picture raises no video frame; only starting the video stream does.
            Assert.Null(frame);
            control.SendCommand(enumSendCommands.ssiStartVideoStream);
            Assert.NotNull(frame);
        }

        [Fact]
        public void ShowAboutBoxReachesTheControl()
        {
            SSIConnectStandIn.SSIConnectStandIn scanner = new SSIConnectStandIn.SSIConnectStandIn(Symbology);
            AxSSIConnect control = Host.Attach(scanner);

            control.ShowAboutBox();
            Assert.Equal(1, scanner.AboutBoxCount);
        }
    }
}
