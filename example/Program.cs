// A caller of AMT_COM_InterfaceLib, run against the stand-in of the COM server in stubs/.
using System;
using System.Runtime.InteropServices;
using AMT_COM_InterfaceLib;
using ComServerStub;

IUNSAlert alerts = new UNSAlertStub();
// The cast succeeds because UNSAlertStub implements _IUNSAlertEvents_Event. Its first Alert add
// creates the provider that the interface's ComEventInterface attribute names, and every later add
// and remove goes to that same provider.
_IUNSAlertEvents_Event events = (_IUNSAlertEvents_Event)alerts;

// Each call builds a new delegate, so two calls give handlers that are not equal, even with the
// same name, and removing one never removes the other.
_IUNSAlertEvents_AlertEventHandler Handler(string name) =>
    (category, id, message, messageArg, messageID, dateTime) =>
        Console.WriteLine($"  {name} received: category {category}, id {id}, {messageID} \"{message}\" ({messageArg}) at {dateTime}");
_IUNSAlertEvents_AlertEventHandler console = Handler("console");
_IUNSAlertEvents_AlertEventHandler logger = Handler("logger");

Console.WriteLine("Alert 1, two handlers subscribed:");
// Both handlers are subscribed for the first alert, so RiseAlert prints two lines, one per name,
// and also records the alert in the history.
events.Alert += console;
events.Alert += logger;
alerts.RiseAlert(1, 100, "System defense policy triggered", "policy 3", "MSG0052", "2026-12-13 09:00:00");

Console.WriteLine("Alert 2, the console handler removed:");
events.Alert -= console;
alerts.RiseAlert(2, 201, "Remote session started", "KVM", "MSG0061", "2026-12-13 09:05:00");

Console.WriteLine("Alert 3, a handler that was never added removed (nothing changes):");
// Handler builds a fresh delegate here that was never added, so the remove matches nothing and
// logger still prints the third alert.
events.Alert -= Handler("stranger");
alerts.RiseAlert(3, 302, "Remote session ended", "KVM", "MSG0062", "2026-12-13 09:20:00");

// The history holds all three alerts, whatever handlers were subscribed, one line each in raise
// order. Each line joins dateTime, category, id, messageID, message and messageArg with " | ", so
// the first alert's line goes on after its time with " | 1 | 100 | MSG0052".
alerts.GetEventHistory(out string history);
Console.WriteLine("Event history:" + Environment.NewLine + history);
alerts.GetIMSSEventHistory(out string imssHistory);
Console.WriteLine("IMSS event history:" + Environment.NewLine + imssHistory);
alerts.ResetUNSstartedEvent();
Console.WriteLine("Started event reset.");

