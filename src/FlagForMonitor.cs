/*
 * Creates the flag monitor control, wiring its picture strip, panel and mouse handlers.
 */
using System.Windows.Forms;

namespace RalleRia
{
    public partial class FlagForMonitor : UserControl
    {
        public FlagForMonitor()
        {
            InitializeComponent();
        }
    }
}
