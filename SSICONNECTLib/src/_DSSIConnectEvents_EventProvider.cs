/*
 * Bridges .NET event subscriptions to a COM connection point, so that handlers for ten scanner
 * events can be attached to a COM object that raises them. The constructor only stores the
 * container. The connection point is looked up lazily by Init the first time any add method runs.
 * Each add call creates its own sink helper, advises it on that one shared connection point, and
 * keeps it in a shared list together with its cookie. Each remove call finds the first sink
 * holding an equal delegate, unadvises it, and releases the connection point once the last sink is
 * gone. All ten add/remove pairs lock on the instance because they share the list and the
 * connection point.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Win32;
using System.Collections;
namespace SSICONNECTLib
{
	internal sealed partial class _DSSIConnectEvents_EventProvider : _DSSIConnectEvents_Event, IDisposable
	{
		/// <summary>
		/// Set only by the constructor and never replaced. Init asks it for a connection point
		/// every time m_ConnectionPoint has been reset to null.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer; //Connection Point Container object for IConnect
		/// <summary>
		/// Holds one sink helper per successful add call, whichever event it was for. It is null
		/// before the first Init and again after the last sink is removed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;									// Quick access to Advise/Unadvise con. pts
		/// <summary>
		/// A null value means no subscription is active. Add methods use this test to decide
		/// whether Init must run again.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Runs only from add methods, inside the lock, while m_ConnectionPoint is null. It
		/// replaces the sink list with an empty one, so state left null by a final remove is
		/// rebuilt here.
		/// </summary>
		private void Init()

		{

			// Interface ID of the outgoing event interface. FindConnectionPoint must receive the
			// ID the container exposes, or no connection point is returned.
			Guid _DSSIConnectEvents = new Guid("529CEB85-B6C0-11d6-BD0E-00B0D0541EE4");

			// If this call throws, the exception passes out through the caller's finally, the list
			// is not recreated, and no sink is added.
			m_ConnectionPointContainer.FindConnectionPoint(ref _DSSIConnectEvents, out m_ConnectionPoint);

			//initialize event sink list
			m_aEventSinkHelpers = new ArrayList();

		}

		/// <summary>
		/// Each call advises a fresh sink, even for a handler already added. Adding the same
		/// handler twice therefore yields two sinks, and both receive callbacks until each is
		/// removed.
		/// </summary>
		public void add_ScannerCapabilities(_DSSIConnectEvents_ScannerCapabilitiesEventHandler handler)
		{
			// The same lock object is used by every add and remove method, so a remove cannot
			// release the connection point while an add is advising on it.
			System.Threading.Monitor.Enter(this);
			try
			{
				// Connecting is deferred to the first subscription and redone after a remove has
				// released the connection point.
				if (m_ConnectionPoint == null)
					Init();

				_DSSIConnectEvents_SinkHelper helper = new _DSSIConnectEvents_SinkHelper();
				
				
				int cookie;
				// Advise runs before the helper is stored. If it fails, the list stays unchanged,
				// and no entry is left with a cookie that was never issued.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				// Only this one delegate field is set, so this helper is matched solely by
				// remove_ScannerCapabilities and never by the other nine remove methods.
				helper.m_ScannerCapabilitiesDelegate = handler;

				//add to sink list
				m_aEventSinkHelpers.Add(helper);

				
				
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes at most one sink. Given a list [A, B] with B matching at i=1, B is removed and
		/// unadvised, and len is 2, so the connection point stays. A later matching removal of A
		/// sees len 1 and releases everything. With no match, or a null list, nothing happens.
		/// </summary>
		public void remove_ScannerCapabilities(_DSSIConnectEvents_ScannerCapabilitiesEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// Count is captured before RemoveAt shrinks the list. This stays correct only
					// because the loop breaks right after a removal.
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++)
					{
						_DSSIConnectEvents_SinkHelper helper = (_DSSIConnectEvents_SinkHelper)m_aEventSinkHelpers[i];
						// The null check skips sinks created for other events, whose field for
						// this event was never set.
						if (helper.m_ScannerCapabilitiesDelegate != null && helper.m_ScannerCapabilitiesDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							// The cookie from Advise is what identifies this sink's registration
							// to the connection point.
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);

							//release con. pt if no more sinks
							if (len == 1)
							{
								// len 1 means this sink was the only one left for any event. The
								// connection point is released and both fields are cleared, so the
								// next add goes through Init again.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same add sequence as add_ScannerCapabilities, but the helper carries the handler in its
		/// AllParametersAvailable field.
		/// </summary>
		public void add_AllParametersAvailable(_DSSIConnectEvents_AllParametersAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				_DSSIConnectEvents_SinkHelper helper = new _DSSIConnectEvents_SinkHelper();
				
				
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_AllParametersAvailableDelegate = handler;

				//add to sink list
				m_aEventSinkHelpers.Add(helper);

				
				
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Only a sink whose AllParametersAvailable delegate equals the handler is removed. Sinks
		/// of other events still count toward len when deciding whether to release.
		/// </summary>
		public void remove_AllParametersAvailable(_DSSIConnectEvents_AllParametersAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++)
					{
						_DSSIConnectEvents_SinkHelper helper = (_DSSIConnectEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (helper.m_AllParametersAvailableDelegate != null && helper.m_AllParametersAvailableDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);

							//release con. pt if no more sinks
							if (len == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Advises one more sink on the shared connection point, which is looked up by Init if none
		/// is held.
		/// </summary>
		public void add_EventDataAvailable(_DSSIConnectEvents_EventDataAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				_DSSIConnectEvents_SinkHelper helper = new _DSSIConnectEvents_SinkHelper();
				
				
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_EventDataAvailableDelegate = handler;

				//add to sink list
				m_aEventSinkHelpers.Add(helper);

				
				
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Mirrors the other remove methods. Removing the last EventDataAvailable handler releases
		/// the connection point only if no other event's sinks remain in the list.
		/// </summary>
		public void remove_EventDataAvailable(_DSSIConnectEvents_EventDataAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++)
					{
						_DSSIConnectEvents_SinkHelper helper = (_DSSIConnectEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (helper.m_EventDataAvailableDelegate != null && helper.m_EventDataAvailableDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);

							//release con. pt if no more sinks
							if (len == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The stored delegate is the only thing distinguishing this helper from sinks added for
		/// the other events.
		/// </summary>
		public void add_ParameterAvailable(_DSSIConnectEvents_ParameterAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				_DSSIConnectEvents_SinkHelper helper = new _DSSIConnectEvents_SinkHelper();
				
				
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_ParameterAvailableDelegate = handler;

				//add to sink list
				m_aEventSinkHelpers.Add(helper);

				
				
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// With two sinks holding equal ParameterAvailable delegates, one call removes only the
		/// earlier one. A second call is needed for the other.
		/// </summary>
		public void remove_ParameterAvailable(_DSSIConnectEvents_ParameterAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++)
					{
						_DSSIConnectEvents_SinkHelper helper = (_DSSIConnectEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (helper.m_ParameterAvailableDelegate != null && helper.m_ParameterAvailableDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);

							//release con. pt if no more sinks
							if (len == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Each call holds the lock across Init, Advise and the list insertion, so the three steps
		/// are not interleaved with another subscription change.
		/// </summary>
		public void add_DecodeDataAvailable(_DSSIConnectEvents_DecodeDataAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				_DSSIConnectEvents_SinkHelper helper = new _DSSIConnectEvents_SinkHelper();
				
				
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_DecodeDataAvailableDelegate = handler;

				//add to sink list
				m_aEventSinkHelpers.Add(helper);

				
				
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// A handler that was never added, or was already removed, finds no match and leaves both
		/// fields untouched.
		/// </summary>
		public void remove_DecodeDataAvailable(_DSSIConnectEvents_DecodeDataAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++)
					{
						_DSSIConnectEvents_SinkHelper helper = (_DSSIConnectEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (helper.m_DecodeDataAvailableDelegate != null && helper.m_DecodeDataAvailableDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);

							//release con. pt if no more sinks
							if (len == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The handler lands in the helper's ImageDataAvailable field. The cookie kept beside it is
		/// what the matching remove passes to Unadvise.
		/// </summary>
		public void add_ImageDataAvailable(_DSSIConnectEvents_ImageDataAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				_DSSIConnectEvents_SinkHelper helper = new _DSSIConnectEvents_SinkHelper();
				
				
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_ImageDataAvailableDelegate = handler;

				//add to sink list
				m_aEventSinkHelpers.Add(helper);

				
				
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// After RemoveAt and Unadvise, the list and the connection point are discarded only when
		/// this was the sole remaining sink.
		/// </summary>
		public void remove_ImageDataAvailable(_DSSIConnectEvents_ImageDataAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++)
					{
						_DSSIConnectEvents_SinkHelper helper = (_DSSIConnectEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (helper.m_ImageDataAvailableDelegate != null && helper.m_ImageDataAvailableDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);

							//release con. pt if no more sinks
							if (len == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes in the same way as the other add methods, creating one sink per call on the
		/// shared connection point.
		/// </summary>
		public void add_VideoFrameAvailable(_DSSIConnectEvents_VideoFrameAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				_DSSIConnectEvents_SinkHelper helper = new _DSSIConnectEvents_SinkHelper();
				
				
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_VideoFrameAvailableDelegate = handler;

				//add to sink list
				m_aEventSinkHelpers.Add(helper);

				
				
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The comparison uses delegate equality, so an equal delegate instance created separately
		/// from the one added still matches.
		/// </summary>
		public void remove_VideoFrameAvailable(_DSSIConnectEvents_VideoFrameAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++)
					{
						_DSSIConnectEvents_SinkHelper helper = (_DSSIConnectEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (helper.m_VideoFrameAvailableDelegate != null && helper.m_VideoFrameAvailableDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);

							//release con. pt if no more sinks
							if (len == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Any add after the list was cleared passes through Init first, so m_aEventSinkHelpers is
		/// non-null at the Add below.
		/// </summary>
		public void add_ImageTransferStatusAvailable(_DSSIConnectEvents_ImageTransferStatusAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				_DSSIConnectEvents_SinkHelper helper = new _DSSIConnectEvents_SinkHelper();
				
				
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_ImageTransferStatusAvailableDelegate = handler;

				//add to sink list
				m_aEventSinkHelpers.Add(helper);

				
				
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Unadvise is called after the entry has left the list. If it throws, the sink is already
		/// gone from the list, while the lock is still released by the finally.
		/// </summary>
		public void remove_ImageTransferStatusAvailable(_DSSIConnectEvents_ImageTransferStatusAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++)
					{
						_DSSIConnectEvents_SinkHelper helper = (_DSSIConnectEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (helper.m_ImageTransferStatusAvailableDelegate != null && helper.m_ImageTransferStatusAvailableDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);

							//release con. pt if no more sinks
							if (len == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same locked sequence of lazy Init, Advise, cookie storage and list insertion as the
		/// other nine add methods.
		/// </summary>
		public void add_ScannerStatusAvailable(_DSSIConnectEvents_ScannerStatusAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				_DSSIConnectEvents_SinkHelper helper = new _DSSIConnectEvents_SinkHelper();
				
				
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_ScannerStatusAvailableDelegate = handler;

				//add to sink list
				m_aEventSinkHelpers.Add(helper);

				
				
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes the first ScannerStatusAvailable sink that matches and stops. The loop's upper
		/// bound was taken before the removal.
		/// </summary>
		public void remove_ScannerStatusAvailable(_DSSIConnectEvents_ScannerStatusAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++)
					{
						_DSSIConnectEvents_SinkHelper helper = (_DSSIConnectEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (helper.m_ScannerStatusAvailableDelegate != null && helper.m_ScannerStatusAvailableDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);

							//release con. pt if no more sinks
							if (len == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Advises the sink before storing it, matching the ordering the other add methods keep.
		/// </summary>
		public void add_VersionDataAvailable(_DSSIConnectEvents_VersionDataAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				_DSSIConnectEvents_SinkHelper helper = new _DSSIConnectEvents_SinkHelper();
				
				
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_VersionDataAvailableDelegate = handler;

				//add to sink list
				m_aEventSinkHelpers.Add(helper);

				
				
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The last matching removal across all events releases the COM connection point and resets
		/// the provider to its not-connected state.
		/// </summary>
		public void remove_VersionDataAvailable(_DSSIConnectEvents_VersionDataAvailableEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++)
					{
						_DSSIConnectEvents_SinkHelper helper = (_DSSIConnectEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (helper.m_VersionDataAvailableDelegate != null && helper.m_VersionDataAvailableDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);

							//release con. pt if no more sinks
							if (len == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// No COM calls happen here. The cast fails with InvalidCastException if the object does
		/// not implement IConnectionPointContainer, and the connection point is looked up later by
		/// the first add.
		/// </summary>
		public _DSSIConnectEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;

		}

		//
		// IDispose code
		//

		public void Dispose()
		{
			// Runs this class's Finalize cleanup directly. SuppressFinalize then stops the garbage
			// collector from running the finalizer a second time for this instance.
			Finalize();
			GC.SuppressFinalize(this);
		}

	}
}
