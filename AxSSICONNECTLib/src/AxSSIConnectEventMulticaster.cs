/*
 * Receives callbacks from the SSIConnect COM control through the _DSSIConnectEvents interface and
 * forwards each one to the owning AxSSIConnect wrapper as a .NET event. Each callback packs its
 * arguments into a matching event-arguments object and calls the parent's corresponding Raise
 * method with the parent itself as sender, so handlers see the wrapper rather than this sink. The
 * only state is the parent reference set at construction.
 */
using System;
using System.Runtime.InteropServices;


namespace AxSSICONNECTLib
{
	/// <summary>
	/// ClassInterfaceType.None keeps COM from generating a class interface, so COM clients reach
	/// this object only through the event interfaces it implements.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxSSIConnectEventMulticaster :
		SSICONNECTLib._DSSIConnectEvents
	{
		/// <summary>
		/// Target of every forwarded event, assigned once in the constructor and read by each
		/// callback.
		/// </summary>
		private AxSSIConnect parent;

		public AxSSIConnectEventMulticaster(AxSSIConnect parent)
		{
			this.parent = parent;
		}

        
        public virtual void ScannerCapabilities(short numCommands)
        {
            _DSSIConnectEvents_ScannerCapabilitiesEvent e = new _DSSIConnectEvents_ScannerCapabilitiesEvent(
                            numCommands
            );

            parent.RaiseOnScannerCapabilities(parent, e);
        }

        
        public virtual void AllParametersAvailable(short numValues)
        {
            _DSSIConnectEvents_AllParametersAvailableEvent e = new _DSSIConnectEvents_AllParametersAvailableEvent(
                            numValues
            );

            parent.RaiseOnAllParametersAvailable(parent, e);
        }

        
        public virtual void EventDataAvailable(short eventData)
        {
            _DSSIConnectEvents_EventDataAvailableEvent e = new _DSSIConnectEvents_EventDataAvailableEvent(
                            eventData
            );

            parent.RaiseOnEventDataAvailable(parent, e);
        }

        
        public virtual void ParameterAvailable()
        {
            // This callback carries no data, so a plain EventArgs is raised instead of a dedicated
            // event-arguments class.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnParameterAvailable(parent, e);
        }

        
        public virtual void DecodeDataAvailable(int length)
        {
            _DSSIConnectEvents_DecodeDataAvailableEvent e = new _DSSIConnectEvents_DecodeDataAvailableEvent(
                            length
            );

            parent.RaiseOnDecodeDataAvailable(parent, e);
        }

        
        /// <summary>
        /// The picture is wrapped as received, and this sink keeps no reference to it after raising
        /// the event.
        /// </summary>
        public virtual void ImageDataAvailable(stdole.StdPicture image)
        {
            _DSSIConnectEvents_ImageDataAvailableEvent e = new _DSSIConnectEvents_ImageDataAvailableEvent(
                            image
            );

            parent.RaiseOnImageDataAvailable(parent, e);
        }

        
        public virtual void VideoFrameAvailable(stdole.StdPicture video)
        {
            _DSSIConnectEvents_VideoFrameAvailableEvent e = new _DSSIConnectEvents_VideoFrameAvailableEvent(
                            video
            );

            parent.RaiseOnVideoFrameAvailable(parent, e);
        }

        
        /// <summary>
        /// Both lengths pass through unchanged, so values of 4000 and 1000 reach handlers as 4000
        /// and 1000, and any progress calculation is left to those handlers.
        /// </summary>
        public virtual void ImageTransferStatusAvailable(int totalFileLength, int currentFileLength)
        {
            _DSSIConnectEvents_ImageTransferStatusAvailableEvent e = new _DSSIConnectEvents_ImageTransferStatusAvailableEvent(
                            totalFileLength, 
                            currentFileLength
            );

            parent.RaiseOnImageTransferStatusAvailable(parent, e);
        }

        
        public virtual void ScannerStatusAvailable(int statusCode)
        {
            _DSSIConnectEvents_ScannerStatusAvailableEvent e = new _DSSIConnectEvents_ScannerStatusAvailableEvent(
                            statusCode
            );

            parent.RaiseOnScannerStatusAvailable(parent, e);
        }

        
        public virtual void VersionDataAvailable(int length)
        {
            _DSSIConnectEvents_VersionDataAvailableEvent e = new _DSSIConnectEvents_VersionDataAvailableEvent(
                            length
            );

            parent.RaiseOnVersionDataAvailable(parent, e);
        }

	}
}