// On Windows a caller creates the COM classes (new AT_Device(), new Manageability_Commands(),
// new HECI_Win() and the server's PTHI object); here it is handed the stand-in's objects.
var atDevice = new ATDeviceStub { State = 1, Info = "AT enrolled, theft protection armed", AuditLogs = "2026-12-01 enrolled; 2026-12-10 timer renewed" };
// Every FeatureStates entry not set below keeps the element type's default value.
var manageability = new ManageabilityCommandsStub
{
    CustomerType = CUSTOMER_TYPE.CORPORATE, PlatformType = PLATFORM_TYPE.MOBILE, Mode = MENAGEABILTY_MODE.VPRO,
    MEBxVersion = "9.0.0.0010", BiosBootState = 2, CryptoFuseEnable = true, LocalFWupdateEnable = false,
};
manageability.FeatureStates[(int)FEATURES.AMT] = FEATURE_STATE.ENABLED;
manageability.FeatureStates[(int)FEATURES.KVM] = FEATURE_STATE.ENABLED;
manageability.FeatureStates[(int)FEATURES.TDT] = FEATURE_STATE.DISABLED;
// Respond stores its response under this GUID, and ExecuteCommand rebuilds the key from the client
// that Open received, so Open must get this same GUID for the request to be found.
var heciClient = new Guid("12F80028-B4B7-4B2D-ACA8-46E0FF65814C");
// Requests are matched by their bytes, read as uppercase hex text, so any array holding these
// bytes finds the response, not only this instance.
byte[] heciRequest = { 0x01, 0x0C, 0x00, 0x00 };
var heci = new HECIWinStub();
heci.Respond(heciClient, heciRequest, new byte[] { 0x81, 0x0C, 0x00, 0x00, 0x07, 0x00 });
// ConnectionStatus is left at 0, NotConnected. ConnectionType 0 is the key that ReadPTHIStatus
// looks up in Networks.
var pthi = new PTHICommandsStub
{
    AMTVersion = "7.0.1", LMSVersion = "7.0.1.1046", HeciVersion = "7.0.0.1144", UNSVersion = "7.0.1.1046",
    PowerPolicy = "Always on (S0-S5)", SystemUUID = "8F2C1D4E-6A3B-4E57-9C10-2B7D5E8A4F36",
    ProvisioningMode = 1, ProvisioningTlsMode = 2, ProvisioningState = 2, ConnectionType = 0,
    UserInitiatedEnabled = 1, UserInitiatedPolicyRuleExists = 1, WebUIState = 1, LastResetReason = 0, SystemDefenseStatus = 0,
    SOL = 1, IDER = 0, KVMEnabled = true, KVMConnected = true, SpriteLanguage = 1, SpriteZoom = 1,
    ControlMode = 1, ProvisioningMethod = 2, CreationTimeStamp = "2026-11-30 14:02:11", CertHash = new byte[] { 0xA1, 0xB2, 0xC3, 0xD4 },
    UserConsentState = 0, LinkPreference = 1, LinkControl = 1, SnmpEventSubscriberExists = 0, CILAFilterCollectionSubscribed = 1,
};
// Without an entry under the ConnectionType key, GetNetworkSettings and GetIPv6NetworkSettings
// would throw KeyNotFoundException. WirelessControl and WirelessConfEnabled are left at 0.
pthi.Networks[0] = new NetworkSettings { DhcpEnabled = 1, IpAddress = "127.0.0.2", MacAddress = "00-1E-C9-3A-52-7F", LinkStatus = 1, IPv6DefaultRouter = "fe80::1", PrimaryDNS = "::1", SecondaryDNS = "", IPv6Addresses = new[] { "fe80::21e:c9ff:fe3a:527f" }, Ipv6Enable = true };

ReadATDevice(atDevice);
ReadManageability(manageability);
RunHECICommand(heci, heciClient, heciRequest);
ReadPTHIStatus(pthi);
// ActThroughPTHI sees only the interface, so this lambda reads ScreenSettings from the concrete
// object to show what UpdateScreenSettings stored.
ActThroughPTHI(pthi, () => pthi.ScreenSettings);

static void ReadATDevice(IAT_Device device)
{
    device.GetATDeviceInfo(out short state, out string info);
    device.GetAuditLogs(out string auditLogs);
    Console.WriteLine($"AT device: state {state}, {info}; audit logs: {auditLogs}");
}

static void ReadManageability(IManageability_Commands commands)
{
    Console.WriteLine("Feature states, one by one:");
    // The loop runs from AMT up to, but not including, FEATURES_NUM, which is also the length of
    // FeatureStates. GetTheFeatureState casts each value to int to index that array.
    for (var feature = FEATURES.AMT; feature < FEATURES.FEATURES_NUM; feature++)
    {
        commands.GetTheFeatureState(feature, out FEATURE_STATE state);
        Console.WriteLine($"  {feature}: {state}");
    }
    commands.GetFeaturesState(out short[] states);
    Console.WriteLine("Feature states, all at once: " + string.Join(" ", states));
    commands.GetCustomerType(out CUSTOMER_TYPE customer);
    commands.GetPlatformType(out PLATFORM_TYPE platform);
    commands.GetMenageabiltyMode(out MENAGEABILTY_MODE mode);
    commands.GetFWInfo(out string mebx, out uint biosBootState, out bool cryptoFuse, out bool localUpdate);
    Console.WriteLine($"Customer {customer}, platform {platform}, mode {mode}; MEBx {mebx}, BIOS boot state {biosBootState}, crypto fuse {cryptoFuse}, local FW update {localUpdate}");
}

