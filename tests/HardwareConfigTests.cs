/*
 * Calls each group of HardwareConfig methods on HardwareConfigStandIn as a caller would and checks
 * what comes back. The groups are connection and identity, readings, the item inventory, piezos
 * and gains, commands, flash parameters, the laser wavenumber, filters, time meters and raw USB
 * transfers. The three helpers wrap getters that fill a ref argument, so asserts can read a value
 * directly. xUnit creates the class once per test, so each test starts from a new component.
 */
using System;
using System.IO;
using Xunit;

namespace VORTEXHARDWARELib.Tests
{
	// Each part of the component, called as a caller calls it: through HardwareConfig.
	public class HardwareConfigTests
	{
		readonly HardwareConfig hardware = new HardwareConfigStandIn();

		ENUM_STATUS EnumeratedStatus()
		{
			ENUM_STATUS status = ENUM_STATUS.eUnknown;
			hardware.GetEnumeratedStatus(ref status);
			return status;
		}

		INSTRUMENT_STATUS Status()
		{
			INSTRUMENT_STATUS status = new INSTRUMENT_STATUS();
			hardware.GetStatus(ref status);
			return status;
		}

		string SerialNumber()
		{
			VERSION_NUMBERS versions = new VERSION_NUMBERS();
			hardware.GetVersioNumbers(ref versions);
			return new string(Array.ConvertAll(versions.SerialNumberValue, c => (char)c)).TrimEnd('\0');
		}

		[Fact]
		public void ConnectAndIdentify()
		{
			hardware.DeviceOpen();
			// The servo runs from the start, so an open device reports eGreen; after DeviceClose
			// the status is eNotConnected whatever the servo does.
			Assert.Equal(ENUM_STATUS.eGreen, EnumeratedStatus());
			Assert.NotEmpty(SerialNumber());

			hardware.DeviceClose();
			Assert.Equal(ENUM_STATUS.eNotConnected, EnumeratedStatus());
		}

		[Fact]
		public void ReadTheInstrument()
		{
			hardware.DeviceOpen();
			MONO_SCANS monos = new MONO_SCANS();
			hardware.ReadMonos(ref monos);

			// Signal multiplies a positive gain factor by an exponential, so without IR inversion
			// every channel is positive; at the initial piezos (0, 0, 0) and gain 8 it is 3.0 ×
			// exp(-23225 / 80000), about 2.24.
			Assert.True(monos.MonoA > 0 && monos.MonoB > 0 && monos.MonoR > 0);
			Assert.Equal(1, Status().Pos_15Volts_OK);
		}

		[Fact]
		public void HardwareInventory()
		{
			HardwareItem source = new HardwareItem { Type = SpectrometerHardwareType.MIRSource };
			HardwareItem detector = new HardwareItem { Type = SpectrometerHardwareType.Detector };
			hardware.AddHardwareItem(ref source);
			hardware.AddHardwareItem(ref detector);
			HardwareItem[] items = new HardwareItem[100];
			int count = items.Length;
			hardware.GetHardwareItems(items, ref count);

			Assert.Equal(2, count);
			// Ids are handed out in the order items are added and written back through ref, so the
			// detector, added second, is second in the list.
			Assert.Equal(detector.UniqueId, items[1].UniqueId);
			hardware.DeleteHardwareItem(source.UniqueId);
			hardware.IndexOfUniqueId(source.UniqueId, out int removedIndex);
			hardware.IndexOfUniqueId(detector.UniqueId, out int detectorIndex);
			hardware.GetNumberOfHardwareItems(out count);
			// After the source is deleted, FindIndex gives -1 for its id, the detector moves to
			// index 0 and one item is left.
			Assert.Equal((-1, 0, 1), (removedIndex, detectorIndex, count));
		}

