/*
 * Edits graphics driver options that are stored as string registry values under
 * HKEY_LOCAL_MACHINE, through a single Windows Forms window. On load the form checks a marker
 * value under WarCatDriverPath. InitVideoKeys then finds the primary adapter key (VideoClass0) and
 * any secondary one (VideoClass1), and every later read and write depends on those paths. On a
 * first run the form shows the "_DEF" defaults and clears the InitialLoad flag; otherwise it maps
 * the saved values from the primary key onto the checkboxes, combo boxes and radio buttons. Apply
 * and OK turn the controls back into strings and write them through ChangeSetting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace XGWarCatCPanel
{
	public class MainForm : Form
	{
		private Button BtnDefaults;
		private CheckBox CheckGeoInst;
		private CheckBox CheckPixelCenter;
		private CheckBox CheckTriBuf;
		private ComboBox ComboCatalystAI;
		private CheckBox CheckCatalystAI;
		private ComboBox ComboAF;
		private CheckBox CheckAF;
		private ComboBox ComboAdaptiveAA;
		private RadioButton RadioVSAlwayOn;
		private RadioButton RadioVSOn;
		private RadioButton RadioVSOff;
		private RadioButton RadioVSAlwayOff;
		private RadioButton RadioAFQuality;
		private RadioButton RadioAFPerf;
		private CheckBox CheckAntiAlias;
		private ComboBox ComboAntiAlias;
		private CheckBox CheckAdaptiveAA;
		private FlowLayoutPanel flowLayoutPanel1;
		private Button BtnOK;
		private Button BtnCancel;
		private Button BtnApply;
		private GroupBox groupBox4;
		private GroupBox groupBox3;
		private GroupBox groupBox2;
		private GroupBox groupBox1;

		/// <summary>
		/// Registry paths relative to HKEY_LOCAL_MACHINE, set by InitVideoKeys; an empty string
		/// means no adapter of that kind was found.
		/// </summary>
		private string VideoClass0 = "";
		private string VideoClass1 = "";
		/// <summary>
		/// Service key holding the "XGWarCat" marker read by IsWarCatDriver and the "InitialLoad"
		/// flag read by InitialLoad and reset by MainFormLoad.
		/// </summary>
		private string WarCatDriverPath = @"SYSTEM\CurrentControlSet\Services\TalvaTro\XGWarCat";

		private System.ComponentModel.IContainer components = null;


		public MainForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		#region Misc stuff
		void BtnCancelClick(object sender, EventArgs e)
		{
			this.Close();
		}

		void BtnApplyClick(object sender, EventArgs e)
		{
			ApplySettings();
		}

		/// <summary>
		/// OK applies the settings and then closes the form. Apply (BtnApplyClick) saves without
		/// closing.
		/// </summary>
		void BtnOKClick(object sender, EventArgs e)
		{
			ApplySettings();
			this.Close();
		}

		/// <summary>
		/// Looks only at the "0000" child of each subkey of Control\Video. The paths are
		/// overwritten as the loop runs, so with several matching adapters the last one enumerated
		/// wins. Application.Exit returns to its caller, which is why MainFormLoad checks
		/// VideoClass0 afterwards.
		/// </summary>
		void InitVideoKeys()
		{
			RegistryKey ClassKeys = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Video", false);
			bool found = false;
			if (ClassKeys != null)
			{
				foreach (string item in ClassKeys.GetSubKeyNames())
				{
					RegistryKey rootkey = ClassKeys.OpenSubKey(item + @"\0000", false);
					if (rootkey != null)
					{
						// An adapter whose description ends in "Secondary" fills VideoClass1 but
						// never sets found. Only a primary adapter with a Catalyst_Version value
						// passes the check; a missing value reads as empty.
						if (((string)rootkey.GetValue("Device Description", "")).EndsWith("Secondary"))
						{ //Secondary drive
							VideoClass1 = @"SYSTEM\CurrentControlSet\Control\Video\" + item + @"\0000";
						}
						else
						{
							if ((string)rootkey.GetValue("Catalyst_Version", "") != "")
							{
								VideoClass0 = @"SYSTEM\CurrentControlSet\Control\Video\" + item + @"\0000";
								found = true;
							}
						}
						rootkey.Close();
					}
				}
				ClassKeys.Close();
			}
			if (!found)
			{
				MessageBox.Show("Could not verify videocard driver", "Drive Not Found", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				Application.Exit();
			}
		}

		/// <summary>
		/// True only when the value is the string "1"; a missing value comes back as null and
		/// compares unequal.
		/// </summary>
		bool IsWarCatDriver()
		{
			RegistryKey WarDrvKey = Registry.LocalMachine.OpenSubKey(WarCatDriverPath, false);
			if (WarDrvKey != null)
			{
				bool driver = (string)WarDrvKey.GetValue("XGWarCat") == "1";
				WarDrvKey.Close();
				return driver;
			}
			return false;
		}

		/// <summary>
		/// A missing key gives false, but a missing InitialLoad value gives null, which is not "0".
		/// So a marker key without the flag counts as a first run.
		/// </summary>
		bool InitialLoad()
		{
			RegistryKey WarDrvKey = Registry.LocalMachine.OpenSubKey(WarCatDriverPath, false);
			if (WarDrvKey != null)
			{
				bool initial = (string)WarDrvKey.GetValue("InitialLoad") != "0";
				WarDrvKey.Close();
				return initial;
			}
			return false;
		}
		
		/// <summary>
		/// Stores the value as a registry string in an existing key opened for writing; when
		/// OpenSubKey returns null the write is skipped without notice.
		/// </summary>
		void SetRegStr(RegistryKey root, string path, string sub, string val)
		{
			RegistryKey key = root.OpenSubKey(path, true);
			if (key != null)
			{
				key.SetValue(sub, val);
				key.Close();
			}
		}

		/// <summary>
		/// Returns "" when the key is missing but null when only the value is missing, since
		/// GetValue without a default gives null. Callers compare with ==, so null matches no
		/// literal and falls through to their fallback branches.
		/// </summary>
		string ReadRegStr(RegistryKey root, string path, string sub)
		{
			RegistryKey key = root.OpenSubKey(path, false);
			string val = "";
			if (key != null)
			{
				val = (string)key.GetValue(sub);
				key.Close();
			}
			return val;
		}
		#endregion

		void ChangeSetting(string sub, string val)
		{
			// Every setting goes to the primary and, where there is one, the secondary adapter key,
			// but loading reads only VideoClass0.
			SetRegStr(Registry.LocalMachine, VideoClass0, sub, val);
			if (VideoClass1 != "") SetRegStr(Registry.LocalMachine, VideoClass1, sub, val);
		}

		/// <summary>
		/// Writes every option on each call, changed or not, mapping control state to the strings
		/// the load code reads back. Example: anti-aliasing checked with 4X (index 1) writes
		/// AntiAlias=2 and AntiAliasSamples=4; unchecked writes 1 and 0.
		/// </summary>
		void ApplySettings()
		{
			if (CheckAntiAlias.Checked)
			{
				ChangeSetting("AntiAlias", "2");
				switch (this.ComboAntiAlias.SelectedIndex)
				{
					// Also catches SelectedIndex -1, so an empty combo saves as 2X.
					case 0:
					default:
						ChangeSetting("AntiAliasSamples", "2");
						break;
					case 1:
						ChangeSetting("AntiAliasSamples", "4");
						break;
					case 2:
						ChangeSetting("AntiAliasSamples", "6");
						break;
				}
			}
			else
			{
				ChangeSetting("AntiAlias", "1");
				ChangeSetting("AntiAliasSamples", "0");
			}

			if (CheckAdaptiveAA.Checked)
			{
				ChangeSetting("ASTT", "1");
				// Performance (index 0) saves ASD=2 and Quality saves 1. On reading, "2" reaches
				// the final else and maps back to index 0, so both choices round-trip.
				if (ComboAdaptiveAA.SelectedIndex == 0) ChangeSetting("ASD", "2");
				else ChangeSetting("ASD", "1");
			}
			else
			{
				ChangeSetting("ASTT", "0");
				ChangeSetting("ASD", "0");
			}

			if (CheckAF.Checked)
			{
				ChangeSetting("Aniso", "1");
				switch (this.ComboAF.SelectedIndex)
				{
					case 0:
					default:
						ChangeSetting("AnisoDegree", "2");
						break;
					case 1:
						ChangeSetting("AnisoDegree", "4");
						break;
					case 2:
						ChangeSetting("AnisoDegree", "8");
						break;
					case 3:
						ChangeSetting("AnisoDegree", "16");
						break;
				}
				// DirAnisoQuality is written only while filtering is on; turning filtering off
				// leaves the stored value untouched.
				if (RadioAFPerf.Checked) ChangeSetting("DirAnisoQuality", "0");
				else ChangeSetting("DirAnisoQuality", "1");
			}
			else
			{
				ChangeSetting("Aniso", "0");
				ChangeSetting("AnisoDegree", "0");
			}

			// Always On is the fallthrough, so with no radio checked the value written is 3.
			if (RadioVSAlwayOff.Checked) ChangeSetting("VSyncControl", "0");
			else if (RadioVSOff.Checked) ChangeSetting("VSyncControl", "1");
			else if (RadioVSOn.Checked) ChangeSetting("VSyncControl", "2");
			else ChangeSetting("VSyncControl", "3");

			if (CheckGeoInst.Checked) ChangeSetting("GI", "1");
			else ChangeSetting("GI", "0");

			if (CheckTriBuf.Checked) ChangeSetting("EnableTripleBuffering", "1");
			else ChangeSetting("EnableTripleBuffering", "0");
			
			if (CheckPixelCenter.Checked) ChangeSetting("PixelCenter", "1");
			else ChangeSetting("PixelCenter", "0");
			
			// Low saves 1, High saves 2 and unchecked saves 0, matching the reads in MainFormLoad
			// and LoadDefaults.
			if (CheckCatalystAI.Checked)
			{
				if (ComboCatalystAI.SelectedIndex == 0) ChangeSetting("CatalystAI", "1");
				else ChangeSetting("CatalystAI", "2");
			}
			else
			{
				ChangeSetting("CatalystAI", "0");
			}
		}

		/// <summary>
		/// Enabling resets the combo to index 0 and disabling clears it to -1. Load code must
		/// therefore set the checkbox before picking an index, or the index is overwritten. The
		/// event fires only when Checked actually changes value.
		/// </summary>
		void CheckAntiAliasCheckedChanged(object sender, EventArgs e)
		{
			ComboAntiAlias.Enabled = CheckAntiAlias.Checked;
			if (ComboAntiAlias.Enabled) ComboAntiAlias.SelectedIndex = 0;
			else ComboAntiAlias.SelectedIndex = -1;
		}

		void CheckAdaptiveAACheckedChanged(object sender, EventArgs e)
		{
			ComboAdaptiveAA.Enabled = CheckAdaptiveAA.Checked;
			if (ComboAdaptiveAA.Enabled) ComboAdaptiveAA.SelectedIndex = 0;
			else ComboAdaptiveAA.SelectedIndex = -1;
		}

		void CheckAFCheckedChanged(object sender, EventArgs e)
		{
			ComboAF.Enabled = CheckAF.Checked;
			if (ComboAF.Enabled) ComboAF.SelectedIndex = 0;
			else ComboAF.SelectedIndex = -1;
		}

		void CheckCatalystAICheckedChanged(object sender, EventArgs e)
		{
			ComboCatalystAI.Enabled = CheckCatalystAI.Checked;
			if (ComboCatalystAI.Enabled) ComboCatalystAI.SelectedIndex = 0;
			else ComboCatalystAI.SelectedIndex = -1;
		}

		/// <summary>
		/// Controls start in their InitializeComponent state (unchecked, AF Quality, VSync Always
		/// Off), so this only needs to change the settings it finds enabled in VideoClass0.
		/// </summary>
		void MainFormLoad(object sender, EventArgs e)
		{
			string keyval;

			if (!IsWarCatDriver())
			{
				MessageBox.Show("The XG WarCat CPanel is for use only with XG WarCat drivers", "XG WarCat Driver Not Found", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				// Closing inside Load and calling Application.Exit ends the run; the return skips
				// the remaining setup.
				this.Close();
				Application.Exit();
				return;
			}

			InitVideoKeys();
			// Covers the case where InitVideoKeys found no primary adapter and called
			// Application.Exit, which returns here.
			if (VideoClass0 == "") return;

			//populate current settings
			//check for initial install
			if (InitialLoad())
			{
				// The flag is cleared right away, so the next launch reads saved values even if
				// this session ends with Cancel and the defaults are never written.
				LoadDefaults();
				SetRegStr(Registry.LocalMachine, WarCatDriverPath, "InitialLoad", "0");
				return;
			}

			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "AntiAlias");
			if (keyval == "2")
			{ //AA enabled?
				CheckAntiAlias.Checked = true;
				keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "AntiAliasSamples");
				// Checking the box already set index 0 through the handler, so a missing value
				// (null) or an unlisted sample count keeps 2X.
				if (keyval == "" || keyval == "2")
				{ //2X;
					ComboAntiAlias.SelectedIndex = 0;
				}
				else if (keyval == "4")
				{
					ComboAntiAlias.SelectedIndex = 1;
				}
				else if (keyval == "6")
				{
					ComboAntiAlias.SelectedIndex = 2;
				}
			}

			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "ASTT");
			if (keyval == "1")
			{ //AdaptAA enabled?
				CheckAdaptiveAA.Checked = true;
				keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "ASD");
				if (keyval == "" || keyval == "0")
				{ //Perf;
					ComboAdaptiveAA.SelectedIndex = 0;
				}
				else if (keyval == "1")
				{ //Qual
					ComboAdaptiveAA.SelectedIndex = 1;
				}
				else
				{
					ComboAdaptiveAA.SelectedIndex = 0;
				}
			}

			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "Aniso");
			if (keyval == "1")
			{ //AF enabled?
				CheckAF.Checked = true;
				keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "AnisoDegree");
				if (keyval == "" || keyval == "2")
				{ //2X;
					ComboAF.SelectedIndex = 0;
				}
				else if (keyval == "4")
				{
					ComboAF.SelectedIndex = 1;
				}
				else if (keyval == "8")
				{
					ComboAF.SelectedIndex = 2;
				}
				else if (keyval == "16")
				{
					ComboAF.SelectedIndex = 3;
				}
				else
				{
					ComboAF.SelectedIndex = 0;
				}

				// Any value other than "0", including a missing one, selects Quality.
				keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "DirAnisoQuality");
				if (keyval == "0") RadioAFPerf.Checked = true;
				else RadioAFQuality.Checked = true;
			}

			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "VSyncControl");
			// A missing (null) or unlisted value checks no radio here, leaving Always Off from the
			// initial state.
			if (keyval == "" || keyval == "0") RadioVSAlwayOff.Checked = true;
			else if (keyval == "1") RadioVSOff.Checked = true;
			else if (keyval == "2") RadioVSOn.Checked = true;
			else if (keyval == "3") RadioVSAlwayOn.Checked = true;

			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "GI");
			if (keyval == "1") CheckGeoInst.Checked = true;

			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "EnableTripleBuffering");
			if (keyval == "1") CheckTriBuf.Checked = true;

			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "PixelCenter");
			if (keyval == "1") CheckPixelCenter.Checked = true;
			
			
			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "CatalystAI");
			// A missing value is null, which passes both tests, so Catalyst AI is checked with
			// High (index 1).
			if (keyval != "0" && keyval != "")
			{
				CheckCatalystAI.Checked = true;
				if (keyval == "1") ComboCatalystAI.SelectedIndex = 0;
				else ComboCatalystAI.SelectedIndex = 1;
			}
		}

		/// <summary>
		/// Reads the "_DEF" values from the primary adapter key into the controls only. It sets
		/// each option to its default state, checked or not, and nothing is saved until Apply or OK.
		/// </summary>
		void LoadDefaults()
		{
			string keyval;
			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "AntiAlias_DEF");
			// Assigned outright rather than only set to true, so defaults also uncheck options the
			// user had turned on.
			CheckAntiAlias.Checked = (keyval == "2");
			if (CheckAntiAlias.Checked)
			{ //AA enabled?
				keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "AntiAliasSamples_DEF");
				// If the box was already checked, the handler does not fire, and the combo keeps
				// its current index when no branch here matches.
				if (keyval == "" || keyval == "2")
				{ //2X;
					ComboAntiAlias.SelectedIndex = 0;
				}
				else if (keyval == "4")
				{
					ComboAntiAlias.SelectedIndex = 1;
				}
				else if (keyval == "6")
				{
					ComboAntiAlias.SelectedIndex = 2;
				}
			}

			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "ASTT_DEF");
			CheckAdaptiveAA.Checked = (keyval == "1");
			if (CheckAdaptiveAA.Checked)
			{ //AdaptAA enabled?
				keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "ASD_DEF");
				if (keyval == "" || keyval == "0")
				{ //Perf;
					ComboAdaptiveAA.SelectedIndex = 0;
				}
				else if (keyval == "1")
				{ //Qual
					ComboAdaptiveAA.SelectedIndex = 1;
				}
				else
				{
					ComboAdaptiveAA.SelectedIndex = 0;
				}
			}

			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "Aniso_DEF");
			CheckAF.Checked = (keyval == "1");
			if (CheckAF.Checked)
			{ //AF enabled?
				keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "AnisoDegree_DEF");
				if (keyval == "" || keyval == "2")
				{ //2X;
					ComboAF.SelectedIndex = 0;
				}
				else if (keyval == "4")
				{
					ComboAF.SelectedIndex = 1;
				}
				else if (keyval == "8")
				{
					ComboAF.SelectedIndex = 2;
				}
				else if (keyval == "16")
				{
					ComboAF.SelectedIndex = 3;
				}
				else
				{
					ComboAF.SelectedIndex = 0;
				}

				keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "DirAnisoQuality_DEF");
				if (keyval == "0") RadioAFPerf.Checked = true;
				else RadioAFQuality.Checked = true;
			}

			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "VSyncControl_DEF");
			// This can run after the user has changed the radios, so a missing or unlisted value
			// leaves the current VSync choice in place.
			if (keyval == "" || keyval == "0") RadioVSAlwayOff.Checked = true;
			else if (keyval == "1") RadioVSOff.Checked = true;
			else if (keyval == "2") RadioVSOn.Checked = true;
			else if (keyval == "3") RadioVSAlwayOn.Checked = true;

			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "GI_DEF");
			CheckGeoInst.Checked = (keyval == "1");

			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "EnableTripleBuffering_DEF");
			CheckTriBuf.Checked = (keyval == "1");

			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "PixelCenter_DEF");
			CheckPixelCenter.Checked = (keyval == "1");
			
			
			keyval = ReadRegStr(Registry.LocalMachine, VideoClass0, "CatalystAI_DEF");
			// Same rule as the saved value: null or any non-empty value other than "0" turns it
			// on, and only "1" maps to Low.
			CheckCatalystAI.Checked = (keyval != "0" && keyval != "");
			if (CheckCatalystAI.Checked)
			{
				if (keyval == "1") ComboCatalystAI.SelectedIndex = 0;
				else ComboCatalystAI.SelectedIndex = 1;
			}
		}

        void BtnDefaultsClick(object sender, EventArgs e)
        {
			LoadDefaults();
        }


		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread. Visual styles and text
		/// rendering must be set before the first window is created.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
		
		#region Designer
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.BtnCancel = new System.Windows.Forms.Button();
			this.BtnApply = new System.Windows.Forms.Button();
			this.BtnOK = new System.Windows.Forms.Button();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ComboAdaptiveAA = new System.Windows.Forms.ComboBox();
			this.CheckAdaptiveAA = new System.Windows.Forms.CheckBox();
			this.CheckAntiAlias = new System.Windows.Forms.CheckBox();
			this.ComboAntiAlias = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.CheckAF = new System.Windows.Forms.CheckBox();
			this.ComboAF = new System.Windows.Forms.ComboBox();
			this.RadioAFPerf = new System.Windows.Forms.RadioButton();
			this.RadioAFQuality = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.RadioVSAlwayOff = new System.Windows.Forms.RadioButton();
			this.RadioVSOff = new System.Windows.Forms.RadioButton();
			this.RadioVSOn = new System.Windows.Forms.RadioButton();
			this.RadioVSAlwayOn = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.CheckPixelCenter = new System.Windows.Forms.CheckBox();
			this.CheckTriBuf = new System.Windows.Forms.CheckBox();
			this.CheckGeoInst = new System.Windows.Forms.CheckBox();
			this.ComboCatalystAI = new System.Windows.Forms.ComboBox();
			this.CheckCatalystAI = new System.Windows.Forms.CheckBox();
			this.BtnDefaults = new System.Windows.Forms.Button();
			this.flowLayoutPanel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// BtnCancel
			// 
			this.BtnCancel.Location = new System.Drawing.Point(192, 339);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(75, 23);
			this.BtnCancel.TabIndex = 5;
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.UseVisualStyleBackColor = true;
			this.BtnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// BtnApply
			// 
			this.BtnApply.Location = new System.Drawing.Point(273, 339);
			this.BtnApply.Name = "BtnApply";
			this.BtnApply.Size = new System.Drawing.Size(75, 23);
			this.BtnApply.TabIndex = 6;
			this.BtnApply.Text = "Apply";
			this.BtnApply.UseVisualStyleBackColor = true;
			this.BtnApply.Click += new System.EventHandler(this.BtnApplyClick);
			// 
			// BtnOK
			// 
			this.BtnOK.Location = new System.Drawing.Point(111, 339);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(75, 23);
			this.BtnOK.TabIndex = 7;
			this.BtnOK.Text = "OK";
			this.BtnOK.UseVisualStyleBackColor = true;
			this.BtnOK.Click += new System.EventHandler(this.BtnOKClick);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.groupBox1);
			this.flowLayoutPanel1.Controls.Add(this.groupBox3);
			this.flowLayoutPanel1.Controls.Add(this.groupBox4);
			this.flowLayoutPanel1.Controls.Add(this.groupBox2);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(360, 333);
			this.flowLayoutPanel1.TabIndex = 8;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ComboAdaptiveAA);
			this.groupBox1.Controls.Add(this.CheckAdaptiveAA);
			this.groupBox1.Controls.Add(this.CheckAntiAlias);
			this.groupBox1.Controls.Add(this.ComboAntiAlias);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(352, 90);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Anti-Aliasing Options";
			// 
			// ComboAdaptiveAA
			// 
			this.ComboAdaptiveAA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboAdaptiveAA.Enabled = false;
			this.ComboAdaptiveAA.FormattingEnabled = true;
			this.ComboAdaptiveAA.Items.AddRange(new object[] {
									"Performance",
									"Quality"});
			this.ComboAdaptiveAA.Location = new System.Drawing.Point(180, 50);
			this.ComboAdaptiveAA.Name = "ComboAdaptiveAA";
			this.ComboAdaptiveAA.Size = new System.Drawing.Size(98, 23);
			this.ComboAdaptiveAA.TabIndex = 7;
			// 
			// CheckAdaptiveAA
			// 
			this.CheckAdaptiveAA.Location = new System.Drawing.Point(180, 24);
			this.CheckAdaptiveAA.Name = "CheckAdaptiveAA";
			this.CheckAdaptiveAA.Size = new System.Drawing.Size(154, 20);
			this.CheckAdaptiveAA.TabIndex = 6;
			this.CheckAdaptiveAA.Text = "Adaptive Anti-Aliasing";
			this.CheckAdaptiveAA.UseVisualStyleBackColor = true;
			this.CheckAdaptiveAA.CheckedChanged += new System.EventHandler(this.CheckAdaptiveAACheckedChanged);
			// 
			// CheckAntiAlias
			// 
			this.CheckAntiAlias.Location = new System.Drawing.Point(23, 24);
			this.CheckAntiAlias.Name = "CheckAntiAlias";
			this.CheckAntiAlias.Size = new System.Drawing.Size(145, 20);
			this.CheckAntiAlias.TabIndex = 3;
			this.CheckAntiAlias.Text = "Enable Anti-Aliasing";
			this.CheckAntiAlias.UseVisualStyleBackColor = true;
			this.CheckAntiAlias.CheckedChanged += new System.EventHandler(this.CheckAntiAliasCheckedChanged);
			// 
			// ComboAntiAlias
			// 
			this.ComboAntiAlias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboAntiAlias.Enabled = false;
			this.ComboAntiAlias.FormattingEnabled = true;
			this.ComboAntiAlias.Items.AddRange(new object[] {
									"2X",
									"4X",
									"6X"});
			this.ComboAntiAlias.Location = new System.Drawing.Point(23, 50);
			this.ComboAntiAlias.Name = "ComboAntiAlias";
			this.ComboAntiAlias.Size = new System.Drawing.Size(98, 23);
			this.ComboAntiAlias.TabIndex = 5;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.CheckAF);
			this.groupBox3.Controls.Add(this.ComboAF);
			this.groupBox3.Controls.Add(this.RadioAFPerf);
			this.groupBox3.Controls.Add(this.RadioAFQuality);
			this.groupBox3.Location = new System.Drawing.Point(3, 99);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(171, 115);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Anisotropic Filtering";
			// 
			// CheckAF
			// 
			this.CheckAF.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.CheckAF.Location = new System.Drawing.Point(3, 25);
			this.CheckAF.Name = "CheckAF";
			this.CheckAF.Size = new System.Drawing.Size(165, 24);
			this.CheckAF.TabIndex = 0;
			this.CheckAF.Text = "Enable Anisotropic Filtering";
			this.CheckAF.UseVisualStyleBackColor = true;
			this.CheckAF.CheckedChanged += new System.EventHandler(this.CheckAFCheckedChanged);
			// 
			// ComboAF
			// 
			this.ComboAF.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ComboAF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboAF.Enabled = false;
			this.ComboAF.FormattingEnabled = true;
			this.ComboAF.Items.AddRange(new object[] {
									"2X",
									"4X",
									"8X",
									"16X"});
			this.ComboAF.Location = new System.Drawing.Point(3, 49);
			this.ComboAF.Name = "ComboAF";
			this.ComboAF.Size = new System.Drawing.Size(165, 23);
			this.ComboAF.TabIndex = 1;
			// 
			// RadioAFPerf
			// 
			this.RadioAFPerf.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.RadioAFPerf.Location = new System.Drawing.Point(3, 72);
			this.RadioAFPerf.Name = "RadioAFPerf";
			this.RadioAFPerf.Size = new System.Drawing.Size(165, 20);
			this.RadioAFPerf.TabIndex = 2;
			this.RadioAFPerf.Text = "Performance";
			this.RadioAFPerf.UseVisualStyleBackColor = true;
			// 
			// RadioAFQuality
			// 
			this.RadioAFQuality.Checked = true;
			this.RadioAFQuality.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.RadioAFQuality.Location = new System.Drawing.Point(3, 92);
			this.RadioAFQuality.Name = "RadioAFQuality";
			this.RadioAFQuality.Size = new System.Drawing.Size(165, 20);
			this.RadioAFQuality.TabIndex = 3;
			this.RadioAFQuality.TabStop = true;
			this.RadioAFQuality.Text = "Quality";
			this.RadioAFQuality.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.RadioVSAlwayOff);
			this.groupBox4.Controls.Add(this.RadioVSOff);
			this.groupBox4.Controls.Add(this.RadioVSOn);
			this.groupBox4.Controls.Add(this.RadioVSAlwayOn);
			this.groupBox4.Location = new System.Drawing.Point(180, 99);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(175, 115);
			this.groupBox4.TabIndex = 7;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Vertical Sync";
			// 
			// RadioVSAlwayOff
			// 
			this.RadioVSAlwayOff.Checked = true;
			this.RadioVSAlwayOff.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.RadioVSAlwayOff.Location = new System.Drawing.Point(3, 32);
			this.RadioVSAlwayOff.Name = "RadioVSAlwayOff";
			this.RadioVSAlwayOff.Size = new System.Drawing.Size(169, 20);
			this.RadioVSAlwayOff.TabIndex = 0;
			this.RadioVSAlwayOff.TabStop = true;
			this.RadioVSAlwayOff.Text = "Always Off";
			this.RadioVSAlwayOff.UseVisualStyleBackColor = true;
			// 
			// RadioVSOff
			// 
			this.RadioVSOff.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.RadioVSOff.Location = new System.Drawing.Point(3, 52);
			this.RadioVSOff.Name = "RadioVSOff";
			this.RadioVSOff.Size = new System.Drawing.Size(169, 20);
			this.RadioVSOff.TabIndex = 1;
			this.RadioVSOff.Text = "Off, unless required";
			this.RadioVSOff.UseVisualStyleBackColor = true;
			// 
			// RadioVSOn
			// 
			this.RadioVSOn.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.RadioVSOn.Location = new System.Drawing.Point(3, 72);
			this.RadioVSOn.Name = "RadioVSOn";
			this.RadioVSOn.Size = new System.Drawing.Size(169, 20);
			this.RadioVSOn.TabIndex = 2;
			this.RadioVSOn.Text = "On, unless required";
			this.RadioVSOn.UseVisualStyleBackColor = true;
			// 
			// RadioVSAlwayOn
			// 
			this.RadioVSAlwayOn.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.RadioVSAlwayOn.Location = new System.Drawing.Point(3, 92);
			this.RadioVSAlwayOn.Name = "RadioVSAlwayOn";
			this.RadioVSAlwayOn.Size = new System.Drawing.Size(169, 20);
			this.RadioVSAlwayOn.TabIndex = 3;
			this.RadioVSAlwayOn.Text = "Always On";
			this.RadioVSAlwayOn.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.CheckPixelCenter);
			this.groupBox2.Controls.Add(this.CheckTriBuf);
			this.groupBox2.Controls.Add(this.CheckGeoInst);
			this.groupBox2.Controls.Add(this.ComboCatalystAI);
			this.groupBox2.Controls.Add(this.CheckCatalystAI);
			this.groupBox2.Location = new System.Drawing.Point(3, 220);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(352, 100);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Preferences";
			// 
			// CheckPixelCenter
			// 
			this.CheckPixelCenter.Location = new System.Drawing.Point(180, 74);
			this.CheckPixelCenter.Name = "CheckPixelCenter";
			this.CheckPixelCenter.Size = new System.Drawing.Size(140, 20);
			this.CheckPixelCenter.TabIndex = 9;
			this.CheckPixelCenter.Text = "Pixel Center";
			this.CheckPixelCenter.UseVisualStyleBackColor = true;
			// 
			// CheckTriBuf
			// 
			this.CheckTriBuf.Location = new System.Drawing.Point(180, 48);
			this.CheckTriBuf.Name = "CheckTriBuf";
			this.CheckTriBuf.Size = new System.Drawing.Size(140, 20);
			this.CheckTriBuf.TabIndex = 8;
			this.CheckTriBuf.Text = "Triple Buffering";
			this.CheckTriBuf.UseVisualStyleBackColor = true;
			// 
			// CheckGeoInst
			// 
			this.CheckGeoInst.Location = new System.Drawing.Point(180, 22);
			this.CheckGeoInst.Name = "CheckGeoInst";
			this.CheckGeoInst.Size = new System.Drawing.Size(140, 20);
			this.CheckGeoInst.TabIndex = 7;
			this.CheckGeoInst.Text = "Geometry Instancing";
			this.CheckGeoInst.UseVisualStyleBackColor = true;
			// 
			// ComboCatalystAI
			// 
			this.ComboCatalystAI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboCatalystAI.Enabled = false;
			this.ComboCatalystAI.FormattingEnabled = true;
			this.ComboCatalystAI.Items.AddRange(new object[] {
									"Low",
									"High"});
			this.ComboCatalystAI.Location = new System.Drawing.Point(9, 52);
			this.ComboCatalystAI.Name = "ComboCatalystAI";
			this.ComboCatalystAI.Size = new System.Drawing.Size(98, 23);
			this.ComboCatalystAI.TabIndex = 6;
			// 
			// CheckCatalystAI
			// 
			this.CheckCatalystAI.Location = new System.Drawing.Point(9, 22);
			this.CheckCatalystAI.Name = "CheckCatalystAI";
			this.CheckCatalystAI.Size = new System.Drawing.Size(99, 24);
			this.CheckCatalystAI.TabIndex = 0;
			this.CheckCatalystAI.Text = "Catalyst AI";
			this.CheckCatalystAI.UseVisualStyleBackColor = true;
			this.CheckCatalystAI.CheckedChanged += new System.EventHandler(this.CheckCatalystAICheckedChanged);
			// 
			// BtnDefaults
			// 
			this.BtnDefaults.Location = new System.Drawing.Point(12, 339);
			this.BtnDefaults.Name = "BtnDefaults";
			this.BtnDefaults.Size = new System.Drawing.Size(63, 23);
			this.BtnDefaults.TabIndex = 9;
			this.BtnDefaults.Text = "Defaults";
			this.BtnDefaults.UseVisualStyleBackColor = true;
			this.BtnDefaults.Click += new System.EventHandler(this.BtnDefaultsClick);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(360, 375);
			this.Controls.Add(this.BtnDefaults);
			this.Controls.Add(this.flowLayoutPanel1);
			this.Controls.Add(this.BtnOK);
			this.Controls.Add(this.BtnApply);
			this.Controls.Add(this.BtnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "XG WarCat CPanel";
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
