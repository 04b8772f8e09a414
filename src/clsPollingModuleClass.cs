/*
 * Declares the creatable COM class behind the polling interfaces. Constructing it makes the
 * runtime create the server from its class GUID, and every member is an extern call forwarded to
 * that object. ArchiveData events come from the server through the __clsPollingModule source
 * interface named in ComSourceInterfaces.
 */
namespace AxTVPoll
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("F00082EA-E622-4706-B5D2-9EB343DD76A0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces(typeof(__clsPollingModule)), ClassInterface(ClassInterfaceType.None)]
    public class clsPollingModuleClass : _clsPollingModule, clsPollingModule, __clsPollingModule_Event
    {
        /// <summary>
        /// No managed body: the runtime handles add and remove by connecting a sink to the server's
        /// event source.
        /// </summary>
        public virtual extern event __clsPollingModule_ArchiveDataEventHandler ArchiveData;

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        public virtual extern bool ShowPollingForm([In, MarshalAs(UnmanagedType.BStr)] string strCommandLineArgs);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        public virtual extern bool TestClock([In] short ClockNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        public virtual extern bool SetTimeOnDataTerminal([In] short ClockNumber, [In] DateTime DateTimeToSet);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        public virtual extern bool EraseTimeClock([In] short ClockNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
        public virtual extern bool Test();
        /// <summary>
        /// Only the _clsPollingModule members are declared here; the path properties and
        /// PayPeriodFlag are absent from this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027072)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ProductName();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027072)]
        public virtual extern void set_ProductName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);
    }
}
