// Stand-in for the COM server's PTHI commands object, which runs only on Windows machines with the
// platform's management software and firmware. It answers from the state that its creator gives
// it, and each call that acts changes the state that a Get call shows.
namespace ComServerStub
{
    public sealed class PTHICommandsStub : AMT_COM_InterfaceLib.IPTHI_Commands
    {
        /// <summary>
        /// The network connection status that the user-initiated connection calls leave.
        /// </summary>
        public const short NotConnected = 0;
        public const short UserConnected = 1;
        /// <summary>
        /// The WLAN link preference that SetLinkPreferenceToHost sets.
        /// </summary>
        public const uint HostLinkPreference = 2;

        public string AMTVersion, LMSVersion, HeciVersion, UNSVersion, PowerPolicy, SystemUUID;
        public short ProvisioningMode, ProvisioningTlsMode, ProvisioningState;
        public short ConnectionStatus, ConnectionType, ConnectionTrigger;
        public short UserInitiatedEnabled, UserInitiatedPolicyRuleExists, WebUIState, LastResetReason, SystemDefenseStatus;
        public short SOL, IDER;
        public bool KVMEnabled, KVMConnected;
        public short SpriteLanguage, SpriteZoom;
        public short ControlMode, ProvisioningMethod;
        public string CreationTimeStamp;
        public byte[] CertHash;
        public short UserConsentState;
        public AMT_COM_InterfaceLib.USER_CONSENT_POLICY UserConsentPolicy;
        public uint LinkPreference, LinkControl;
        public short SnmpEventSubscriberExists, CILAFilterCollectionSubscribed;
        public AMT_COM_InterfaceLib.EXTENDED_DISPLAY_PARAMETERS_ ScreenSettings;
        /// <summary>
        /// The settings of each connection type.
        /// </summary>
        public readonly System.Collections.Generic.Dictionary<short, NetworkSettings> Networks = new System.Collections.Generic.Dictionary<short, NetworkSettings>();

        public void GetAMTVersion(out string AMTVersion) => AMTVersion = this.AMTVersion;
        public void GetLMSVersion(out string sVersion) => sVersion = this.LMSVersion;
        public void GetHeciVersion(out string sVersion) => sVersion = this.HeciVersion;
        public void GetUNSVersion(out string sVersion) => sVersion = this.UNSVersion;
        public void GetProvisioningMode(out short pProvisioningMode) => pProvisioningMode = this.ProvisioningMode;
        public void GetProvisioningTlsMode(out short pProvisioningTlsMode) => pProvisioningTlsMode = this.ProvisioningTlsMode;
        public void GetProvisioningState(out short pProvisioningState) => pProvisioningState = this.ProvisioningState;
        public void GetUserInitiatedEnabled(out short pStatus) => pStatus = this.UserInitiatedEnabled;
        public void userInitiatedPolicyRuleExists(out short pStatus) => pStatus = this.UserInitiatedPolicyRuleExists;
        public void getWebUIState(out short pState) => pState = this.WebUIState;
        public void GetPowerPolicy(out string bstrPolicy) => bstrPolicy = this.PowerPolicy;
        public void GetLastResetReason(out short pReason) => pReason = this.LastResetReason;
        public void GetSystemDefenseStatus(out short pStatus) => pStatus = this.SystemDefenseStatus;
        public void GetSystemUUID(out string bstrUUID) => bstrUUID = this.SystemUUID;
        public void snmpEventSubscriberExists(out short pExists) => pExists = this.SnmpEventSubscriberExists;
        public void CILAFilterCollectionSubscriptionExists(out short pExists) => pExists = this.CILAFilterCollectionSubscribed;
        public void GetSpriteLanguage(out short Language) => Language = this.SpriteLanguage;
        public void SetSpriteLanguage(short Language) => this.SpriteLanguage = Language;
        public void GetSpriteZoom(out short Zoom) => Zoom = this.SpriteZoom;
        public void SetSpriteZoom(short Zoom) => this.SpriteZoom = Zoom;
        public void SetLinkPreferenceToHost() => this.LinkPreference = PTHICommandsStub.HostLinkPreference;
        public void TerminateKVMSession() => this.KVMConnected = false;
        public void UpdateScreenSettings(AMT_COM_InterfaceLib.EXTENDED_DISPLAY_PARAMETERS_ eExtendedDisplayParameters) => this.ScreenSettings = eExtendedDisplayParameters;
        public void OpenUserInitiatedConnection() => this.ConnectionStatus = PTHICommandsStub.UserConnected;
        public void CloseUserInitiatedConnection() => this.ConnectionStatus = PTHICommandsStub.NotConnected;

