/*
 * Form that edits output settings for a PCR instrument, shows live measurements and switches its
 * output on and off through a PcrControl. OnLoad builds one SettingBindingModel, points four
 * binding sources at the model and its three tabs, and pairs three of them with error providers.
 * It also hooks every editable text box so a finished edit refreshes all bindings. Most device
 * buttons follow the same sequence: check that an interface is selected, check the USB dongle,
 * open the VISA session if monitoring is not running, probe with "*IDN?", act, then close the
 * session again if monitoring is not running. Output handlers share MonitorTab._locker with the
 * monitoring model. The two measure buttons keep each other opposite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using SD012_PCR_LE.Controls;
using PCR;
using System.Runtime.InteropServices;

namespace SD012_PCR_LE
{
  public partial class Setting : CloseDisablableForm
  {
    /// <summary>
    /// Created in OnLoad and null before it. OnFormClosing tests for null because the form can
    /// close before OnLoad has run.
    /// </summary>
    private SD012_PCR_LE.BindingModel.SettingBindingModel _model;
    /// <summary>
    /// Set only by the three-argument constructor. OnLoad and every handler dereference it, so the
    /// form must be built through that constructor.
    /// </summary>
    private PCR.PcrControl _controller;
    /// <summary>
    /// True once the output has been read back as on, and false after an output-off click or a
    /// failed switch-on. Its starting value comes from the constructor.
    /// </summary>
    public bool _monitor_onoff;
        private MainForm _mainform;
        /// <summary>
        /// Read by button_ST_MoMeas_CheckedChanged. When it is true there, it is reset to false and
        /// textBox1 stays enabled instead of being disabled.
        /// </summary>
        public bool _alarmErr;

        /// <summary>
        /// Created in OnLoad only after the interface check passes. Its ChkUsbDongle result must be
        /// 0 before Send, output-on or measure is allowed.
        /// </summary>
        private Wkusb wusb;
    /// <summary>
    /// Guard against re-entry. ResetBindings can push values back into text boxes and raise
    /// Validated again.
    /// </summary>
    private bool _isInValidatedRefresh;

    /// <summary>
    /// フォームクラスのデフォルトのコンストラクタです。
    /// </summary>
    public Setting()
    {
      // The binding sources are still bound to model types here. OnLoad later replaces them with
      // the live instances.
      InitializeComponent();
    }

      /// <summary>
      /// MainFormから呼ばれる際のコンストラクタ
      /// </summary>
      public Setting(PcrControl controller, bool monitoronoff, MainForm mainform)
        : this()
    {
          _mainform = mainform;
          _controller = controller;    
          _monitor_onoff = monitoronoff;
    }    

    protected override void OnLoad(EventArgs e)
    {
      // Stacks the three-phase label on the single-phase label. Their Visible bindings
      // (IsThreePhase / IsNotThreePhase) make exactly one of them show in that spot.
      label_ST_ThreePhase.Location = label_ST_SinglePhase.Location;
      base.OnLoad(e);
      // The model needs the controller, the main form and this form. The model must exist before
      // any DataSource is set, because the sources read its tab properties.
      _model = new BindingModel.SettingBindingModel(_controller, _mainform, this);
      settingBindingModelBindingSource.DataSource = _model;      
      settingTabBindingModelBindingSource.DataSource = _model.SettingTab;
      limitAndProtectionBindingModelBindingSource.DataSource =
        _model.LimitAndProtectionTab;
      monitorBindingModelBindingSource.DataSource = _model.MonitorTab;
      // Each error provider is passed the same binding source that the designer set as its
      // DataSource.
      ModelBinding.Follow(settingBindingModelBindingSource);
      ModelBinding.Follow(settingTabBindingModelBindingSource, errorProvider1);
      ModelBinding.Follow(limitAndProtectionBindingModelBindingSource, errorProvider2);
      ModelBinding.Follow(monitorBindingModelBindingSource, errorProvider3);

      // Model-level validation can change errors without any binding being refreshed. This hook
      // makes all three providers re-read their sources.
      _model.Validated += _model_Validated;
      // Depth-first walk over the whole control tree using an explicit stack. Only editable
      // TextBoxBase controls get textBox_Validated. The read-only monitor boxes are skipped, while
      // textBox1 (Interval) is included.
      var stack = new Stack<Control>();
      stack.Push(this);
      while (stack.Count > 0)
      {
        var control = stack.Pop();
        var txtBox = control as TextBoxBase;
        if (txtBox != null && txtBox.ReadOnly == false)
        {
          txtBox.Validated += textBox_Validated;
        }
        foreach (var c in control.Controls.Cast<Control>())
        {
          stack.Push(c);
        }
      }

      // Without a selected resource, the rest of loading is skipped. In that case wusb stays null
      // and the output button colors keep their designer defaults.
      if (_controller.BaseInterface == null || string.IsNullOrWhiteSpace(_controller.BaseInterface.CurrentResourceName))
      {
        MessageBox.Show(this,
          Properties.Resources.RequestToSelectInterface,
          Properties.Resources.MessageBoxTitle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        return;
      }
      wusb = new Wkusb();

      // Opens the session only when one is not already connected. A COMException is reported and
      // aborts loading.
      if (!_controller.BaseInterface.IsConnect())
      {
        try
        {
          _controller.BaseInterface.VisaOpen();
        }
        catch (COMException)
        {
          MessageBox.Show(this,
            Properties.Resources.FailedToOpenResource,
            Properties.Resources.MessageBoxTitle,
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
          return;
        }
      }

      // Identification query used as a liveness probe. A null reply is treated the same as a
      // failed open.
      var recv = _controller.BaseInterface.VisaWriteSync("*IDN?");

      if (recv == null)
      {
        MessageBox.Show(this,
          Properties.Resources.FailedToOpenResource,
          Properties.Resources.MessageBoxTitle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        return;
      }
      // Colors mirror the controller's output state. On is shown as On=red with Off cleared; off
      // is shown as On cleared with Off=lime.
      if (_controller.IsOutputOn)
      {
        button_ST_OutPOn.BackColor = (Color.Red);
        button_ST_OutPOn.BackColor = (Color.Red); 
        button_ST_OutPOff.BackColor = (Color.Transparent);
      }
      else
      {
        button_ST_OutPOn.BackColor = (Color.Transparent);
        button_ST_OutPOff.BackColor = (Color.Lime);
      }
    }


    private void _model_Validated(object sender, EventArgs e)
    {
      errorProvider1.UpdateBinding();
      errorProvider2.UpdateBinding();
      errorProvider3.UpdateBinding();
    }

    /// <summary>
    /// base.OnFormClosing runs first, so FormClosing subscribers see e.Cancel before these checks
    /// add to it.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      base.OnFormClosing(e);
      // "|=" keeps any cancel already set by a subscriber, and also blocks closing while the model
      // is connecting.
      e.Cancel |= (_model != null && _model.IsConnecting);

        double d = 0;

        // textBox1 holds the monitor interval. Text such as "abc" or "" fails TryParse, which
        // disables the Close button and keeps the form open.
        if (Double.TryParse(textBox1.Text, out d) == false)
        {
          button_ST_Close.Enabled = false;
          e.Cancel = true;
        }
    }

    /// <summary>
    /// Re-reads all four sources after any editable text box is validated. This updates values and
    /// Enabled states that depend on other fields, for example IsThreePhase or CanSend.
    /// </summary>
    private void textBox_Validated(object sender, EventArgs e)
    {
      if (_isInValidatedRefresh)
      {
        return;
      }

      try
      {
        _isInValidatedRefresh = true;
        settingBindingModelBindingSource.ResetBindings(false);
        settingTabBindingModelBindingSource.ResetBindings(false);
        limitAndProtectionBindingModelBindingSource.ResetBindings(false);
        monitorBindingModelBindingSource.ResetBindings(false);
      }
      finally
      {
        // Cleared in finally so that an exception during a reset cannot leave later edits ignored.
        _isInValidatedRefresh = false;
      }
    }

    private void button_ST_Send_Click(object sender, EventArgs e)
    {
      if (_controller.BaseInterface == null || string.IsNullOrWhiteSpace(_controller.BaseInterface.CurrentResourceName))
      {
        MessageBox.Show(this,
          Properties.Resources.RequestToSelectInterface,
          Properties.Resources.MessageBoxTitle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        return;
      }
      // When _isSimulated is set, nothing is sent and no message is shown.
      if (_controller.BaseInterface._isSimulated)
      {
        return;
      }

      // Any nonzero dongle result blocks sending.
      if (wusb.ChkUsbDongle() != 0)
      {
        MessageBox.Show(this, Properties.Resources.UsbKeyFail, Properties.Resources.MessageBoxTitle , MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }    

      // Send reports its messages through this callback, and each one is shown as an exclamation
      // box owned by this form.
      _model.SettingTab.Send(s =>
      {
        MessageBox.Show(this, s,
          Properties.Resources.MessageBoxTitle,
        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      });
    }

    private void button_ST_LimSend_Click(object sender, EventArgs e)
    {
      // Same reporting pattern as button_ST_Send_Click, but for the limit and protection tab.
      _model.LimitAndProtectionTab.Send(s =>
      {
        MessageBox.Show(this, s,
          Properties.Resources.MessageBoxTitle,
        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      });
    }

    /// <summary>
    /// Switches output on, then sets the button colors from the state read back from the device
    /// rather than from the command.
    /// </summary>
    private void button_ST_OutPOn_Click(object sender, EventArgs e)
    {
      if (_controller.BaseInterface == null ||
      string.IsNullOrWhiteSpace(_controller.BaseInterface.CurrentResourceName))
      {
        MessageBox.Show(this,
          Properties.Resources.RequestToSelectInterface,
          Properties.Resources.MessageBoxTitle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        return;
      }

      if (wusb.ChkUsbDongle() != 0)
      {
        MessageBox.Show(this, Properties.Resources.UsbKeyFail, Properties.Resources.MessageBoxTitle , MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // Confirmation appears only when the bOutputOn user setting is true. Button2 (Cancel) is the
      // default, so pressing Enter does not switch output on.
      if (SD012_PCR_LE.Properties.Settings.Default.bOutputOn == true)
      {
        var result = MessageBox.Show(
            Properties.Resources.OutputOnMsg,
             Properties.Resources.MessageBoxTitle,
            MessageBoxButtons.OKCancel,
            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2
            );
        if (result != DialogResult.OK)
        {
          return;
        }
      }

      // The lock covers open, probe, switch and close, so this sequence cannot interleave with
      // other code holding the same locker.
      lock (_model.MonitorTab._locker)
      {
        // While monitoring runs, the session is already open and in use, so opening and probing
        // are skipped.
        if (_model.MonitorTab.IsMonitoring == false)
        {
          if (_controller.BaseInterface.IsConnect() == false)
          {
            try
            {
              _controller.BaseInterface.VisaOpen();
            }
            catch (COMException)
            {
              MessageBox.Show(this,
                Properties.Resources.FailedToOpenResource,
                Properties.Resources.MessageBoxTitle,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
              return;
            }
          }
          var recv = _controller.BaseInterface.VisaWriteSync("*IDN?");
          if (recv == null)
          {
            MessageBox.Show(this,
            Properties.Resources.FailedToOpenResource,
            Properties.Resources.MessageBoxTitle,
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
            _controller.BaseInterface.VisaClose();
            return;
          }

          // A wiring method value of 2 is refused. The session opened here is closed before
          // returning.
          int wir = _controller.BaseInterface.GetWirMethod();
          if (wir == 2)
          {
            MessageBox.Show(this,
              Properties.Resources.InvalidWiringMethod,
              Properties.Resources.MessageBoxTitle,
              MessageBoxButtons.OK,
              MessageBoxIcon.Exclamation);
            _controller.BaseInterface.VisaClose();
            return;
          }
        }

        // If output is off, it is commanded on and read back after 100 ms. The colors and
        // _monitor_onoff follow that readback. If output was already on, only the UI is updated.
        if (_model.MonitorTab.IsOutPutOn() == false)
        {
          _model.MonitorTab.SetOutPutCntrl(true);
          System.Threading.Thread.Sleep(100);
          if (_model.MonitorTab.IsOutPutOn())
          {
            button_ST_OutPOn.BackColor = (Color.Red);            
            button_ST_OutPOff.BackColor = (Color.Transparent);

            _monitor_onoff = true;
          }
          else
          {
            button_ST_OutPOn.BackColor = (Color.Transparent);            
            button_ST_OutPOff.BackColor = (Color.Lime);
            _monitor_onoff = false;
          }
        }
        else
        {
          button_ST_OutPOn.BackColor = (Color.Red);          
          button_ST_OutPOff.BackColor = (Color.Transparent);

          _monitor_onoff = true;
        }

        // Closes the session only in the not-monitoring case, where this handler opened it; a
        // running monitor keeps its session.
        if (_model.MonitorTab.IsMonitoring == false)
        {
          _controller.BaseInterface.VisaClose();
        }
      }
    }
    /// <summary>
    /// Unlike output-on, this path has no dongle check and no confirmation.
    /// </summary>
    private void button_ST_OutPOff_Click(object sender, EventArgs e)
    {
      if (_controller.BaseInterface == null ||
      string.IsNullOrWhiteSpace(_controller.BaseInterface.CurrentResourceName))
      {
        MessageBox.Show(this,
          Properties.Resources.RequestToSelectInterface,
          Properties.Resources.MessageBoxTitle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        return;
      }

      lock (_model.MonitorTab._locker)
      {
        if (_model.MonitorTab.IsMonitoring == false)
        {
          if (_controller.BaseInterface.IsConnect() == false)
          {
            try
            {
              _controller.BaseInterface.VisaOpen();
            }
            catch (COMException)
            {
              MessageBox.Show(this,
                Properties.Resources.FailedToOpenResource,
                Properties.Resources.MessageBoxTitle,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
              return;
            }
          }
          var recv = _controller.BaseInterface.VisaWriteSync("*IDN?");
          if (recv == null)
          {
            MessageBox.Show(this,
            Properties.Resources.FailedToOpenResource,
            Properties.Resources.MessageBoxTitle,
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
            _controller.BaseInterface.VisaClose();
            return;
          }
        }

        // The off command is sent only when the device reports output on.
        if (_model.MonitorTab.IsOutPutOn())
        {
          _model.MonitorTab.SetOutPutCntrl(false);
        }

        if (_model.MonitorTab.IsMonitoring == false)
        {
          _controller.BaseInterface.VisaClose();
        }
      }

            // Reached only if no early return occurred inside the lock, so the UI shows off only
            // after the device path succeeded.
            button_ST_OutPOn.BackColor = (Color.Transparent);                        
      button_ST_OutPOff.BackColor = (Color.Lime);
      _monitor_onoff = false;
    }

    /// <summary>
    /// Resets the colors to the "off" look without talking to the device.
    /// </summary>
    public void ResetOutPBtnColor()
    {
        button_ST_OutPOn.BackColor = (Color.Transparent);
        button_ST_OutPOff.BackColor = (Color.Lime);
    }

    /// <summary>
    /// The Meas and Stop check boxes set each other's Checked, and each assignment re-enters the
    /// other handler.
    /// </summary>
    private void button_ST_MoMeas_CheckedChanged(object sender, EventArgs e)
    {
      // Unchecking here re-enters this handler. With Stop still checked, the mirror test below
      // then returns immediately.
      if (_model.MonitorTab.HasError)
      {
        button_ST_MoMeas.Checked = false;
        return;
      }

      // Mirror guard. Example: the user checks Meas while Stop is checked, so true == !true is
      // false and the handler proceeds. It then sets Stop to false, and in Stop's handler true ==
      // !false is true, so that handler returns without acting.
      if (button_ST_MoStop.Checked == !button_ST_MoMeas.Checked)
      {
        return;
      }

      // This check also rejects a null CurrentResource, which the output handlers do not check.
      if (_controller.BaseInterface == null || _controller.BaseInterface.CurrentResource == null ||
      _controller.BaseInterface.CurrentResourceName == "")
      {
        MessageBox.Show(this,
          Properties.Resources.RequestToSelectInterface,
          Properties.Resources.MessageBoxTitle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        button_ST_MoMeas.Checked = false;
        return;
      }

      if (wusb.ChkUsbDongle() != 0)
      {
        MessageBox.Show(this, Properties.Resources.UsbKeyFail, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        button_ST_MoMeas.Checked = false;
        return;
      }
      if (_controller.BaseInterface.IsConnect() == false)
      {
        try
        {
          _controller.BaseInterface.VisaOpen();
        }
        catch (COMException)
        {
          MessageBox.Show(this,
            Properties.Resources.FailedToOpenResource,
            Properties.Resources.MessageBoxTitle,
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
          button_ST_MoMeas.Checked = false;
          return;
        }
      }
      // Every failure after this point unchecks Meas and closes the session that was opened for
      // the probe.
      var recv = _controller.BaseInterface.VisaWriteSync("*IDN?");
      if (recv == null)
      {
        MessageBox.Show(this,
          Properties.Resources.FailedToOpenResource,
          Properties.Resources.MessageBoxTitle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        button_ST_MoMeas.Checked = false;
        _controller.BaseInterface.VisaClose();
        return;
      }

      int wir = _controller.BaseInterface.GetWirMethod();
      if (wir == 2)
      {
        MessageBox.Show(this,
          Properties.Resources.InvalidWiringMethod,
          Properties.Resources.MessageBoxTitle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Warning);
        button_ST_MoMeas.Checked = false;
        _controller.BaseInterface.VisaClose();
        return;
      }

      // Keeps the two buttons opposite. Because of the guard, this assignment triggers no further
      // work in the Stop handler.
      button_ST_MoStop.Checked = !button_ST_MoMeas.Checked;

      if (_alarmErr == true)
      {
          _alarmErr = false;
          textBox1.Enabled = true;
      }
      else
      {
          textBox1.Enabled = false;
      }

      // Start is called only when Meas ends up checked. Errors from monitoring are shown as error
      // boxes.
      if (button_ST_MoMeas.Checked)
      {
        _model.MonitorTab.Start(s =>
        {
          MessageBox.Show(this, s,
            Properties.Resources.MessageBoxTitle,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
        });
      }
    }

    /// <summary>
    /// Mirror of the Meas handler. Checking Stop while measuring sets Meas to false, that handler
    /// returns at its guard, and then Stop() halts monitoring.
    /// </summary>
    private void button_ST_MoStop_CheckedChanged(object sender, EventArgs e)
    {
      if (button_ST_MoMeas.Checked == !button_ST_MoStop.Checked)
      {
        return;
      }

      if (_controller.BaseInterface == null || _controller.BaseInterface.CurrentResource == null ||
        _controller.BaseInterface.CurrentResourceName == "")
      {
        MessageBox.Show(this,
          Properties.Resources.RequestToSelectInterface,
          Properties.Resources.MessageBoxTitle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        return;
      }

      if (_controller.BaseInterface.IsConnect() == false)
      {
        try
        {
          _controller.BaseInterface.VisaOpen();
        }
        catch (COMException)
        {
          MessageBox.Show(this,
            Properties.Resources.FailedToOpenResource,
            Properties.Resources.MessageBoxTitle,
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
          return;
        }
      }
      button_ST_MoMeas.Checked = !button_ST_MoStop.Checked;

      // The interval can be edited again once measuring is stopped.
      textBox1.Enabled = true;

      if (button_ST_MoStop.Checked)
      {
        _model.MonitorTab.Stop();
      }
    }

    #region Save / Load

    /// <summary>
    /// Cancelling the dialog writes nothing. The stream from OpenFile is disposed after SaveTo
    /// returns.
    /// </summary>
    private void button_ST_Save_Click(object sender, EventArgs e)
    {
      using (var dialog = new SaveFileDialog())
      {
        dialog.Filter = Resources.SettingFormResources.FileDialogFilter;
        if (dialog.ShowDialog(this) != DialogResult.OK)
        {
          return;
        }

        using (var stream = dialog.OpenFile())
        {
          _model.SaveTo(stream);
        }
      }
    }

    /// <summary>
    /// A false result from LoadFrom returns before the bindings refresh. Any exception is reported
    /// with the file name and then still falls through to the refresh and Validate.
    /// </summary>
    private void button_ST_Recall_Click(object sender, EventArgs e)
    {
      using (var dialog = new OpenFileDialog())
      {
        dialog.Filter = Resources.SettingFormResources.FileDialogFilter;
        if (dialog.ShowDialog(this) != DialogResult.OK)
        {
          return;
        }
        using (var stream = dialog.OpenFile())
        {
          try
          {
            if (_model.LoadFrom(stream) == false)
            {
              MessageBox.Show(this,
                Resources.SettingFormResources.InvalidPhase,
                Properties.Resources.MessageBoxTitle,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
              return;
            }
          }
          catch
          {
            MessageBox.Show(this,
              string.Format(Resources.MainFormResources.LoadFailed, dialog.FileName),
              Properties.Resources.MessageBoxTitle,
              MessageBoxButtons.OK,
              MessageBoxIcon.Error);
          }
        }
      }
      // Loading replaces model values without notifying the controls, so every source is re-read.
      settingBindingModelBindingSource.ResetBindings(false);
      settingTabBindingModelBindingSource.ResetBindings(false);
      limitAndProtectionBindingModelBindingSource.ResetBindings(false);
      monitorBindingModelBindingSource.ResetBindings(false);

      // Runs model validation, which raises Validated and updates the error providers.
      _model.Validate();
    }
    #endregion

    private void button_ST_Close_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Clears the device alarm. When monitoring is not running, it opens and probes its own session
    /// just like the output handlers do.
    /// </summary>
    private void button_ST_ArmCls_Click(object sender, EventArgs e)
    {
      if (_controller.BaseInterface == null ||
          string.IsNullOrWhiteSpace(_controller.BaseInterface.CurrentResourceName))
      {
        MessageBox.Show(this,
          Properties.Resources.RequestToSelectInterface,
          Properties.Resources.MessageBoxTitle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        return;
      } 
      if (_model.MonitorTab.IsMonitoring == false)
      {
        if (_controller.BaseInterface.IsConnect() == false)
        {
          try
          {
            _controller.BaseInterface.VisaOpen();
          }
          catch (COMException)
          {
            MessageBox.Show(this,
              Properties.Resources.FailedToOpenResource,
              Properties.Resources.MessageBoxTitle,
              MessageBoxButtons.OK,
              MessageBoxIcon.Error);
            return;
          }
        }
        var recv = _controller.BaseInterface.VisaWriteSync("*IDN?");
        if (recv == null)
        {
          MessageBox.Show(this,
          Properties.Resources.FailedToOpenResource,
          Properties.Resources.MessageBoxTitle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
          _controller.BaseInterface.VisaClose();
          return;
        }
      }

      // A return value of -1 is reported with the same message used for a failed open.
      var ret = _model.Controller.ClearAlarm();
      if (ret == -1)
      {
        MessageBox.Show(this,
          Properties.Resources.FailedToOpenResource,
          Properties.Resources.MessageBoxTitle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
      }

      if (_model.MonitorTab.IsMonitoring == false)
      {
        _controller.BaseInterface.VisaClose();
      }
    }

    /// <summary>
    /// Only the newly checked button pushes its mode. The AC Checked binding uses the default
    /// update mode, so this handler writes the choice immediately.
    /// </summary>
    private void radioButton_ST_AC_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButton_ST_AC.Checked)
      {
        _model.SettingTab.IsOutputModeAc = true;
      }
    }

    private void radioButton_ST_ACDC_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButton_ST_ACDC.Checked)
      {
        _model.SettingTab.IsOutputModeAcAndDc = true;
      }
    }

    private void button2_Click(object sender, EventArgs e)
    {
      
    }

        /// <summary>
        /// Clears focus each time the form is activated, so no control starts focused or editing.
        /// </summary>
        private void FormActivated(object sender, EventArgs e)
        {
            //Nothing active
            ActiveControl = null;
        }

    
  }
}
