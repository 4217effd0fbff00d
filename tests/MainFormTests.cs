/*
 * Tests the control-panel form against a registry store that the tests build themselves. Install
 * wipes and rebuilds the registry keys before each test, and Run shows a fresh MainForm on its own
 * thread. Run closes any box the form's start raises and passes the form to a test's steps. The
 * tests then check which controls the form shows, and Read checks what the buttons wrote back. The
 * store is shared by every test in the run, so each test depends on Install's wipe for a clean
 * start.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace XGWarCatCPanel.Tests
{
	public class MainFormTests
	{
		const string Driver = @"SYSTEM\CurrentControlSet\Services\TalvaTro\XGWarCat";
		const string Primary = @"SYSTEM\CurrentControlSet\Control\Video\{0a7e4c21-1111-4e6f-9a1b-2c3d4e5f6a70}\0000";
		const string Secondary = @"SYSTEM\CurrentControlSet\Control\Video\{0a7e4c21-2222-4e6f-9a1b-2c3d4e5f6a71}\0000";
		const string Other = @"SYSTEM\CurrentControlSet\Control\Video\{0a7e4c21-3333-4e6f-9a1b-2c3d4e5f6a72}\0000";

		// Every current setting differs from its default, so a test can tell which of them the panel shows.
		static readonly string[] Settings = {
			"AntiAlias=2", "AntiAliasSamples=6", "AntiAlias_DEF=2", "AntiAliasSamples_DEF=4",
			"ASTT=1", "ASD=1", "ASTT_DEF=0", "ASD_DEF=0",
			"Aniso=1", "AnisoDegree=16", "DirAnisoQuality=1", "Aniso_DEF=1", "AnisoDegree_DEF=8", "DirAnisoQuality_DEF=0",
			"VSyncControl=3", "VSyncControl_DEF=1", "GI=0", "GI_DEF=1",
			"EnableTripleBuffering=1", "EnableTripleBuffering_DEF=0", "PixelCenter=1", "PixelCenter_DEF=0",
			"CatalystAI=2", "CatalystAI_DEF=1" };

		/// <summary>
		/// Runs before any test touches Registry. Under Mono, the registry is kept in the directory
		/// named by MONO_REGISTRY_PATH, so each run gets an empty random temp directory.
		/// </summary>
		static MainFormTests()
		{
			// A fresh registry store for every test run, never the machine's own.
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
		}

		/// <summary>
		/// Creates the key, or opens it if it exists, and stores each "name=value" entry as a
		/// string value. An entry without '=' throws, and text after a second '=' is dropped. With
		/// no entries, it only makes sure the key exists.
		/// </summary>
		static void Set(string key, params string[] values)
		{
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key))
				foreach (string v in values) k.SetValue(v.Split('=')[0], v.Split('=')[1]);
		}

		/// <summary>
		/// Returns null for a missing value; a missing key throws instead.
		/// </summary>
		static string Read(string key, string name)
		{
			using (RegistryKey k = Registry.LocalMachine.OpenSubKey(key)) return (string)k.GetValue(name);
		}

		/// Lays the driver's key with XGWarCat (none where it is null), another adapter's key with neither
		/// a description nor a Catalyst version and, with adapters, a primary adapter key holding the
		/// settings and a secondary one. Later runs have InitialLoad "0".
		static void Install(string xgWarCat, bool adapters, bool firstRun)
		{
			// Passing false skips the exception when the tree is absent, so the first test of a
			// run works too.
			Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet", false);
			if (xgWarCat != null) Set(Driver, "XGWarCat=" + xgWarCat);
			// Set reopens the driver key, so this adds InitialLoad beside XGWarCat. Leaving it out
			// marks a first run.
			if (!firstRun) Set(Driver, "InitialLoad=0");
			Set(Other);
			if (!adapters) return;
			// The descriptive values go first and the settings follow. The secondary key gets no
			// settings, so its later reads show only what the panel wrote.
			Set(Primary, new[] { "Device Description=Display Adapter", "Catalyst_Version=8.12" }.Concat(Settings).ToArray());
			Set(Secondary, "Device Description=Display Adapter Secondary");
		}

		/// Shows a new MainForm as Main does, so that its Load runs, then takes the steps on it. It runs on
		/// a thread of its own, as the Application.Exit of a failed start ends its thread's message loops.
		/// A message box is closed, and its caption returned.
		static string Run(Action<MainForm> steps)
		{
			// Both locals are written on the worker thread and read only after Join, which orders
			// the reads after the writes.
			string caption = null;
			ExceptionDispatchInfo failure = null;
			var thread = new Thread(() =>
			{
				try
				{
					using (var form = new MainForm())
					using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
					{
						// Ticks fire only while a message loop runs, such as the modal loop of a
						// box raised during Load. Each tick closes every open form other than
						// MainForm, and the last caption seen wins.
						timer.Tick += (s, e) =>
						{
							foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).ToArray())
							{
								caption = box.Text;
								box.Close();
							}
						};
						timer.Start();
						form.Show();
						// Stopping here limits box-closing to the start, so boxes raised by the
						// steps are left alone.
						timer.Stop();
						steps(form);
					}
				}
				catch (Exception e)
				{
					// Capturing keeps the original stack trace. A Throw after Join then fails the
					// test on the test thread instead of ending the worker thread unobserved.
					failure = ExceptionDispatchInfo.Capture(e);
				}
			});
			thread.Start();
			thread.Join();
			failure?.Throw();
			return caption;
		}

		static T Find<T>(Form form, string name) where T : Control
		{
			// Searches every nested control. Single throws on zero or several matches, and the
			// cast throws on a wrong control type, so a renamed or retyped control fails the test
			// loudly.
			return (T)form.Controls.Find(name, true).Single();
		}

		static void Click(Form form, string button)
		{
			Find<Button>(form, button).PerformClick();
		}

		/// <summary>
		/// The XGWarCat value can be missing or "0", both with adapters present; with "1" and no
		/// adapter keys, a different caption is expected. In each case the form must be disposed by
		/// the time Show returns.
		/// </summary>
		[Theory]
		[InlineData(null, true, "XG WarCat Driver Not Found")]
		[InlineData("0", true, "XG WarCat Driver Not Found")]
		[InlineData("1", false, "Drive Not Found")]
		public void StartEndsWithMessageWithoutDriverOrAdapter(string xgWarCat, bool adapters, string message)
		{
			Install(xgWarCat, adapters, true);
			bool ended = false;
			Assert.Equal(message, Run(form => ended = form.IsDisposed));
			Assert.True(ended);
		}

		[Fact]
		public void FirstRunShowsDefaultsAndMarksInitialLoad()
		{
			// Defaults expected: AntiAliasSamples_DEF=4 gives "4X", AnisoDegree_DEF=8 gives "8X",
			// DirAnisoQuality_DEF=0 gives the performance radio, VSyncControl_DEF=1 gives
			// RadioVSOff, and CatalystAI_DEF=1 gives "Low".
			Install("1", true, true);
			Run(form =>
			{
				Assert.Equal("4X", Find<ComboBox>(form, "ComboAntiAlias").Text);
				Assert.False(Find<CheckBox>(form, "CheckAdaptiveAA").Checked);
				Assert.Equal("8X", Find<ComboBox>(form, "ComboAF").Text);
				Assert.True(Find<RadioButton>(form, "RadioAFPerf").Checked);
				Assert.True(Find<RadioButton>(form, "RadioVSOff").Checked);
				Assert.True(Find<CheckBox>(form, "CheckGeoInst").Checked);
				Assert.False(Find<CheckBox>(form, "CheckTriBuf").Checked);
				Assert.Equal("Low", Find<ComboBox>(form, "ComboCatalystAI").Text);
			});
			Assert.Equal("0", Read(Driver, "InitialLoad"));
		}

		[Fact]
		public void LaterRunShowsCurrentSettings()
		{
			// Current values are expected: AntiAliasSamples=6 gives "6X", VSyncControl=3 gives
			// RadioVSAlwayOn, GI=0 clears the box and CatalystAI=2 gives "High". No box may
			// appear.
			Install("1", true, false);
			string message = Run(form =>
			{
				Assert.Equal("6X", Find<ComboBox>(form, "ComboAntiAlias").Text);
				Assert.Equal("Quality", Find<ComboBox>(form, "ComboAdaptiveAA").Text);
				Assert.Equal("16X", Find<ComboBox>(form, "ComboAF").Text);
				Assert.True(Find<RadioButton>(form, "RadioAFQuality").Checked);
				Assert.True(Find<RadioButton>(form, "RadioVSAlwayOn").Checked);
				Assert.False(Find<CheckBox>(form, "CheckGeoInst").Checked);
				Assert.True(Find<CheckBox>(form, "CheckTriBuf").Checked);
				Assert.True(Find<CheckBox>(form, "CheckPixelCenter").Checked);
				Assert.Equal("High", Find<ComboBox>(form, "ComboCatalystAI").Text);
			});
			Assert.Null(message);
		}

		[Fact]
		public void ApplyWritesBothAdaptersAndStaysOpen()
		{
			Install("1", true, false);
			Run(form =>
			{
				Find<CheckBox>(form, "CheckTriBuf").Checked = false;
				Find<CheckBox>(form, "CheckAntiAlias").Checked = false;
				Click(form, "BtnApply");
				Assert.True(form.Visible);
			});
			foreach (string adapter in new[] { Primary, Secondary })
			{
				Assert.Equal("0", Read(adapter, "EnableTripleBuffering"));
				// An unchecked anti-alias option is stored as AntiAlias "1" with AntiAliasSamples
				// "0".
				Assert.Equal("1", Read(adapter, "AntiAlias"));
				Assert.Equal("0", Read(adapter, "AntiAliasSamples"));
			}
			// With the primary adapter alone, nothing is written outside its key.
			Registry.LocalMachine.DeleteSubKeyTree(Secondary);
			Run(form => Click(form, "BtnApply"));
			// Checks the root of LocalMachine, where a write with no second adapter key would
			// otherwise land.
			Assert.Null(Registry.LocalMachine.GetValue("AntiAlias"));
		}

		[Fact]
		public void OkWritesBothAdaptersAndCloses()
		{
			Install("1", true, false);
			Run(form =>
			{
				Find<CheckBox>(form, "CheckGeoInst").Checked = true;
				Click(form, "BtnOK");
				Assert.True(form.IsDisposed);
			});
			Assert.Equal("1", Read(Primary, "GI"));
			Assert.Equal("1", Read(Secondary, "GI"));
		}

		[Fact]
		public void CancelClosesWithoutWriting()
		{
			Install("1", true, false);
			Run(form =>
			{
				Find<CheckBox>(form, "CheckGeoInst").Checked = true;
				Click(form, "BtnCancel");
				Assert.True(form.IsDisposed);
			});
			// Primary GI stays at the "0" from Settings, and Secondary never had a GI value.
			Assert.Equal("0", Read(Primary, "GI"));
			Assert.Null(Read(Secondary, "GI"));
		}

		[Fact]
		public void DefaultsShowsDefaultsWithoutWriting()
		{
			Install("1", true, false);
			Run(form =>
			{
				Click(form, "BtnDefaults");
				Assert.Equal("4X", Find<ComboBox>(form, "ComboAntiAlias").Text);
				Assert.False(Find<CheckBox>(form, "CheckAdaptiveAA").Checked);
				Assert.False(Find<ComboBox>(form, "ComboAdaptiveAA").Enabled);
				Assert.Equal("8X", Find<ComboBox>(form, "ComboAF").Text);
				Assert.True(Find<RadioButton>(form, "RadioAFPerf").Checked);
				Assert.True(Find<RadioButton>(form, "RadioVSOff").Checked);
				Assert.True(Find<CheckBox>(form, "CheckGeoInst").Checked);
				Assert.False(Find<CheckBox>(form, "CheckTriBuf").Checked);
				Assert.False(Find<CheckBox>(form, "CheckPixelCenter").Checked);
				Assert.Equal("Low", Find<ComboBox>(form, "ComboCatalystAI").Text);
			});
			// The Settings values 6 and 1 survive, so Defaults changed only the controls.
			Assert.Equal("6", Read(Primary, "AntiAliasSamples"));
			Assert.Equal("1", Read(Primary, "EnableTripleBuffering"));
		}

		[Fact]
		public void CheckingAnOptionEnablesItsListAtTheFirstEntry()
		{
			Install("1", true, false);
			Run(form =>
			{
				foreach (string option in new[] { "AntiAlias", "AdaptiveAA", "AF", "CatalystAI" })
				{
					CheckBox check = Find<CheckBox>(form, "Check" + option);
					ComboBox list = Find<ComboBox>(form, "Combo" + option);
					check.Checked = false;
					Assert.False(list.Enabled);
					// Unchecking clears the selection to -1 as well as disabling the list.
					Assert.Equal(-1, list.SelectedIndex);
					check.Checked = true;
					Assert.True(list.Enabled);
					Assert.Equal(0, list.SelectedIndex);
				}
			});
		}

		[Fact]
		public void EachListReadsBackAsApplied()
		{
			string[] lists = { "ComboAntiAlias", "ComboAF", "ComboAdaptiveAA", "ComboCatalystAI" };
			string[] vsync = { "RadioVSAlwayOff", "RadioVSOff", "RadioVSOn", "RadioVSAlwayOn" };
			Install("1", true, false);
			// Each pass writes with one form and reads back with a second form, and the registry
			// carries over from pass to pass. Lists shorter than i+1 entries clamp to their last
			// index: at i=3, a three-entry list expects index 2. The AF radios alternate,
			// performance on even passes and quality on odd ones.
			for (int i = 0; i < 4; i++)
			{
				Run(form =>
				{
					foreach (string list in lists)
						Find<ComboBox>(form, list).SelectedIndex = Math.Min(i, Find<ComboBox>(form, list).Items.Count - 1);
					Find<RadioButton>(form, vsync[i]).Checked = true;
					Find<RadioButton>(form, i % 2 == 0 ? "RadioAFPerf" : "RadioAFQuality").Checked = true;
					Click(form, "BtnApply");
				});
				Run(form =>
				{
					foreach (string list in lists)
						Assert.Equal(Math.Min(i, Find<ComboBox>(form, list).Items.Count - 1), Find<ComboBox>(form, list).SelectedIndex);
					Assert.True(Find<RadioButton>(form, vsync[i]).Checked);
					Assert.True(Find<RadioButton>(form, i % 2 == 0 ? "RadioAFPerf" : "RadioAFQuality").Checked);
				});
			}
		}
	}
}
