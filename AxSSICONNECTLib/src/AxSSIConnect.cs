#pragma warning disable 1591

namespace AxSSICONNECTLib
{
    using System.Windows.Forms;
    using System.ComponentModel;
    using System;
    using System.Security.Permissions;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// The designer attributes make ScannerCapabilities the event a double-click in the designer
    /// wires up, and keep the control visible at design time. The CLSID here must match the GUID
    /// string passed to the base constructor below, or the attribute and the created control would
    /// disagree.
    /// </summary>
    [DefaultEvent("ScannerCapabilities")]
    [DesignTimeVisibleAttribute(true)]
    [AxHost.ClsidAttribute("{529ceb86-b6c0-11d6-bd0e-00b0d0541ee4}")]
    public class AxSSIConnect : AxHost
    {
        /// <summary>
        /// Holds the control's COM interface. It stays null until AttachInterfaces runs and the
        /// cast there succeeds, and while it is null every wrapper member throws
        /// InvalidActiveXStateException instead of calling through.
        /// </summary>
        private SSICONNECTLib._DSSIConnect ocx;
        /// <summary>
        /// Created in CreateSink with this wrapper as its argument and handed to the connection
        /// point as the event sink. Keeping it in a field keeps it referenced for as long as the
        /// connection lasts.
        /// </summary>
        private AxSSIConnectEventMulticaster eventMulticaster;
        /// <summary>
        /// Represents the live event connection made in CreateSink. DetachSink disconnects through
        /// it. It stays null if CreateSink failed before the connection was made.
        /// </summary>
        private ConnectionPointCookie cookie;
        /// <summary>
        /// Each backing delegate holds the combined handlers for one public event and is null while
        /// that event has no subscribers. The matching RaiseOn method tests it for null before
        /// invoking.
        /// </summary>
        private _DSSIConnectEvents_ScannerCapabilitiesEventHandler _DSSIConnectEvents_ScannerCapabilitiesEventEvent;
        private _DSSIConnectEvents_AllParametersAvailableEventHandler _DSSIConnectEvents_AllParametersAvailableEventEvent;
        private _DSSIConnectEvents_EventDataAvailableEventHandler _DSSIConnectEvents_EventDataAvailableEventEvent;
        /// <summary>
        /// This event carries no data of its own, so it uses the plain EventHandler and EventArgs
        /// types rather than a dedicated args class.
        /// </summary>
        private System.EventHandler _DSSIConnectEvents_ParameterAvailableEvent;
        private _DSSIConnectEvents_DecodeDataAvailableEventHandler _DSSIConnectEvents_DecodeDataAvailableEventEvent;
        private _DSSIConnectEvents_ImageDataAvailableEventHandler _DSSIConnectEvents_ImageDataAvailableEventEvent;
        private _DSSIConnectEvents_VideoFrameAvailableEventHandler _DSSIConnectEvents_VideoFrameAvailableEventEvent;
        private _DSSIConnectEvents_ImageTransferStatusAvailableEventHandler _DSSIConnectEvents_ImageTransferStatusAvailableEventEvent;
        private _DSSIConnectEvents_ScannerStatusAvailableEventHandler _DSSIConnectEvents_ScannerStatusAvailableEventEvent;
        private _DSSIConnectEvents_VersionDataAvailableEventHandler _DSSIConnectEvents_VersionDataAvailableEventEvent;
        /// <summary>
        /// Passes the control's CLSID, without braces, to AxHost. The control is created later by
        /// AxHost, so ocx is still null when this constructor returns.
        /// </summary>
        public AxSSIConnect() : 
                base("529ceb86-b6c0-11d6-bd0e-00b0d0541ee4")
        {
            // Registers AboutBox as the handler for AxHost's About verb. That path still needs ocx
            // to be set, or it throws like any direct call.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
        /// <summary>
        /// Marked Hidden, so values typed into the designer's property grid are not written into
        /// generated code and must be set in code once the control exists. The DispId gives the
        /// dispatch id of the matching COM property. The other properties below follow the same
        /// pattern for ids 2 to 7.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual int ComPortNumber
        {
            get
            {
                // Passing the member name and PropertyGet lets the exception message say which
                // member was used too early and whether it was a read or a write.
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ComPortNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.ComPortNumber;
                }
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ComPortNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.ComPortNumber = value;
                }
            }
        }
        
