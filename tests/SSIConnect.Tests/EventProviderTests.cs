namespace SSIConnect.Tests
{
    using System;
    using System.Collections.Generic;
    using SSICONNECTLib;
    using Xunit;

    public class EventProviderTests
    {
        private static SSIConnectStandIn.SSIConnectStandIn ConnectedScanner(params string[] labels)
        {
            SSIConnectStandIn.SSIConnectStandIn scanner = new SSIConnectStandIn.SSIConnectStandIn(8, labels);
            scanner.ComPortNumber = 1;
            scanner.ConnectComPort();
            return scanner;
        }

        [Fact]
        public void EachHandlerGetsItsOwnEventUntilRemovedOrDisposed()
        {
            SSIConnectStandIn.SSIConnectStandIn scanner = ConnectedScanner("HELLO");
            _DSSIConnectEvents_Event provider = Host.CreateEventProvider(scanner);
            List<string> log = new List<string>();
            // Kept in a variable so that the same delegate can be removed later.
            _DSSIConnectEvents_ParameterAvailableEventHandler parameterAvailable = () => log.Add("ParameterAvailable");
            provider.ScannerCapabilities += n => log.Add("ScannerCapabilities " + n);
            provider.AllParametersAvailable += n => log.Add("AllParametersAvailable " + n);
            provider.EventDataAvailable += d => log.Add("EventDataAvailable " + d);
            provider.ParameterAvailable += parameterAvailable;
            provider.DecodeDataAvailable += n => log.Add("DecodeDataAvailable " + n);
            provider.ImageDataAvailable += p => log.Add("ImageDataAvailable");
            provider.VideoFrameAvailable += p => log.Add("VideoFrameAvailable");
            // Only the final step, where current equals total, is logged, so four progress events
            // give one entry.
            provider.ImageTransferStatusAvailable += (total, current) =>
            {
                Assert.True(current <= total);
                if (current == total)
                {
                    log.Add("ImageTransferStatusAvailable");
                }
            };
            provider.ScannerStatusAvailable += s => log.Add("ScannerStatusAvailable " + s);
            provider.VersionDataAvailable += n => log.Add("VersionDataAvailable");

            scanner.SendCommand(enumSendCommands.ssiRequestCapabilities);
            // Setting parameter 1 is why AllParametersAvailable later reports 1.
            scanner.ChangeParameter(1, 2);
            scanner.RequestParameter(1);
            scanner.SendCommand(enumSendCommands.ssiRequestAllParameters);
            scanner.SendCommand(enumSendCommands.ssiEnableScanner);
            // The pull decodes HELLO, which is logged as its length, 5.
            scanner.SendCommand(enumSendCommands.ssiSWTriggerPull);
            scanner.SendCommand(enumSendCommands.ssiTakePicture);
            scanner.SendCommand(enumSendCommands.ssiStartVideoStream);
            scanner.SendCommand(enumSendCommands.ssiRequestVersionData);
            // After this removal, the second RequestParameter logs nothing.
            provider.ParameterAvailable -= parameterAvailable;
            scanner.RequestParameter(1);
            // The release is sent after the removal but before Dispose, so its 8 is the last
            // entry.
            scanner.SendCommand(enumSendCommands.ssiSWTriggerRelease);
            ((IDisposable)provider).Dispose();
            // After Dispose this pull logs nothing, so no second "EventDataAvailable 7" appears.
            scanner.SendCommand(enumSendCommands.ssiSWTriggerPull);

            Assert.Equal(new[]
            {
                "ScannerCapabilities " + Enum.GetValues(typeof(enumSendCommands)).Length,
                "ParameterAvailable",
                "AllParametersAvailable 1",
                "ScannerStatusAvailable 1",
                "EventDataAvailable 7",
                "DecodeDataAvailable 5",
                "ImageTransferStatusAvailable",
                "ImageDataAvailable",
                "VideoFrameAvailable",
                "VersionDataAvailable",
                "EventDataAvailable 8",
            }, log);
        }

        [Fact]
        public void EachAddAdvisesOnceAndEachRemoveTakesOneMatchingAdvise()
        {
            SSIConnectStandIn.SSIConnectStandIn scanner = ConnectedScanner();
            _DSSIConnectEvents_Event provider = Host.CreateEventProvider(scanner);
            int calls = 0;
            _DSSIConnectEvents_EventDataAvailableEventHandler handler = d => calls++;
            _DSSIConnectEvents_EventDataAvailableEventHandler neverAdded = d => calls += 100;

            // Removing a handler that is not yet added, or one that is never added, changes
            // nothing; adding the same one twice gives two calls per event.
            provider.EventDataAvailable -= handler;
            provider.EventDataAvailable += handler;
            provider.EventDataAvailable += handler;
            provider.EventDataAvailable -= neverAdded;
            scanner.SendCommand(enumSendCommands.ssiSWTriggerPull);
            Assert.Equal(2, calls);
            // One removal takes away only one of the two adds, so the next pull adds one call: 2 +
            // 1 = 3.
            provider.EventDataAvailable -= handler;
            scanner.SendCommand(enumSendCommands.ssiSWTriggerPull);
            Assert.Equal(3, calls);
        }
    }
}
