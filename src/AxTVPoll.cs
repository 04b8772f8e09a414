/*
 * Declares the managed view of a COM polling server so .NET code can call it and receive its
 * ArchiveData callback. Each InternalCall member has no managed body: the runtime dispatches it to
 * the COM object, with strings sent as BSTRs and the same member carrying the same DispId in every
 * interface. Events flow the other way: the server invokes ArchiveData on the IDispatch source
 * interface, a sink helper receives that call, and the sink passes it to whatever delegate is
 * stored in it. The coclass interface joins the method interface and the event interface, so one
 * reference offers both.
 */
namespace AxTVPoll
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// Declares the same members as _clsPollingModule plus four path properties and PayPeriodFlag,
    /// under its own GUID.
    /// </summary>
    [ComImport, Guid("5023A753-8FCE-4CCA-9F19-7C2EA3879211"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface clsPollingModule___v0
    {
        /// <summary>
        /// One DispId marks both getter and setter; IDispatch tells them apart by the invoke kind,
        /// not by the id.
        /// </summary>
        [DispId(1745027076)]
        string DatabaseFilePath { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027076)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027076)] set; }
        [DispId(1745027075)]
        string ApplicationPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027075)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027075)] set; }
        [DispId(1745027074)]
        string PollLogPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027074)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027074)] set; }
        [DispId(1745027073)]
        string ErrorLogPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)] set; }
        /// <summary>
        /// ProductName is declared as explicit get_ and set_ methods marked SpecialName because a
        /// C# property setter cannot take its value by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027072)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ProductName();
        /// <summary>
        /// In and Out on a ref BStr send the string to the server and copy back whatever it leaves,
        /// so the caller's variable can change after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027072)]
        void set_ProductName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        bool ShowPollingForm([In, MarshalAs(UnmanagedType.BStr)] string strCommandLineArgs);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        bool TestClock([In] short ClockNumber);
        /// <summary>
        /// DateTime marshals by default as an OLE Automation DATE, a double of days and day
        /// fractions, so ticks finer than that format holds are not kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        bool SetTimeOnDataTerminal([In] short ClockNumber, [In] DateTime DateTimeToSet);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        bool EraseTimeClock([In] short ClockNumber);
        /// <summary>
        /// A bool in a COM interface marshals by default as a VARIANT_BOOL, here and in the Boolean
        /// results.
        /// </summary>
        [DispId(1745027082)]
        bool PayPeriodFlag { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
        bool Test();
    }

    /// <summary>
    /// Matches the interface above member for member, DispIds included, under a different GUID.
    /// </summary>
    [ComImport, Guid("115FDFD5-08F3-4D63-BF4C-53A974C5CDB1"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface clsPollingModule___v1
    {
        [DispId(1745027076)]
        string DatabaseFilePath { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027076)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027076)] set; }
        [DispId(1745027075)]
        string ApplicationPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027075)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027075)] set; }
        [DispId(1745027074)]
        string PollLogPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027074)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027074)] set; }
        [DispId(1745027073)]
        string ErrorLogPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027072)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ProductName();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027072)]
        void set_ProductName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        bool ShowPollingForm([In, MarshalAs(UnmanagedType.BStr)] string strCommandLineArgs);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        bool TestClock([In] short ClockNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        bool SetTimeOnDataTerminal([In] short ClockNumber, [In] DateTime DateTimeToSet);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        bool EraseTimeClock([In] short ClockNumber);
        [DispId(1745027082)]
        bool PayPeriodFlag { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
        bool Test();
    }

    /// <summary>
    /// Dual, dispatchable interface implemented by the coclass; it carries ProductName and the
    /// clock operations but none of the path properties or PayPeriodFlag.
    /// </summary>
    [ComImport, Guid("678AB32D-25E5-4934-8AA7-4299BB3EF989"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _clsPollingModule
    {
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027072)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ProductName();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027072)]
        void set_ProductName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from the server is raised as a managed exception
        /// rather than returned as false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        bool ShowPollingForm([In, MarshalAs(UnmanagedType.BStr)] string strCommandLineArgs);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        bool TestClock([In] short ClockNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        bool SetTimeOnDataTerminal([In] short ClockNumber, [In] DateTime DateTimeToSet);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        bool EraseTimeClock([In] short ClockNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
        bool Test();
    }

    /// <summary>
    /// Coclass interface for the module, so that a caller creates the server with
    /// <c>new clsPollingModule()</c>.
    /// </summary>
    [ComImport, Guid("678AB32D-25E5-4934-8AA7-4299BB3EF989"), CoClass(typeof(clsPollingModuleClass))]
    public interface clsPollingModule : _clsPollingModule, __clsPollingModule_Event
    {
    }

    /// <summary>
    /// Receives the server's callbacks; ClassInterface None exposes only __clsPollingModule to COM
    /// instead of a generated class interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __clsPollingModule_SinkHelper : __clsPollingModule
    {
        /// <summary>
        /// Handler run on each ArchiveData callback; while it is null the callback does nothing.
        /// </summary>
        public __clsPollingModule_ArchiveDataEventHandler m_ArchiveDataDelegate;
        /// <summary>
        /// Starts at zero and is neither read nor changed by this class.
        /// </summary>
        public int m_dwCookie;

        public void ArchiveData()
        {
            // The null check lets the server raise ArchiveData before any handler is stored
            // without a NullReferenceException going back to it.
            if (this.m_ArchiveDataDelegate != null)
            {
                this.m_ArchiveDataDelegate();
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates sinks; both fields start empty.
        /// </summary>
        internal __clsPollingModule_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ArchiveDataDelegate = null;
        }
    }

    /// <summary>
    /// Outgoing interface; being IDispatch-only, the server reaches ArchiveData through Invoke with
    /// DispId 1.
    /// </summary>
    [ComImport, Guid("15E48DD6-E665-429F-9075-66C8180D39C5"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface __clsPollingModule
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ArchiveData();
    }

    /// <summary>
    /// Managed face of the ArchiveData events; the runtime hands add and remove to the provider.
    /// </summary>
    [ComEventInterface(typeof(__clsPollingModule), typeof(__clsPollingModule_EventProvider)), ComVisible(false)]
    public interface __clsPollingModule_Event
    {
        /// <summary>
        /// The handler takes no arguments, so an event signals only that ArchiveData happened.
        /// </summary>
        event __clsPollingModule_ArchiveDataEventHandler ArchiveData;
    }

    /// <summary>
    /// ComVisible false keeps this delegate out of the COM type library, leaving it for managed
    /// subscribers.
    /// </summary>
    [ComVisible(false)]
    public delegate void __clsPollingModule_ArchiveDataEventHandler();
}
