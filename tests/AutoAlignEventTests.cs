/*
 * Checks how auto-align progress reaches subscribers. Handlers added through HardwareConfig's
 * events go to the library's event provider, which advises a sink on HardwareConfigStandIn's
 * connection point, and DoAutoAlign calls the chosen mode's events on each advised sink. xUnit
 * makes a fresh instance, and so a fresh component, for every test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace VORTEXHARDWARELib.Tests
{
	// Subscriptions go through HardwareConfig's events, so the library's provider and sink helper run.
	public class AutoAlignEventTests
	{
		readonly HardwareConfig hardware = new HardwareConfigStandIn();

		[Fact]
		public void EachIRStepReachesTheIRHandlerAndNoneTheLaserSignalHandler()
		{
			List<string> irSteps = new List<string>();
			List<string> laserSteps = new List<string>();
			hardware.AutoAlignIREvent += (index, limit) => irSteps.Add(index + "/" + limit);
			hardware.AutoAlignLaserSignalEvent += (index, limit) => laserSteps.Add(index + "/" + limit);

			hardware.DoAutoAlign(ALIGNMODE.eIR_Align);

			// eIR_Align runs the course, IR and optimize passes, but only the IR pass reaches this
			// handler, once for each of the four steps.
			Assert.Equal(new[] { "1/4", "2/4", "3/4", "4/4" }, irSteps);
			Assert.Empty(laserSteps);
			hardware.GetFileAndPath(FILE_ID.eAlignFile, out string path, out string name);
			Assert.True(File.Exists(Path.Combine(path, name)));
		}

		[Fact]
		public void RemovingOneHandlerSilencesOnlyThatOneAndRemovingAnUnknownOneChangesNothing()
		{
			int keptCalls = 0;
			int removedCalls = 0;
			IAutoAlignEvents_AutoAlignIREventEventHandler kept = (index, limit) => keptCalls++;
			IAutoAlignEvents_AutoAlignIREventEventHandler removed = (index, limit) => removedCalls++;
			hardware.AutoAlignIREvent += kept;
			hardware.AutoAlignIREvent += removed;

			hardware.AutoAlignIREvent -= removed;
			// A new lambda equals no added delegate, so this removal finds nothing and leaves the
			// kept handler in place.
			hardware.AutoAlignIREvent -= (index, limit) => { };
			// eOuickIR_Align runs only the IR pass, so the kept handler counts its four steps.
			hardware.DoAutoAlign(ALIGNMODE.eOuickIR_Align);

			Assert.Equal(4, keptCalls);
			Assert.Equal(0, removedCalls);
		}

		[Fact]
		public void ReleasingTheComponentUnadvisesEverySink()
		{
			int calls = 0;
			hardware.AutoAlignIREvent += (index, limit) => calls++;
			hardware.AutoAlignCourseEvent += (index, limit) => calls++;

			((IDisposable)hardware).Dispose();
			hardware.DoAutoAlign(ALIGNMODE.eIR_Align);

			// Dispose disposes the event provider, and the test expects that to unadvise both
			// sinks, so neither counter moves.
			Assert.Equal(0, calls);
		}
	}
}
