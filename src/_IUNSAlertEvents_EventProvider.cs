namespace AMT_COM_InterfaceLib
{
    internal sealed partial class _IUNSAlertEvents_EventProvider
    {
        /// <summary>
        /// The event that a caller of _IUNSAlertEvents_Event adds and removes handlers on.
        /// </summary>
        event _IUNSAlertEvents_AlertEventHandler _IUNSAlertEvents_Event.Alert
        {
            add
            {
                this.add_Alert(value);
            }
            remove
            {
                this.remove_Alert(value);
            }
        }
        /// <summary>
        /// Runs when Dispose was not called, or when Cleanup threw in Dispose. An exception that
        /// leaves a finalizer ends the process, so none gets out.
        /// </summary>
        ~_IUNSAlertEvents_EventProvider()
        {
            try
            {
                this.Cleanup();
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Unadvises every sink still in the list and releases the connection point, under the
        /// same lock as add_Alert and remove_Alert, so that the next add_Alert runs Init again.
        /// </summary>
        private void Cleanup()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint != null))
                {
                    foreach (_IUNSAlertEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
