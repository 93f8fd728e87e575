/*
 * Shows a PositioningView over live samples. At distance 0.4 both eye marks are drawn GreenYellow,
 * and once the samples move to 0.45 the left mark turns Red.
 */
using System.Drawing;
using System.Windows.Forms;
using ObnoVia;
using Xunit;

namespace EasyClick_Lite.Tests {
    public class PositioningTests : UiTest {

        [Fact]
        public void EyesAreDrawnLiveGreenUpToTheRangeLimitAndRedBeyondIt() {
            UseSamples(Repeat(30, Sample(640, 512, distance: 0.4)), Repeat(150, Sample(640, 512, distance: 0.45)));
            using (ISystem system = StartSystem())
            using (PositioningView view = new PositioningView(system)) {
                view.Show();
                PictureBox box = Find<PictureBox>(view, "pb_positioning");
                // The left eye sits at 0.3 of the camera image's width, the right eye at 0.7.
                Color LeftEye() => box.Image == null ? Color.Empty : ((Bitmap)box.Image).GetPixel((int)(0.3 * box.Width), box.Height / 2);
                Color RightEye() => box.Image == null ? Color.Empty : ((Bitmap)box.Image).GetPixel((int)(0.7 * box.Width), box.Height / 2);

                PumpUntil(() => LeftEye().ToArgb() == Color.GreenYellow.ToArgb() && RightEye().ToArgb() == Color.GreenYellow.ToArgb());
                PumpUntil(() => LeftEye().ToArgb() == Color.Red.ToArgb());

                // After the view closes and 300 ms of messages are handled, its picture box must
                // no longer hold an image.
                view.Close();
                Pump(300);
                Assert.Null(box.Image);
            }
        }
    }
}
