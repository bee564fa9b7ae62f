/*
 * Plain dialog whose constructor only builds its designer-defined controls.
 */
using System.Windows.Forms;

namespace JukeDoX.Forms
{
    public partial class EasterEggForm : Form
    {
        public EasterEggForm()
        {
            InitializeComponent();
        }
    }
}
