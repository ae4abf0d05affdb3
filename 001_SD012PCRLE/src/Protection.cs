/*
 * Edits limit and protection settings for an instrument reached through _controller.BaseInterface.
 * OnLoad builds a SettingBindingModel and points three BindingSources at it, its SettingTab and
 * its LimitAndProtectionTab. It then makes sure a VISA resource is selected and open, and sends an
 * identification query. Save and Recall write and read the model through file dialogs. Send checks
 * a USB key and the interface before handing the limit tab to its Send method. The designer binds
 * the Send and Close buttons and the form's CloseEnabled property to the model's CanSend, and Save
 * and Recall to IsValid.
 */
using System;
using System.Windows.Forms;
using SD012_PCR_LE.Controls;
using SD012_PCR_LE.Properties;
using System.IO;
using PCR;

namespace SD012_PCR_LE
{
    public partial class Protection : CloseDisablableForm
    {
        /// <summary>
        /// The designer uses this constructor; the three-argument constructor chains to it, so
        /// InitializeComponent runs before any field is stored.
        /// </summary>
        public Protection()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Created only in OnLoad, so it is null until the form has loaded; every handler that
        /// touches it depends on that order.
        /// </summary>
        private SD012_PCR_LE.BindingModel.SettingBindingModel _model;
        private PcrControl _controller;
        public bool _monitor_onoff;
        private MainForm _mainfrm;
        /// <summary>
        /// Stays false until the binding sources point at _model. CheckedChanged events raised
        /// while bindings load are then ignored rather than written back into the model, which may
        /// still be null.
        /// </summary>
        private bool IsOnload;

