/*
 * A dialog sets a connected source's output through a step-up ratio: each phase's set point is the
 * target output voltage divided by the ratio plus that phase's own correction. The constructor
 * fills the boxes and correction labels from the option strings it is given and opens the
 * connection through MainForm. It then enables or disables controls from the wiring mode and the
 * present output state. The validating handlers clamp and reformat the input, the up and down
 * buttons step one phase's correction by 0.001 and resend that phase, and closing the form closes
 * the connection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PCR;

namespace SD012_PCR_LE
{
	public class BoostSetting : System.Windows.Forms.Form
	{
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBox_scal;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox_voltage;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button button_On;
		private System.Windows.Forms.Button button_Off;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label_wcorr;
		private System.Windows.Forms.Label label_vcorr;
		private System.Windows.Forms.Label label_ucorr;
		private System.Windows.Forms.RadioButton radioButton_wpahse;
		private System.Windows.Forms.RadioButton radioButton_vpahse;
		private System.Windows.Forms.RadioButton radioButton_upahse;
		private System.Windows.Forms.Button button_down;
		private System.Windows.Forms.Button button_up;
		private System.Windows.Forms.Button button_close;
		private System.Windows.Forms.Button button_update;
		/// <summary>
		/// The owning form supplies the connection, the wiring mode and the control object for
		/// every device call.
		/// </summary>
		private MainForm m_main;
		/// <summary>
		/// Option values are kept as formatted strings (ratio with two decimals, voltage with one,
		/// corrections with three). Every calculation parses them again, so text that decimal.Parse
		/// rejects makes those calculations throw.
		/// </summary>
		private string m_OptScale;
		private string m_OptOutPutVolt;
		private string m_OptScaleU;
		private string m_OptScaleV;
		private string m_OptScaleW;

		/// <summary>
		/// The ratio is clamped to 1.00..5.00. The up/down buttons also keep ratio + correction in
		/// this range, and a new ratio raises a correction that would take it below 1.00, so the
		/// divisors are never zero.
		/// </summary>
		private static readonly decimal MIN_BOOTSCALE = 1.00M;
		private static readonly decimal MAX_BOOTSCALE = 5.00M;
		/// <summary>
		/// The voltage box is clamped to 0.0..360.0 V by AcVolt_Validating.
		/// </summary>
		private static readonly decimal MIN_ACVOLT = 0.0M;
		private static readonly decimal MAX_ACVOLT = 360.0M;
		/// <summary>
		/// These defaults replace an empty option string: ratio 2.00, correction 0.000, voltage
		/// 300.0. With them each phase is sent 300.0 / 2.000 = 150 V.
		/// </summary>
		private readonly string INIT_SCALE = 2.00M.ToString("f2");
		private readonly string INIT_HOSEI = 0.000M.ToString("f3");
		private readonly string INIT_VOLTAGE = 300.0M.ToString("f1");

		/// <summary>
		/// The designer's component container is disposed only on an explicit dispose, and then the
		/// base form releases its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls and takes their layout and text from the form's resources. It wires
		/// the validating, click and closing handlers that the rest of the class relies on, and it
		/// checks the U phase button so that a step acts on U by default.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoostSetting));
			this.textBox_scal = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_voltage = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.button_On = new System.Windows.Forms.Button();
			this.button_Off = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label_wcorr = new System.Windows.Forms.Label();
			this.label_vcorr = new System.Windows.Forms.Label();
			this.label_ucorr = new System.Windows.Forms.Label();
			this.radioButton_wpahse = new System.Windows.Forms.RadioButton();
			this.radioButton_vpahse = new System.Windows.Forms.RadioButton();
			this.radioButton_upahse = new System.Windows.Forms.RadioButton();
			this.button_down = new System.Windows.Forms.Button();
			this.button_up = new System.Windows.Forms.Button();
			this.button_close = new System.Windows.Forms.Button();
			this.button_update = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox_scal
			// 
			resources.ApplyResources(this.textBox_scal, "textBox_scal");
			this.textBox_scal.Name = "textBox_scal";
			this.textBox_scal.Validating += new System.ComponentModel.CancelEventHandler(this.Scal_Validating);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// textBox_voltage
			// 
			resources.ApplyResources(this.textBox_voltage, "textBox_voltage");
			this.textBox_voltage.Name = "textBox_voltage";
			this.textBox_voltage.Validating += new System.ComponentModel.CancelEventHandler(this.AcVolt_Validating);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.button_On);
			this.groupBox2.Controls.Add(this.button_Off);
			this.groupBox2.Controls.Add(this.textBox_voltage);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// button_On
			// 
			resources.ApplyResources(this.button_On, "button_On");
			this.button_On.Name = "button_On";
			this.button_On.UseVisualStyleBackColor = true;
			this.button_On.Click += new System.EventHandler(this.button_On_Click);
			// 
			// button_Off
			// 
			resources.ApplyResources(this.button_Off, "button_Off");
			this.button_Off.Name = "button_Off";
			this.button_Off.UseVisualStyleBackColor = true;
			this.button_Off.Click += new System.EventHandler(this.button_Off_Click);
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.label_wcorr);
			this.groupBox3.Controls.Add(this.label_vcorr);
			this.groupBox3.Controls.Add(this.label_ucorr);
			this.groupBox3.Controls.Add(this.radioButton_wpahse);
			this.groupBox3.Controls.Add(this.radioButton_vpahse);
			this.groupBox3.Controls.Add(this.radioButton_upahse);
			this.groupBox3.Controls.Add(this.button_down);
			this.groupBox3.Controls.Add(this.button_up);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// label_wcorr
			// 
			resources.ApplyResources(this.label_wcorr, "label_wcorr");
			this.label_wcorr.Name = "label_wcorr";
			// 
			// label_vcorr
			// 
			resources.ApplyResources(this.label_vcorr, "label_vcorr");
			this.label_vcorr.Name = "label_vcorr";
			// 
			// label_ucorr
			// 
			resources.ApplyResources(this.label_ucorr, "label_ucorr");
			this.label_ucorr.Name = "label_ucorr";
			// 
			// radioButton_wpahse
			// 
			resources.ApplyResources(this.radioButton_wpahse, "radioButton_wpahse");
			this.radioButton_wpahse.Name = "radioButton_wpahse";
			this.radioButton_wpahse.UseVisualStyleBackColor = true;
			// 
			// radioButton_vpahse
			// 
			resources.ApplyResources(this.radioButton_vpahse, "radioButton_vpahse");
			this.radioButton_vpahse.Name = "radioButton_vpahse";
			this.radioButton_vpahse.UseVisualStyleBackColor = true;
			// 
			// radioButton_upahse
			// 
			resources.ApplyResources(this.radioButton_upahse, "radioButton_upahse");
			this.radioButton_upahse.Checked = true;
			this.radioButton_upahse.Name = "radioButton_upahse";
			this.radioButton_upahse.TabStop = true;
			this.radioButton_upahse.UseVisualStyleBackColor = true;
			// 
			// button_down
			// 
			resources.ApplyResources(this.button_down, "button_down");
			this.button_down.Name = "button_down";
			this.button_down.UseVisualStyleBackColor = true;
			this.button_down.Click += new System.EventHandler(this.button_down_Click);
			// 
			// button_up
			// 
			resources.ApplyResources(this.button_up, "button_up");
			this.button_up.Name = "button_up";
			this.button_up.UseVisualStyleBackColor = true;
			this.button_up.Click += new System.EventHandler(this.button_up_Click);
			// 
			// button_close
			// 
			resources.ApplyResources(this.button_close, "button_close");
			this.button_close.Name = "button_close";
			this.button_close.UseVisualStyleBackColor = true;
			this.button_close.Click += new System.EventHandler(this.button_close_Click);
			// 
			// button_update
			// 
			resources.ApplyResources(this.button_update, "button_update");
			this.button_update.Name = "button_update";
			this.button_update.UseVisualStyleBackColor = true;
			this.button_update.Click += new System.EventHandler(this.button_update_Click);
			// 
			// BoostSetting
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.button_update);
			this.Controls.Add(this.button_close);
			this.Controls.Add(this.textBox_scal);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BoostSetting";
			this.ShowIcon = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BoostFormClosing);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// An empty option string means unset and is replaced by its default in both the property
		/// and the box. Three checks then run in order: a failed connection (-1), a wiring mode
		/// other than 0 or 1, and a failed or null output status. Each of them disables On, Off, up
		/// and down and returns early.
		/// </summary>
		public BoostSetting( MainForm main, 
			string OptTransScale, string OptOutPutTransVoltage,
			string OptTransScaleU, string OptTransScaleV, string OptTransScaleW)
		{
			InitializeComponent();
			
			m_main = main;
			
			OptScale = OptTransScale;
			OptOutPutVolt = OptOutPutTransVoltage;
			OptScaleU = OptTransScaleU;
			OptScaleV = OptTransScaleV;
			OptScaleW = OptTransScaleW;

			if (OptScale == "")
			{
				textBox_scal.Text = INIT_SCALE;
				OptScale = INIT_SCALE;
			}
			else
			{
				textBox_scal.Text = OptScale;
			}

			if (OptOutPutVolt == "")
			{
				textBox_voltage.Text = INIT_VOLTAGE;
				OptOutPutVolt = INIT_VOLTAGE;
			}
			else
			{
				textBox_voltage.Text = OptOutPutVolt;
			}
			
			if (OptScaleU == "")
			{
				// Each label shows the effective phase ratio, ratio plus correction, with three
				// decimals; for example 2.00 + 0.015 shows 2.015.
				label_ucorr.Text = (decimal.Parse(INIT_HOSEI) + decimal.Parse(OptScale)).ToString("f3");
				OptScaleU = INIT_HOSEI;
			}
			else
			{
				label_ucorr.Text = (decimal.Parse(OptScaleU) + decimal.Parse(OptScale)).ToString("f3");
			}
			
			if (OptScaleV == "")
			{
				label_vcorr.Text = (decimal.Parse(INIT_HOSEI) + decimal.Parse(OptScale)).ToString("f3");
				OptScaleV = INIT_HOSEI;
			}
			else
			{
				label_vcorr.Text = (decimal.Parse(OptScaleV) + decimal.Parse(OptScale)).ToString("f3");
			}

			if(OptScaleW == "")
			{
				label_wcorr.Text = (decimal.Parse(INIT_HOSEI) + decimal.Parse(OptScale)).ToString("f3");
				OptScaleW = INIT_HOSEI;
			}
			else
			{
				label_wcorr.Text = (decimal.Parse(OptScaleW) + decimal.Parse(OptScale)).ToString("f3");
			}

			int ret = m_main.OpenConnection();
			if (ret == -1)
			{
				button_On.Enabled = false;
				button_Off.Enabled = false;
				button_up.Enabled = false;
				button_down.Enabled = false;
				return;
			}

			// Mode 1 drives all three phases. Mode 0 leaves only U selectable by disabling the V
			// and W buttons. Any other mode disables the output controls.
			if (m_main._isOutWire != 1)
			{
				if(m_main._isOutWire == 0)
				{
					this.radioButton_vpahse.Enabled = false;
					this.radioButton_wpahse.Enabled = false;
				}
				else
				{
					button_On.Enabled = false;
					button_Off.Enabled = false;
					button_up.Enabled = false;
					button_down.Enabled = false;
					return;
				}
			}

			string status;
			ret = m_main.m_PcrControl.IsOutPut(out status);
			if (ret == -1 || status == null)
			{
				button_On.Enabled = false;
				button_Off.Enabled = false;
				button_up.Enabled = false;
				button_down.Enabled = false;
				return;
			}

			// A status of 1 is shown as output on (On red and disabled); any other number is shown
			// as off (Off lime and disabled).
			int intstatus = int.Parse(status);
			if (intstatus == 1)
			{
				OutPutButtonControl(false);
			}
			else
			{
				OutPutButtonControl(true);
			}
		}

		public string OptScale
		{
			get
			{
				return m_OptScale;
			}
			set
			{
				m_OptScale = value;
			}
		}

		public string OptOutPutVolt
		{
			get
			{
				return m_OptOutPutVolt;
			}
			set
			{
				m_OptOutPutVolt = value;
			}
		}

		public string OptScaleU
		{
			get
			{
				return m_OptScaleU;
			}
			set
			{
				m_OptScaleU = value;
			}
		}

		public string OptScaleV
		{
			get
			{
				return m_OptScaleV;
			}
			set
			{
				m_OptScaleV = value;
			}
		}

		public string OptScaleW
		{
			get
			{
				return m_OptScaleW;
			}
			set
			{
				m_OptScaleW = value;
			}
		}

		/// <summary>
		/// Only one of On and Off is enabled at a time, so the button that would repeat the present
		/// state is greyed out. The argument is true when the output is off.
		/// </summary>
		private void OutPutButtonControl(bool IsOutPutOff)
		{
			if (IsOutPutOff == false)
			{
				button_On.BackColor = Color.Red;
				button_Off.BackColor = Color.Transparent;
				button_On.Enabled = false;
				button_Off.Enabled = true;
			}
			else
			{
				button_On.BackColor = Color.Transparent;
				button_Off.BackColor = Color.Lime;
				button_On.Enabled = true;
				button_Off.Enabled = false;
			}
		}

		private void button_close_Click(object sender, System.EventArgs e)
		{			
			Close();
		}

		/// <summary>
		/// Set points are sent before the output is switched on, so it starts at the voltage given
		/// by the current ratio and corrections. A SystemErrorException disables the device
		/// buttons, while a SystemException only shows its message.
		/// </summary>
		private void button_On_Click(object sender, System.EventArgs e)
		{
			try
			{
				SetTransAcVoltage(-1);
				m_main.m_PcrControl.OutputOn();
				OutPutButtonControl(false);
			}
			catch (SystemException ex)
			{
				MessageBox.Show(ex.Message);
			}
			catch (SystemErrorException ex)
			{
				MessageBox.Show(ex.Message);
				button_On.Enabled = false;
				button_Off.Enabled = false;
				button_up.Enabled = false;
				button_down.Enabled = false;
			}
		}

		/// <summary>
		/// Each set point is output voltage / (ratio + phase correction). Phase -1 sends U, V and W
		/// in one call, while 0, 1 and any other value send U, V or W alone. Example: 300.0 V with
		/// ratio 2.00 and U correction -0.015 gives 300.0 / 1.985 ≈ 151.13 V for U. In mode 0 only
		/// U is computed and sent through the single-value SetVolt; in other modes nothing is sent.
		/// </summary>
		private void SetTransAcVoltage(int Phase)
		{
			decimal VU = 0.0M;
			decimal VV = 0.0M;
			decimal VW = 0.0M;

			decimal OptOutputVolt = decimal.Parse(OptOutPutVolt);
			decimal OptScl = decimal.Parse(OptScale);

			decimal DecOptUScale = OptScl + decimal.Parse(OptScaleU);
			decimal DecOptVScale = OptScl + decimal.Parse(OptScaleV);
			decimal DecOptWScale = OptScl + decimal.Parse(OptScaleW);

			if (m_main._isOutWire == 1)
			{
				if(Phase == -1)
				{
					VU = OptOutputVolt / DecOptUScale;
					VV = OptOutputVolt / DecOptVScale;
					VW = OptOutputVolt / DecOptWScale;

					m_main.m_PcrControl.SetVolt(VU, VV, VW);
					return;
				}
			
				if (Phase == 0)
				{
					VU = OptOutputVolt / DecOptUScale;
					m_main.m_PcrControl.SetVoltU(VU);
				}
				else if (Phase == 1)
				{
					VV = OptOutputVolt / DecOptVScale;
					m_main.m_PcrControl.SetVoltV(VV);
				}
				else
				{
					VW = OptOutputVolt / DecOptWScale;
					m_main.m_PcrControl.SetVoltW(VW);
				}
			}
			else if (m_main._isOutWire == 0)
			{
				VU = OptOutputVolt / DecOptUScale;
				m_main.m_PcrControl.SetVolt(VU);
			}
		}
			
		/// <summary>
		/// The set points are not resent; this only switches the output off and updates the
		/// buttons.
		/// </summary>
		private void button_Off_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_main.m_PcrControl.OutputOff();
				OutPutButtonControl(true);
			}
			catch (SystemException ex)
			{
				MessageBox.Show(ex.Message);
			}
			catch (SystemErrorException ex)
			{
				MessageBox.Show(ex.Message);
				button_On.Enabled = false;
				button_Off.Enabled = false;
				button_up.Enabled = false;
				button_down.Enabled = false;
			}
		}

		private void Scal_Validating(
			object sender, 
			System.ComponentModel.CancelEventArgs e)
		{
			SetScalValidating();
		}

		/// <summary>
		/// Clamps the entered ratio to 1.00..5.00 and writes it back with two decimals, so 7
		/// becomes 5.00 and 1.234 becomes 1.23. Unparsable text restores the last accepted ratio.
		/// Nothing is sent to the device here; the new ratio takes effect on the next On, update or
		/// step.
		/// </summary>
		private void SetScalValidating()
		{
			try
			{
				decimal Scl = decimal.Parse(textBox_scal.Text);
				
				if (Scl < MIN_BOOTSCALE)
				{
					textBox_scal.Text = MIN_BOOTSCALE.ToString("f2");
					OptScale = MIN_BOOTSCALE.ToString("f2");
				}
				else if (MAX_BOOTSCALE < Scl)
				{
					textBox_scal.Text = MAX_BOOTSCALE.ToString("f2");
					OptScale = MAX_BOOTSCALE.ToString("f2");
				}
				else
				{
					textBox_scal.Text = Scl.ToString("f2");
					OptScale = Scl.ToString("f2");
				}

				// A correction that would take its phase's ratio below 1.00 becomes 1.00 - ratio.
				if (decimal.Parse(OptScale) + decimal.Parse(OptScaleU) < MIN_BOOTSCALE)
					OptScaleU = (MIN_BOOTSCALE - decimal.Parse(OptScale)).ToString("f3");
				if (decimal.Parse(OptScale) + decimal.Parse(OptScaleV) < MIN_BOOTSCALE)
					OptScaleV = (MIN_BOOTSCALE - decimal.Parse(OptScale)).ToString("f3");
				if (decimal.Parse(OptScale) + decimal.Parse(OptScaleW) < MIN_BOOTSCALE)
					OptScaleW = (MIN_BOOTSCALE - decimal.Parse(OptScale)).ToString("f3");
				// The labels are refreshed after the corrections are adjusted, so they show the
				// ratio that is actually used. For example, ratio 1.00 with U correction -0.020
				// sets U to 1.00 - 1.00 = 0.000 and shows 1.000.
				label_ucorr.Text = (decimal.Parse(OptScale) + decimal.Parse(OptScaleU)).ToString("f3");
				label_vcorr.Text = (decimal.Parse(OptScale) + decimal.Parse(OptScaleV)).ToString("f3");
				label_wcorr.Text = (decimal.Parse(OptScale) + decimal.Parse(OptScaleW)).ToString("f3");
			}
			catch 
			{
				textBox_scal.Text = OptScale;
			}

		}

		/// <summary>
		/// Applies the same clamp and format to the voltage: below 0.0 becomes 0.0, above 360.0
		/// becomes 360.0, and anything else gets one decimal (299.96 becomes 300.0). Unparsable
		/// text restores the previous value.
		/// </summary>
		private void AcVolt_Validating(
			object sender, 
			System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				decimal Volt = decimal.Parse(textBox_voltage.Text);
				if (Volt < MIN_ACVOLT)
				{
					textBox_voltage.Text = MIN_ACVOLT.ToString("f1");
					OptOutPutVolt = MIN_ACVOLT.ToString("f1");
				}
				else if (MAX_ACVOLT < Volt)
				{
					textBox_voltage.Text = MAX_ACVOLT.ToString("f1");
					OptOutPutVolt = MAX_ACVOLT.ToString("f1");
				}
				else 
				{
					textBox_voltage.Text = Volt.ToString("f1");
					OptOutPutVolt = Volt.ToString("f1");
				}
			}
			catch
			{
				textBox_voltage.Text = OptOutPutVolt;
			}
		}

		/// <summary>
		/// Up lowers the selected phase's correction by 0.001, which lowers its ratio and so raises
		/// that phase's set point, then sends only that phase. A step that would take the ratio
		/// below 1.00 is undone, so the correction stays the same. Example: ratio 2.00 with
		/// correction 0.000 becomes -0.001, and the label shows 1.999. If no phase button is
		/// checked, nothing happens.
		/// </summary>
		private void button_up_Click(object sender, System.EventArgs e)
		{
			try
			{
				decimal correction = 0;

				if (radioButton_upahse.Checked == true)
				{				
					correction = decimal.Parse(OptScaleU);
					correction = correction - 0.0010M;
					if ((correction + decimal.Parse(OptScale)) < MIN_BOOTSCALE)
						correction = correction + 0.0010M;
					OptScaleU = correction.ToString("f3");
					label_ucorr.Text = (correction + decimal.Parse(OptScale)).ToString("f3");
					SetTransAcVoltage(0);
				}
				else if ( radioButton_vpahse.Checked == true)
				{
					correction = decimal.Parse(OptScaleV);
					correction = correction - 0.0010M;
					if ((correction + decimal.Parse(OptScale)) < MIN_BOOTSCALE)
						correction = correction + 0.0010M;
					OptScaleV = correction.ToString("f3");
					label_vcorr.Text = (correction + decimal.Parse(OptScale)).ToString("f3");
					SetTransAcVoltage(1);
				}
				else if ( radioButton_wpahse.Checked == true)
				{
					correction = decimal.Parse(OptScaleW);
					correction = correction - 0.0010M;
					if ((correction + decimal.Parse(OptScale)) < MIN_BOOTSCALE)
						correction = correction + 0.0010M;
					OptScaleW = correction.ToString("f3");
					label_wcorr.Text = (correction + decimal.Parse(OptScale)).ToString("f3");
					SetTransAcVoltage(2);
				}
			}
			catch(SystemException ex)
			{
				MessageBox.Show(ex.Message);
			}
			catch(SystemErrorException ex)
			{
				MessageBox.Show(ex.Message);
				// Errors whose message contains "Data out of range" leave the buttons enabled; any
				// other SystemErrorException disables On, Off, up and down.
				if (ex.Message.IndexOf("Data out of range") < 0)
				{
					button_On.Enabled = false;
					button_Off.Enabled = false;
					button_up.Enabled = false;
					button_down.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Down mirrors up: the correction rises by 0.001, which raises the ratio and lowers the
		/// set point. A step past 5.00 is not undone but capped at a correction of 5.00 - ratio, so
		/// ratio 5.00 gives correction 0.000.
		/// </summary>
		private void button_down_Click(object sender, System.EventArgs e)
		{
			try
			{
				decimal correction = 0;

				if(radioButton_upahse.Checked == true)
				{
					correction = decimal.Parse(OptScaleU);
					correction = correction + 0.0010M;
					if (correction + decimal.Parse(OptScale) > MAX_BOOTSCALE)
						correction = MAX_BOOTSCALE - decimal.Parse(OptScale);
					OptScaleU = correction.ToString("f3");
					label_ucorr.Text = (correction + decimal.Parse(OptScale)).ToString("f3");
					SetTransAcVoltage(0);
				}
				else if(radioButton_vpahse.Checked == true)
				{
					correction = decimal.Parse(OptScaleV);
					correction = correction + 0.0010M;
					if (correction + decimal.Parse(OptScale) > MAX_BOOTSCALE)
						correction = MAX_BOOTSCALE - decimal.Parse(OptScale);
					OptScaleV = correction.ToString("f3");
					label_vcorr.Text = (correction + decimal.Parse(OptScale)).ToString("f3");
					SetTransAcVoltage(1);
				}
				else if(radioButton_wpahse.Checked == true)
				{
					correction = decimal.Parse(OptScaleW);
					correction = correction + 0.0010M;
					if (correction + decimal.Parse(OptScale) > MAX_BOOTSCALE)
						correction = MAX_BOOTSCALE - decimal.Parse(OptScale);
					OptScaleW = correction.ToString("f3");
					label_wcorr.Text = (correction + decimal.Parse(OptScale)).ToString("f3");
					SetTransAcVoltage(2);
				}
			}
			catch(SystemException ex)
			{
				MessageBox.Show(ex.Message);
			}
			catch(SystemErrorException ex)
			{
				MessageBox.Show(ex.Message);
				if(ex.Message.IndexOf("Data out of range") < 0)
				{
					button_On.Enabled = false;
					button_Off.Enabled = false;
					button_up.Enabled = false;
					button_down.Enabled = false;										
				}
			}
		}

		/// <summary>
		/// Closing the dialog by any means calls CloseConnection, even when the open in the
		/// constructor returned -1.
		/// </summary>
		private void BoostFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			m_main.CloseConnection();
		}

		/// <summary>
		/// Resends all three phases, or U alone in mode 0, from the current values without changing
		/// the output state. Errors are handled the same way as for the step buttons.
		/// </summary>
		private void button_update_Click(object sender, System.EventArgs e)
		{
			try
			{
				SetTransAcVoltage(-1);				
			}
			catch(SystemException ex)
			{
				MessageBox.Show(ex.Message);
			}
			catch(SystemErrorException ex)
			{
				MessageBox.Show(ex.Message);
				if (ex.Message.IndexOf("Data out of range") < 0)
				{
					button_On.Enabled = false;
					button_Off.Enabled = false;
					button_up.Enabled = false;
					button_down.Enabled = false;
				}
			}
		}
	}
}
