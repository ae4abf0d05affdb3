using System.Windows.Forms;

namespace SD012_PCR_LE
{
    /// <summary>
    /// Help > About: the program's name and the version it is given.
    /// </summary>
    public partial class Version : Form
    {
        public Version(string version)
        {
            InitializeComponent();
            label_Name.Text = Properties.Resources.MessageBoxTitle;
            label_Version.Text = "Version " + version;
        }
    }
}
