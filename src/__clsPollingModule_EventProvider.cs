/*
 * Bridges the ArchiveData event of a COM object to .NET delegates through its connection point.
 * Each added handler gets its own sink helper, which is advised on the connection point, and the
 * returned cookie is kept so that removal can unadvise it. The connection point is looked up on
 * the first add and released once the last helper is removed or on Dispose. Add and remove both
 * lock on the provider instance.
 */
using System;
using System.Threading;
using AxTVPoll;

namespace AxTVPoll
{
	internal sealed class __clsPollingModule_EventProvider : __clsPollingModule_Event, IDisposable
	{
		private void Init()
		{
			Guid guid = typeof(__clsPollingModule).GUID;
			// The connection point is found through the GUID of the __clsPollingModule type.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out this.m_ConnectionPoint);
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public void add_ArchiveData(__clsPollingModule_ArchiveDataEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__clsPollingModule_SinkHelper obj_SinkHelper = new __clsPollingModule_SinkHelper();
				// The cookie is written straight into the helper's field, so a later Unadvise can
				// detach this exact sink.
				this.m_ConnectionPoint.Advise(obj_SinkHelper, out obj_SinkHelper.m_dwCookie);
				obj_SinkHelper.m_ArchiveDataDelegate = (__clsPollingModule_ArchiveDataEventHandler)Delegate.Combine(obj_SinkHelper.m_ArchiveDataDelegate, handler);
				this.m_aEventSinkHelpers.Add(obj_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_ArchiveData(__clsPollingModule_ArchiveDataEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						__clsPollingModule_SinkHelper obj_SinkHelper = (__clsPollingModule_SinkHelper)this.m_aEventSinkHelpers[index];
						// Only the first helper whose delegate equals the handler is removed, so a
						// handler added twice needs two removes.
						if (obj_SinkHelper.m_ArchiveDataDelegate != null && obj_SinkHelper.m_ArchiveDataDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(obj_SinkHelper.m_dwCookie);
							// The count was read before RemoveAt, so a value of 1 or less means
							// the list is now empty.
							if (count <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		event __clsPollingModule_ArchiveDataEventHandler __clsPollingModule_Event.ArchiveData
		{
			add { this.add_ArchiveData(value); }
			remove { this.remove_ArchiveData(value); }
		}

		System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		System.Collections.ArrayList m_aEventSinkHelpers;
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		public __clsPollingModule_EventProvider(object obj) : base()
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)obj;
		}

		public void Dispose()
		{
			// If the connection point was never obtained or has already been released, no helpers
			// are unadvised.
			if (this.m_ConnectionPoint != null)
			{
				foreach (__clsPollingModule_SinkHelper obj_SinkHelper in this.m_aEventSinkHelpers)
				{
					this.m_ConnectionPoint.Unadvise(obj_SinkHelper.m_dwCookie);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
				this.m_ConnectionPoint = null;
				this.m_aEventSinkHelpers = null;
			}
			System.GC.SuppressFinalize(this);
		}
	}
}
