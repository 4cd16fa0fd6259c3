/*
 * Exposes a COM hardware-configuration component to managed code and relays its alignment
 * notifications as .NET events. The runtime forwards the methods of HardwareConfigClass to the COM
 * object, passing the structs and enums below according to each parameter's marshaling attributes.
 * Subscribing to one of the four alignment events hands the subscription to
 * IAutoAlignEvents_EventProvider, which finds the component's connection point and advises one
 * IAutoAlignEvents_SinkHelper per handler. The component calls each sink through IDispatch, and
 * each sink forwards to the one delegate it holds. Removing the last handler, disposing or
 * finalizing the provider unadvises sinks and releases the connection point.
 */
namespace VORTEXHARDWARELib {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Dispatch-only outgoing interface: the component raises each notification by calling
    /// IDispatch.Invoke on an advised sink with DISPID 1 to 4. Both arguments arrive as BSTRs and
    /// are converted to managed strings. Any implementation must keep these DISPIDs, because Invoke
    /// selects the method by number and not by name.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("CA0CA20A-8E5B-49F3-8948-7CFCC98A505B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAutoAlignEvents {
        
        /// <summary>
        /// The In attribute on Index here and on AutoAlignCourseEvent only states the default.
        /// By-value strings are passed inward either way, so all four events receive their
        /// arguments the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void AutoAlignOptimizeEvent(
                        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Index, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Limit);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void AutoAlignIREvent(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Index, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Limit);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void AutoAlignLaserSignalEvent(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Index, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Limit);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void AutoAlignCourseEvent(
                        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Index, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Limit);
    }
    
    /// <summary>
    /// The CoClass attribute lets C# code write new HardwareConfig(), which the compiler turns into
    /// creation of HardwareConfigClass. A variable of this type offers both the IHardwareConfig
    /// calls and the four alignment events.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1F5AB8E0-ED4F-4F0C-A724-CB6B234D1CB2")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(HardwareConfigClass))]
    public interface HardwareConfig : IHardwareConfig, IAutoAlignEvents_Event {
    }
    
    /// <summary>
    /// ComImport with a class GUID means that constructing this class asks COM to activate the
    /// component registered under that identifier. The extern members have no managed body, because
    /// the runtime forwards each call to the COM object. ComSourceInterfaces names IAutoAlignEvents
    /// as the event source, written as a null-terminated list.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("967D066D-6E5E-4266-90FE-C291EFA1E93B")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("VORTEXHARDWARELib.IAutoAlignEvents\0\0")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class HardwareConfigClass : IHardwareConfig, VORTEXHARDWARELib.HardwareConfig, IAutoAlignEvents_Event {
        
        /// <summary>
        /// The caller allocates pList and sets pCount. Both are marked In and Out, so the array
        /// contents and the count the native side writes become visible to the caller after the
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void GetHardwareItems(
                        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=100, SizeParamIndex=0)] VORTEXHARDWARELib.HardwareItem[] pList, 
                        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out()] ref int pCount);
        
        /// <summary>
        /// The item is passed by reference, so any change the native side makes to the struct
        /// reaches the caller's copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void AddHardwareItem(ref VORTEXHARDWARELib.HardwareItem pItem);
        
        /// <summary>
        /// Takes the same UniqueId value that HardwareItem carries, not a position in the list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void DeleteHardwareItem([System.Runtime.InteropServices.In] uint UniqueId);
        
        /// <summary>
        /// Translates a UniqueId into a position through the out parameter. The result for an id
        /// that is not present is decided by the component and is not checked here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void IndexOfUniqueId(
                        [System.Runtime.InteropServices.In] uint UniqueId, 
                        out int pIndex);
        
        /// <summary>
        /// The out parameter needs no initial value from the caller. The count comes only from the
        /// component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void GetNumberOfHardwareItems(out int pCount);
        
        /// <summary>
        /// Unlike the BSTR parameters elsewhere, FileName goes across as a null-terminated UTF-16
        /// pointer, which the marshaler builds for the length of the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void GetAllFlashParams([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string FileName);
        
        /// <summary>
        /// Uses the same LPWStr string marshaling as GetAllFlashParams.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void SetAllFlashParams([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string FileName);
        
        /// <summary>
        /// The struct is passed by reference so that the component can fill it. C# requires the
        /// caller to initialize it before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void GetVersioNumbers(ref VORTEXHARDWARELib.VERSION_NUMBERS PVersionNumbers);
        
        /// <summary>
        /// DeviceOpen and DeviceClose take no arguments and return nothing here. Nothing in this
        /// wrapper enforces their order, so any open or closed state lives in the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void DeviceOpen();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void DeviceClose();
        
        /// <summary>
        /// Fills the caller's MONO_SCANS through a reference, in the same way that GetStatus fills
        /// INSTRUMENT_STATUS.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void ReadMonos(ref VORTEXHARDWARELib.MONO_SCANS pMonoScan);
        
        /// <summary>
        /// SetAllMonoGains applies one unsigned value, SetMonoGains takes three separate ones, and
        /// SetMonoGainsEqual takes none. GetMonoGain reads back a single value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void SetAllMonoGains(uint val);
        
        /// <summary>
        /// pval is ref rather than out, so C# demands an initialized variable even though the call
        /// writes to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void GetMonoGain(ref uint pval);
        
        /// <summary>
        /// Takes no values. SetPiezos is the variant that passes explicit settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void SetDefaultPiezos();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void GetStatus(ref VORTEXHARDWARELib.INSTRUMENT_STATUS pStatus);
        
        /// <summary>
        /// The enum is marshaled as its underlying integer, so only the numeric value of Cmd
        /// reaches the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void VortexHardwareCmd(VORTEXHARDWARELib.VORTEXHARDWARECMDS Cmd);
        
        /// <summary>
        /// Both strings come back as BSTRs. The marshaler converts each one to a managed string and
        /// frees the native copy, so the caller owns nothing unmanaged afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern void GetFileAndPath(
                        [System.Runtime.InteropServices.In] VORTEXHARDWARELib.FILE_ID FileId, 
                        [System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pFilePath, 
                        [System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pFileName);
        
        /// <summary>
        /// The piezo arguments are signed, whereas the mono gain setters take unsigned values.
        /// Negative numbers pass through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern void SetPiezos(int PiezoA, int PiezoB, int PiezoR);
        
        /// <summary>
        /// ALIGNMODE is marshaled as a 32-bit integer. A value outside the declared 0 to 2 would
        /// still be passed to the component unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern void DoAutoAlign(VORTEXHARDWARELib.ALIGNMODE ALIGNMODE);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void SetMonoGainsEqual();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern void SetMonoGains([System.Runtime.InteropServices.In] uint MonoA, [System.Runtime.InteropServices.In] uint MonoB, [System.Runtime.InteropServices.In] uint MonoR);
        
        /// <summary>
        /// This string goes as a BSTR, so the marshaler allocates and frees it around the call,
        /// unlike the LPWStr flash-parameter calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern void SetSerialNumber([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// SetELWN and GetELWN form a pair over the same float and int values. The getter uses ref
        /// parameters, so its variables must be assigned before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern void SetELWN([System.Runtime.InteropServices.In] float ELWN, [System.Runtime.InteropServices.In] int StorageTime);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern void GetELWN(
                        ref float pELWN, 
                        ref int pStorageTime);
        
        /// <summary>
        /// pSpeed, pUDR and eScanMode select the list. pNumberOfElements goes in and comes back,
        /// pPreferredFilter is output only, and FilterArray is copied back after the call. Each
        /// Filter holds a BSTR, so the elements are converted one by one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern void GetFilterList(
                        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pSpeed, 
                        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pUDR, 
                        [System.Runtime.InteropServices.In] VORTEXHARDWARELib.SCANNING_MODE eScanMode, 
                        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out()] ref uint pNumberOfElements, 
                        [System.Runtime.InteropServices.Out()] out uint pPreferredFilter, 
                        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=100, SizeParamIndex=0)] VORTEXHARDWARELib.Filter[] FilterArray);
        
        /// <summary>
        /// Takes the same three selector arguments as GetFilterList and returns the count as a
        /// uint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern uint GetNumberOfFilters(
                        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pSpeed, 
                        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pUDR, 
                        [System.Runtime.InteropServices.In] VORTEXHARDWARELib.SCANNING_MODE eScanMode);
        
        /// <summary>
        /// Writes one ENUM_STATUS value into the caller's variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern void GetEnumeratedStatus(ref VORTEXHARDWARELib.ENUM_STATUS pEnumStatus);
        
        /// <summary>
        /// GetTimeMeterValue and SetTimeMeterValue address the same meter by TIME_METER_ID. The
        /// value is an unsigned 32-bit number in both directions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern uint GetTimeMeterValue([System.Runtime.InteropServices.In] VORTEXHARDWARELib.TIME_METER_ID eTimeMeter);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern void SetTimeMeterValue(
                        [System.Runtime.InteropServices.In] VORTEXHARDWARELib.TIME_METER_ID eTimeMeter, 
                        [System.Runtime.InteropServices.In] uint Time);
        
        /// <summary>
        /// The buffers are passed as ref byte, so the native side receives the address of the byte
        /// the caller passes, normally the first element of an array. The separate size arguments
        /// are the only length information it gets.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern void Write_And_Read_USB(
                        [System.Runtime.InteropServices.In] ref byte pdatabuf, 
                        [System.Runtime.InteropServices.In] uint databufsize, 
                        [System.Runtime.InteropServices.In] ref byte ReadBuffer, 
                        [System.Runtime.InteropServices.In] uint cbBuffer, 
                        [System.Runtime.InteropServices.In] uint Timeout);
        
        /// <summary>
        /// DataItem is one byte with Pack=1, so both arrays have the layout of plain byte buffers.
        /// pdatabuf travels in only, ReadBuffer is copied back, and pcbBuffer returns a count set
        /// by the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern void Write_CMD_And_Read_Result(
                        [System.Runtime.InteropServices.In] ushort Cmd, 
                        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=10000, SizeParamIndex=0)] VORTEXHARDWARELib.DataItem[] pdatabuf, 
                        [System.Runtime.InteropServices.In] uint databufsize, 
                        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=10000, SizeParamIndex=0)] VORTEXHARDWARELib.DataItem[] ReadBuffer, 
                        [System.Runtime.InteropServices.In] uint cbSize, 
                        out uint pcbBuffer, 
                        [System.Runtime.InteropServices.In] uint Timeout);
        
        /// <summary>
        /// These extern events have no managed storage. Through IAutoAlignEvents_Event, the runtime
        /// sends add and remove to an IAutoAlignEvents_EventProvider bound to this COM object.
        /// </summary>
        public virtual extern event VORTEXHARDWARELib.IAutoAlignEvents_AutoAlignOptimizeEventEventHandler AutoAlignOptimizeEvent;
        
        public virtual extern event VORTEXHARDWARELib.IAutoAlignEvents_AutoAlignIREventEventHandler AutoAlignIREvent;
        
        public virtual extern event VORTEXHARDWARELib.IAutoAlignEvents_AutoAlignLaserSignalEventEventHandler AutoAlignLaserSignalEvent;
        
        public virtual extern event VORTEXHARDWARELib.IAutoAlignEvents_AutoAlignCourseEventEventHandler AutoAlignCourseEvent;
    }
    
    /// <summary>
    /// Sequential layout with Pack=4 keeps the fields in declared order to match the native struct.
    /// Reordering or inserting a field would shift every field after it.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct HardwareItem {
        
        /// <summary>
        /// This is the key that DeleteHardwareItem and IndexOfUniqueId take.
        /// </summary>
        public uint UniqueId;
        
        public VORTEXHARDWARELib.WireLocation HardwareLocation;
        
        public VORTEXHARDWARELib.SpectrometerHardwareType Type;
        
        public VORTEXHARDWARELib.DiscoveryType DiscoveryMode;
    }
    
    /// <summary>
    /// The BSTR field makes this struct non-blittable. Arrays of it are converted element by
    /// element instead of being pinned.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct Filter {
        
        public uint FilterIndex;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string FilterDescription;
    }
    
    /// <summary>
    /// A single byte with Pack=1 gives each element a size of exactly one byte, so a DataItem array
    /// matches a byte buffer.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    public struct DataItem {
        
        public byte Data;
    }
    
    /// <summary>
    /// Each of the four delegates mirrors the matching IAutoAlignEvents method, so a sink can
    /// forward both strings unchanged. ComVisible(false) keeps the delegates out of COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IAutoAlignEvents_AutoAlignOptimizeEventEventHandler(
                    [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Index, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Limit);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IAutoAlignEvents_AutoAlignIREventEventHandler(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Index, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Limit);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IAutoAlignEvents_AutoAlignLaserSignalEventEventHandler(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Index, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Limit);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IAutoAlignEvents_AutoAlignCourseEventEventHandler(
                    [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Index, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Limit);
    
    /// <summary>
    /// ComEventInterface pairs the source interface with the provider type. This is what lets the
    /// runtime create IAutoAlignEvents_EventProvider when code subscribes to these events on the
    /// COM object.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IAutoAlignEvents), typeof(IAutoAlignEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface IAutoAlignEvents_Event {
        
        event IAutoAlignEvents_AutoAlignOptimizeEventEventHandler AutoAlignOptimizeEvent;
        
        event IAutoAlignEvents_AutoAlignIREventEventHandler AutoAlignIREvent;
        
        event IAutoAlignEvents_AutoAlignLaserSignalEventEventHandler AutoAlignLaserSignalEvent;
        
        event IAutoAlignEvents_AutoAlignCourseEventEventHandler AutoAlignCourseEvent;
    }
    
    /// <summary>
    /// Managed sink that the provider advises on the component's connection point. It implements
    /// the dispatch interface so that the component can call it, and it turns each call into a
    /// delegate invocation.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IAutoAlignEvents_SinkHelper : IAutoAlignEvents {
        
        /// <summary>
        /// For any one helper, the provider's add methods set exactly one of the four delegate
        /// fields, and the other three stay null.
        /// </summary>
        public IAutoAlignEvents_AutoAlignOptimizeEventEventHandler m_AutoAlignOptimizeEventDelegate;
        
        public IAutoAlignEvents_AutoAlignIREventEventHandler m_AutoAlignIREventDelegate;
        
        public IAutoAlignEvents_AutoAlignLaserSignalEventEventHandler m_AutoAlignLaserSignalEventDelegate;
        
        public IAutoAlignEvents_AutoAlignCourseEventEventHandler m_AutoAlignCourseEventDelegate;
        
        /// <summary>
        /// Holds the cookie that Advise returns. Unadvise needs this exact value to detach the
        /// helper.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly, such as the provider's add
        /// methods, creates helpers.
        /// </summary>
        internal IAutoAlignEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_AutoAlignOptimizeEventDelegate = null;
            this.m_AutoAlignIREventDelegate = null;
            this.m_AutoAlignLaserSignalEventDelegate = null;
            this.m_AutoAlignCourseEventDelegate = null;
        }
        
        /// <summary>
        /// The component calls this on every advised sink, including helpers created for the other
        /// three events. The null check makes those helpers ignore the call, so each registered
        /// handler runs once per notification.
        /// </summary>
        public void AutoAlignOptimizeEvent(string index, string limit) {
            if ((this.m_AutoAlignOptimizeEventDelegate != null)) {
                this.m_AutoAlignOptimizeEventDelegate(index, limit);
                return;
            }
        }
        
        public void AutoAlignIREvent(string index, string limit) {
            if ((this.m_AutoAlignIREventDelegate != null)) {
                this.m_AutoAlignIREventDelegate(index, limit);
                return;
            }
        }
        
        public void AutoAlignLaserSignalEvent(string index, string limit) {
            if ((this.m_AutoAlignLaserSignalEventDelegate != null)) {
                this.m_AutoAlignLaserSignalEventDelegate(index, limit);
                return;
            }
        }
        
        public void AutoAlignCourseEvent(string index, string limit) {
            if ((this.m_AutoAlignCourseEventDelegate != null)) {
                this.m_AutoAlignCourseEventDelegate(index, limit);
                return;
            }
        }
    }
    
    internal sealed partial class IAutoAlignEvents_EventProvider : IAutoAlignEvents_Event, System.IDisposable {
        
        /// <summary>
        /// This is the COM object passed to the constructor. It is kept so that Init can look up
        /// the connection point whenever a subscription starts from nothing.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds the helpers for all four events in one list. It is null before the first
        /// subscription and again after the last removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means that no sink is advised. Each add method tests this field to decide whether
        /// Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Init runs under the caller's lock, from an add method only.
        /// </summary>
        private void Init() {
            System.Guid g = new System.Guid(new byte[] { 10, 162, 12, 202, 91, 142, 243, 73, 137, 72, 124, 252, 201, 138, 80, 91 });
            // If the component exposes no connection point for this interface, m_ConnectionPoint
            // comes back null and the next Advise call fails, so every add_ method depends on this
            // lookup succeeding.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out this.m_ConnectionPoint);
            // A fresh, empty list is created each time Init runs, which happens on the first
            // subscription and again after the last removal has cleared both fields.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call creates and advises a new helper, even for a delegate that is already
        /// registered. Adding the same handler twice therefore makes it run twice per notification,
        /// and it needs two removals.
        /// </summary>
        public void add_AutoAlignOptimizeEvent(IAutoAlignEvents_AutoAlignOptimizeEventEventHandler h) {
            IAutoAlignEvents_SinkHelper helper;
            // Locking this serializes all add and remove methods and the finalizer, so the list
            // and the connection point change together.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                helper = new IAutoAlignEvents_SinkHelper();
                // Advise runs before the helper enters the list. If Advise throws, the helper is
                // never stored, and the list holds only helpers that have a cookie.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_AutoAlignOptimizeEventDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first helper whose delegate matches h. If no helper matches, or the list is
        /// null, nothing changes.
        /// </summary>
        public void remove_AutoAlignOptimizeEvent(IAutoAlignEvents_AutoAlignOptimizeEventEventHandler h) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // cnt is taken before removal and counts the helpers of all four events. The
                    // connection point therefore stays open while any event still has a
                    // subscriber.
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt)) {
                        do {
                            IAutoAlignEvents_SinkHelper helper = ((IAutoAlignEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate Equals compares target and method, so a new delegate built
                            // from the same method and object matches the one that was stored.
                            if (((helper.m_AutoAlignOptimizeEventDelegate != null) 
                                        && ((helper.m_AutoAlignOptimizeEventDelegate.Equals(h)) 
                                        && (this.m_aEventSinkHelpers.Count != 0)))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // For example, with cnt of 3 the removal leaves 2 helpers, so the
                                // loop stops. With cnt of 1, cnt - 1 is 0, and the code falls
                                // through to release the connection point.
                                if ((0 < (cnt - 1))) {
                                    break;
                                }
                                // Releasing the connection point and clearing both fields returns
                                // the provider to its initial state, so the next add runs Init
                                // again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Follows the same steps as add_AutoAlignOptimizeEvent but stores the handler in the IR
        /// delegate field.
        /// </summary>
        public void add_AutoAlignIREvent(IAutoAlignEvents_AutoAlignIREventEventHandler h) {
            IAutoAlignEvents_SinkHelper helper;
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                helper = new IAutoAlignEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_AutoAlignIREventDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches only on the IR delegate field. Helpers registered for other events are skipped,
        /// even if they hold an equal delegate.
        /// </summary>
        public void remove_AutoAlignIREvent(IAutoAlignEvents_AutoAlignIREventEventHandler h) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt)) {
                        do {
                            IAutoAlignEvents_SinkHelper helper = ((IAutoAlignEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_AutoAlignIREventDelegate != null) 
                                        && ((helper.m_AutoAlignIREventDelegate.Equals(h)) 
                                        && (this.m_aEventSinkHelpers.Count != 0)))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((0 < (cnt - 1))) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Follows the same steps as the other add methods, but for the laser-signal field.
        /// </summary>
        public void add_AutoAlignLaserSignalEvent(IAutoAlignEvents_AutoAlignLaserSignalEventEventHandler h) {
            IAutoAlignEvents_SinkHelper helper;
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                helper = new IAutoAlignEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_AutoAlignLaserSignalEventDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Follows the same release rule: the connection point is freed only when the list held a
        /// single helper before this removal.
        /// </summary>
        public void remove_AutoAlignLaserSignalEvent(IAutoAlignEvents_AutoAlignLaserSignalEventEventHandler h) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt)) {
                        do {
                            IAutoAlignEvents_SinkHelper helper = ((IAutoAlignEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_AutoAlignLaserSignalEventDelegate != null) 
                                        && ((helper.m_AutoAlignLaserSignalEventDelegate.Equals(h)) 
                                        && (this.m_aEventSinkHelpers.Count != 0)))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((0 < (cnt - 1))) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Follows the same steps as the other add methods, but for the course-event field.
        /// </summary>
        public void add_AutoAlignCourseEvent(IAutoAlignEvents_AutoAlignCourseEventEventHandler h) {
            IAutoAlignEvents_SinkHelper helper;
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                helper = new IAutoAlignEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_AutoAlignCourseEventDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Follows the same search as the other remove methods, but keyed on the course-event
        /// delegate.
        /// </summary>
        public void remove_AutoAlignCourseEvent(IAutoAlignEvents_AutoAlignCourseEventEventHandler h) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt)) {
                        do {
                            IAutoAlignEvents_SinkHelper helper = ((IAutoAlignEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_AutoAlignCourseEventDelegate != null) 
                                        && ((helper.m_AutoAlignCourseEventDelegate.Equals(h)) 
                                        && (this.m_aEventSinkHelpers.Count != 0)))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((0 < (cnt - 1))) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The cast throws if the object is not a connection-point container. No connection is made
        /// here, because Init waits for the first subscription.
        /// </summary>
        public IAutoAlignEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            // Dispose runs the provider's Finalize through reflection, which unadvises every sink
            // helper and releases the connection point, then suppresses finalization.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Once the connections are torn down, suppressing finalization keeps the garbage
            // collector from running the unadvise and release pass again.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class IAutoAlignEvents_EventProvider {
        
        /// <summary>
        /// These explicit implementations route the interface's add and remove to the public
        /// methods, so both paths share the same lock and list.
        /// </summary>
        event IAutoAlignEvents_AutoAlignOptimizeEventEventHandler IAutoAlignEvents_Event.AutoAlignOptimizeEvent {
            add {
                this.add_AutoAlignOptimizeEvent(value);
            }
            remove {
                this.remove_AutoAlignOptimizeEvent(value);
            }
        }
        
        event IAutoAlignEvents_AutoAlignIREventEventHandler IAutoAlignEvents_Event.AutoAlignIREvent {
            add {
                this.add_AutoAlignIREvent(value);
            }
            remove {
                this.remove_AutoAlignIREvent(value);
            }
        }
        
        event IAutoAlignEvents_AutoAlignLaserSignalEventEventHandler IAutoAlignEvents_Event.AutoAlignLaserSignalEvent {
            add {
                this.add_AutoAlignLaserSignalEvent(value);
            }
            remove {
                this.remove_AutoAlignLaserSignalEvent(value);
            }
        }
        
        event IAutoAlignEvents_AutoAlignCourseEventEventHandler IAutoAlignEvents_Event.AutoAlignCourseEvent {
            add {
                this.add_AutoAlignCourseEvent(value);
            }
            remove {
                this.remove_AutoAlignCourseEvent(value);
            }
        }
        
        /// <summary>
        /// If a connection point is held, every helper in the list is unadvised by its cookie, and
        /// then the connection point is released. This does not null the fields.
        /// </summary>
        ~IAutoAlignEvents_EventProvider() {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt)) {
                        do {
                            IAutoAlignEvents_SinkHelper helper = ((IAutoAlignEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                    // This runs once after all helpers are unadvised, whether the list had zero or
                    // many entries.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (System.Exception) {
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
    
    /// <summary>
    /// This is the argument type of DoAutoAlign and crosses to the component as its integer value.
    /// </summary>
    public enum ALIGNMODE {
        
        eIR_Align = 0,
        
        eOuickIR_Align = 1,
        
        eLaser_Align = 2,
    }
    
    public enum DiscoveryType {
        
        AutoDisc = 0,
        
        ManualDisc = 1,
        
        /// <summary>
        /// DiscoveryType_Max equals the number of values before it, 0 and 1.
        /// </summary>
        DiscoveryType_Max = 2,
    }
    
    /// <summary>
    /// GetEnumeratedStatus fills one of these values.
    /// </summary>
    public enum ENUM_STATUS {
        
        eUnknown = 0,
        
        eRed = 1,
        
        eGreen = 2,
        
        eNotConnected = 3,
    }
    
    /// <summary>
    /// This is the selector for GetFileAndPath. Only one value is declared.
    /// </summary>
    public enum FILE_ID {
        
        eAlignFile = 0,
    }
}
