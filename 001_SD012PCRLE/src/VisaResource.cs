/*
 * Lets the user pick a VISA resource, probe it, and record its wiring before the caller reads it
 * through SelectedResource. On load, the combo box shows either the interface's current resource
 * alone or the result of a resource search, and the Scan button repeats that search. Connect opens
 * the chosen resource and reads its *IDN? reply. It rejects devices whose model field lacks the
 * expected text or whose version is below 4.2, then stores the wire method in the resource object
 * and closes the session. The simulation check box copies its state into bSim and the interface's
 * _isSimulated flag.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PCR;
using PCR.Interface;
using SD012_PCR_LE.Controls;

namespace SD012_PCR_LE
{
    public partial class VisaResource : Form
    {
        /// <summary>
        /// Connect opens a session on this interface and closes it again on each reject path and
        /// after the wire-method query.
        /// </summary>
        private Interface m_Interface;
        private MainForm m_PcrLe;

        /// <summary>
        /// Public copy of the simulation check box, kept in step by chb_sim_CheckedChanged.
        /// </summary>
        public bool bSim;

        /// <summary>
        /// Starts as the interface's current resource, then follows the combo box selection. It is
        /// the object whose wire fields Connect fills in.
        /// </summary>
        private ResourceInformation _selectedResource;

        public VisaResource(Interface visaInterface, bool sim, MainForm main)
        {
            InitializeComponent();
            m_Interface = visaInterface;
            m_PcrLe = main;
            // Raises chb_sim_CheckedChanged only if this changes the box's state, which then
            // pushes the value into the interface.
            chb_sim.Checked = sim;
       

            _selectedResource = m_Interface.CurrentResource;
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event first, so Ev_InterfaceLoad runs while the list is
            // still empty and leaves Connect disabled; the selection handler enables it once items
            // arrive.
            base.OnLoad(e);

            if (_selectedResource != null)
            {
                // With a resource already known, the list shows only that resource and no search
                // is made.
                comboBox_Interface.DataSource = new[] {_selectedResource};
                return;
            }

            try
            {
                var list = m_Interface.FindRsrc();
                // Each address returned by the search becomes a ResourceInformation entry.
                comboBox_Interface.DataSource =
                    list.Select(addr => new ResourceInformation(addr)).ToList();
                if (comboBox_Interface.Items.Count > 0)
                {
                    comboBox_Interface.SelectedIndex = 0;
                }
            }
            catch (COMException)
            {
                // A COM error from the search only shows a message; the list keeps whatever it had
                // before.
                MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        private void button_Scan_Click(object sender, EventArgs e)
        {
            try
            {
                // Same search as at load, but done even when a current resource was shown,
                // replacing that single entry.
                var list = m_Interface.FindRsrc();
                comboBox_Interface.DataSource =
                    list.Select(addr => new ResourceInformation(addr)).ToList();
                if (comboBox_Interface.Items.Count > 0)
                {
                    comboBox_Interface.SelectedIndex = 0;
                }
            }
            catch (COMException)
            {
                MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        private void button_IfClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Ev_InterfaceLoad(object sender, EventArgs e)
        {
            button_Connect.Enabled = false;
            // While a session is already connected, the Connect button stays disabled here.
            if (m_Interface.IsConnect())
            {
                return;
            }

            if (comboBox_Interface.Items.Count > 0)
            {
                button_Connect.Enabled = true;
            }
        }

        private void button_Connect_Click(object sender, EventArgs e)
        {
            // In simulation mode no hardware session is opened.
            if (chb_sim.Checked)
            {
                MessageBox.Show(this, Properties.Resources.SimModeMsg, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                return;
            }

            if (_selectedResource == null)
            {
                return;
            }

            // Connect directly
            string idnInfo;

            try
            {
                m_Interface.VisaOpen(_selectedResource.ResourceName);

                // 연결함과 동시에 device 정보 획득.
             
                idnInfo = m_Interface.VisaWriteSync("*IDN?");

                // 선택된 리소스 information 객체는 VisaResource 창이 닫힌 후에
                // 콜러 에게 제공된다. 리소스 정보는 콜러의 기존 연결된 리소스 정보를
                // 대체 한다.

                if (idnInfo == null)
                {
                    MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_Interface.VisaClose();
                    return;
                }

                // Check PCV type
                var items = idnInfo.Split(',');
                // The reply must have the four IDN fields, and the second must contain both "PCR"
                // and "LE". Otherwise the device is rejected.
                if (items.Length < 4 || !items[1].Contains("PCR"))
                {
                    MessageBox.Show(this, Properties.Resources.NotFoundPCR, Properties.Resources.MessageBoxTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_Interface.VisaClose();
                    return;
                }

                if (!items[1].Contains("LE"))
                {
                    MessageBox.Show(this, Properties.Resources.NotFoundPCR, Properties.Resources.MessageBoxTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_Interface.VisaClose();
                    return;
                }

                // items[3] is the fourth comma-separated field of the reply, and only its digits
                // and dots are kept. A field such as "V4.21" becomes "4.21" and passes on to the
                // version check. "1.2.3" keeps both dots, fails to parse and is reported as
                // unrecognised, and an empty result also fails.
                var version = items[3] ;
                var ver = "";
                var value = 0.0;
                foreach (var ch in version)
                {
                    if (0 <= ch.CompareTo('0') && ch.CompareTo('9') <= 0)
                    {
                        ver += ch;
                    }

                    if (ch == '.')
                    {
                        ver += ch;
                    }
                }

                if (!double.TryParse(ver, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out value))
                {
                    MessageBox.Show(this, Properties.Resources.NotRecognizePCR, Properties.Resources.MessageBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_Interface.VisaClose();
                    return;
                }

                // Example: 4.19 is rejected, while 4.2 and 4.20 pass.
                if (value < 4.2)
                {
                    MessageBox.Show(this, Properties.Resources.UnmatchPcrVer, Properties.Resources.MessageBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_Interface.VisaClose();
                    return;
                }
           
                // The raw reply is shown in a box with a two-second timeout.
                MessageBoxWithTimeout.Show(this, TimeSpan.FromSeconds(2), idnInfo, Properties.Resources.MessageBoxTitle);

            }
            catch (COMException)
            {
                MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                m_Interface.VisaClose();
                return;
            }

            try
            {
                // Reached only after every check passed. A reply of 1 marks the resource
                // three-phase and any other value clears it, and IsWireMethodQueried records that
                // the flag came from the device.
                var wmType = m_Interface.GetWirMethod();
                _selectedResource.IsThreePhase = wmType == 1;
                _selectedResource.IsWireMethodQueried = true;
            }
            finally
            {
                // The session is closed whether or not the query threw. An error from the close
                // itself is swallowed so it cannot replace the query's exception, which still
                // propagates.
                try
                {
                    m_Interface.VisaClose();
                }
                catch {  }
            }
        }

        /// <summary>
        /// Read by the caller after the form closes. It holds the last selection even if Connect
        /// was never pressed or the device was rejected.
        /// </summary>
        public ResourceInformation SelectedResource
        {
            get { return _selectedResource; }
        }

        private void comboBox_Interface_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, which disables Connect.
            _selectedResource = (ResourceInformation) comboBox_Interface.SelectedItem;
            button_Connect.Enabled = (_selectedResource != null);
        }

        private void chb_sim_CheckedChanged(object sender, EventArgs e)
        {
            // Both flags track the box; no session is opened or closed here.
            if (  chb_sim.Checked )
            {
                bSim = true;
                m_Interface._isSimulated = true;
            }
            else
            {
                bSim = false;
                m_Interface._isSimulated = false;
            }
        }
    }
}
