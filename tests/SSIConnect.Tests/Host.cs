namespace SSIConnect.Tests
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using AxSSICONNECTLib;
    using SSICONNECTLib;

    /// <summary>
    /// Does the host's part. On Windows, Windows Forms attaches the ActiveX control to AxHost and
    /// the runtime creates the event provider; Mono's AxHost cannot, so these lines do the same
    /// with the stand-in.
    /// </summary>
    internal static class Host
    {
        /// <summary>
        /// What AttachInterfaces does with GetOcx(), and what CreateSink does through
        /// ConnectionPointCookie.
        /// </summary>
        public static AxSSIConnect Attach(SSIConnectStandIn.SSIConnectStandIn scanner)
        {
            AxSSIConnect control = new AxSSIConnect();
            typeof(AxSSIConnect).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, scanner);
            Guid events = typeof(_DSSIConnectEvents).GUID;
            IConnectionPoint connectionPoint;
            ((IConnectionPointContainer)scanner).FindConnectionPoint(ref events, out connectionPoint);
            int cookie;
            connectionPoint.Advise(new AxSSIConnectEventMulticaster(control), out cookie);
            return control;
        }

        /// <summary>
        /// What the runtime does for an SSIConnectClass: creates the provider that
        /// [ComEventInterface] names, with the control as its container.
        /// </summary>
        public static _DSSIConnectEvents_Event CreateEventProvider(object container)
        {
            ComEventInterfaceAttribute join = (ComEventInterfaceAttribute)typeof(_DSSIConnectEvents_Event)
                .GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
            return (_DSSIConnectEvents_Event)Activator.CreateInstance(join.EventProvider,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { container }, null);
        }
    }
}
