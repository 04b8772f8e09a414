// Stand-in for the polling module's COM server with its time clocks, and for the runtime's COM
// event plumbing, which Linux lacks. It shows no window and drives no device: it keeps each
// attached clock's time in memory and writes the poll and error logs.
namespace AxTVPoll.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public class PollingModuleServer : clsPollingModule, clsPollingModule___v0, clsPollingModule___v1, IConnectionPointContainer, IConnectionPoint
    {
        private readonly Dictionary<short, DateTime?> clocks = new Dictionary<short, DateTime?>();
        private readonly Dictionary<int, __clsPollingModule> sinks = new Dictionary<int, __clsPollingModule>();
        private int lastCookie;
        private string productName;
        private __clsPollingModule_Event eventProvider;

        public PollingModuleServer(params short[] clockNumbers)
        {
            foreach (short clockNumber in clockNumbers)
            {
                this.clocks[clockNumber] = null;
            }
        }

        public string DatabaseFilePath { get; set; }
        public string ApplicationPath { get; set; }
        public string PollLogPath { get; set; }
        public string ErrorLogPath { get; set; }
        public bool PayPeriodFlag { get; set; }

        public string get_ProductName()
        {
            return this.productName;
        }

        public void set_ProductName(ref string value)
        {
            this.productName = value;
        }

        public bool ShowPollingForm(string strCommandLineArgs)
        {
            foreach (KeyValuePair<short, DateTime?> clock in this.clocks)
            {
                string time = clock.Value.HasValue ? clock.Value.Value.ToString("s") : "no time set";
                AppendLine(this.PollLogPath, $"{strCommandLineArgs}: clock {clock.Key}, {time}, PayPeriodFlag {this.PayPeriodFlag}");
            }
            foreach (__clsPollingModule sink in this.sinks.Values.ToList())
            {
                sink.ArchiveData();
            }
            return true;
        }

        public bool TestClock(short ClockNumber)
        {
            return this.IsAttached(ClockNumber, nameof(TestClock));
        }

        public bool SetTimeOnDataTerminal(short ClockNumber, DateTime DateTimeToSet)
        {
            return this.SetClock(ClockNumber, DateTimeToSet, nameof(SetTimeOnDataTerminal));
        }

        public bool EraseTimeClock(short ClockNumber)
        {
            return this.SetClock(ClockNumber, null, nameof(EraseTimeClock));
        }

        public bool Test()
        {
            return this.clocks.Count > 0;
        }

        /// <summary>
        /// As the runtime does for a COM object: the provider named by the event interface's
        /// ComEventInterface attribute is created once, on this object, and carries add and remove.
        /// </summary>
        public event __clsPollingModule_ArchiveDataEventHandler ArchiveData
        {
            add { this.EventProvider.ArchiveData += value; }
            remove { this.EventProvider.ArchiveData -= value; }
        }

        private __clsPollingModule_Event EventProvider
        {
            get
            {
                if (this.eventProvider == null)
                {
                    Type providerType = typeof(__clsPollingModule_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
                    this.eventProvider = (__clsPollingModule_Event)Activator.CreateInstance(providerType, this);
                }
                return this.eventProvider;
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(__clsPollingModule).GUID)
            {
                // CONNECT_E_NOCONNECTION, as a COM server answers for an interface it does not source.
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.lastCookie;
            // A sink that does not implement __clsPollingModule throws InvalidCastException here.
            // The COM contract for Advise has a server return CONNECT_E_CANNOTCONNECT instead.
            this.sinks[pdwCookie] = (__clsPollingModule)pUnkSink;
        }

        public void Unadvise(int dwCookie)
        {
            // An unknown cookie is ignored here. COM specifies CONNECT_E_NOCONNECTION for a cookie
            // that names no connection.
            this.sinks.Remove(dwCookie);
        }

        /// <summary>
        /// These four members throw in this stub. A COM connection point container and connection
        /// point are expected to enumerate their points and connections and to report their
        /// interface and container.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
        public void GetConnectionInterface(out Guid pIID) => throw new NotImplementedException();
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotImplementedException();
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();

        private bool IsAttached(short clockNumber, string call)
        {
            bool attached = this.clocks.ContainsKey(clockNumber);
            if (!attached)
            {
                AppendLine(this.ErrorLogPath, $"{call}: clock {clockNumber} is not attached");
            }
            return attached;
        }

        private bool SetClock(short clockNumber, DateTime? time, string call)
        {
            if (!this.IsAttached(clockNumber, call))
            {
                return false;
            }
            this.clocks[clockNumber] = time;
            return true;
        }

        private static void AppendLine(string path, string line)
        {
            if (!string.IsNullOrEmpty(path))
            {
                File.AppendAllText(path, line + Environment.NewLine);
            }
        }
    }
}