        public Protection(PcrControl controller, bool monitoronoff, MainForm mainfrm)
            : this()
        {
            _mainfrm = mainfrm;
            _controller = controller;
            _monitor_onoff = monitoronoff;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The flag is reset before the DataSource assignments because each assignment can push
            // values into the bound radio buttons and fire their CheckedChanged handlers.
            IsOnload = false;
            _model = new SD012_PCR_LE.BindingModel.SettingBindingModel(_controller, _mainfrm, null);
            settingBindingModelBindingSource.DataSource = _model;
            settingTabBindingModelBindingSource.DataSource = _model.SettingTab;
            limitAndProtectionBindingModelBindingSource.DataSource = _model.LimitAndProtectionTab;
            ModelBinding.Follow(settingBindingModelBindingSource);
            ModelBinding.Follow(settingTabBindingModelBindingSource);
            ModelBinding.Follow(limitAndProtectionBindingModelBindingSource, errorProvider2);
            IsOnload = true;
            // The key checker is created before the interface checks below, so it exists even when
            // OnLoad returns early; button_ST_LimSend_Click calls it without a null check.
            wusb = new Wkusb();
            // Without a selected resource the form stays open with its bindings in place, but no
            // query is sent.
            if (_controller.BaseInterface == null || string.IsNullOrWhiteSpace(_controller.BaseInterface.CurrentResourceName))
            {
            MessageBox.Show(this, Properties.Resources.RequestToSelectInterface, Properties.Resources.MessageBoxTitle,
MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (!_controller.BaseInterface.IsConnect())
            {
                // Only a COMException from opening the resource is caught; the message box then
                // ends OnLoad before the query is sent.
                try
                {
                    _controller.BaseInterface.VisaOpen();
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Sends the standard SCPI identification query. The reply is only checked for null
            // here and is not stored.
            string resp = _controller.BaseInterface.VisaWriteSync("*IDN?");
            if (resp == null)
            {
                MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button_ST_Close_Click(object sender, EventArgs e)
        {
            Close();

        }

        /// <summary>
        /// An enabled Save button requires the binding's IsValid to be true. The stream from
        /// OpenFile is disposed as soon as SaveTo returns.
        /// </summary>
        private void button_ST_Save_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = Resources.SettingFormResources.FileDialogFilter;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                using (Stream fs = dialog.OpenFile())
                {
                    _model.SaveTo(fs);
                }
            }
        }

        /// <summary>
        /// Recall has two failure paths. A false return from LoadFrom shows InvalidPhase and
        /// returns before the bindings are refreshed. An exception from LoadFrom shows LoadFailed
        /// with the file name and then falls through, so the controls are still refreshed and
        /// Validate still runs on whatever the model now holds.
        /// </summary>
        private void button_ST_Recall_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = Resources.SettingFormResources.FileDialogFilter;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                using (Stream fs = dialog.OpenFile())
                {
                    try
                    {
                        if (!_model.LoadFrom(fs))
                        {
                            MessageBox.Show(this, Resources.SettingFormResources.InvalidPhase, Properties.Resources.MessageBoxTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show(this, string.Format(Resources.MainFormResources.LoadFailed, dialog.FileName), Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // false means only the values changed, not the property list. The controls then reread
            // the model before Validate runs; the mode's Enabled bindings hang on the setting tab.
            settingTabBindingModelBindingSource.ResetBindings(false);
            limitAndProtectionBindingModelBindingSource.ResetBindings(false);
            // Runs after both refreshes so that validation sees the reloaded values.
            _model.Validate();
        }

        Wkusb wusb;

        /// <summary>
        /// The checks run in a fixed order: USB key, then selected interface, then simulation. A
        /// nonzero ChkUsbDongle result aborts with UsbKeyFail. A simulated interface returns
        /// silently, so nothing is sent and no message appears.
        /// </summary>
        private void button_ST_LimSend_Click(object sender, EventArgs e)
        {
            if (wusb.ChkUsbDongle() != 0)
            {
                MessageBox.Show(this, Properties.Resources.UsbKeyFail, Properties.Resources.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (_controller.BaseInterface == null || string.IsNullOrWhiteSpace(_controller.BaseInterface.CurrentResourceName))
            {
                MessageBox.Show(this, Properties.Resources.RequestToSelectInterface, Properties.Resources.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (_controller.BaseInterface._isSimulated)
            {
                return;
            }

            // Send receives a callback, and each string it passes back is shown as a warning box
            // owned by this form.
            _model.LimitAndProtectionTab.Send(s => MessageBox.Show(this, s, Properties.Resources.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning));
        }

        /// <summary>
        /// The two radio buttons are also data-bound to IsLimitModeTrip and IsLimitModeLimit; these
        /// handlers copy each Checked change into the model once loading is done.
        /// </summary>
        private void TripClickChanged(object sender, EventArgs e)
        {
            if (IsOnload)
            {
                _model.LimitAndProtectionTab.IsLimitModeTrip = radioButton_ST_Trip.Checked;
            }
        }

        private void LimitClickChanged(object sender, EventArgs e)
        {
            if (IsOnload)
            {
                _model.LimitAndProtectionTab.IsLimitModeLimit = radioButton_ST_Limit.Checked;
            }
        }

        /// <summary>
        /// Clearing ActiveControl leaves no text box focused when the form is activated.
        /// </summary>
        private void FormActivated(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        /// <summary>
        /// The Validated handlers from here on share one pattern. Each one parses its own text box
        /// with Double.Parse and rewrites the text in a fixed format. For this one, "5" becomes
        /// "5.00" and "3.456" becomes "3.46" under "f2". Empty or unparsable text makes
        /// Double.Parse throw, so the handler returns and leaves the text as typed. Only the
        /// displayed text is reformatted here; the model is not touched.
        /// </summary>
        private void CurLimUValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_LimtU.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_LimtU.Text = dbvalue.ToString("f2");
        }

        private void CurLimVValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_LimtV.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_LimtV.Text = dbvalue.ToString("f2");
        }

        private void CurLimWValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_LimtW.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_LimtW.Text = dbvalue.ToString("f2");
        }

        private void CurPeakUValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_PeakU.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_PeakU.Text = dbvalue.ToString("f2");
        }

        private void CurPeakVValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_PeakV.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_PeakV.Text = dbvalue.ToString("f2");
        }

        private void CurPeakWValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_PeakW.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_PeakW.Text = dbvalue.ToString("f2");

        }

        private void CurMPeakUValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_MPeakU.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_MPeakU.Text = dbvalue.ToString("f2");
        }

        private void CurMPeakVValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_MPeakV.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_MPeakV.Text = dbvalue.ToString("f2");
        }

        private void CurMPeakWValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_MPeakW.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_MPeakW.Text = dbvalue.ToString("f2");
        }

        /// <summary>
        /// Uses "f0", so the trip time is shown as a whole number: "2.7" becomes "3".
        /// </summary>
        private void TripTimeValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_TripTime.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_TripTime.Text = dbvalue.ToString("f0");
        }

        /// <summary>
        /// The frequency limits use two decimals, the same format as the current fields.
        /// </summary>
        private void FreqLimLowValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_FreqLimitLo.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_FreqLimitLo.Text = dbvalue.ToString("f2");
        }

        private void FreqLimUpValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_FreqLimitUp.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_FreqLimitUp.Text = dbvalue.ToString("f2");
        }

        /// <summary>
        /// The AC and DC voltage limits use "f1": "220" is shown as "220.0".
        /// </summary>
        private void AcVoltLimLoValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_AcVoltLimitLo.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_AcVoltLimitLo.Text = dbvalue.ToString("f1");
        }

        private void AcVoltLimUpValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_AcVoltLimitUp.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_AcVoltLimitUp.Text = dbvalue.ToString("f1");
        }

        private void DcVoltLimLoValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_DcVoltLimitLo.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_DcVoltLimitLo.Text = dbvalue.ToString("f1");
        }

        private void DcVoltLimUpValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_DcVoltLimitUp.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_DcVoltLimitUp.Text = dbvalue.ToString("f1");
        }

        /// <summary>
        /// The OVP and UVP fields use one decimal, like the voltage limits.
        /// </summary>
        private void OvpValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_PrtOVP.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_PrtOVP.Text = dbvalue.ToString("f1");
        }

        private void UvpValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_PrtUVP.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_PrtUVP.Text = dbvalue.ToString("f1");
        }

        /// <summary>
        /// The OCP time uses "f0" like the trip time, so "1.4" is shown as "1".
        /// </summary>
        private void OcpValidated(object sender, EventArgs e)
        {
            string value = textBox_ST_PrtOCP.Text;
            double dbvalue;
            try
            {
                dbvalue = Double.Parse(value);
            }
            catch
            {
                return;
            }
            textBox_ST_PrtOCP.Text = dbvalue.ToString("f0");
        }

    }
}
