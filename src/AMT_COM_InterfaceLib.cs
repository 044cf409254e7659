/*
 * Declares COM interop bindings through which managed code creates native COM objects, calls their
 * methods, and receives alert callbacks from them. Each creatable class marked ComImport carries a
 * CLSID, and a companion interface with a CoClass attribute lets `new` on that interface create
 * the class; the extern methods forward to the native object. Alerts use the connection-point
 * path: subscribing to _IUNSAlertEvents_Event.Alert reaches
 * _IUNSAlertEvents_EventProvider.add_Alert, which finds the connection point on first use, advises
 * one _IUNSAlertEvents_SinkHelper per handler and keeps it in a list, and the native source then
 * calls the helper's Alert, which invokes the stored delegate. remove_Alert unadvises a matching
 * helper and releases the connection point when the last one goes. The enums and sequential
 * structs give the integer values and memory layouts these calls marshal.
 */
namespace AMT_COM_InterfaceLib
{
    /// <summary>
    /// Sink object handed to IConnectionPoint.Advise, one per subscribed handler. Because
    /// ClassInterfaceType.None gives it no class interface, the native source reaches it only
    /// through _IUNSAlertEvents, whose Alert it implements.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IUNSAlertEvents_SinkHelper : _IUNSAlertEvents
    {
        /// <summary>
        /// Internal, so only code in this assembly can create a sink; add_Alert creates one for
        /// each handler it registers.
        /// </summary>
        internal _IUNSAlertEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_AlertDelegate = null;
        }
        /// <summary>
        /// Entry point the native source calls with DispId 1. It forwards all six arguments
        /// unchanged to the delegate stored for this sink.
        /// </summary>
        public void Alert(ushort category, uint id, string message, string messageArg, string messageID, string dateTime)
        {
            // The null check covers the window in add_Alert between Advise and the assignment of
            // m_AlertDelegate, and any sink whose delegate was never set. A callback arriving in
            // that window is dropped instead of throwing.
            if (this.m_AlertDelegate != null)
            {
                this.m_AlertDelegate(category, id, message, messageArg, messageID, dateTime);
            }
        }
        /// <summary>
        /// Cookie returned by Advise for this sink. remove_Alert passes it to Unadvise, so it must
        /// stay as Advise set it for the sink's lifetime.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Handler this sink forwards to. remove_Alert finds the sink to detach by comparing this
        /// field with the handler being removed.
        /// </summary>
        public _IUNSAlertEvents_AlertEventHandler m_AlertDelegate;
    }
    internal sealed partial class _IUNSAlertEvents_EventProvider : _IUNSAlertEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Detaches one registration of handler. It scans the sink list for the first helper whose
        /// delegate equals handler, removes it from the list and unadvises its cookie. Delegate
        /// equality compares target and method, so a handler added twice has two sinks and each
        /// removal detaches only the first match. A handler that was never added, or a provider
        /// with no list yet, leaves everything unchanged.
        /// </summary>
        public void remove_Alert(_IUNSAlertEvents_AlertEventHandler handler)
        {
            // Locks on the provider itself so add_Alert and remove_Alert on the same provider
            // never change the list or the connection point at the same time; the finally block
            // always releases the lock, even when Unadvise throws.
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before the first add_Alert and again after the last handler has
                // been removed.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // count is taken before any removal, so it is the number of sinks including
                    // the one about to be removed.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            // The list is an untyped ArrayList; the cast holds because add_Alert
                            // stores only _IUNSAlertEvents_SinkHelper instances.
                            _IUNSAlertEvents_SinkHelper helper = ((_IUNSAlertEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_AlertDelegate != null)
                                        && helper.m_AlertDelegate.Equals(handler)))
                            {
                                // The sink leaves the list before Unadvise runs, so if Unadvise
                                // throws, the sink is already gone from the list.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // With other sinks still present the connection point must stay
                                // open, so the method stops here. Example: handlers A and B are
                                // added, then A is removed; count is 2, A is found at index 0,
                                // removed and unadvised, and the loop ends with B still advised.
                                if ((count > 1))
                                {
                                    break;
                                }
                                // Reached only when count was 1, so the list is now empty.
                                // Continuing the example, removing B next finds count 1, so after
                                // Unadvise the connection point's COM reference is released here.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Both fields are nulled together, so the next add_Alert sees a
                                // null connection point and runs Init again, which recreates the
                                // list.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // index advances only when the sink does not match; every match leaves
                            // the loop with a break, so a removal never shifts an index the loop
                            // still uses.
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Stores the source object as IConnectionPointContainer without touching the connection
        /// point; Init runs lazily on the first add_Alert. The cast queries the COM object for that
        /// interface and throws InvalidCastException if the object does not support it.
        /// </summary>
        public _IUNSAlertEvents_EventProvider(object connectionPointContainer)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer));
        }
        /// <summary>
        /// Registers one handler by advising a fresh sink on the connection point. Each call
        /// creates a new sink and cookie, even for a handler already registered.
        /// </summary>
        public void add_Alert(_IUNSAlertEvents_AlertEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The connection point and the sink list are created and cleared together, so a
                // null connection point means the list is missing too and Init must run before
                // Add.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // The sink is advised before its delegate is set, which is why its Alert checks
                // for a null delegate.
                _IUNSAlertEvents_SinkHelper helper = new _IUNSAlertEvents_SinkHelper();
                int cookie = 0;
                // A failing Advise surfaces as an exception; the sink is then never added to the
                // list and the handler stays unregistered, while the finally block still releases
                // the lock.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AlertDelegate = handler;
                // Only sinks that Advise accepted reach the list, so every listed sink has a valid
                // cookie for remove_Alert to unadvise.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Looks up the connection point for the interface ID built below and creates an empty sink
        /// list. Callers hold the provider lock, so two subscriptions cannot both run Init.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // A Guid built from 16 bytes passes them in the order the System.Guid byte-array
            // constructor expects, so the array must keep exactly this order and length.
            System.Guid interfaceId = new System.Guid(new byte[] {
                    111,
                    175,
                    99,
                    73,
                    231,
                    175,
                    40,
                    73,
                    149,
                    166,
                    58,
                    247,
                    127,
                    23,
                    166,
                    70});
            // If the container has no connection point for this ID, the failing HRESULT surfaces
            // as an exception; m_ConnectionPoint and the list then stay null and add_Alert leaves
            // through its finally block.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref interfaceId, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Source object passed to the constructor; it is only read in Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Non-null exactly while at least one sink is advised or right after Init; remove_Alert
        /// releases and clears it when the last sink goes.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Sinks currently advised, in the order they were added; remove_Alert searches this order,
        /// so the earliest matching registration is detached first.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        public void Dispose()
        {
            // After Cleanup, SuppressFinalize tells the garbage collector not to run a finalizer
            // for this provider.
            this.Cleanup();
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// The COM source interface of the Alert event. _IUNSAlertEvents_EventProvider.Init looks up
    /// its connection point by this Guid, and the server calls Alert through IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("4963AF6F-AFE7-4928-95A6-3AF77F17A646")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _IUNSAlertEvents
    {
        /// <summary>
        /// The native source raises the event through IDispatch::Invoke with DISPID 1; the sink's
        /// Alert is reached by that ID, so changing it would stop delivery.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Alert(
                        [System.Runtime.InteropServices.In()] ushort category,
                        [System.Runtime.InteropServices.In()] uint id,
                        [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string message,
                        [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string messageArg,
                        [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string messageID,
                        [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string dateTime);
    }
    /// <summary>
    /// Receives the six arguments of _IUNSAlertEvents.Alert.
    /// </summary>
    public delegate void _IUNSAlertEvents_AlertEventHandler(ushort category, uint id, string message, string messageArg, string messageID, string dateTime);
    /// <summary>
    /// A COM object cast to this interface is given the _IUNSAlertEvents_EventProvider that
    /// ComEventInterface names, created with the object itself.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_IUNSAlertEvents), typeof(_IUNSAlertEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface _IUNSAlertEvents_Event
    {
        /// <summary>
        /// Adding and removing handlers on this event reaches add_Alert and remove_Alert of the
        /// provider created for the COM object.
        /// </summary>
        event _IUNSAlertEvents_AlertEventHandler Alert;
    }
    /// <summary>
    /// The Guid here is the CLSID used when the runtime creates this class, separate from the
    /// interface ID of IAT_Device. Its extern methods have no managed body; calls go to the native
    /// object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("FA1F00CD-4445-401B-ADDF-FA4126EAA7C2")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AT_DeviceClass : IAT_Device, AT_Device
    {
        /// <summary>
        /// pState comes back as a 16-bit integer; bstrInfo arrives as a BSTR, which the marshaler
        /// converts to a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetATDeviceInfo(
                        out System.Int16 pState,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String bstrInfo);

        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetAuditLogs([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String bstrAuditLogs);
    }
    /// <summary>
    /// ComImport interface without an InterfaceType attribute, so the runtime treats it as dual and
    /// calls its methods through vtable slots in declaration order. IAT_Device and AT_Device share
    /// one interface ID, so a query for either reaches the same native interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("795982AA-D73D-4242-AEDD-2C0116B3E5F9")]
    [System.Runtime.InteropServices.TypeLibType((System.Int16)0x10C0)]
    public interface IAT_Device
    {
        /// <summary>
        /// Declaration order fixes the vtable slot, so this method must stay before GetAuditLogs;
        /// the DispId matters only to IDispatch callers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetATDeviceInfo(
                        out System.Int16 pState,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String bstrInfo);
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetAuditLogs([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String bstrAuditLogs);
    }
    /// <summary>
    /// Coclass interface with IAT_Device's Guid. `new AT_Device()` creates the AT_DeviceClass that
    /// CoClass names.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("795982AA-D73D-4242-AEDD-2C0116B3E5F9")]
    [System.Runtime.InteropServices.CoClass(typeof(AT_DeviceClass))]
    public interface AT_Device : IAT_Device
    {
    }
    /// <summary>
    /// Platform customer type.
    /// </summary>
    public enum CUSTOMER_TYPE
    {
        /// <summary>
        /// Values follow declaration order: CORPORATE is 0 and CONSUMER is 1.
        /// </summary>
        CORPORATE = 0,
        CONSUMER,
    }
    /// <summary>
    /// Sequential layout with 4-byte packing mirrors a native struct of six 4-byte fields, 24 bytes
    /// in all; reordering or retyping a field changes what native code reads at each offset.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    public struct DISPLAY_PARAMETERS_
    {
        /// <summary>
        /// Declared as int, so it marshals as a 4-byte integer, not as a bool.
        /// </summary>
        public int IsActive;
        public int UpperLeftX;
        public int UpperLeftY;
        /// <summary>
        /// The last three fields are unsigned, so values above int.MaxValue pass through without
        /// sign change.
        /// </summary>
        public uint SizeX;
        public uint SizeY;
        public uint Pipe;
    }
    /// <summary>
    /// Native layout that holds three DISPLAY_PARAMETERS_ inline, so the struct occupies 3 × 24 =
    /// 72 bytes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    public struct EXTENDED_DISPLAY_PARAMETERS_
    {
        /// <summary>
        /// ByValArray with SizeConst 3 embeds the array inside the struct instead of passing a
        /// pointer, so native code reads exactly three elements from it.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.ByValArray,
            SizeConst = 3,
            ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
        public DISPLAY_PARAMETERS_[] DisplayParameters;
    }

    /// <summary>
    /// Features name enumerator.
    /// </summary>
    public enum FEATURES
    {
        /// <summary>
        /// Members take consecutive values from 0; GetTheFeatureState receives the chosen member as
        /// its underlying integer, so inserting a member would shift every later value.
        /// </summary>
        AMT = 0,
        IRWT,
        QST,
        TDT,
        SOFTCREEK,
        VE,
        DT,
        NAND,
        MPC,
        ICC_OVER_CLOCK_IN,
        PAV,
        SPK,
        RCA,
        RPAT,
        IPV6,
        KVM,
        OCH,
        DAL,
        TLS,
        CILA,
        /// <summary>
        /// Placed last, so its value is the number of members before it: AMT is 0 and CILA is 19,
        /// making FEATURES_NUM 20.
        /// </summary>
        FEATURES_NUM
    }

    /// <summary>
    /// Feature state enumerator.
    /// </summary>
    public enum FEATURE_STATE
    {
        /// <summary>
        /// Values are 0, 1 and 2 in declaration order; GetTheFeatureState returns one of these as
        /// an integer.
        /// </summary>
        NOT_PRESENT = 0,
        DISABLED,
        ENABLED
    }
    /// <summary>
    /// Dual interface called through vtable slots in declaration order. ExecuteCommand, Open and
    /// Close start at DispId 3, but their slots follow from their order here, not from the IDs.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("44BD9753-4F0E-4265-80AE-F0DFCF679963")]
    [System.Runtime.InteropServices.TypeLibType((System.Int16)0x10C0)]
    public interface IHECI_Win
    {
        /// <summary>
        /// Both arguments are object marked UnmanagedType.Struct, so they marshal as VARIANTs: the
        /// request goes in as a VARIANT and the response comes back as one, unwrapped into whatever
        /// managed type it holds.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ExecuteCommand(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Request,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pResponse);
        /// <summary>
        /// The Guid is passed by value as a 16-byte structure, followed by a 32-bit integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Open(
                        [System.Runtime.InteropServices.In()] System.Guid val,
                        [System.Runtime.InteropServices.In()] int pid);
        /// <summary>
        /// Declared last, so it occupies the final vtable slot of this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Close();
    }
    /// <summary>
    /// Coclass interface with IHECI_Win's Guid. `new HECI_Win()` creates the HECI_WinClass that
    /// CoClass names.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("44BD9753-4F0E-4265-80AE-F0DFCF679963")]
    [System.Runtime.InteropServices.CoClass(typeof(HECI_WinClass))]
    public interface HECI_Win : IHECI_Win
    {
    }

    /// <summary>
    /// Platform type.
    /// </summary>
    public enum PLATFORM_TYPE
    {
        /// <summary>
        /// Values run from 0 to 3 in declaration order and arrive from GetPlatformType as an
        /// integer.
        /// </summary>
        MOBILE = 0,
        DESKTOP,
        SERVER,
        WORKSTATION,
    }

    /// <summary>
    /// platform manageability mode.
    /// </summary>
    public enum MENAGEABILTY_MODE
    {
        /// <summary>
        /// Values run from 0 to 5 in declaration order; GetMenageabiltyMode returns one of them.
        /// </summary>
        NONE = 0,
        NOT_KNOWN,
        VPRO,
        STANDARD,
        L3,
        SBT,
    }

    /// <summary>
    /// Dual interface called through vtable slots in declaration order; its six methods carry
    /// DispIds 3 to 8, and inserting or reordering a method would shift every later slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("86D71C1F-A911-4A55-A455-C7E4111C8EDF")]
    [System.Runtime.InteropServices.TypeLibType((System.Int16)0x10C0)]
    public interface IManageability_Commands
    {
        /// <summary>
        /// The feature enum goes in as its integer value and the state comes back as a
        /// FEATURE_STATE integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetTheFeatureState(
                        [System.Runtime.InteropServices.In()] FEATURES feat,
                        out FEATURE_STATE pState);
        /// <summary>
        /// Arrays in COM interop marshal as SAFEARRAYs by default, so this returns a SAFEARRAY of
        /// 16-bit integers converted to a short array.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetFeaturesState(out System.Int16[] ppStates);

        /// <summary>
        /// Get platform customer type.
        /// </summary>
        /// <param name="pType">platform customer type.</param>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetCustomerType(out CUSTOMER_TYPE pType);

        /// <summary>
        /// Get platform type.
        /// </summary>
        /// <param name="pType">platform type.</param>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPlatformType(out PLATFORM_TYPE pType);

        /// <summary>
        /// Get platform manageability mode.
        /// </summary>
        /// <param name="pMode">platform manageability mode.</param>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetMenageabiltyMode(out MENAGEABILTY_MODE pMode);

        /// <summary>
        /// Returns four values at once: a BSTR converted to a string, an unsigned 32-bit value, and
        /// two bools, which COM interop marshals as VARIANT_BOOL by default.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetFWInfo(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pMEBxVersion,
                        out System.UInt32 pBiosBootState,
                        out bool pCryptoFuseEnable,
                        out bool pLocalFWupdateEnable);
    }
    /// <summary>
    /// Coclass interface with IManageability_Commands's Guid. `new Manageability_Commands()`
    /// creates the Manageability_CommandsClass that CoClass names.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("86D71C1F-A911-4A55-A455-C7E4111C8EDF")]
    [System.Runtime.InteropServices.CoClass(typeof(Manageability_CommandsClass))]
    public interface Manageability_Commands : IManageability_Commands
    {
    }

    /// <summary>
    /// User consent policy, as GetUserConsentState hands it out.
    /// </summary>
    public enum USER_CONSENT_POLICY
    {
    }

    /// <summary>
    /// Dual interface with 36 methods carrying DispIds 1 to 36 in declaration order; vtable calls
    /// rely on that order, so new methods belong only at the end.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("7F500119-6CE4-42F2-8AF9-FD602BEC79F7")]
    [System.Runtime.InteropServices.TypeLibType((System.Int16)0x10C0)]
    public interface IPTHI_Commands
    {
        /// <summary>
        /// The version comes back as a BSTR converted to a managed string; the other version
        /// getters that follow return theirs the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetAMTVersion(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String AMTVersion);

        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLMSVersion(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String sVersion);

        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetHeciVersion(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String sVersion);

        /// <summary>
        /// This and the next two methods each return a single 16-bit integer through an out
        /// parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetProvisioningMode(out System.Int16 pProvisioningMode);

        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetProvisioningTlsMode(out System.Int16 pProvisioningTlsMode);

        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetProvisioningState(out System.Int16 pProvisioningState);

        /// <summary>
        /// Three 16-bit values come back in one call, so callers get a consistent set from a single
        /// round trip.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetNetworkConnectionStatus(
                        out System.Int16 pStatus,
                        out System.Int16 pConnectionType,
                        out System.Int16 pConnectionTrigger);

        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetUserInitiatedEnabled(out System.Int16 pStatus);

        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void getWebUIState(out System.Int16 pState);

        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPowerPolicy(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String bstrPolicy);

        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLastResetReason(out System.Int16 pReason);

        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetRedirectionStatus(
                        out System.Int16 pSOL,
                        out System.Int16 pIDER);

        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSystemDefenseStatus(out System.Int16 pStatus);

        /// <summary>
        /// ConnectionType is the only input; the call fills two strings from BSTRs and four 16-bit
        /// values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetNetworkSettings(
                        [System.Runtime.InteropServices.In()] System.Int16 ConnectionType,
                        out System.Int16 pDhcpEnabled,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String bstrIpAddress,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String bstrMacAddress,
                        out System.Int16 pLinkStatus,
                        out System.Int16 pWirelessControl,
                        out System.Int16 pWirelessConfEnabled);

        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSystemUUID(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String bstrUUID);

        [System.Runtime.InteropServices.DispId(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OpenUserInitiatedConnection();

        [System.Runtime.InteropServices.DispId(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CloseUserInitiatedConnection();

        /// <summary>
        /// Besides three BSTR strings and a VARIANT_BOOL, pResponse comes back as a VARIANT
        /// unwrapped into a managed object whose type depends on what the native side returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetIPv6NetworkSettings(
                        [System.Runtime.InteropServices.In()] System.Int16 ConnectionType,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String IPv6DefaultRouter,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String PrimaryDNS,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String SecondaryDNS,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pResponse,
                        out bool pIpv6Enable);

        [System.Runtime.InteropServices.DispId(19)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TerminateKVMSession();

        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetKVMRedirectionState(
                        out bool pEnabled,
                        out bool pConnected);

        [System.Runtime.InteropServices.DispId(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSpriteLanguage(out System.Int16 Language);

        [System.Runtime.InteropServices.DispId(22)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSpriteLanguage([System.Runtime.InteropServices.In()] System.Int16 Language);

        [System.Runtime.InteropServices.DispId(23)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSpriteZoom(out System.Int16 Zoom);

        [System.Runtime.InteropServices.DispId(24)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSpriteZoom([System.Runtime.InteropServices.In()] System.Int16 Zoom);

        [System.Runtime.InteropServices.DispId(25)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSpriteParameters(
                        out System.Int16 Language,
                        out System.Int16 Zoom);

        /// <summary>
        /// pCertHash is a byte array, marshaled by default as a SAFEARRAY of bytes;
        /// pCreationTimeStamp arrives as a BSTR string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetConfigurationInfo(
                        out System.Int16 pControlMode,
                        out System.Int16 pProvisioningMethod,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pCreationTimeStamp,
                        out byte[] pCertHash);

        [System.Runtime.InteropServices.DispId(27)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TerminateRemedySessions();

        [System.Runtime.InteropServices.DispId(28)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetUserConsentState(
                        out System.Int16 pState,
                        out USER_CONSENT_POLICY pPolicy);

        [System.Runtime.InteropServices.DispId(29)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetWLANLinkInfo(
                        out System.UInt32 pPreference,
                        out System.UInt32 pControl);

        [System.Runtime.InteropServices.DispId(30)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLinkPreferenceToHost();

        [System.Runtime.InteropServices.DispId(31)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InitiateUserConnection(out System.Int16 pStatus);

        [System.Runtime.InteropServices.DispId(32)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetUNSVersion(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String sVersion);

        [System.Runtime.InteropServices.DispId(33)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void userInitiatedPolicyRuleExists(out System.Int16 pStatus);

        [System.Runtime.InteropServices.DispId(34)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void snmpEventSubscriberExists(out System.Int16 pExists);

        [System.Runtime.InteropServices.DispId(35)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CILAFilterCollectionSubscriptionExists(out System.Int16 pExists);

        /// <summary>
        /// The struct is passed by value using the 72-byte layout of EXTENDED_DISPLAY_PARAMETERS_,
        /// with its three display entries inline.
        /// </summary>
        [System.Runtime.InteropServices.DispId(36)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpdateScreenSettings([System.Runtime.InteropServices.In()] EXTENDED_DISPLAY_PARAMETERS_ eExtendedDisplayParameters);
    }

    /// <summary>
    /// Dual interface with four methods at DispIds 1 to 4, called through vtable slots in
    /// declaration order.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("0B810B0A-AF72-4974-B47C-BFC1C0C4F770")]
    [System.Runtime.InteropServices.TypeLibType((System.Int16)0x10C0)]
    public interface IUNSAlert
    {
        /// <summary>
        /// Takes the same six arguments, with the same types, as _IUNSAlertEvents.Alert delivers to
        /// subscribers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RiseAlert(
                        [System.Runtime.InteropServices.In()] ushort category,
                        [System.Runtime.InteropServices.In()] System.UInt32 id,
                        [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string message,
                        [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string messageArg,
                        [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string messageID,
                        [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string dateTime);

        /// <summary>
        /// Both history getters return one BSTR converted to a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetEventHistory(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String bstrEventHistory);

        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetIMSSEventHistory(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String bstrEventHistory);

        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ResetUNSstartedEvent();
    }
    /// <summary>
    /// ComImport class whose Guid is its CLSID, distinct from the interface ID of
    /// IManageability_Commands; new Manageability_Commands() creates it through the CoClass
    /// attribute on that interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("7CABC14E-7C51-4AAA-AE3F-CFEB42D5016A")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class Manageability_CommandsClass : IManageability_Commands, Manageability_Commands
    {
        /// <summary>
        /// The extern methods repeat the interface's signatures and DispIds 3 to 8, so calls
        /// through the class reach the same native methods as calls through the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetTheFeatureState(
                        [System.Runtime.InteropServices.In()] FEATURES feat,
                        out FEATURE_STATE pState);

        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetFeaturesState(out System.Int16[] ppStates);

        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCustomerType(out CUSTOMER_TYPE pType);

        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetPlatformType(out PLATFORM_TYPE pType);

        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetMenageabiltyMode(out MENAGEABILTY_MODE pMode);

        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetFWInfo(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pMEBxVersion,
                        out System.UInt32 pBiosBootState,
                        out bool pCryptoFuseEnable,
                        out bool pLocalFWupdateEnable);
    }

    /// <summary>
    /// ComImport class whose Guid is its CLSID, distinct from the IHECI_Win interface ID; new
    /// HECI_Win() creates it through the CoClass attribute on HECI_Win.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("E16E184E-B171-46A7-9548-50E24941E0D7")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class HECI_WinClass : IHECI_Win, HECI_Win
    {
        /// <summary>
        /// Same signature as IHECI_Win.ExecuteCommand, so both the request and the response travel
        /// as VARIANTs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ExecuteCommand(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Request,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pResponse);

        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Open(
                        [System.Runtime.InteropServices.In()] System.Guid val,
                        [System.Runtime.InteropServices.In()] int pid);

        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Close();
    }
}
