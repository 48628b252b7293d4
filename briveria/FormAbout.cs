/*
 * A bare window that only builds its designer layout on creation.
 */
using System.Windows.Forms;

namespace briveria
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
        }
    }
}
