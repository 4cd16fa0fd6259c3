/*
 * Reads the interop types by reflection and Marshal and compares them with fixed expectations. It
 * checks the IHardwareConfig methods in metadata-token order with their names and DispIds, the
 * marshalled size of three structs and one field offset, and the values of three enum members.
 */
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace VORTEXHARDWARELib.Tests
{
	// The native component depends on these: slot order and DispIds, struct layouts, enum ordinals.
	public class InteropRulesTests
	{
		[Fact]
		public void HardwareConfigMethodsKeepTheirSlotOrderAndDispIds()
		{
			// Sorting by MetadataToken gives the order the methods are declared in, which for a
			// COM interface is the order of its vtable slots.
			MethodInfo[] methods = typeof(IHardwareConfig).GetMethods().OrderBy(method => method.MetadataToken).ToArray();

			Assert.Equal(new[]
			{
				"GetHardwareItems", "AddHardwareItem", "DeleteHardwareItem", "IndexOfUniqueId", "GetNumberOfHardwareItems",
				"GetAllFlashParams", "SetAllFlashParams", "GetVersioNumbers", "DeviceOpen", "DeviceClose", "ReadMonos",
				"SetAllMonoGains", "GetMonoGain", "SetDefaultPiezos", "GetStatus", "VortexHardwareCmd", "GetFileAndPath",
				"SetPiezos", "DoAutoAlign", "SetMonoGainsEqual", "SetMonoGains", "SetSerialNumber", "SetELWN", "GetELWN",
				"GetFilterList", "GetNumberOfFilters", "GetEnumeratedStatus", "GetTimeMeterValue", "SetTimeMeterValue",
				"Write_And_Read_USB", "Write_CMD_And_Read_Result"
			}, methods.Select(method => method.Name));
			// The DispIds must run 1 to 31 in that same order, one per method.
			Assert.Equal(Enumerable.Range(1, 31), methods.Select(method => method.GetCustomAttribute<DispIdAttribute>().Value));
		}

		[Fact]
		public void StructsKeepTheNativeLayout()
		{
			Assert.Equal(96, (int)Marshal.OffsetOf<INSTRUMENT_STATUS>(nameof(INSTRUMENT_STATUS.MonoActualGainA)));
			Assert.Equal(428, Marshal.SizeOf<VERSION_NUMBERS>());
			Assert.Equal(16, Marshal.SizeOf<HardwareItem>());
			Assert.Equal(24, Marshal.SizeOf<MONO_SCANS>());
		}

		[Fact]
		public void EnumsKeepTheirOrdinals()
		{
			Assert.Equal(6, (int)TIME_METER_ID.eVHInternalMeter1);
			Assert.Equal(12, (int)SpectrometerHardwareType.SpectrometerHardwareType_Max);
			Assert.Equal(22, (int)WireLocation.Location_Max);
		}
	}
}
