/*
 * Managed interop for an ActiveX scanner-connection component. SSIConnectClass is a COM-imported
 * class: its properties, methods and events have no managed bodies, and the runtime routes each
 * call to the registered COM object. Notifications travel the other way. The component calls into
 * a _DSSIConnectEvents_SinkHelper instance, and each callback hands its arguments to the matching
 * delegate field if one is set. A sink therefore only reaches managed code once its delegate
 * fields have been filled in and it has been connected to the component.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace SSICONNECTLib
{
    /// <summary>
    /// Receiving end of the component's outgoing event interface. It is hidden from type-library
    /// browsers and exposes no class interface of its own, so COM sees it only as
    /// _DSSIConnectEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DSSIConnectEvents_SinkHelper : _DSSIConnectEvents
    {
        /// <summary>
        /// Public delegate fields are filled in by whichever code wires this sink to an event
        /// subscription. One sink usually carries a single non-null delegate.
        /// </summary>
        public _DSSIConnectEvents_ScannerCapabilitiesEventHandler m_ScannerCapabilitiesDelegate;

        public _DSSIConnectEvents_AllParametersAvailableEventHandler m_AllParametersAvailableDelegate;

        public _DSSIConnectEvents_EventDataAvailableEventHandler m_EventDataAvailableDelegate;

        public _DSSIConnectEvents_ParameterAvailableEventHandler m_ParameterAvailableDelegate;

        public _DSSIConnectEvents_DecodeDataAvailableEventHandler m_DecodeDataAvailableDelegate;

        public _DSSIConnectEvents_ImageDataAvailableEventHandler m_ImageDataAvailableDelegate;

        public _DSSIConnectEvents_VideoFrameAvailableEventHandler m_VideoFrameAvailableDelegate;

        public _DSSIConnectEvents_ImageTransferStatusAvailableEventHandler m_ImageTransferStatusAvailableDelegate;

        public _DSSIConnectEvents_ScannerStatusAvailableEventHandler m_ScannerStatusAvailableDelegate;

        public _DSSIConnectEvents_VersionDataAvailableEventHandler m_VersionDataAvailableDelegate;

        /// <summary>
        /// Connection cookie for this sink, zero until a connection is made. Keep the value so the
        /// same connection can be identified again when it is torn down.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Every callback follows the same pattern. If its delegate is null, the notification is
        /// dropped silently instead of raising a NullReferenceException inside a call that came
        /// from unmanaged code. Otherwise the arguments are passed through unchanged.
        /// </summary>
        public void ScannerCapabilities(short numCommands)
        {
            if (m_ScannerCapabilitiesDelegate != null)
            {
                m_ScannerCapabilitiesDelegate(numCommands);
            }
        }

        public void AllParametersAvailable(short numValues)
        {
            if (m_AllParametersAvailableDelegate != null)
            {
                m_AllParametersAvailableDelegate(numValues);
            }
        }

        public void EventDataAvailable(short eventData)
        {
            if (m_EventDataAvailableDelegate != null)
            {
                m_EventDataAvailableDelegate(eventData);
            }
        }

        /// <summary>
        /// Carries no arguments, so handlers must fetch the value themselves, for example through
        /// GetNextParameter or GetParameter on the control.
        /// </summary>
        public void ParameterAvailable()
        {
            if (m_ParameterAvailableDelegate != null)
            {
                m_ParameterAvailableDelegate();
            }
        }

        public void DecodeDataAvailable(int length)
        {
            if (m_DecodeDataAvailableDelegate != null)
            {
                m_DecodeDataAvailableDelegate(length);
            }
        }

        /// <summary>
        /// The StdPicture comes straight from the component and is passed on as the same reference.
        /// Any handling or release of the picture is left to the handler.
        /// </summary>
        public void ImageDataAvailable(StdPicture image)
        {
            if (m_ImageDataAvailableDelegate != null)
            {
                m_ImageDataAvailableDelegate(image);
            }
        }

        public void VideoFrameAvailable(StdPicture video)
        {
            if (m_VideoFrameAvailableDelegate != null)
            {
                m_VideoFrameAvailableDelegate(video);
            }
        }

        /// <summary>
        /// Both lengths are forwarded in the order the component supplies them. Nothing here
        /// compares them or checks their range.
        /// </summary>
        public void ImageTransferStatusAvailable(int totalFileLength, int currentFileLength)
        {
            if (m_ImageTransferStatusAvailableDelegate != null)
            {
                m_ImageTransferStatusAvailableDelegate(totalFileLength, currentFileLength);
            }
        }

        public void ScannerStatusAvailable(int statusCode)
        {
            if (m_ScannerStatusAvailableDelegate != null)
            {
                m_ScannerStatusAvailableDelegate(statusCode);
            }
        }

        public void VersionDataAvailable(int length)
        {
            if (m_VersionDataAvailableDelegate != null)
            {
                m_VersionDataAvailableDelegate(length);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create sinks. The explicit nulls and zero
        /// cookie match the field defaults, and they leave every callback a no-op until a delegate
        /// is assigned.
        /// </summary>
        internal _DSSIConnectEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ScannerCapabilitiesDelegate = null;
            m_AllParametersAvailableDelegate = null;
            m_EventDataAvailableDelegate = null;
            m_ParameterAvailableDelegate = null;
            m_DecodeDataAvailableDelegate = null;
            m_ImageDataAvailableDelegate = null;
            m_VideoFrameAvailableDelegate = null;
            m_ImageTransferStatusAvailableDelegate = null;
            m_ScannerStatusAvailableDelegate = null;
            m_VersionDataAvailableDelegate = null;
        }
    }
    /// <summary>
    /// The Guid identifies the coclass that is created when this type is instantiated.
    /// ComSourceInterfaces names _DSSIConnectEvents as the outgoing interface in a
    /// double-null-terminated list. The runtime uses that list to back the extern events below.
    /// </summary>
    [ComImport]
    [Guid("529CEB86-B6C0-11D6-BD0E-00B0D0541EE4")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("SSICONNECTLib._DSSIConnectEvents\0\0")]
    public class SSIConnectClass : _DSSIConnect, SSIConnect, _DSSIConnectEvents_Event
    {
        /// <summary>
        /// The properties, like the methods below, are read and written on the registered
        /// component.
        /// </summary>
        [DispId(1)]
        public virtual extern int ComPortNumber
        {
            // Extern accessors have no managed body. Each get or set becomes a COM call under
            // DispId 1, so changing a DispId breaks the binding to the component.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Like ComPortNumber, this value lives in the component. Any check of acceptable rates
        /// happens there, not here.
        /// </summary>
        [DispId(2)]
        public virtual extern int BaudRate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(3)]
        public virtual extern short BeepCode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4)]
        public virtual extern bool SendMacroPDFDataOnAbort
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(5)]
        public virtual extern bool ParameterPersistance
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The string is marshaled to and from the component on each access. No managed copy is
        /// kept between calls.
        /// </summary>
        [DispId(6)]
        public virtual extern string ImageFilename
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(7)]
        public virtual extern short LEDCode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// PreserveSig means the native return value comes back as is. A failure therefore shows up
        /// as an integer result to inspect, not as a thrown COMException.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern int SendCommand([MarshalAs(UnmanagedType.I4)] enumSendCommands Command);

        /// <summary>
        /// The ref object parameters marshaled as Struct travel as VARIANTs. The component can
        /// place an array or other value in them, and callers must check the returned type before
        /// casting.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern int GetSSICommandsSupported([MarshalAs(UnmanagedType.Struct)] ref object SSICommands);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern int GetBaudRateCapabilities([MarshalAs(UnmanagedType.Struct)] ref object BaudRates);

        /// <summary>
        /// Type is passed as a 16-bit integer and selects what the component writes into Version.
        /// Its accepted values are defined by the component.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern int GetVersionData([MarshalAs(UnmanagedType.Struct)] ref object Version, [MarshalAs(UnmanagedType.I2)] short Type);

        /// <summary>
        /// The serial connection is opened here, presumably using ComPortNumber and BaudRate as
        /// currently set. Set those properties before this call.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern int ConnectComPort();

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern int DisconnectComPort();

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern int RequestParameter([MarshalAs(UnmanagedType.I4)] int Parameter);

        /// <summary>
        /// The result reports success as a bool, while the value itself arrives through the ref
        /// Value argument. Read Value only after checking the return.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern bool GetParameter([MarshalAs(UnmanagedType.I4)] int Parameter, [MarshalAs(UnmanagedType.I4)] ref int Value);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern int ChangeParameter([MarshalAs(UnmanagedType.I4)] int Parameter, [MarshalAs(UnmanagedType.I4)] int Value);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern int GetDecodeData([MarshalAs(UnmanagedType.Struct)] ref object DecodeData, [MarshalAs(UnmanagedType.I2)] short Type, [MarshalAs(UnmanagedType.I2)] ref short SSICode);

        /// <summary>
        /// Both ref arguments are written by the component on each call. The short result is the
        /// component's own status and is not converted.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern short GetNextParameter([MarshalAs(UnmanagedType.I4)] ref int Parameter, [MarshalAs(UnmanagedType.I4)] ref int Value);

        /// <summary>
        /// Each capability query fills its ref bool flags and returns a bool. Because of
        /// PreserveSig, nothing is thrown if the query fails, so test the result before trusting
        /// the flags.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern bool GetParityCheckCapabilities(ref bool CheckParitySupported, ref bool NoParityCheckSupported);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern bool GetParityCapabilities(ref bool OddParitySupported, ref bool EvenParitySupported, ref bool NoParitySupported);

        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern bool GetStopBitsSupported(ref bool OneStopBitSupported, ref bool TwoStopBitsSupported);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern bool MultiPacketOptionCapabilities(ref bool MultiPacketOption1, ref bool MultiPacketOption2, ref bool MultiPacketOption3);

        /// <summary>
        /// DispId -552 is the standard OLE dispatch ID for showing a control's About dialog.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern void AboutBox();

        /// <summary>
        /// The runtime adds and removes these handlers through _DSSIConnectEvents_EventProvider.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _DSSIConnectEvents_ScannerCapabilitiesEventHandler ScannerCapabilities;

        /// <summary>
        /// Subscribing creates or reuses a sink whose matching delegate field then forwards
        /// AllParametersAvailable notifications. Unsubscribing reverses that through the same
        /// provider.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _DSSIConnectEvents_AllParametersAvailableEventHandler AllParametersAvailable;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _DSSIConnectEvents_EventDataAvailableEventHandler EventDataAvailable;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _DSSIConnectEvents_ParameterAvailableEventHandler ParameterAvailable;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _DSSIConnectEvents_DecodeDataAvailableEventHandler DecodeDataAvailable;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _DSSIConnectEvents_ImageDataAvailableEventHandler ImageDataAvailable;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _DSSIConnectEvents_VideoFrameAvailableEventHandler VideoFrameAvailable;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _DSSIConnectEvents_ImageTransferStatusAvailableEventHandler ImageTransferStatusAvailable;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _DSSIConnectEvents_ScannerStatusAvailableEventHandler ScannerStatusAvailable;

        /// <summary>
        /// Last of the events. Like the others, handlers run on whatever thread the component
        /// raises the callback on.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _DSSIConnectEvents_VersionDataAvailableEventHandler VersionDataAvailable;
    }
}