        /// <summary>
        /// The int is passed through unchanged with no range check in this wrapper. Which rates the
        /// device accepts is up to the control, and GetBaudRateCapabilities asks it for them.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual int BaudRate
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BaudRate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.BaudRate;
                }
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BaudRate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.BaudRate = value;
                }
            }
        }

        /// <summary>
        /// This is a 16-bit short, so a literal outside -32768 to 32767 will not compile here
        /// without an explicit cast. The value is forwarded as given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short BeepCode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BeepCode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.BeepCode;
                }
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BeepCode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.BeepCode = value;
                }
            }
        }
        
        /// <summary>
        /// The bool is forwarded as is. Like the other properties, reading it before the control is
        /// attached throws rather than returning a default.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool SendMacroPDFDataOnAbort
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SendMacroPDFDataOnAbort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.SendMacroPDFDataOnAbort;
                }
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SendMacroPDFDataOnAbort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.SendMacroPDFDataOnAbort = value;
                }
            }
        }

        /// <summary>
        /// Same guarded forwarding as the other properties. The spelling of the member must match
        /// the COM interface member it calls.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual bool ParameterPersistance
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ParameterPersistance", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.ParameterPersistance;
                }
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ParameterPersistance", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.ParameterPersistance = value;
                }
            }
        }
        
        /// <summary>
        /// The string reference is handed to the control unchanged. This wrapper does not check it
        /// for null, emptiness or a valid path.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual string ImageFilename
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ImageFilename", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.ImageFilename;
                }
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ImageFilename", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.ImageFilename = value;
                }
            }
        }

        /// <summary>
        /// A short forwarded unchanged, with the same 16-bit range limit as BeepCode.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual short LEDCode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LEDCode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.LEDCode;
                }
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LEDCode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.LEDCode = value;
                }
            }
        }        
        
        /// <summary>
        /// Adding or removing a handler only changes the backing delegate and never touches ocx.
        /// Subscribing before the control is created therefore works, but handlers run only when
        /// RaiseOnScannerCapabilities is called.
        /// </summary>
        public event _DSSIConnectEvents_ScannerCapabilitiesEventHandler ScannerCapabilities
        {
            // Synchronized makes each accessor lock on this instance, so two threads subscribing
            // at once cannot overwrite each other's combined delegate. Every add and remove
            // accessor in this class uses the same attribute.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DSSIConnectEvents_ScannerCapabilitiesEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DSSIConnectEvents_ScannerCapabilitiesEventEvent -= value;
            }
        }

        public event _DSSIConnectEvents_AllParametersAvailableEventHandler AllParametersAvailable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DSSIConnectEvents_AllParametersAvailableEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DSSIConnectEvents_AllParametersAvailableEventEvent -= value;
            }
        }
        
        public event _DSSIConnectEvents_EventDataAvailableEventHandler EventDataAvailable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DSSIConnectEvents_EventDataAvailableEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DSSIConnectEvents_EventDataAvailableEventEvent -= value;
            }
        }
        
        /// <summary>
        /// Subscribers receive the EventArgs passed to RaiseOnParameterAvailable rather than a
        /// typed payload.
        /// </summary>
        public event System.EventHandler ParameterAvailable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DSSIConnectEvents_ParameterAvailableEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DSSIConnectEvents_ParameterAvailableEvent -= value;
            }
        }
        
        public event _DSSIConnectEvents_DecodeDataAvailableEventHandler DecodeDataAvailable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DSSIConnectEvents_DecodeDataAvailableEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DSSIConnectEvents_DecodeDataAvailableEventEvent -= value;
            }
        }
        
        public event _DSSIConnectEvents_ImageDataAvailableEventHandler ImageDataAvailable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DSSIConnectEvents_ImageDataAvailableEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DSSIConnectEvents_ImageDataAvailableEventEvent -= value;
            }
        }
        
        public event _DSSIConnectEvents_VideoFrameAvailableEventHandler VideoFrameAvailable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DSSIConnectEvents_VideoFrameAvailableEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DSSIConnectEvents_VideoFrameAvailableEventEvent -= value;
            }
        }
        
        public event _DSSIConnectEvents_ImageTransferStatusAvailableEventHandler ImageTransferStatusAvailable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DSSIConnectEvents_ImageTransferStatusAvailableEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DSSIConnectEvents_ImageTransferStatusAvailableEventEvent -= value;
            }
        }
        
        public event _DSSIConnectEvents_ScannerStatusAvailableEventHandler ScannerStatusAvailable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DSSIConnectEvents_ScannerStatusAvailableEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DSSIConnectEvents_ScannerStatusAvailableEventEvent -= value;
            }
        }
        
        public event _DSSIConnectEvents_VersionDataAvailableEventHandler VersionDataAvailable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DSSIConnectEvents_VersionDataAvailableEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DSSIConnectEvents_VersionDataAvailableEventEvent -= value;
            }
        }
        
        /// <summary>
        /// The enum value is passed to the control, and the control's int result is returned
        /// unchanged. What each result code means is defined by the control, not by this wrapper.
        /// </summary>
        public virtual int SendCommand(SSICONNECTLib.enumSendCommands command)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SendCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SendCommand(command);
        }
        
        /// <summary>
        /// The caller's variable is passed by reference, so the control may replace it. Read the
        /// variable after the call for the data, and treat the int return as the control's status.
        /// </summary>
        public virtual int GetSSICommandsSupported(ref object sSICommands)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetSSICommandsSupported", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSSICommandsSupported(ref sSICommands);
        }
        
        /// <summary>
        /// Same ref-object pattern as GetSSICommandsSupported. Before the call the caller needs a
        /// definitely assigned variable, even if it only holds null.
        /// </summary>
        public virtual int GetBaudRateCapabilities(ref object baudRates)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetBaudRateCapabilities", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetBaudRateCapabilities(ref baudRates);
        }
        
        /// <summary>
        /// Both the ref variable and the type selector go to the control in the order received. The
        /// caller reads the version result from the variable, not from the return value.
        /// </summary>
        public virtual int GetVersionData(ref object version, short type)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetVersionData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetVersionData(ref version, type);
        }
        
        /// <summary>
        /// Takes no arguments and returns the control's int result unchanged. Like every method
        /// here, it throws if the control has not been attached yet.
        /// </summary>
        public virtual int ConnectComPort()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ConnectComPort", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ConnectComPort();
        }
        
        /// <summary>
        /// The counterpart to ConnectComPort, forwarded the same way with no state kept in this
        /// wrapper.
        /// </summary>
        public virtual int DisconnectComPort()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DisconnectComPort", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DisconnectComPort();
        }

        /// <summary>
        /// Only forwards the parameter number and returns the control's int result. No value comes
        /// back through this call.
        /// </summary>
        public virtual int RequestParameter(int parameter)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("RequestParameter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.RequestParameter(parameter);
        }

        /// <summary>
        /// The bool result comes from the control, and the value comes back through the ref
        /// argument. For example, with int v = 0, GetParameter(p, ref v) leaves v holding whatever
        /// the control wrote, or 0 if it wrote nothing.
        /// </summary>
        public virtual bool GetParameter(int parameter, ref int value)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetParameter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetParameter(parameter, ref value);
        }
        
        /// <summary>
        /// Both ints are passed by value, so nothing in the caller changes. The int result is the
        /// control's.
        /// </summary>
        public virtual int ChangeParameter(int parameter, int value)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ChangeParameter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ChangeParameter(parameter, value);
        }
        
        /// <summary>
        /// Takes two ref arguments and one input. decodeData and sSICode may both be overwritten by
        /// the control, while type is only read, and each ref variable must be assigned before the
        /// call.
        /// </summary>
        public virtual int GetDecodeData(ref object decodeData, short type, ref short sSICode)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetDecodeData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDecodeData(ref decodeData, type, ref sSICode);
        }
        
        /// <summary>
        /// Both ints are ref, so the control can write the next parameter number and its value into
        /// the caller's variables. The short it returns is passed back without interpretation.
        /// </summary>
        public virtual short GetNextParameter(ref int parameter, ref int value)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetNextParameter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetNextParameter(ref parameter, ref value);
        }
        
        /// <summary>
        /// Each ref bool must be assigned before the call, and the control may overwrite any of
        /// them. The bool return comes from the control on its own and is independent of the flags.
        /// </summary>
        public virtual bool GetParityCheckCapabilities(ref bool checkParitySupported, ref bool noParityCheckSupported)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetParityCheckCapabilities", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetParityCheckCapabilities(ref checkParitySupported, ref noParityCheckSupported);
        }
        
        /// <summary>
        /// Same pattern with three flags, forwarded in the same order they are declared.
        /// </summary>
        public virtual bool GetParityCapabilities(ref bool oddParitySupported, ref bool evenParitySupported, ref bool noParitySupported)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetParityCapabilities", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetParityCapabilities(ref oddParitySupported, ref evenParitySupported, ref noParitySupported);
        }

        /// <summary>
        /// Same ref-bool pattern as the parity queries, with two flags.
        /// </summary>
        public virtual bool GetStopBitsSupported(ref bool oneStopBitSupported, ref bool twoStopBitsSupported)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetStopBitsSupported", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetStopBitsSupported(ref oneStopBitSupported, ref twoStopBitsSupported);
        }
        
        /// <summary>
        /// Three ref bools in declaration order, each one writable by the control. The result is
        /// returned unchanged.
        /// </summary>
        public virtual bool MultiPacketOptionCapabilities(ref bool multiPacketOption1, ref bool multiPacketOption2, ref bool multiPacketOption3)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("MultiPacketOptionCapabilities", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.MultiPacketOptionCapabilities(ref multiPacketOption1, ref multiPacketOption2, ref multiPacketOption3);
        }

        /// <summary>
        /// Also reached through the delegate registered in the constructor, so the designer's About
        /// verb throws in the same way when no control is attached.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// AxHost calls this after the control exists so that the wrapper can receive its events.
        /// It builds the sink and connects it to the connection point for the event interface type.
        /// Any exception is caught and dropped, which leaves events unconnected with no error, and
        /// the handlers then never run.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxSSIConnectEventMulticaster(this);
                // Connecting needs ocx, so this only works if AttachInterfaces has already set it.
                // If the cookie constructor throws, cookie stays null while eventMulticaster is
                // already assigned.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SSICONNECTLib._DSSIConnectEvents));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Ends the event connection made in CreateSink. If CreateSink never set cookie, the call
        /// on null throws and that exception is caught here too, so teardown carries on.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this once the COM object exists. If GetOcx returns an object that does not
        /// implement the interface, the cast throws, the catch absorbs it, and ocx stays null, so
        /// every later member call throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((SSICONNECTLib._DSSIConnect)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can raise the event. With no subscribers nothing
        /// happens. Otherwise each handler runs synchronously on the calling thread in the order it
        /// was added, with sender and args passed through unchanged. A handler that throws stops
        /// the handlers after it and sends the exception back to the caller.
        /// </summary>
        internal void RaiseOnScannerCapabilities(object sender, _DSSIConnectEvents_ScannerCapabilitiesEvent e)
        {
            if ((this._DSSIConnectEvents_ScannerCapabilitiesEventEvent != null))
            {
                this._DSSIConnectEvents_ScannerCapabilitiesEventEvent(sender, e);
            }
        }
        
        internal void RaiseOnAllParametersAvailable(object sender, _DSSIConnectEvents_AllParametersAvailableEvent e)
        {
            if ((this._DSSIConnectEvents_AllParametersAvailableEventEvent != null))
            {
                this._DSSIConnectEvents_AllParametersAvailableEventEvent(sender, e);
            }
        }
        
        internal void RaiseOnEventDataAvailable(object sender, _DSSIConnectEvents_EventDataAvailableEvent e)
        {
            if ((this._DSSIConnectEvents_EventDataAvailableEventEvent != null))
            {
                this._DSSIConnectEvents_EventDataAvailableEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Works like the other RaiseOn methods, but with plain EventArgs, which matches the
        /// EventHandler type of ParameterAvailable.
        /// </summary>
        internal void RaiseOnParameterAvailable(object sender, System.EventArgs e)
        {
            if ((this._DSSIConnectEvents_ParameterAvailableEvent != null))
            {
                this._DSSIConnectEvents_ParameterAvailableEvent(sender, e);
            }
        }
        
        internal void RaiseOnDecodeDataAvailable(object sender, _DSSIConnectEvents_DecodeDataAvailableEvent e)
        {
            if ((this._DSSIConnectEvents_DecodeDataAvailableEventEvent != null))
            {
                this._DSSIConnectEvents_DecodeDataAvailableEventEvent(sender, e);
            }
        }
        
        internal void RaiseOnImageDataAvailable(object sender, _DSSIConnectEvents_ImageDataAvailableEvent e)
        {
            if ((this._DSSIConnectEvents_ImageDataAvailableEventEvent != null))
            {
                this._DSSIConnectEvents_ImageDataAvailableEventEvent(sender, e);
            }
        }
        
        internal void RaiseOnVideoFrameAvailable(object sender, _DSSIConnectEvents_VideoFrameAvailableEvent e)
        {
            if ((this._DSSIConnectEvents_VideoFrameAvailableEventEvent != null))
            {
                this._DSSIConnectEvents_VideoFrameAvailableEventEvent(sender, e);
            }
        }
        
        internal void RaiseOnImageTransferStatusAvailable(object sender, _DSSIConnectEvents_ImageTransferStatusAvailableEvent e)
        {
            if ((this._DSSIConnectEvents_ImageTransferStatusAvailableEventEvent != null))
            {
                this._DSSIConnectEvents_ImageTransferStatusAvailableEventEvent(sender, e);
            }
        }
        
        internal void RaiseOnScannerStatusAvailable(object sender, _DSSIConnectEvents_ScannerStatusAvailableEvent e)
        {
            if ((this._DSSIConnectEvents_ScannerStatusAvailableEventEvent != null))
            {
                this._DSSIConnectEvents_ScannerStatusAvailableEventEvent(sender, e);
            }
        }
        
        internal void RaiseOnVersionDataAvailable(object sender, _DSSIConnectEvents_VersionDataAvailableEvent e)
        {
            if ((this._DSSIConnectEvents_VersionDataAvailableEventEvent != null))
            {
                this._DSSIConnectEvents_VersionDataAvailableEventEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Each event args class stores its constructor arguments in public, writable fields. Every
    /// handler in one invocation gets the same object, so a handler that changes a field changes
    /// what later handlers see.
    /// </summary>
    public class _DSSIConnectEvents_ScannerCapabilitiesEvent
    {
        
        public short numCommands;
        
        public _DSSIConnectEvents_ScannerCapabilitiesEvent(short numCommands)
        {
            this.numCommands = numCommands;
        }
    }
    
    public class _DSSIConnectEvents_AllParametersAvailableEvent
    {
        
        public short numValues;
        
        public _DSSIConnectEvents_AllParametersAvailableEvent(short numValues)
        {
            this.numValues = numValues;
        }
    }
    
    public class _DSSIConnectEvents_EventDataAvailableEvent
    {
        
        public short eventData;
        
        public _DSSIConnectEvents_EventDataAvailableEvent(short eventData)
        {
            this.eventData = eventData;
        }
    }

    /// <summary>
    /// Carries only an int length. The decoded content itself is not part of this object.
    /// </summary>
    public class _DSSIConnectEvents_DecodeDataAvailableEvent
    {
        
        public int length;
        
        public _DSSIConnectEvents_DecodeDataAvailableEvent(int length)
        {
            this.length = length;
        }
    }
    
    /// <summary>
    /// Holds a reference to a COM StdPicture, not a System.Drawing Image. To show it in Windows
    /// Forms, it has to be converted first.
    /// </summary>
    public class _DSSIConnectEvents_ImageDataAvailableEvent
    {
        
        public stdole.StdPicture image;
        
        public _DSSIConnectEvents_ImageDataAvailableEvent(stdole.StdPicture image)
        {
            this.image = image;
        }
    }
    
    public class _DSSIConnectEvents_VideoFrameAvailableEvent
    {
        
        /// <summary>
        /// Same shape as the image event, with the picture stored under the name video.
        /// </summary>
        public stdole.StdPicture video;
        
        public _DSSIConnectEvents_VideoFrameAvailableEvent(stdole.StdPicture video)
        {
            this.video = video;
        }
    }
    
    /// <summary>
    /// Two int fields filled in the same call, so one object shows both counts at the moment the
    /// event was raised.
    /// </summary>
    public class _DSSIConnectEvents_ImageTransferStatusAvailableEvent
    {
        
        public int totalFileLength;
        
        public int currentFileLength;
        
        /// <summary>
        /// Argument order is total first, then current. Both are int, so swapping them at a call
        /// site still compiles but silently swaps the fields.
        /// </summary>
        public _DSSIConnectEvents_ImageTransferStatusAvailableEvent(int totalFileLength, int currentFileLength)
        {
            this.totalFileLength = totalFileLength;
            this.currentFileLength = currentFileLength;
        }
    }
    
    public class _DSSIConnectEvents_ScannerStatusAvailableEvent
    {
        
        /// <summary>
        /// A single int status code passed through without interpretation. Its meaning is defined
        /// by the control.
        /// </summary>
        public int statusCode;
        
        public _DSSIConnectEvents_ScannerStatusAvailableEvent(int statusCode)
        {
            this.statusCode = statusCode;
        }
    }
    
    public class _DSSIConnectEvents_VersionDataAvailableEvent
    {
        
        /// <summary>
        /// Same shape as the decode event, carrying only an int length.
        /// </summary>
        public int length;
        
        public _DSSIConnectEvents_VersionDataAvailableEvent(int length)
        {
            this.length = length;
        }
    }
    
    /// <summary>
    /// Each handler type takes the sender and then the matching args object. These delegate types
    /// are what the backing fields and public events are declared with.
    /// </summary>
    public delegate void _DSSIConnectEvents_ScannerCapabilitiesEventHandler(object sender, _DSSIConnectEvents_ScannerCapabilitiesEvent e);
    
    public delegate void _DSSIConnectEvents_AllParametersAvailableEventHandler(object sender, _DSSIConnectEvents_AllParametersAvailableEvent e);
    
    public delegate void _DSSIConnectEvents_EventDataAvailableEventHandler(object sender, _DSSIConnectEvents_EventDataAvailableEvent e);
    
    public delegate void _DSSIConnectEvents_DecodeDataAvailableEventHandler(object sender, _DSSIConnectEvents_DecodeDataAvailableEvent e);
    
    public delegate void _DSSIConnectEvents_ImageDataAvailableEventHandler(object sender, _DSSIConnectEvents_ImageDataAvailableEvent e);
    
    public delegate void _DSSIConnectEvents_VideoFrameAvailableEventHandler(object sender, _DSSIConnectEvents_VideoFrameAvailableEvent e);
    
    public delegate void _DSSIConnectEvents_ImageTransferStatusAvailableEventHandler(object sender, _DSSIConnectEvents_ImageTransferStatusAvailableEvent e);
    
    public delegate void _DSSIConnectEvents_ScannerStatusAvailableEventHandler(object sender, _DSSIConnectEvents_ScannerStatusAvailableEvent e);
    
    /// <summary>
    /// Delegate types have to match exactly, so only methods with this exact signature can
    /// subscribe to VersionDataAvailable.
    /// </summary>
    public delegate void _DSSIConnectEvents_VersionDataAvailableEventHandler(object sender, _DSSIConnectEvents_VersionDataAvailableEvent e);
}
#pragma warning disable 1591