        public void InitiateUserConnection(out short pStatus)
        {
            this.OpenUserInitiatedConnection();
            pStatus = this.ConnectionStatus;
        }

        /// <summary>
        /// The stand-in holds no remedy session.
        /// </summary>
        public void TerminateRemedySessions()
        {
        }

        public void GetNetworkConnectionStatus(out short pStatus, out short pConnectionType, out short pConnectionTrigger)
        {
            pStatus = this.ConnectionStatus;
            pConnectionType = this.ConnectionType;
            pConnectionTrigger = this.ConnectionTrigger;
        }

        public void GetRedirectionStatus(out short pSOL, out short pIDER)
        {
            pSOL = this.SOL;
            pIDER = this.IDER;
        }

        public void GetKVMRedirectionState(out bool pEnabled, out bool pConnected)
        {
            pEnabled = this.KVMEnabled;
            pConnected = this.KVMConnected;
        }

        public void GetSpriteParameters(out short Language, out short Zoom)
        {
            Language = this.SpriteLanguage;
            Zoom = this.SpriteZoom;
        }

        public void GetConfigurationInfo(out short pControlMode, out short pProvisioningMethod, out string pCreationTimeStamp, out byte[] pCertHash)
        {
            pControlMode = this.ControlMode;
            pProvisioningMethod = this.ProvisioningMethod;
            pCreationTimeStamp = this.CreationTimeStamp;
            pCertHash = this.CertHash;
        }

        public void GetUserConsentState(out short pState, out AMT_COM_InterfaceLib.USER_CONSENT_POLICY pPolicy)
        {
            pState = this.UserConsentState;
            pPolicy = this.UserConsentPolicy;
        }

        public void GetWLANLinkInfo(out uint pPreference, out uint pControl)
        {
            pPreference = this.LinkPreference;
            pControl = this.LinkControl;
        }

        public void GetNetworkSettings(short ConnectionType, out short pDhcpEnabled, out string bstrIpAddress, out string bstrMacAddress, out short pLinkStatus, out short pWirelessControl, out short pWirelessConfEnabled)
        {
            NetworkSettings network = this.Networks[ConnectionType];
            pDhcpEnabled = network.DhcpEnabled;
            bstrIpAddress = network.IpAddress;
            bstrMacAddress = network.MacAddress;
            pLinkStatus = network.LinkStatus;
            pWirelessControl = network.WirelessControl;
            pWirelessConfEnabled = network.WirelessConfEnabled;
        }

        public void GetIPv6NetworkSettings(short ConnectionType, out string IPv6DefaultRouter, out string PrimaryDNS, out string SecondaryDNS, out object pResponse, out bool pIpv6Enable)
        {
            NetworkSettings network = this.Networks[ConnectionType];
            IPv6DefaultRouter = network.IPv6DefaultRouter;
            PrimaryDNS = network.PrimaryDNS;
            SecondaryDNS = network.SecondaryDNS;
            pResponse = network.IPv6Addresses;
            pIpv6Enable = network.Ipv6Enable;
        }
    }

    /// <summary>
    /// The IPv4 and IPv6 settings of one connection type.
    /// </summary>
    public sealed class NetworkSettings
    {
        public short DhcpEnabled, LinkStatus, WirelessControl, WirelessConfEnabled;
        public string IpAddress, MacAddress;
        public string IPv6DefaultRouter, PrimaryDNS, SecondaryDNS;
        public string[] IPv6Addresses;
        public bool Ipv6Enable;
    }
}
