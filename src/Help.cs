using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Short instructions for the steps the program offers.
    /// </summary>
    public partial class Help : Form
    {
        public Help()
        {
            InitializeComponent();
        }
    }
}
