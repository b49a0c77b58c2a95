/*
 * Creates the Ether monitor control, building its picture strip and label panel.
 */
using System.Windows.Forms;

namespace RalleRia
{
    public partial class EtherForMonitor : UserControl
    {
        public EtherForMonitor()
        {
            InitializeComponent();
        }
    }
}
