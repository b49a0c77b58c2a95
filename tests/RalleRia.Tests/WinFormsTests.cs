using System.Linq;
using System.Windows.Forms;
using RalleRia;
using Xunit;

namespace RalleRia.Tests
{
    public class WinFormsTests
    {
        [Fact]
        public void Frmbar_ProgressValue_ShowsPercent()
        {
            using (var bar = new Frmbar())
            {
                bar.ProgressValue = 45;
                bar.txtTextIn = "Writing";
                var texts = bar.Controls.OfType<Label>().Select(l => l.Text).ToList();
                Assert.Contains("45%", texts);
                Assert.Contains("Writing...", texts);
                Assert.NotNull(bar.Icon);
            }
        }
    }
}
