/*
 * Exercises the VISA interface class and PcrControl directly on the simulated instruments, without
 * the main window. Sessions are opened by resource names from FindRsrc. The tests drive the
 * instruments through identification, wiring, output switching, error reporting, a stored program,
 * wave upload and lock release on failed writes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using PCR;
using Xunit;

namespace Tests
{
	/// <summary>Interface and PcrControl against the VISA stand-in's simulated instruments.</summary>
	public class PcrTests
	{
		static PcrControl OpenSinglePhase()
		{
			var visa = new PCR.Interface.Interface();
			visa.KIVisa_Initialise();
			// Opens each found resource in turn and stops at the first whose wiring reads 0. If
			// none does, the last one opened stays open.
			foreach (var name in visa.FindRsrc())
			{
				visa.VisaOpen(name);
				if (visa.GetWirMethod() == 0)
				{
					break;
				}
			}
			return new PcrControl(visa);
		}

		[Fact]
		public void OpensIdentifiesReadsTheWiringAndSwitchesTheOutput()
		{
			var visa = new PCR.Interface.Interface();
			visa.KIVisa_Initialise();
			var pcr = new PcrControl(visa);
			var wirings = new List<int>();
			foreach (var name in visa.FindRsrc())
			{
				visa.CurrentResource = new ResourceInformation(name);
				Assert.Equal(0, visa.VisaOpen());
				string idn;
				Assert.True(pcr.IsIDN2(out idn));
				// The model is the second comma-separated field of the identity reply.
				var model = idn.Split(',')[1];
				Assert.True(model.Contains("PCR") && model.Contains("LE"), idn);
				wirings.Add(visa.GetWirMethod());
			}
			// Exactly two resources were found, one with each wiring value.
			Assert.Equal(new[] { 0, 1 }, wirings.OrderBy(w => w));

			// Output switching acts on the last resource opened in the loop.
			Assert.Equal(0, pcr.OutputOn());
			Assert.Equal(0, visa.VisaOpen()); // reopening closes the session first; the output stays on
			Assert.True(pcr.IsOutputOn);
			pcr.OutputOff();
			Assert.False(pcr.IsOutputOn);
			visa.VisaClose();
		}

		[Fact]
		public void ASettingRaisesTheErrorInTheQueueAndIsReadBack()
		{
			var pcr = OpenSinglePhase();
			// An invalid frequency sent without waiting leaves an error queued on the instrument.
			// The next setting raises that error, after which the same setting succeeds and reads
			// back as 60.00.
			pcr.BaseInterface.VisaWriteAsync("FREQ fifty");
			var error = Assert.Throws<SystemErrorException>(() => pcr.SetFrequency(60.00m));
			Assert.StartsWith("-104,", error.ErrorMessage);

			pcr.SetFrequency(60.00m);
			string frequency = null;
			pcr.IsFreqDir(ref frequency);
			Assert.Equal("60.00", frequency);
		}

		[Fact]
		public void AProgramRunsItsStepsToStop()
		{
			var pcr = OpenSinglePhase();
			pcr.ClearStepData();
			pcr.SetProgEdit(0, false, 50m, false, 100m, false, 0m, 0.3m, 0, false, false, false, true);
			pcr.SetProgEdit(1, false, 50m, false, 100m, false, 0m, 0.3m, 0, false, false, false, false);
			pcr.SetProgEditJump(0, false, 0, 1);
			pcr.SetProgStepStar(0);
			pcr.SetProgStepEnd(1);
			pcr.SetProgLoop(1);
			pcr.StepProgRun();
			Assert.Equal(0, pcr.RaiseSystemErrorIfExists());
			Assert.StartsWith("RUN,", pcr.QueryProgExec());
			Assert.Equal("100", pcr.QueryFetcVoltAc()); // step 0 switches the output on

			var exec = pcr.QueryProgExec();
			// Polls every 50 ms, at most 40 times (about two seconds), until the execution state
			// reads STOP.
			for (int i = 0; i < 40 && !exec.StartsWith("STOP"); i++, exec = pcr.QueryProgExec())
			{
				Thread.Sleep(50);
			}
			// Only fields 0 and 3 of the final execution reply are compared.
			Assert.Equal(new[] { "STOP", "1" }, exec.Split(',').Where((t, i) => i == 0 || i == 3));
			Assert.False(pcr.IsOutputOn); // step 1 switched it off
		}

		[Fact]
		public void AWaveGoesToItsBankWithTheDigitsOfItsLength()
		{
			var pcr = SettingTests.Connect("1P2W");
			var commands = SettingTests.Record(pcr.BaseInterface);
			pcr.BaseInterface.VisaOpen();
			pcr.SetWaveEditUserData(3, Enumerable.Repeat(0, 500));
			// Both waves hold only zero values, so trimming NUL characters from the recorded
			// commands leaves just each command and its length header.
			Assert.True(pcr.SetWaveEditUserData(0, 4, true, new int[0]));
			// 500 points are 1000 bytes, four digits; an empty wave is 0 bytes, one digit.
			Assert.Equal(new[] { "WAVE0:GEN:USER:DATA 3,#41000", "WAVE0:GEN:USER:DATA 4,#10" },
				commands.Where(c => c.StartsWith("WAVE")).Select(c => c.TrimEnd('\0')));
		}

		[Fact]
		public void AWriteOrReadThatFailsReleasesTheVisaLock()
		{
			var visa = SettingTests.Connect("1P2W").BaseInterface;
			var calls = SettingTests.Record(visa);
			visa.VisaOpen();
			string reply;
			// A command has no reply, so its read times out.
			Assert.Equal(-1, visa.VisaWriteSync("OUTP 0", out reply));
			Assert.Equal(-1, visa.VisaWriteSyncfarst("OUTP 0", out reply));
			// The link is lost: the session fails each write.
			((Ivi.Visa.Interop.IMessage)typeof(PCR.Interface.Interface).GetField("m_msg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(visa)).Close();
			Assert.Equal(-1, visa.VisaWriteAsync("OUTP 0"));
			Assert.Throws<COMException>(() => visa.VisaWriteAsync(new byte[2]));
			// Lock and unlock calls balance across the open and all the failing calls, so no
			// failure path keeps the lock.
			Assert.Equal(calls.Count(c => c == "LockRsrc"), calls.Count(c => c == "UnlockRsrc"));
		}
	}
}