static void RunHECICommand(IHECI_Win heci, Guid client, byte[] request)
{
    heci.Open(client, Environment.ProcessId);
    heci.ExecuteCommand(request, out object response);
    // The response comes back as object and is cast to byte[] because Respond stored a byte[].
    // ToHexString prints each byte as two uppercase hex digits, so four bytes give eight.
    Console.WriteLine($"HECI client {client}: {Convert.ToHexString(request)} -> {Convert.ToHexString((byte[])response)}");
    // Close clears the open client, so the next ExecuteCommand throws a COMException with HRESULT
    // 0x80070006.
    heci.Close();
    try
    {
        heci.ExecuteCommand(request, out _);
    }
    catch (COMException e)
    {
        // HResult is a negative int, and X8 prints its 32 bits as hex, so it shows 80070006 rather
        // than a minus sign.
        Console.WriteLine($"HECI after Close: COMException 0x{e.HResult:X8}: {e.Message}");
    }
}

static void ReadPTHIStatus(IPTHI_Commands pthi)
{
    pthi.GetAMTVersion(out string amt); pthi.GetLMSVersion(out string lms); pthi.GetHeciVersion(out string heciVersion); pthi.GetUNSVersion(out string uns);
    Console.WriteLine($"PTHI versions: AMT {amt}, LMS {lms}, HECI {heciVersion}, UNS {uns}");
    pthi.GetProvisioningMode(out short mode); pthi.GetProvisioningTlsMode(out short tls); pthi.GetProvisioningState(out short provisioning);
    pthi.GetConfigurationInfo(out short control, out short method, out string created, out byte[] certHash);
    Console.WriteLine($"Provisioning: mode {mode}, TLS mode {tls}, state {provisioning}; control mode {control}, method {method}, created {created}, cert hash {Convert.ToHexString(certHash)}");
    // The connection type reported here picks the Networks entry that both settings calls read, 0
    // in this setup.
    pthi.GetNetworkConnectionStatus(out short status, out short type, out short trigger);
    pthi.GetNetworkSettings(type, out short dhcp, out string ip, out string mac, out short link, out short wirelessControl, out short wirelessConf);
    pthi.GetIPv6NetworkSettings(type, out string router, out string dns1, out string dns2, out object addresses, out bool ipv6);
    pthi.GetSystemUUID(out string uuid); pthi.GetPowerPolicy(out string power); pthi.GetLastResetReason(out short reset);
    Console.WriteLine($"Network: status {status}, type {type}, trigger {trigger}; DHCP {dhcp}, IP {ip}, MAC {mac}, link {link}, wireless {wirelessControl}/{wirelessConf}");
    // The addresses come back as object and are cast to string[], which holds because
    // NetworkSettings stores string[]. A null IPv6Addresses would make string.Join throw
    // ArgumentNullException.
    Console.WriteLine($"IPv6 {ipv6}: router {router}, DNS {dns1} {dns2}, addresses {string.Join(" ", (string[])addresses)}; UUID {uuid}, power policy {power}, last reset {reset}");
    pthi.GetRedirectionStatus(out short sol, out short ider); pthi.GetKVMRedirectionState(out bool kvmEnabled, out bool kvmConnected);
    pthi.GetSpriteParameters(out short language, out short zoom); pthi.GetUserConsentState(out short consent, out USER_CONSENT_POLICY policy);
    pthi.GetWLANLinkInfo(out uint preference, out uint linkControl); pthi.getWebUIState(out short webUI); pthi.GetSystemDefenseStatus(out short defense);
    Console.WriteLine($"Redirection: SOL {sol}, IDER {ider}, KVM enabled {kvmEnabled} connected {kvmConnected}; sprite language {language} zoom {zoom}; user consent {consent} policy {policy}; WLAN preference {preference} control {linkControl}; web UI {webUI}; system defense {defense}");
    pthi.GetUserInitiatedEnabled(out short userInitiated); pthi.userInitiatedPolicyRuleExists(out short rule);
    pthi.snmpEventSubscriberExists(out short snmp); pthi.CILAFilterCollectionSubscriptionExists(out short cila);
    Console.WriteLine($"Subscriptions: user-initiated enabled {userInitiated}, policy rule {rule}, SNMP subscriber {snmp}, CILA filter {cila}");
}

