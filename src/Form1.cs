/*
 * Main window whose constructor only calls InitializeComponent to set itself up.
 */
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace GetAccessData
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
