/*
 * Runs SetAllControlsSameTextSize over three 140×104 buttons with empty, long and short texts.
 * They must end up sharing one size between 2 and 15. At that size the longest text, wrapped at
 * 280 px, stays under 130 px, while one point larger reaches 130 px.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EasyClick_Lite.Tests {
    public class TextRenderManagerTests : UiTest {

        [Fact]
        public void TheLongestTextSetsTheSizeForAllAndAnEmptyTextFitsAtAnySize() {
            using (Form form = new Form()) {
                Button[] buttons = {
                    new Button { Size = new Size(140, 104), Text = "" },
                    new Button { Size = new Size(140, 104), Text = "A much longer text" },
                    new Button { Size = new Size(140, 104), Text = "Pause" }
                };
                form.Controls.AddRange(buttons);
                form.Show();

                new custom.TextRenderManager(form.Controls).SetAllControlsSameTextSize();

                Assert.Single(buttons.Select(b => b.Font.Size).Distinct());
                Assert.InRange(buttons[0].Font.Size, 2, 15);
                using (Graphics g = form.CreateGraphics()) {
                    Assert.True(g.MeasureString(buttons[1].Text, buttons[1].Font, 280).Width < 130);
                    // Measuring one point larger shows the chosen size is the largest whole step
                    // that still fits.
                    Assert.True(g.MeasureString(buttons[1].Text, new Font(buttons[1].Font.FontFamily, buttons[1].Font.Size + 1), 280).Width >= 130);
                }
            }
        }
    }
}