static void ActThroughPTHI(IPTHI_Commands pthi, Func<EXTENDED_DISPLAY_PARAMETERS_> screen)
{
    short Status() { pthi.GetNetworkConnectionStatus(out short status, out _, out _); return status; }
    // Each interpolated status is read before the call that follows it on the same line. With the
    // setup above the four values print 0, 1, 0 and 1, and InitiateUserConnection reports 1, the
    // status its own Open call left.
    Console.Write($"Connection status {Status()}"); pthi.OpenUserInitiatedConnection();
    Console.Write($", after Open {Status()}"); pthi.CloseUserInitiatedConnection();
    Console.Write($", after Close {Status()}"); pthi.InitiateUserConnection(out short initiated);
    Console.WriteLine($", after InitiateUserConnection {Status()} (it reported {initiated})");
    // KVMConnected starts true and TerminateKVMSession sets it to false, so this prints True and
    // then False.
    pthi.GetKVMRedirectionState(out _, out bool before); pthi.TerminateKVMSession(); pthi.GetKVMRedirectionState(out _, out bool after);
    Console.WriteLine($"KVM connected {before}, after TerminateKVMSession {after}");
    pthi.TerminateRemedySessions();
    Console.WriteLine("Remedy sessions terminated");
    // Both sprite values start at 1. After the Set calls, the single getters and
    // GetSpriteParameters read the same fields, so each pair prints 3 and 2.
    pthi.GetSpriteParameters(out short language, out short zoom); pthi.SetSpriteLanguage(3); pthi.SetSpriteZoom(2);
    pthi.GetSpriteLanguage(out short newLanguage); pthi.GetSpriteZoom(out short newZoom); pthi.GetSpriteParameters(out short parameterLanguage, out short parameterZoom);
    Console.WriteLine($"Sprite language {language} zoom {zoom}, after Set {newLanguage} {newZoom} (parameters {parameterLanguage} {parameterZoom})");
    pthi.GetWLANLinkInfo(out uint preference, out _); pthi.SetLinkPreferenceToHost(); pthi.GetWLANLinkInfo(out uint hostPreference, out _);
    Console.WriteLine($"WLAN link preference {preference}, after SetLinkPreferenceToHost {hostPreference}");
    // screen() is called on each print, so the second print sees what UpdateScreenSettings stored.
    // A null DisplayParameters prints none.
    string Screens() => screen().DisplayParameters is not { } displays ? "none" : string.Join("; ", Array.ConvertAll(displays, d => $"{(d.IsActive != 0 ? "on" : "off")} {d.SizeX}x{d.SizeY} at {d.UpperLeftX},{d.UpperLeftY} pipe {d.Pipe}"));
    Console.Write($"Screen settings {Screens()}");
    // Fields left out default to 0, so the displays print as: on 1920x1080 at 0,0 pipe 0; on
    // 1280x1024 at 1920,0 pipe 1; off 0x0 at 0,0 pipe 2. The second display sits to the right of
    // the first.
    pthi.UpdateScreenSettings(new EXTENDED_DISPLAY_PARAMETERS_ { DisplayParameters = new[] {
        new DISPLAY_PARAMETERS_ { IsActive = 1, SizeX = 1920, SizeY = 1080, Pipe = 0 },
        new DISPLAY_PARAMETERS_ { IsActive = 1, UpperLeftX = 1920, SizeX = 1280, SizeY = 1024, Pipe = 1 },
        new DISPLAY_PARAMETERS_ { IsActive = 0, Pipe = 2 } } });
    Console.WriteLine($", after UpdateScreenSettings {Screens()}");
}
