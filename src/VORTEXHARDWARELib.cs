/*
 * Declares the managed side of a COM hardware-configuration object. Each call on IHardwareConfig
 * goes through the COM runtime. The structs and enums are copied to and from native memory, so
 * their field order, packing and member values must stay in step with the native component. The
 * declarations themselves enforce no order of calls. Any state shared between calls lives in the
 * COM object, not in these types.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VORTEXHARDWARELib
{
	/// <summary>
	/// ComImport with this Guid binds the interface to an existing COM interface. Member order sets
	/// the vtable slot each call uses, so reordering or inserting members calls the wrong native
	/// method. DispId values serve late-bound IDispatch callers and must match the server.
	/// InternalCall marks each member as having no managed body.
	/// </summary>
	[ComImport]
	[Guid("1F5AB8E0-ED4F-4F0C-A724-CB6B234D1CB2")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IHardwareConfig
	{
		/// <summary>
		/// The array is marshaled in both directions, so native code writes into elements the
		/// caller has allocated. pCount is also passed by reference and updated.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void GetHardwareItems([In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = 100)]

		HardwareItem[] pList, [In] [Out] ref int pCount);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void AddHardwareItem(ref HardwareItem pItem);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void DeleteHardwareItem(uint UniqueId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void IndexOfUniqueId(uint UniqueId, out int pIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void GetNumberOfHardwareItems(out int pCount);

		/// <summary>
		/// File names here go as null-terminated UTF-16 pointers, while SetSerialNumber and the
		/// filter methods use BSTR. Each parameter's attribute must match the native signature or
		/// the string arrives garbled.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void GetAllFlashParams([MarshalAs(UnmanagedType.LPWStr)] string FileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void SetAllFlashParams([MarshalAs(UnmanagedType.LPWStr)] string FileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void GetVersioNumbers(ref VERSION_NUMBERS PVersionNumbers);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void DeviceOpen();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void DeviceClose();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void ReadMonos(ref MONO_SCANS pMonoScan);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		void SetAllMonoGains(uint val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void GetMonoGain(ref uint pval);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void SetDefaultPiezos();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		void GetStatus(ref INSTRUMENT_STATUS pStatus);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		void VortexHardwareCmd(VORTEXHARDWARECMDS Cmd);

		/// <summary>
		/// Both outputs come back as BSTRs, which the marshaler turns into managed strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		void GetFileAndPath([In] FILE_ID FileId, [MarshalAs(UnmanagedType.BStr)] out string pFilePath, [MarshalAs(UnmanagedType.BStr)] out string pFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		void SetPiezos(int PiezoA, int PiezoB, int PiezoR);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		void DoAutoAlign(ALIGNMODE ALIGNMODE);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		void SetMonoGainsEqual();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		void SetMonoGains(uint MonoA, uint MonoB, uint MonoR);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		void SetSerialNumber([MarshalAs(UnmanagedType.BStr)] string FileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		void SetELWN(float ELWN, int StorageTime);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		void GetELWN(ref float pELWN, ref int pStorageTime);

		/// <summary>
		/// Native code both reads and rewrites pNumberOfElements. GetNumberOfFilters takes the same
		/// speed, UDR and mode inputs and returns a count.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		void GetFilterList([In] [MarshalAs(UnmanagedType.BStr)] string pSpeed, [In] [MarshalAs(UnmanagedType.BStr)] string pUDR, [In] SCANNING_MODE eScanMode, [In] [Out] ref uint pNumberOfElements, out uint pPreferredFilter, [In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = 100)]

		Filter[] FilterArray);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		uint GetNumberOfFilters([In] [MarshalAs(UnmanagedType.BStr)] string pSpeed, [In] [MarshalAs(UnmanagedType.BStr)] string pUDR, [In] SCANNING_MODE eScanMode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		void GetEnumeratedStatus(ref ENUM_STATUS pEnumStatus);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		uint GetTimeMeterValue([In] TIME_METER_ID eTimeMeter);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		void SetTimeMeterValue([In] TIME_METER_ID eTimeMeter, [In] uint Time);

		/// <summary>
		/// Each buffer is passed as the address of a single byte. Callers pass an array's first
		/// element by reference and give its length in databufsize or cbBuffer, because the
		/// marshaler cannot know the array length.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		void Write_And_Read_USB([In] ref byte pdatabuf, [In] uint databufsize, [In] ref byte ReadBuffer, [In] uint cbBuffer, [In] uint Timeout);

		/// <summary>
		/// cbSize goes in separately from pcbBuffer, which native code sets on return. The two need
		/// not be equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		void Write_CMD_And_Read_Result([In] ushort Cmd, [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = 10000)]
		DataItem[] pdatabuf, [In] uint databufsize, [In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = 10000)]
		DataItem[] ReadBuffer, [In] uint cbSize, out uint pcbBuffer, [In] uint Timeout);
	}

	/// <summary>
	/// Sequential with Pack 8 keeps native alignment, so fields must not be reordered, retyped or
	/// removed. For example, the seven doubles fill bytes 0–55, and the 232-byte total follows from
	/// the padding noted below.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct INSTRUMENT_STATUS
	{
		public double Laser_MA_SourceCurrent;

		public double ThermoElectricCooling;

		public double MDEGC_TemperatureSense;

		public double Pos_100Volts;

		public double Pos_15Volts;

		public double Neg_15Volts;

		public double Pos_12Volts;

		public int PiezoA;

		public int PiezoB;

		public int PiezoR;

		public int FlashPiezoA;

		public int FlashPiezoB;

		public int FlashPiezoR;

		public uint PiezoAVoltage;

		public uint PiezoBVoltage;

		public uint PiezoRVoltage;

		/// <summary>
		/// The preceding ints and uints end at byte 92, so 4 bytes of padding put this double at
		/// offset 96.
		/// </summary>
		public double MonoActualGainA;

		public double MonoActualGainB;

		public double MonoActualGainR;

		public uint MonoGainA;

		public uint MonoGainB;

		public uint MonoGainR;

		public uint FlashMonoGainA;

		public uint FlashMonoGainB;

		public uint FlashMonoGainR;

		public double MIR_Current;

		public uint MIR_PowerLevel;

		public int DynamicAlignmentEnabled;

		public int CooledDetectorPresent;

		public int InstrumentLidClosed;

		public int ServoRunning;

		public int GasFlow_OK;

		public int MIR_Current_Ok;

		public int Laser_MA_SourceCurrent_OK;

		public int ThermoElectricCooling_OK;

		public int MDEGC_TemperatureSense_OK;

		public int Pos_100Volts_OK;

		public int Pos_15Volts_OK;

		public int Neg_15Volts_OK;

		public int Pos_12Volts_OK;

		public double PhaseAngle_A;

		public double PhaseAngle_B;

		public uint ARMVirtualDIPSwitch;
	}

	/// <summary>
	/// The order here (R, A, B) differs from the A, B, R order used elsewhere. It is fixed by the
	/// native layout, so don't reorder it to match.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct MONO_SCANS
	{
		public double MonoR;

		public double MonoA;

		public double MonoB;
	}

	/// <summary>
	/// Members take implicit values starting at 0 and cross COM as integers, so inserting a member
	/// shifts every later value.
	/// </summary>
	public enum SCANNING_MODE
	{
		eRapidScanMode,
		eStepScanMode,
		eInvalidScanMode
	}

	/// <summary>
	/// Values run from 0, so SpectrometerHardwareType_Max is 12, the count of the members before
	/// it.
	/// </summary>
	public enum SpectrometerHardwareType
	{
		NIRSource,
		MIRSource,
		Detector,
		BeamSplitter,
		SampleCompartmentAccessory,
		Aperture,
		Flipper,
		Attenuator,
		Bearing,
		DualADC,
		FIRSource,
		ExternalDevice,
		SpectrometerHardwareType_Max
	}

	public enum TIME_METER_ID
	{
		eVHInstrument,
		eVHMonoLaser,
		eVHNIRSource,
		eVHMIRSource,
		eVHMIRSource_Percent_Used,
		/// <summary>
		/// The digit in a name is not its value: eVHInternalMeter5 is 5 but eVHInternalMeter1 is 6.
		/// eVHAccessory0 is 10 and eVHMaxTimeMeterType is 20.
		/// </summary>
		eVHInternalMeter5,
		eVHInternalMeter1,
		eVHInternalMeter7,
		eVHInternalMeter8,
		eVHInternalMeter9,
		eVHAccessory0,
		eVHAccessory1,
		eVHAccessory2,
		eVHAccessory3,
		eVHAccessory4,
		eVHAccessory5,
		eVHAccessory6,
		eVHAccessory7,
		eVHAccessory8,
		eVHAccessory9,
		eVHMaxTimeMeterType
	}

	/// <summary>
	/// Pack 4 with all 4-byte scalars means no padding. Nine uints (36 bytes), six 64-byte inline
	/// arrays (384 bytes) and two trailing 4-byte fields give 428 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct VERSION_NUMBERS
	{
		public uint ModelNumber;

		public uint MessageInterfaceVersionValue;

		public uint MainBoardRevisionIdValue;

		public uint DigitalBoardRevisionIdValue;

		public uint BootCodeVersionValue;

		public uint FirmwareVersionMainValue;

		public uint FirmwareVersionServoValue;

		public uint GatewareVersionValue;

		public uint BuildNumberValue;

		/// <summary>
		/// Each array is stored inline as 32 ushorts (64 bytes), not as a pointer. A
		/// default-constructed struct holds null here until a call fills it.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = (UnmanagedType)80)]
		public ushort[] InstrumentFirmwareDateTimeValue;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = (UnmanagedType)80)]
		public ushort[] SerialNumberValue;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = (UnmanagedType)80)]
		public ushort[] BootDateTimeValue;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = (UnmanagedType)80)]
		public ushort[] ServoDateTimeValue;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = (UnmanagedType)80)]
		public ushort[] FirmwareImageFileDateTimeValue;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = (UnmanagedType)80)]
		public ushort[] FPGAImageFileDateTimeValue;

		public int IsSameFirmwareVersion;

		public uint ServoBuildNumberValue;
	}

	/// <summary>
	/// These values are sent to VortexHardwareCmd as integers starting at 0. eDownLoadFirmware is 0
	/// and eDisableIRSignalInversion is 11, so members must stay in this order.
	/// </summary>
	public enum VORTEXHARDWARECMDS
	{
		eDownLoadFirmware,
		eDisableServo,
		eEnableServo,
		eSleepTest,
		eCopyPiezoValuesToInitParams,
		eCopyPiezoValuesFromInitParams,
		eCopyMonoGainValuesToInitParams,
		eCopyMonoGainValuesFromInitParams,
		eEnableDynamicAlignment,
		eDisableDynamicAlignment,
		eEnableIRSignalInversion,
		eDisableIRSignalInversion
	}

	public enum WireLocation
	{
		Source1,
		Source2,
		Detector1,
		Detector2,
		Aperture1,
		Aperture2,
		BeamSplitterConnector,
		SampleCompartment,
		External1,
		External2,
		DetectorFlipper,
		SourceFlipper,
		RightFlipper,
		LeftFlipper,
		RearFlipper,
		ExternalDualDetectorFlipper,
		ExternalBeamAccessoryFlipper,
		AttenuatorLoc,
		BearingLoc,
		DualADCLoc,
		/// <summary>
		/// Source3 is 20, placed after DualADCLoc rather than beside Source1 and Source2.
		/// Location_Max is 22.
		/// </summary>
		Source3,
		ExternalDeviceLoc,
		Location_Max
	}
}
