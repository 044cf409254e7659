// Stand-in for the COM server's alert object, which runs only on Windows machines with the
// platform's management software, and for the COM runtime's part of creating the event provider
// of a COM object that a caller casts to _IUNSAlertEvents_Event.
namespace ComServerStub
{
    /// <summary>
    /// Records each raised alert and calls Alert on every sink advised on its connection point.
    /// </summary>
    public sealed class UNSAlertStub : AMT_COM_InterfaceLib.IUNSAlert, System.Runtime.InteropServices.ComTypes.IConnectionPointContainer, AMT_COM_InterfaceLib._IUNSAlertEvents_Event
    {
        private readonly AlertConnectionPoint m_ConnectionPoint = new AlertConnectionPoint();
        private readonly System.Collections.Generic.List<string> m_History = new System.Collections.Generic.List<string>();
        private AMT_COM_InterfaceLib._IUNSAlertEvents_Event m_Provider;

        public void RiseAlert(ushort category, uint id, string message, string messageArg, string messageID, string dateTime)
        {
            this.m_History.Add(string.Join(" | ", dateTime, category, id, messageID, message, messageArg));
            this.m_ConnectionPoint.Raise(category, id, message, messageArg, messageID, dateTime);
        }

        public void GetEventHistory(out string bstrEventHistory)
        {
            bstrEventHistory = string.Join(System.Environment.NewLine, this.m_History);
        }

        public void GetIMSSEventHistory(out string bstrEventHistory)
        {
            this.GetEventHistory(out bstrEventHistory);
        }

        /// <summary>
        /// The server signals that it has started; the stand-in has nothing to reset.
        /// </summary>
        public void ResetUNSstartedEvent()
        {
        }

        public void EnumConnectionPoints(out System.Runtime.InteropServices.ComTypes.IEnumConnectionPoints ppEnum)
        {
            throw new System.NotImplementedException();
        }

        public void FindConnectionPoint(ref System.Guid riid, out System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP)
        {
            if (riid != typeof(AMT_COM_InterfaceLib._IUNSAlertEvents).GUID)
            {
                // CONNECT_E_NOCONNECTION
                throw new System.Runtime.InteropServices.COMException("No connection point for " + riid, unchecked((int)0x80040200));
            }
            ppCP = this.m_ConnectionPoint;
        }

        /// <summary>
        /// The COM runtime's part: on the first add it creates, with this object, the provider that
        /// the interface's ComEventInterface attribute names, and hands add and remove to it.
        /// </summary>
        event AMT_COM_InterfaceLib._IUNSAlertEvents_AlertEventHandler AMT_COM_InterfaceLib._IUNSAlertEvents_Event.Alert
        {
            add
            {
                if (this.m_Provider == null)
                {
                    this.m_Provider = UNSAlertStub.CreateEventProvider(this);
                }
                this.m_Provider.Alert += value;
            }
            remove
            {
                if (this.m_Provider != null)
                {
                    this.m_Provider.Alert -= value;
                }
            }
        }

        /// <summary>
        /// Creates, with the connection point container, the provider that _IUNSAlertEvents_Event's
        /// ComEventInterface attribute names; it is internal, so through reflection, as the runtime.
        /// </summary>
        public static AMT_COM_InterfaceLib._IUNSAlertEvents_Event CreateEventProvider(object connectionPointContainer)
        {
            System.Type provider = ((System.Runtime.InteropServices.ComEventInterfaceAttribute)System.Attribute.GetCustomAttribute(
                typeof(AMT_COM_InterfaceLib._IUNSAlertEvents_Event),
                typeof(System.Runtime.InteropServices.ComEventInterfaceAttribute))).EventProvider;
            return (AMT_COM_InterfaceLib._IUNSAlertEvents_Event)System.Activator.CreateInstance(provider, connectionPointContainer);
        }
    }

    /// <summary>
    /// The connection point of _IUNSAlertEvents: keeps each advised sink under its cookie.
    /// </summary>
    public sealed class AlertConnectionPoint : System.Runtime.InteropServices.ComTypes.IConnectionPoint
    {
        private readonly System.Collections.Generic.SortedDictionary<int, AMT_COM_InterfaceLib._IUNSAlertEvents> m_Sinks = new System.Collections.Generic.SortedDictionary<int, AMT_COM_InterfaceLib._IUNSAlertEvents>();
        private int m_LastCookie;

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.m_LastCookie;
            this.m_Sinks.Add(pdwCookie, (AMT_COM_InterfaceLib._IUNSAlertEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            this.m_Sinks.Remove(dwCookie);
        }

        /// <summary>
        /// Calls Alert on every sink advised now, in the order they were advised.
        /// </summary>
        public void Raise(ushort category, uint id, string message, string messageArg, string messageID, string dateTime)
        {
            foreach (AMT_COM_InterfaceLib._IUNSAlertEvents sink in new System.Collections.Generic.List<AMT_COM_InterfaceLib._IUNSAlertEvents>(this.m_Sinks.Values))
            {
                sink.Alert(category, id, message, messageArg, messageID, dateTime);
            }
        }

        public void GetConnectionInterface(out System.Guid pIID)
        {
            throw new System.NotImplementedException();
        }

        public void GetConnectionPointContainer(out System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ppCPC)
        {
            throw new System.NotImplementedException();
        }

        public void EnumConnections(out System.Runtime.InteropServices.ComTypes.IEnumConnections ppEnum)
        {
            throw new System.NotImplementedException();
        }
    }
}
