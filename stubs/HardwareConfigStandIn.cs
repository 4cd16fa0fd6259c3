// A stand-in for the instrument's hardware component and the instrument, which need Windows' COM
// and the device. It keeps the instrument's state in memory and answers every call from it, and it
// plays the COM runtime's part for the events. On the instrument's PC a caller writes
// `new HardwareConfig()` instead.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace VORTEXHARDWARELib
{
	public class HardwareConfigStandIn : HardwareConfig, IConnectionPointContainer, IConnectionPoint, IDisposable
	{
		const int AlignSteps = 4;

		static readonly int[] AlignedPiezos = { 120, -85, 40 };

		static readonly string[] Channels = { "A", "B", "R" };

		static readonly Dictionary<SCANNING_MODE, string[]> FilterCatalogue = new Dictionary<SCANNING_MODE, string[]>
		{
			{ SCANNING_MODE.eRapidScanMode, new[] { "Open", "Low pass 5 kHz", "Low pass 1.2 kHz" } },
			{ SCANNING_MODE.eStepScanMode, new[] { "Open", "Low pass 100 Hz" } },
			{ SCANNING_MODE.eInvalidScanMode, new string[0] }
		};

		readonly Dictionary<int, IAutoAlignEvents> sinks = new Dictionary<int, IAutoAlignEvents>();
		readonly List<HardwareItem> items = new List<HardwareItem>();
		readonly int[] piezos = new int[3];
		readonly int[] flashPiezos = new int[3];
		readonly uint[] gains = { 8, 8, 8 };
		readonly uint[] flashGains = { 8, 8, 8 };
		readonly uint[] timeMeters = new uint[(int)TIME_METER_ID.eVHMaxTimeMeterType];
		IAutoAlignEvents_Event provider;
		int lastCookie;
		uint lastUniqueId;
		bool connected;
		bool servoRunning = true;
		bool dynamicAlignment;
		bool irSignalInverted;
		float elwn = 15798.0f;
		int storageTime = 30;
		string serialNumber = "SN-STANDIN-0001";

		IAutoAlignEvents_Event Provider
		{
			get
			{
				if (provider == null)
				{
					ComEventInterfaceAttribute events = typeof(IAutoAlignEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
					provider = (IAutoAlignEvents_Event)Activator.CreateInstance(events.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
				}
				return provider;
			}
		}

		public event IAutoAlignEvents_AutoAlignOptimizeEventEventHandler AutoAlignOptimizeEvent
		{
			add { Provider.AutoAlignOptimizeEvent += value; }
			remove { Provider.AutoAlignOptimizeEvent -= value; }
		}

		public event IAutoAlignEvents_AutoAlignIREventEventHandler AutoAlignIREvent
		{
			add { Provider.AutoAlignIREvent += value; }
			remove { Provider.AutoAlignIREvent -= value; }
		}

		public event IAutoAlignEvents_AutoAlignLaserSignalEventEventHandler AutoAlignLaserSignalEvent
		{
			add { Provider.AutoAlignLaserSignalEvent += value; }
			remove { Provider.AutoAlignLaserSignalEvent -= value; }
		}

		public event IAutoAlignEvents_AutoAlignCourseEventEventHandler AutoAlignCourseEvent
		{
			add { Provider.AutoAlignCourseEvent += value; }
			remove { Provider.AutoAlignCourseEvent -= value; }
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotImplementedException();
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			// An interface other than IAutoAlignEvents gives null with no error here, where COM's
			// contract has FindConnectionPoint report CONNECT_E_NOCONNECTION.
			ppCP = riid == typeof(IAutoAlignEvents).GUID ? this : null;
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			pIID = typeof(IAutoAlignEvents).GUID;
		}

		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
		{
			ppCPC = this;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = ++lastCookie;
			// A sink that does not implement IAutoAlignEvents makes this cast throw
			// InvalidCastException, where COM's contract has Advise return
			// CONNECT_E_CANNOTCONNECT.
			sinks.Add(pdwCookie, (IAutoAlignEvents)pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			// A cookie that is not advised is silently ignored here, where COM's contract has
			// Unadvise return CONNECT_E_NOCONNECTION.
			sinks.Remove(dwCookie);
		}

		public void EnumConnections(out IEnumConnections ppEnum)
		{
			throw new NotImplementedException();
		}

		public void Dispose()
		{
			(provider as IDisposable)?.Dispose();
		}

		public void DoAutoAlign(ALIGNMODE ALIGNMODE)
		{
			if (ALIGNMODE == ALIGNMODE.eLaser_Align)
			{
				Align((sink, index, limit) => sink.AutoAlignLaserSignalEvent(index, limit));
			}
			else if (ALIGNMODE == ALIGNMODE.eOuickIR_Align)
			{
				Align((sink, index, limit) => sink.AutoAlignIREvent(index, limit));
			}
			else
			{
				Align((sink, index, limit) => sink.AutoAlignCourseEvent(index, limit));
				Align((sink, index, limit) => sink.AutoAlignIREvent(index, limit));
				Align((sink, index, limit) => sink.AutoAlignOptimizeEvent(index, limit));
			}
			GetFileAndPath(FILE_ID.eAlignFile, out string path, out string name);
			WriteValues(Path.Combine(path, name), "Piezo", piezos);
		}

		// Each step moves the piezos part of the way to the aligned position, the last step onto it.
		void Align(Action<IAutoAlignEvents, string, string> raise)
		{
			for (int step = 1; step <= AlignSteps; step++)
			{
				for (int i = 0; i < 3; i++)
				{
					piezos[i] += (AlignedPiezos[i] - piezos[i]) / (AlignSteps - step + 1);
				}
				foreach (IAutoAlignEvents sink in new List<IAutoAlignEvents>(sinks.Values))
				{
					raise(sink, step.ToString(), AlignSteps.ToString());
				}
			}
		}

		public void GetFileAndPath(FILE_ID FileId, out string pFilePath, out string pFileName)
		{
			pFilePath = Path.GetTempPath();
			pFileName = "VortexAutoAlign.txt";
		}

		public void DeviceOpen()
		{
			connected = true;
		}

		public void DeviceClose()
		{
			connected = false;
		}

		public void GetEnumeratedStatus(ref ENUM_STATUS pEnumStatus)
		{
			pEnumStatus = !connected ? ENUM_STATUS.eNotConnected : servoRunning ? ENUM_STATUS.eGreen : ENUM_STATUS.eRed;
		}

		public void GetVersioNumbers(ref VERSION_NUMBERS PVersionNumbers)
		{
			PVersionNumbers.ModelNumber = 2;
			PVersionNumbers.MessageInterfaceVersionValue = 3;
			PVersionNumbers.MainBoardRevisionIdValue = 1;
			PVersionNumbers.DigitalBoardRevisionIdValue = 1;
			PVersionNumbers.BootCodeVersionValue = 104;
			PVersionNumbers.FirmwareVersionMainValue = 212;
			PVersionNumbers.FirmwareVersionServoValue = 118;
			PVersionNumbers.GatewareVersionValue = 7;
			PVersionNumbers.BuildNumberValue = 1406;
			PVersionNumbers.InstrumentFirmwareDateTimeValue = Text("2026-08-01 09:30");
			PVersionNumbers.SerialNumberValue = Text(serialNumber);
			PVersionNumbers.BootDateTimeValue = Text("2026-06-12 14:02");
			PVersionNumbers.ServoDateTimeValue = Text("2026-07-20 11:45");
			PVersionNumbers.FirmwareImageFileDateTimeValue = Text("2026-08-01 09:30");
			PVersionNumbers.FPGAImageFileDateTimeValue = Text("2026-05-03 16:10");
			PVersionNumbers.IsSameFirmwareVersion = 1;
			PVersionNumbers.ServoBuildNumberValue = 311;
		}

		static ushort[] Text(string value)
		{
			ushort[] text = new ushort[32];
			for (int i = 0; i < value.Length && i < text.Length - 1; i++)
			{
				text[i] = value[i];
			}
			return text;
		}

		public void SetSerialNumber(string FileName)
		{
			serialNumber = FileName;
		}

		public void AddHardwareItem(ref HardwareItem pItem)
		{
			pItem.UniqueId = ++lastUniqueId;
			items.Add(pItem);
		}

		public void GetHardwareItems(HardwareItem[] pList, ref int pCount)
		{
			pCount = Math.Min(pList.Length, items.Count);
			items.CopyTo(0, pList, 0, pCount);
		}

		public void GetNumberOfHardwareItems(out int pCount)
		{
			pCount = items.Count;
		}

		public void IndexOfUniqueId(uint UniqueId, out int pIndex)
		{
			pIndex = items.FindIndex(item => item.UniqueId == UniqueId);
		}

		public void DeleteHardwareItem(uint UniqueId)
		{
			items.RemoveAll(item => item.UniqueId == UniqueId);
		}

		public void SetPiezos(int PiezoA, int PiezoB, int PiezoR)
		{
			piezos[0] = PiezoA;
			piezos[1] = PiezoB;
			piezos[2] = PiezoR;
		}

		public void SetDefaultPiezos()
		{
			flashPiezos.CopyTo(piezos, 0);
		}

		public void SetMonoGains(uint MonoA, uint MonoB, uint MonoR)
		{
			gains[0] = MonoA;
			gains[1] = MonoB;
			gains[2] = MonoR;
		}

		public void SetAllMonoGains(uint val)
		{
			SetMonoGains(val, val, val);
		}

		public void SetMonoGainsEqual()
		{
			SetAllMonoGains((gains[0] + gains[1] + gains[2]) / 3);
		}

		public void GetMonoGain(ref uint pval)
		{
			pval = gains[0];
		}

		static double ActualGain(uint gain)
		{
			return 1.0 + gain * 0.25;
		}

		// The signal falls off with the piezos' distance from the aligned position.
		double Signal(int channel)
		{
			double distance = 0;
			for (int i = 0; i < 3; i++)
			{
				distance += Math.Pow(piezos[i] - AlignedPiezos[i], 2);
			}
			return (irSignalInverted ? -1 : 1) * ActualGain(gains[channel]) * Math.Exp(-distance / 80000.0);
		}

		public void ReadMonos(ref MONO_SCANS pMonoScan)
		{
			pMonoScan.MonoA = Signal(0);
			pMonoScan.MonoB = Signal(1);
			pMonoScan.MonoR = Signal(2);
		}

		public void VortexHardwareCmd(VORTEXHARDWARECMDS Cmd)
		{
			switch (Cmd)
			{
				case VORTEXHARDWARECMDS.eDisableServo:
				case VORTEXHARDWARECMDS.eEnableServo:
					servoRunning = Cmd == VORTEXHARDWARECMDS.eEnableServo;
					break;
				case VORTEXHARDWARECMDS.eCopyPiezoValuesToInitParams:
					piezos.CopyTo(flashPiezos, 0);
					break;
				case VORTEXHARDWARECMDS.eCopyPiezoValuesFromInitParams:
					flashPiezos.CopyTo(piezos, 0);
					break;
				case VORTEXHARDWARECMDS.eCopyMonoGainValuesToInitParams:
					gains.CopyTo(flashGains, 0);
					break;
				case VORTEXHARDWARECMDS.eCopyMonoGainValuesFromInitParams:
					flashGains.CopyTo(gains, 0);
					break;
				case VORTEXHARDWARECMDS.eEnableDynamicAlignment:
				case VORTEXHARDWARECMDS.eDisableDynamicAlignment:
					dynamicAlignment = Cmd == VORTEXHARDWARECMDS.eEnableDynamicAlignment;
					break;
				case VORTEXHARDWARECMDS.eEnableIRSignalInversion:
				case VORTEXHARDWARECMDS.eDisableIRSignalInversion:
					irSignalInverted = Cmd == VORTEXHARDWARECMDS.eEnableIRSignalInversion;
					break;
			}
		}

		static uint PiezoVoltage(int piezo)
		{
			return (uint)Math.Round(75.0 + piezo * 0.075);
		}

		public void GetStatus(ref INSTRUMENT_STATUS pStatus)
		{
			int ok = connected ? 1 : 0;
			pStatus.PiezoA = piezos[0];
			pStatus.PiezoB = piezos[1];
			pStatus.PiezoR = piezos[2];
			pStatus.FlashPiezoA = flashPiezos[0];
			pStatus.FlashPiezoB = flashPiezos[1];
			pStatus.FlashPiezoR = flashPiezos[2];
			pStatus.PiezoAVoltage = PiezoVoltage(piezos[0]);
			pStatus.PiezoBVoltage = PiezoVoltage(piezos[1]);
			pStatus.PiezoRVoltage = PiezoVoltage(piezos[2]);
			pStatus.MonoGainA = gains[0];
			pStatus.MonoGainB = gains[1];
			pStatus.MonoGainR = gains[2];
			pStatus.MonoActualGainA = ActualGain(gains[0]);
			pStatus.MonoActualGainB = ActualGain(gains[1]);
			pStatus.MonoActualGainR = ActualGain(gains[2]);
			pStatus.FlashMonoGainA = flashGains[0];
			pStatus.FlashMonoGainB = flashGains[1];
			pStatus.FlashMonoGainR = flashGains[2];
			pStatus.ServoRunning = servoRunning ? 1 : 0;
			pStatus.DynamicAlignmentEnabled = dynamicAlignment ? 1 : 0;
			pStatus.InstrumentLidClosed = 1;
			pStatus.GasFlow_OK = ok;
			pStatus.MIR_Current_Ok = ok;
			pStatus.Laser_MA_SourceCurrent_OK = ok;
			pStatus.ThermoElectricCooling_OK = ok;
			pStatus.MDEGC_TemperatureSense_OK = ok;
			pStatus.Pos_100Volts_OK = ok;
			pStatus.Pos_15Volts_OK = ok;
			pStatus.Neg_15Volts_OK = ok;
			pStatus.Pos_12Volts_OK = ok;
			pStatus.Pos_100Volts = 100.0;
			pStatus.Pos_15Volts = 15.0;
			pStatus.Neg_15Volts = -15.0;
			pStatus.Pos_12Volts = 12.0;
		}

		static void WriteValues(string file, string prefix, Array values, params string[] lines)
		{
			List<string> all = new List<string>(lines);
			for (int i = 0; i < 3; i++)
			{
				all.Add(prefix + Channels[i] + "=" + values.GetValue(i));
			}
			File.WriteAllLines(file, all);
		}

		public void GetAllFlashParams(string FileName)
		{
			WriteValues(FileName, "FlashPiezo", flashPiezos,
				"ELWN=" + elwn.ToString(CultureInfo.InvariantCulture),
				"StorageTime=" + storageTime,
				"SerialNumber=" + serialNumber,
				"FlashMonoGainA=" + flashGains[0],
				"FlashMonoGainB=" + flashGains[1],
				"FlashMonoGainR=" + flashGains[2]);
		}

		public void SetAllFlashParams(string FileName)
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			foreach (string line in File.ReadAllLines(FileName))
			{
				int split = line.IndexOf('=');
				values[line.Substring(0, split)] = line.Substring(split + 1);
			}
			elwn = float.Parse(values["ELWN"], CultureInfo.InvariantCulture);
			storageTime = int.Parse(values["StorageTime"]);
			serialNumber = values["SerialNumber"];
			for (int i = 0; i < 3; i++)
			{
				flashPiezos[i] = int.Parse(values["FlashPiezo" + Channels[i]]);
				flashGains[i] = uint.Parse(values["FlashMonoGain" + Channels[i]]);
			}
		}

		public void SetELWN(float ELWN, int StorageTime)
		{
			elwn = ELWN;
			storageTime = StorageTime;
		}

		public void GetELWN(ref float pELWN, ref int pStorageTime)
		{
			pELWN = elwn;
			pStorageTime = storageTime;
		}

		public uint GetTimeMeterValue(TIME_METER_ID eTimeMeter)
		{
			return timeMeters[(int)eTimeMeter];
		}

		public void SetTimeMeterValue(TIME_METER_ID eTimeMeter, uint Time)
		{
			timeMeters[(int)eTimeMeter] = Time;
		}

		public uint GetNumberOfFilters(string pSpeed, string pUDR, SCANNING_MODE eScanMode)
		{
			return (uint)FilterCatalogue[eScanMode].Length;
		}

		// The first filter of a mode's catalogue is its preferred one.
		public void GetFilterList(string pSpeed, string pUDR, SCANNING_MODE eScanMode, ref uint pNumberOfElements, out uint pPreferredFilter, Filter[] FilterArray)
		{
			string[] catalogue = FilterCatalogue[eScanMode];
			pNumberOfElements = Math.Min(pNumberOfElements, (uint)catalogue.Length);
			for (uint i = 0; i < pNumberOfElements; i++)
			{
				FilterArray[i].FilterIndex = i;
				FilterArray[i].FilterDescription = catalogue[i];
			}
			pPreferredFilter = 0;
		}

		public void Write_And_Read_USB(ref byte pdatabuf, uint databufsize, ref byte ReadBuffer, uint cbBuffer, uint Timeout)
		{
			int count = (int)Math.Min(databufsize, cbBuffer);
			MemoryMarshal.CreateSpan(ref pdatabuf, count).CopyTo(MemoryMarshal.CreateSpan(ref ReadBuffer, count));
		}

		public void Write_CMD_And_Read_Result(ushort Cmd, DataItem[] pdatabuf, uint databufsize, DataItem[] ReadBuffer, uint cbSize, out uint pcbBuffer, uint Timeout)
		{
			pcbBuffer = Math.Min(databufsize, cbSize);
			Array.Copy(pdatabuf, ReadBuffer, pcbBuffer);
		}
	}
}
