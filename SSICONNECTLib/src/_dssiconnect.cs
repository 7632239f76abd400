namespace SSICONNECTLib
{
    using System;
    using System.Runtime.InteropServices;
    using stdole;
    
    /// <summary>
    ///  Event interface for DSSIConnect object
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("529CEB85-B6C0-11D6-BD0E-00B0D0541EE4")]
    public interface _DSSIConnectEvents
    {
        /// <summary>
        /// Occurs when a connection is first established with
        /// the scanner or imager and it reports the capabilities.
        /// </summary>
        [DispId(1)]
        void ScannerCapabilities(short NumCommands);
        
        /// <summary>
        /// Occurs when all parameters have been requested.
        /// All parameters have been received in the response
        /// from the scanner/imager.
        /// </summary>
        [DispId(2)]
        void AllParametersAvailable(short NumValues);
        
        /// <summary>
        /// Occurs when a event from the device like trigger pull or trigger
        /// release has arrived
        /// </summary>
        [DispId(3)]
        void EventDataAvailable(short EventData);
        
        /// <summary>
        /// For internal use only; used only for the Sync Parameter structure
        /// It is safe to ignore these and is included to manage the internal thread
        /// for the dialog system.
        /// </summary>
        [DispId(4)]
        void ParameterAvailable();
        
        /// <summary>
        /// Occurs when Scan Data of any type has arrived
        /// Call this to determine if data is present and its length
        /// then call GetDecodeData to retrieve the decoded data.
        /// </summary>
        [DispId(5)]
        void DecodeDataAvailable(int Length);
        
        /// <summary>
        /// Occurs when image data is available and has been parsed
        /// The Image property is available and can be saved into a file.
        /// </summary>
        [DispId(6)]
        void ImageDataAvailable([MarshalAs(UnmanagedType.Interface)] StdPicture Image);
        
        /// <summary>
        /// Occurs when Video Frame data is available and has been parsed
        /// The Video property is available and can be saved into a file.
        /// </summary>
        [DispId(7)]
        void VideoFrameAvailable([MarshalAs(UnmanagedType.Interface)] StdPicture Video);
        
        /// <summary>
        /// For internal use only.
        /// This event is used to update the ImageWedge application
        /// when image transfer status updates are available from the
        /// imager during an image transfer.  It is safe to ignore
        /// these events and is included for ImageWedge.
        /// </summary>
        [DispId(8)]
        void ImageTransferStatusAvailable(int TotalFileLength, int CurrentFileLength);
        
        /// <summary>
        /// For internal use only.
        /// This event is used to update the ImageWedge application
        /// when scanner status updates are available from the decoder.
        /// It is safe to ignore these events and is included for ImageWedge.
        /// </summary>
        [DispId(9)]
        void ScannerStatusAvailable(int StatusCode);
        
        /// <summary>
        /// For internal use only.
        /// This event is used to inform ImageWedge that
        ///      Version Data is available.  It is safe
        ///      to ignore these events and is included
        ///      for ImageWedge.
        /// </summary>
        [DispId(10)]
        void VersionDataAvailable(int Length);
    }
 
    /// <summary>
    ///  Dispatch interface for DSSIConnect object
    /// </summary>
    [ComImport]
    [Guid("529CEB84-B6C0-11D6-BD0E-00B0D0541EE4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DSSIConnect
    {
        /// <summary>
        /// Number of the COM port the scanner or imager is connected to
        /// </summary>
        [DispId(1)]
        int ComPortNumber { get; set; }
        
        /// <summary>
        /// Baud rate used on the COM port
        /// </summary>
        [DispId(2)]
        int BaudRate { get; set; }
        
        /// <summary>
        /// Beep code the device sounds when ssiSendBeep is sent
        /// </summary>
        [DispId(3)]
        short BeepCode { get; set; }
        
        /// <summary>
        /// Whether buffered macro PDF data is sent when the macro PDF sequence is aborted
        /// </summary>
        [DispId(4)]
        bool SendMacroPDFDataOnAbort { get; set; }
        
        /// <summary>
        /// Whether changed parameters are kept by the device after power down
        /// </summary>
        [DispId(5)]
        bool ParameterPersistance { get; set; }
        
        /// <summary>
        /// Name of the file an image is saved into
        /// </summary>
        [DispId(6)]
        string ImageFilename { get; set; }
        
        /// <summary>
        /// LED code the device shows when ssiTurnLedOn is sent
        /// </summary>
        [DispId(7)]
        short LEDCode { get; set; }
        
        /// <summary>
        /// Sends a command to the scanner or imager
        /// Call SendCommand with the specified command you wish and it will return with a success or an error with details.
        /// The connection must have been already established with the device for this call.
        /// By default actions take place immediately.  Some user commands may be queued
        /// based on the current status of the device.   Any command that requires a response from the device
        /// cannot be queued; such as version data request or all parameter request.
        /// </summary>
        /// <param name="Command">Command required to be sent</param>
        /// <returns>SSI_SUCCESS or >0 for an error or <0 for an input error</returns>
        [DispId(8)]
        int SendCommand(enumSendCommands Command);
        
        /// <summary>
        /// Gets the available user commands supported by this device
        /// </summary>
        /// <param name="SSICommands">A variable (Array of Short) to contain the supported commands</param>
        /// <returns>SSI_SUCCESS or >0 for an error or <0 for an input error</returns>
        [DispId(9)]
        int GetSSICommandsSupported([MarshalAs(UnmanagedType.Struct)] ref Object SSICommands);
        
        /// <summary>
        /// Gets the baud rates that are supported at this time for the scanner or imager
        /// </summary>
        /// <param name="BaudRates">Array of long baud rates</param>
        /// <returns>SSI_SUCCESS or >0 for an error or <0 for an input error</returns>
        [DispId(10)]
        int GetBaudRateCapabilities([MarshalAs(UnmanagedType.Struct)] ref Object BaudRates);
        
        /// <summary>
        /// Gets a specific version data structure from the scanner or imager device
        /// </summary>
        /// <param name="Version">A user defined variable that may contain the version data once received from the device</param>
        /// <param name="Type">Type of version data required:  vtHardware, vtSoftware, vtApplication, or vtSST</param>
        /// <returns>SSI_SUCCESS or >0 for an error or <0 for an input error</returns>
        [DispId(11)]
        int GetVersionData([MarshalAs(UnmanagedType.Struct)] ref Object Version, short Type);
        
        /// <summary>
        /// Specifies to establish a connection with the scanner.
        /// If successfully connection is established, then the
        /// scanner capabilities are automatically received and
        /// the ScannerCapabilities event is fired.  The
        /// ScannerCapabilities event should be handled to determine
        /// the scanner's supported capabilities and the subsequent
        /// actions are based on this event data.
        /// </summary>
        /// <returns>SSI_SUCCESS or >0 for an error or <0 for an input error</returns>
        [DispId(12)]
        int ConnectComPort();
        
        /// <summary>
        /// Request to disconnect to COM port if connected.
        /// If the port is not connected, nothing happens.
        /// Once the port is disconnected the object may be released.
        /// </summary>
        /// <returns>SSI_SUCCESS or >0 for an error or <0 for an input error</returns>
        [DispId(13)]
        int DisconnectComPort();
        
        /// <summary>
        /// Request a specific parameter from the scanner
        /// This will cause a ParameterAvailable event to occur
        /// You may wish to use the GetParameter method to retrieve the value.
        /// </summary>
        /// <param name="Parameter">The parameter to request from the device</param>
        /// <returns>SSI_SUCCESS or >0 for an error or <0 for an input error</returns>
        [DispId(14)]
        int RequestParameter(int Parameter);
        
        /// <summary>
        /// Gets the current value of the parameter from the scanner
        /// </summary>
        /// <param name="Parameter">Parameter Number of interest</param>
        /// <param name="Value">Return value of the parameter</param>
        /// <returns>True if the parameter is valid and supported; false if the parameter is invalid or not supported</returns>
        [DispId(15)]
        bool GetParameter(int Parameter, ref int Value);
        
        /// <summary>
        /// Change the value of a parameter in the scanner
        /// </summary>
        /// <param name="Parameter">Parameter Number to change</param>
        /// <param name="Value">The new value</param>
        /// <returns>SSI_SUCCESS or >0 for an error or <0 for an input error</returns>
        [DispId(16)]
        int ChangeParameter(int Parameter, int Value);
        
        /// <summary>
        /// Gets the number of decoded bytes that are pending response from the device.
        /// This must be called each time the DecodeDataAvailable event occurs.
        /// The occurrance of this event notifies the application that decoded scan data is available.
        /// The length value return is the number of bytes that may be retrieved from the device.
        /// GetDecodeData should be called to retrieve the decoded bytes.
        /// </summary>
        /// <param name="DecodeData">A user variable that will contain the decoded data upon return</param>
        /// <param name="Type">The type of decode data that is required to be read (dtStream, dtMacro, dtImage, dtVideo)</param>
        /// <param name="SSICode">SSI Code of the scan code/symbology</param>
        /// <returns>SSI_SUCCESS or >0 for an error or <0 for an input error</returns>
        [DispId(17)]
        int GetDecodeData([MarshalAs(UnmanagedType.Struct)] ref Object DecodeData, short Type, ref short SSICode);
        
        /// <summary>
        /// Gets the next consecutive parameter number and the value
        /// </summary>
        /// <param name="Parameter">The parameter of interest</param>
        /// <param name="Value">The value of the parameter</param>
        /// <returns>SSI_SUCCESS or >0 for an error or <0 for an input error</returns>
        [DispId(18)]
        short GetNextParameter(ref int Parameter, ref int Value);
        
        /// <summary>
        /// Gets the current capability of the parity check on the decoded data
        /// </summary>
        /// <param name="CheckParitySupported">Variable will contain if the option is supported or not</param>
        /// <param name="NoParityCheckSupported">Variable will contain if the option is supported or not</param>
        /// <returns>True if the option was valid and supported; false if the option is invalid or not supported</returns>
        [DispId(19)]
        bool GetParityCheckCapabilities(ref bool CheckParitySupported, ref bool NoParityCheckSupported);
        
        /// <summary>
        /// Gets the current capability of the parity on the com settings
        /// </summary>
        /// <param name="OddParitySupported">Variable will contain if the option is supported or not</param>
        /// <param name="EvenParitySupported">Variable will contain if the option is supported or not</param>
        /// <param name="NoParitySupported">Variable will contain if the option is supported or not</param>
        /// <returns>True if the option was valid and supported; false if the option is invalid or not supported</returns>
        [DispId(20)]
        bool GetParityCapabilities(ref bool OddParitySupported, ref bool EvenParitySupported, ref bool NoParitySupported);
        
        /// <summary>
        /// Gets the current stop bit capability on the com settings
        /// </summary>
        /// <param name="OneStopBitSupported">Variable will contain if the option is supported or not</param>
        /// <param name="TwoStopBitsSupported">Variable will contain if the option is supported or not</param>
        /// <returns>True if the option was valid and supported; false if the option is invalid or not supported</returns>
        [DispId(21)]
        bool GetStopBitsSupported(ref bool OneStopBitSupported, ref bool TwoStopBitsSupported);
        
        /// <summary>
        /// Gets the current multi-packet options supported
        /// </summary>
        /// <param name="MultiPacketOption1">Variable will contain if the option is supported or not</param>
        /// <param name="MultiPacketOption2">Variable will contain if the option is supported or not</param>
        /// <param name="MultiPacketOption3">Variable will contain if the option is supported or not</param>
        /// <returns>True if the option was valid and supported; false if the option is invalid or not supported</returns>
        [DispId(22)]
        bool MultiPacketOptionCapabilities(ref bool MultiPacketOption1, ref bool MultiPacketOption2, ref bool MultiPacketOption3);
        
        /// <summary>
        /// Internal use about box
        /// </summary>
        [DispId(-552)]
        void AboutBox();
    }

    /// <summary>
    ///  Coclass interface for DSSIConnect object: its dispatch interface and its events
    /// </summary>
    [ComImport]
    [Guid("529CEB84-B6C0-11D6-BD0E-00B0D0541EE4")]
    [CoClass(typeof(SSIConnectClass))]
    public interface SSIConnect : _DSSIConnect, _DSSIConnectEvents_Event
    {
    }

    /// <summary>
    ///  The events of _DSSIConnectEvents as .NET events. The runtime creates
    ///  _DSSIConnectEvents_EventProvider to advise a sink for each handler.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(_DSSIConnectEvents), typeof(_DSSIConnectEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DSSIConnectEvents_Event
    {
        event _DSSIConnectEvents_ScannerCapabilitiesEventHandler ScannerCapabilities;
        
        event _DSSIConnectEvents_AllParametersAvailableEventHandler AllParametersAvailable;
        
        event _DSSIConnectEvents_EventDataAvailableEventHandler EventDataAvailable;
        
        event _DSSIConnectEvents_ParameterAvailableEventHandler ParameterAvailable;
        
        event _DSSIConnectEvents_DecodeDataAvailableEventHandler DecodeDataAvailable;
        
        event _DSSIConnectEvents_ImageDataAvailableEventHandler ImageDataAvailable;
        
        event _DSSIConnectEvents_VideoFrameAvailableEventHandler VideoFrameAvailable;
        
        event _DSSIConnectEvents_ImageTransferStatusAvailableEventHandler ImageTransferStatusAvailable;
        
        event _DSSIConnectEvents_ScannerStatusAvailableEventHandler ScannerStatusAvailable;
        
        event _DSSIConnectEvents_VersionDataAvailableEventHandler VersionDataAvailable;
    }

    /// <summary>
    /// Delegates for the object
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSSIConnectEvents_ScannerCapabilitiesEventHandler(short NumCommands);

    /// <summary>
    /// The delegate's signature must match DispId 2 on _DSSIConnectEvents, where NumValues is the
    /// number of parameter values received.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSSIConnectEvents_AllParametersAvailableEventHandler(short NumValues);

    /// <summary>
    /// The delegate mirrors DispId 3. EventData is a short code for device events such as trigger
    /// pull or release.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSSIConnectEvents_EventDataAvailableEventHandler(short EventData);

    /// <summary>
    /// The delegate mirrors DispId 4, which takes no arguments. The event is documented as internal
    /// and may be ignored.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSSIConnectEvents_ParameterAvailableEventHandler();

    /// <summary>
    /// The delegate mirrors DispId 5. Length is the number of decoded bytes pending, and it may be
    /// used to size the read done with GetDecodeData.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSSIConnectEvents_DecodeDataAvailableEventHandler(int Length);

    /// <summary>
    /// The delegate mirrors DispId 6. The Interface marshalling on Image must stay identical to the
    /// event interface, or the StdPicture will not be passed through as the COM picture object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSSIConnectEvents_ImageDataAvailableEventHandler([MarshalAs(UnmanagedType.Interface)] StdPicture Image);

    /// <summary>
    /// The delegate mirrors DispId 7. It uses the same StdPicture marshalling as the image event,
    /// for one video frame.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSSIConnectEvents_VideoFrameAvailableEventHandler([MarshalAs(UnmanagedType.Interface)] StdPicture Video);

    /// <summary>
    /// The delegate mirrors DispId 8. CurrentFileLength counts up toward TotalFileLength, so
    /// progress is their ratio. For example, 2048 of 8192 is 25 percent.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSSIConnectEvents_ImageTransferStatusAvailableEventHandler(int TotalFileLength, int CurrentFileLength);

    /// <summary>
    /// The delegate mirrors DispId 9. StatusCode is an int, while the device event code in DispId 3
    /// is a short.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSSIConnectEvents_ScannerStatusAvailableEventHandler(int StatusCode);

    /// <summary>
    /// The delegate mirrors DispId 10. Length is the size of the version data waiting to be read
    /// with GetVersionData.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSSIConnectEvents_VersionDataAvailableEventHandler(int Length);

    /// <summary>
    /// Supported common commands to the scanner
    /// </summary>
    public enum enumSendCommands
    {

        /// <summary>
        /// These values are passed to SendCommand as integers, so each number is what the device
        /// receives. Renumbering or reordering members changes the command sent, not just the name.
        /// Keep each value fixed and add new commands with new numbers.
        /// </summary>
        ssiTurnAimOn = 0,

        /// <summary>
        /// This reverses ssiTurnAimOn.
        /// </summary>
        ssiTurnAimOff = 1,

        ssiTurnLedOn = 2,

        /// <summary>
        /// This reverses ssiTurnLedOn.
        /// </summary>
        ssiTurnLedOff = 3,

        /// <summary>
        /// Enable and disable are a pair. While the scanner is disabled, no DecodeDataAvailable
        /// events are expected until ssiEnableScanner is sent.
        /// </summary>
        ssiEnableScanner = 4,

        ssiDisableScanner = 5,

        ssiSendBeep = 6,

        /// <summary>
        /// The trigger pull and release commands are a pair. A pull is normally followed by
        /// ssiSWTriggerRelease.
        /// </summary>
        ssiSWTriggerPull = 7,

        /// <summary>
        /// This releases a trigger pulled with ssiSWTriggerPull.
        /// </summary>
        ssiSWTriggerRelease = 8,

        /// <summary>
        /// This stops an image transfer started by ssiTakePicture.
        /// </summary>
        ssiAbortImage = 9,

        /// <summary>
        /// Image results arrive through ImageDataAvailable as a StdPicture. Progress may be
        /// reported through ImageTransferStatusAvailable while the transfer runs.
        /// </summary>
        ssiTakePicture = 10,

        /// <summary>
        /// Frames from the stream arrive one at a time through VideoFrameAvailable.
        /// </summary>
        ssiStartVideoStream = 11,

        /// <summary>
        /// Capabilities are already requested automatically after ConnectComPort succeeds. Sending
        /// this again leads to another ScannerCapabilities event carrying the number of supported
        /// commands.
        /// </summary>
        ssiRequestCapabilities = 12,

        /// <summary>
        /// This command needs a reply, so it cannot be queued behind other work on the device.
        /// AllParametersAvailable reports the count of values once they have all been received, and
        /// GetNextParameter walks through them.
        /// </summary>
        ssiRequestAllParameters = 13,

        /// <summary>
        /// Version data needs a reply from the device, so SendCommand cannot queue this command.
        /// The reply is signalled through VersionDataAvailable with a length, and GetVersionData
        /// reads it.
        /// </summary>
        ssiRequestVersionData = 14,

        /// <summary>
        /// This ends a macro PDF sequence. The decoded data for it is read with GetDecodeData using
        /// the macro data type.
        /// </summary>
        ssiTerminateMacroPDF = 15,

        /// <summary>
        /// This member ends the numbering. A new command should take the next unused value rather
        /// than reuse one in between.
        /// </summary>
        ssiEnterLowPowerMode = 16,
    }
}
