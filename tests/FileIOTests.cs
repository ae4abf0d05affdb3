/*
 * Exercises the program's file handling: test-pattern XML written to a temporary file is loaded
 * with TestsType.DeserializeFromFile, changed, written back with Category2.SaveAs and loaded again
 * to compare. Window bounds go through ApplicationWindowSize into the application's per-user
 * registry key and are read into fresh forms. SaveDataType and ApplicationSettingsType are saved,
 * and their shared Current is then rebuilt, by rerunning the static initializer or by setting
 * Current to null, so the values come back only from what was stored. The registry and settings
 * tests put back what they changed.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileIO;
using Xunit;

namespace Tests
{
	/// <summary>The program's files through 002_FileIO: the test patterns, the saved state and the instrument settings.</summary>
	public class FileIOTests
	{
		[Fact]
		public void TestPatternFileLoadsAndAUserCategorySavesBack()
		{
			var path = Path.GetTempFileName();
			// Category2 declares its own xmlns, which differs from the root's, and the load below
			// must still reach it; the test expects PhaseMode 3P to come back as IsThreePhase.
			File.WriteAllText(path, @"<Tests xmlns=""http://schemas.vendor.example/sd012pcrle"">
 <Standard Id=""1"" Name=""STD""><Revision Id=""1"" Name=""A""><Category1 Id=""1"" Name=""C1"">
  <Category2 xmlns=""http://schemas.dorvatix.co.jp/sd012pcrle"" Id=""1"" Name=""C2"" PhaseMode=""3P"">
   <Test TestNumber=""1"" TestName=""T1"" OutputMode=""AC"" OutputRange=""0"" StepDataCount=""2"">
    <StepData AcVoltageU=""100"" Frequency=""400"" Time=""1""/><StepData AcVoltageU=""115"" Frequency=""400"" Time=""2""/></Test></Category2>
 </Category1></Revision></Standard></Tests>");
			var category = TestsType.DeserializeFromFile(path).Standard[0].Revision[0].Category1[0].Category2[0];
			Assert.True(category.IsThreePhase);
			// The second StepData has Number 1, so the loaded steps are numbered from zero in
			// document order.
			Assert.Equal(1, category.Test[0].StepData[1].Number);

			// Only the second step's frequency changes (400 to 50), so the reload must bring back
			// its voltage 115 and time 2 unchanged beside the new value.
			category.Test[0].StepData[1].Frequency = 50m;
			category.IsUser = true;
			category.SaveAs(path);
			var step = TestsType.DeserializeFromFile(path).Standard[0].Revision[0].Category1[0].Category2[0].Test[0].StepData[1];
			Assert.Equal(new[] { 115m, 50m, 2m }, new[] { step.AcVoltageU, step.Frequency, step.Time });
			File.Delete(path);
		}

		[Fact]
		public void AUserCategorySavesBesideAGroupLoadedWithoutTests()
		{
			var path = Path.GetTempFileName();
			// The second Category2 has no Test elements at all.
			File.WriteAllText(path, @"<Tests xmlns=""http://schemas.vendor.example/sd012pcrle"">
 <Standard Id=""1"" Name=""STD""><Revision Id=""1"" Name=""A""><Category1 Id=""1"" Name=""C1"">
  <Category2 xmlns=""http://schemas.dorvatix.co.jp/sd012pcrle"" Id=""1"" Name=""C2"" PhaseMode=""1P"">
   <Test TestNumber=""1"" TestName=""T1"" OutputMode=""AC"" OutputRange=""0"" StepDataCount=""1""><StepData AcVoltageU=""100"" Frequency=""50"" Time=""1""/></Test></Category2>
  <Category2 xmlns=""http://schemas.dorvatix.co.jp/sd012pcrle"" Id=""2"" Name=""Empty"" PhaseMode=""1P""/>
 </Category1></Revision></Standard></Tests>");
			var category = TestsType.DeserializeFromFile(path).Standard[0].Revision[0].Category1[0].Category2[0];
			category.IsUser = true;
			category.SaveAs(path);
			// Single requires exactly one Category2 in the file written by SaveAs, and it must be
			// the edited category with its test T1.
			Assert.Equal("T1", TestsType.DeserializeFromFile(path).Standard[0].Revision[0].Category1[0].Category2.Single().Test[0].TestName);
			File.Delete(path);
		}

		[Fact]
		public void MainAndStepListWindowsEachRestoreTheirOwnPlace()
		{
			// Every value under this per-user key is recorded first, so the finally block can
			// restore the key as it was.
			var registry = Application.UserAppDataRegistry;
			var before = registry.GetValueNames().ToDictionary(name => name, name => registry.GetValue(name));
			try
			{
				Ui.Run(() =>
				{
					using (var main = new Form { Location = new Point(10, 20), Size = new Size(640, 480) })
					using (var stepList = new Form { Location = new Point(300, 200), Size = new Size(500, 400) })
					using (var mainAgain = new Form())
					using (var stepListAgain = new Form())
					{
						// Main window and step list are saved and loaded with separate calls; the
						// single assert fails if either call overwrote the other's bounds.
						new ApplicationWindowSize(main).SaveWinPos();
						new ApplicationWindowSize(stepList).SaveWinPosStepList();
						new ApplicationWindowSize(mainAgain).LoadWinPos();
						new ApplicationWindowSize(stepListAgain).LoadWinPosStepList();
						Assert.Equal(new[] { main.Bounds, stepList.Bounds }, new[] { mainAgain.Bounds, stepListAgain.Bounds });
					}
				});
			}
			finally
			{
				// Values added by the test are removed, and the recorded ones are written back.
				foreach (var name in registry.GetValueNames())
					registry.DeleteValue(name);
				foreach (var value in before)
					registry.SetValue(value.Key, value.Value);
			}
		}

		[Fact]
		public void SavedStateIsWrittenToIsolatedStorageAndReadAtTheNextStart()
		{
			var state = SaveDataType.Current;
			state.ResourceSettings.Name = "USB0::SAVED::INSTR";
			state.MainSettings.Category2.Id = 7;
			SaveDataType.Save();

			// Rerunning the static constructor rebuilds Current as at start-up; the test expects
			// it to find the saved file and report IsLoaded.
			typeof(SaveDataType).TypeInitializer.Invoke(null, null); // a fresh start of the program
			Assert.Equal(new object[] { true, "USB0::SAVED::INSTR", 7 }, new object[] { SaveDataType.Current.IsLoaded,
				SaveDataType.Current.ResourceSettings.Name, SaveDataType.Current.MainSettings.Category2.Id });
			typeof(SaveDataType).TypeInitializer.Invoke(null, null);
			Assert.False(SaveDataType.Current.IsLoaded); // the file was deleted once read: defaults again
		}

		[Fact]
		public void InstrumentSettingsAreSavedToCurrentSettingsAndLoadedBack()
		{
			// The clone holds the settings as they were, for writing back at the end.
			var before = ApplicationSettingsType.Current.Clone();
			ApplicationSettingsType.Current.Settings.Frequency = 123.4m;
			ApplicationSettingsType.Current.LimitAndProtectionSettings.Protections.OVP = 222.2m;
			ApplicationSettingsType.SaveCurrent();

			ApplicationSettingsType.Current = null; // the next use reads CurrentSettings.xml
			Assert.Equal(123.4m, ApplicationSettingsType.Current.Settings.Frequency);
			Assert.Equal(222.2m, ApplicationSettingsType.Current.LimitAndProtectionSettings.Protections.OVP);
			// Saving again leaves the settings file with the values it had before the test.
			ApplicationSettingsType.Current = before;
			ApplicationSettingsType.SaveCurrent();
		}
	}
}
