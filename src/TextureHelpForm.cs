/*
 * Empty form whose appearance comes entirely from designer initialization.
 */
using System.Windows.Forms;

namespace GmlDownloader
{
    public partial class TextureHelpForm : Form
    {
        public TextureHelpForm()
        {
            InitializeComponent();
        }
    }


}
