using System;
using System.Runtime.InteropServices;
namespace SSICONNECTLib
{
	internal sealed partial class _DSSIConnectEvents_EventProvider
	{
		/// <summary>
		/// C# cannot let the add_ and remove_ methods implement the interface's events, so each
		/// event is implemented here and hands its handler to them.
		/// </summary>
		event _DSSIConnectEvents_ScannerCapabilitiesEventHandler _DSSIConnectEvents_Event.ScannerCapabilities
		{
			add { add_ScannerCapabilities(value); }
			remove { remove_ScannerCapabilities(value); }
		}
		event _DSSIConnectEvents_AllParametersAvailableEventHandler _DSSIConnectEvents_Event.AllParametersAvailable
		{
			add { add_AllParametersAvailable(value); }
			remove { remove_AllParametersAvailable(value); }
		}
		event _DSSIConnectEvents_EventDataAvailableEventHandler _DSSIConnectEvents_Event.EventDataAvailable
		{
			add { add_EventDataAvailable(value); }
			remove { remove_EventDataAvailable(value); }
		}
		event _DSSIConnectEvents_ParameterAvailableEventHandler _DSSIConnectEvents_Event.ParameterAvailable
		{
			add { add_ParameterAvailable(value); }
			remove { remove_ParameterAvailable(value); }
		}
		event _DSSIConnectEvents_DecodeDataAvailableEventHandler _DSSIConnectEvents_Event.DecodeDataAvailable
		{
			add { add_DecodeDataAvailable(value); }
			remove { remove_DecodeDataAvailable(value); }
		}
		event _DSSIConnectEvents_ImageDataAvailableEventHandler _DSSIConnectEvents_Event.ImageDataAvailable
		{
			add { add_ImageDataAvailable(value); }
			remove { remove_ImageDataAvailable(value); }
		}
		event _DSSIConnectEvents_VideoFrameAvailableEventHandler _DSSIConnectEvents_Event.VideoFrameAvailable
		{
			add { add_VideoFrameAvailable(value); }
			remove { remove_VideoFrameAvailable(value); }
		}
		event _DSSIConnectEvents_ImageTransferStatusAvailableEventHandler _DSSIConnectEvents_Event.ImageTransferStatusAvailable
		{
			add { add_ImageTransferStatusAvailable(value); }
			remove { remove_ImageTransferStatusAvailable(value); }
		}
		event _DSSIConnectEvents_ScannerStatusAvailableEventHandler _DSSIConnectEvents_Event.ScannerStatusAvailable
		{
			add { add_ScannerStatusAvailable(value); }
			remove { remove_ScannerStatusAvailable(value); }
		}
		event _DSSIConnectEvents_VersionDataAvailableEventHandler _DSSIConnectEvents_Event.VersionDataAvailable
		{
			add { add_VersionDataAvailable(value); }
			remove { remove_VersionDataAvailable(value); }
		}

		/// <summary>
		/// Called by Dispose: unadvises every sink still listed and releases the connection point,
		/// under the same lock as the add_ and remove_ methods. A failure is swallowed, as teardown
		/// must not throw.
		/// </summary>
#pragma warning disable 465
		public void Finalize()
#pragma warning restore 465
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++)
					{
						_DSSIConnectEvents_SinkHelper helper = (_DSSIConnectEvents_SinkHelper)m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}
}
