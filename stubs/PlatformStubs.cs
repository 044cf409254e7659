// Stand-in for the COM server's AT device, manageability and HECI objects, which run only on
// Windows machines with the platform's management software and firmware. Each answers from the
// state that its creator gives it.
namespace ComServerStub
{
    public sealed class ATDeviceStub : AMT_COM_InterfaceLib.IAT_Device
    {
        public short State;
        public string Info;
        public string AuditLogs;

        public void GetATDeviceInfo(out short pState, out string bstrInfo)
        {
            pState = this.State;
            bstrInfo = this.Info;
        }

        public void GetAuditLogs(out string bstrAuditLogs)
        {
            bstrAuditLogs = this.AuditLogs;
        }
    }

    public sealed class ManageabilityCommandsStub : AMT_COM_InterfaceLib.IManageability_Commands
    {
        /// <summary>
        /// One state for each FEATURES value below FEATURES_NUM, indexed by that value.
        /// </summary>
        public readonly AMT_COM_InterfaceLib.FEATURE_STATE[] FeatureStates = new AMT_COM_InterfaceLib.FEATURE_STATE[(int)AMT_COM_InterfaceLib.FEATURES.FEATURES_NUM];
        public AMT_COM_InterfaceLib.CUSTOMER_TYPE CustomerType;
        public AMT_COM_InterfaceLib.PLATFORM_TYPE PlatformType;
        public AMT_COM_InterfaceLib.MENAGEABILTY_MODE Mode;
        public string MEBxVersion;
        public uint BiosBootState;
        public bool CryptoFuseEnable;
        public bool LocalFWupdateEnable;

        public void GetTheFeatureState(AMT_COM_InterfaceLib.FEATURES feat, out AMT_COM_InterfaceLib.FEATURE_STATE pState)
        {
            pState = this.FeatureStates[(int)feat];
        }

        public void GetFeaturesState(out short[] ppStates)
        {
            ppStates = System.Array.ConvertAll(this.FeatureStates, state => (short)state);
        }

        public void GetCustomerType(out AMT_COM_InterfaceLib.CUSTOMER_TYPE pType)
        {
            pType = this.CustomerType;
        }

        public void GetPlatformType(out AMT_COM_InterfaceLib.PLATFORM_TYPE pType)
        {
            pType = this.PlatformType;
        }

        public void GetMenageabiltyMode(out AMT_COM_InterfaceLib.MENAGEABILTY_MODE pMode)
        {
            pMode = this.Mode;
        }

        public void GetFWInfo(out string pMEBxVersion, out uint pBiosBootState, out bool pCryptoFuseEnable, out bool pLocalFWupdateEnable)
        {
            pMEBxVersion = this.MEBxVersion;
            pBiosBootState = this.BiosBootState;
            pCryptoFuseEnable = this.CryptoFuseEnable;
            pLocalFWupdateEnable = this.LocalFWupdateEnable;
        }
    }

    public sealed class HECIWinStub : AMT_COM_InterfaceLib.IHECI_Win
    {
        private readonly System.Collections.Generic.Dictionary<string, object> m_Responses = new System.Collections.Generic.Dictionary<string, object>();
        private System.Guid? m_Client;
        private int m_Pid;

        /// <summary>
        /// Gives the response that ExecuteCommand answers to this request on this client.
        /// </summary>
        public void Respond(System.Guid client, object request, object response)
        {
            this.m_Responses[HECIWinStub.Key(client, request)] = response;
        }

        public void Open(System.Guid val, int pid)
        {
            this.m_Client = val;
            this.m_Pid = pid;
        }

        public void ExecuteCommand(object Request, out object pResponse)
        {
            if (this.m_Client == null)
            {
                // E_HANDLE
                throw new System.Runtime.InteropServices.COMException("No HECI client is open", unchecked((int)0x80070006));
            }
            if (!this.m_Responses.TryGetValue(HECIWinStub.Key(this.m_Client.Value, Request), out pResponse))
            {
                // E_INVALIDARG
                throw new System.Runtime.InteropServices.COMException("Client " + this.m_Client + " of pid " + this.m_Pid + " does not know the request", unchecked((int)0x80070057));
            }
        }

        public void Close()
        {
            this.m_Client = null;
        }

        /// <summary>
        /// A request of bytes is known by its content, any other by its text.
        /// </summary>
        private static string Key(System.Guid client, object request)
        {
            byte[] bytes = request as byte[];
            return client + ":" + (bytes != null ? System.Convert.ToHexString(bytes) : System.Convert.ToString(request, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
