/*
 * Dialog for choosing the wave folder: the caller-set WaveFolder is shown read-only on load and
 * seeds the folder browser, and it is replaced, together with the text box, only when the browser
 * returns OK.
 */
using System;
using System.Windows.Forms;

namespace SD012_PCR_LE
{
    public partial class Env : Form
    {

        public string WaveFolder;

        public Env()
        {
            InitializeComponent();
        }

        private void Env_Load(object sender, EventArgs e)
        {
            txtWaveFolder.Text = WaveFolder;
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog1.SelectedPath = WaveFolder;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtWaveFolder.Text = this.folderBrowserDialog1.SelectedPath;
                WaveFolder = this.folderBrowserDialog1.SelectedPath;
            }
        }
    }
}