		[Fact]
		public void PiezosAndMonoGains()
		{
			uint gain = 0;
			hardware.SetPiezos(10, 20, 30);
			hardware.SetMonoGains(3, 6, 12);
			Assert.Equal((10, 20, 30, 12u), (Status().PiezoA, Status().PiezoB, Status().PiezoR, Status().MonoGainR));

			hardware.SetDefaultPiezos();
			// The flash piezos are still all zero, so SetDefaultPiezos zeroes the piezos;
			// SetMonoGainsEqual sets every gain to (3 + 6 + 12) / 3 = 7, and GetMonoGain reads
			// channel A.
			hardware.SetMonoGainsEqual();
			hardware.GetMonoGain(ref gain);
			Assert.Equal((0, 7u), (Status().PiezoA, gain));
			hardware.SetAllMonoGains(4);
			Assert.Equal(4u, Status().MonoGainB);
		}

		[Fact]
		public void InstrumentCommands()
		{
			hardware.DeviceOpen();
			hardware.SetPiezos(10, 20, 30);
			hardware.VortexHardwareCmd(VORTEXHARDWARECMDS.eCopyPiezoValuesToInitParams);
			// Copying to init params makes the flash piezos (10, 20, 30); disabling the servo with
			// the device open turns the status eRed.
			hardware.VortexHardwareCmd(VORTEXHARDWARECMDS.eDisableServo);

			Assert.Equal(30, Status().FlashPiezoR);
			Assert.Equal(ENUM_STATUS.eRed, EnumeratedStatus());
		}

		[Fact]
		public void FlashParametersAndSerialNumber()
		{
			string file = Path.GetTempFileName();
			hardware.SetSerialNumber("SN-1234");
			hardware.GetAllFlashParams(file);
			hardware.SetSerialNumber("SN-5678");

			// The file written earlier holds SerialNumber=SN-1234, so reading it back replaces the
			// later SN-5678.
			hardware.SetAllFlashParams(file);
			File.Delete(file);
			Assert.Equal("SN-1234", SerialNumber());
		}

		[Fact]
		public void LaserWavenumberAndStorageTime()
		{
			float elwn = 0;
			int storageTime = 0;
			hardware.SetELWN(15798.5f, 12);
			hardware.GetELWN(ref elwn, ref storageTime);

			Assert.Equal((15798.5f, 12), (elwn, storageTime));
		}

		[Fact]
		public void Filters()
		{
			Filter[] filters = new Filter[100];
			uint count = (uint)filters.Length;
			// count goes in as the array's capacity, 100, and comes back cut to the catalogue's
			// length, three for rapid scan; the preferred filter is index 0.
			hardware.GetFilterList("5", "1", SCANNING_MODE.eRapidScanMode, ref count, out uint preferred, filters);

			Assert.Equal(hardware.GetNumberOfFilters("5", "1", SCANNING_MODE.eRapidScanMode), count);
			Assert.NotNull(filters[preferred].FilterDescription);
			Assert.Equal(0u, hardware.GetNumberOfFilters("5", "1", SCANNING_MODE.eInvalidScanMode));
		}

		[Fact]
		public void TimeMeters()
		{
			hardware.SetTimeMeterValue(TIME_METER_ID.eVHInternalMeter1, 500);

			Assert.Equal(500u, hardware.GetTimeMeterValue(TIME_METER_ID.eVHInternalMeter1));
			Assert.Equal(0u, hardware.GetTimeMeterValue(TIME_METER_ID.eVHInternalMeter5));
		}

		[Fact]
		public void RawUsb()
		{
			byte[] written = { 1, 2, 3 };
			byte[] read = new byte[2];
			// Each call echoes its input cut to the smaller of the two sizes: min(3, 2) = 2 bytes
			// and min(1, 10) = 1 item.
			hardware.Write_And_Read_USB(ref written[0], (uint)written.Length, ref read[0], (uint)read.Length, 100);
			DataItem[] readItems = new DataItem[10];
			hardware.Write_CMD_And_Read_Result(7, new[] { new DataItem { Data = 9 } }, 1, readItems, (uint)readItems.Length, out uint filled, 100);

			Assert.Equal(new byte[] { 1, 2 }, read);
			Assert.Equal((1u, (byte)9), (filled, readItems[0].Data));
		}
	}
}
