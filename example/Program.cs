/*
 * Walks a caller through the hardware component once. It attaches console handlers to the four
 * auto-align progress events, then opens the device and prints its serial number and status. It
 * registers a source and a detector and lists them, sets piezos and mono gains and reads back the
 * monos and status. It then runs an IR auto-align, prints the file that run writes, closes the
 * device and releases the component. The handlers must be attached before DoAutoAlign runs, or its
 * steps go unreported.
 */
using System;
using System.IO;
using VORTEXHARDWARELib;

// On the instrument's PC this line is `HardwareConfig hardware = new HardwareConfig();`.
HardwareConfig hardware = new HardwareConfigStandIn();
hardware.AutoAlignCourseEvent += (index, limit) => Console.WriteLine($"  course step {index} of {limit}");
hardware.AutoAlignIREvent += (index, limit) => Console.WriteLine($"  IR step {index} of {limit}");
hardware.AutoAlignOptimizeEvent += (index, limit) => Console.WriteLine($"  optimize step {index} of {limit}");
hardware.AutoAlignLaserSignalEvent += (index, limit) => Console.WriteLine($"  laser signal step {index} of {limit}");

hardware.DeviceOpen();
VERSION_NUMBERS versions = new VERSION_NUMBERS();
hardware.GetVersioNumbers(ref versions);
ENUM_STATUS enumStatus = ENUM_STATUS.eUnknown;
hardware.GetEnumeratedStatus(ref enumStatus);
// The serial number comes back as a fixed array of 16-bit characters padded with zeros, so each
// element is cast to a char and the trailing NULs are trimmed.
Console.WriteLine($"Serial {new string(Array.ConvertAll(versions.SerialNumberValue, c => (char)c)).TrimEnd('\0')}, status {enumStatus}");

HardwareItem source = new HardwareItem { HardwareLocation = WireLocation.Source1, Type = SpectrometerHardwareType.MIRSource };
HardwareItem detector = new HardwareItem { HardwareLocation = WireLocation.Detector1, Type = SpectrometerHardwareType.Detector };
hardware.AddHardwareItem(ref source);
hardware.AddHardwareItem(ref detector);
HardwareItem[] items = new HardwareItem[100];
int count = items.Length;
// count goes in as the array's capacity and comes back as the number of items copied, which is two
// here.
hardware.GetHardwareItems(items, ref count);
for (int i = 0; i < count; i++)
{
	Console.WriteLine($"Item {items[i].UniqueId}: {items[i].Type} at {items[i].HardwareLocation}");
}

hardware.SetPiezos(300, -200, 0);
hardware.SetMonoGains(8, 10, 12);
MONO_SCANS monos = new MONO_SCANS();
hardware.ReadMonos(ref monos);
INSTRUMENT_STATUS status = new INSTRUMENT_STATUS();
hardware.GetStatus(ref status);
Console.WriteLine($"Monos A {monos.MonoA:F3}, B {monos.MonoB:F3}, R {monos.MonoR:F3}");
Console.WriteLine($"Piezos {status.PiezoA}, {status.PiezoB}, {status.PiezoR}; gains {status.MonoGainA}, {status.MonoGainB}, {status.MonoGainR}; servo running {status.ServoRunning}");

Console.WriteLine("Auto-align:");
// eIR_Align runs the course, IR and optimize passes in turn, four steps each, so twelve progress
// lines print.
hardware.DoAutoAlign(ALIGNMODE.eIR_Align);
hardware.GetFileAndPath(FILE_ID.eAlignFile, out string path, out string name);
Console.WriteLine($"Align file {name}: {File.ReadAllText(Path.Combine(path, name)).Trim().Replace(Environment.NewLine, ", ")}");

hardware.DeviceClose();
((IDisposable)hardware).Dispose();
Console.WriteLine("Closed and released");
