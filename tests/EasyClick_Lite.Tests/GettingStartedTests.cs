using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObnoVia;
using Xunit;

namespace EasyClick_Lite.Tests {
    public class GettingStartedTests : UiTest {

        /// <summary>
        /// The colour band of each result circle, in the order the five targets are drawn: bottom-left,
        /// bottom-right, top-right, top-left, centre. Sampled below the circle's centre, clear of
        /// its score text.
        /// </summary>
        private static string[] CircleColours(PictureBox box) {
            Bitmap image = (Bitmap)box.Image;
            // The circles are 15.6% of the image height across and sit 4 px in from the edges; for
            // an image 200 px high, size is 31, so the lower centres are at y 181 and the upper
            // ones at y 19.
            int size = (int)(image.Height * 0.156f), low = image.Height - 4 - size / 2, high = 4 + size / 2;
            Point[] centres = {
                new Point(4 + size / 2, low), new Point(image.Width - 4 - size / 2, low),
                new Point(image.Width - 4 - size / 2, high), new Point(4 + size / 2, high),
                new Point(image.Width / 2, image.Height / 2)
            };
            return centres.Select(c => image.GetPixel(c.X, c.Y + size / 3)).Select(colour =>
                colour.GetSaturation() < 0.3 ? "blank" : colour.GetHue() > 90 && colour.GetHue() < 180 ? "green" : colour.GetHue() > 15 && colour.GetHue() < 60 ? "orange" : "red").ToArray();
        }

        [Fact]
        public void FivePointsDrawsScoredColouredCirclesAndImproveRedraws() {
            // The first line's five errors go to the five-point run and the all-300 line to the
            // improve run. The 300 samples with both eyes keep an eye in view for about ten
            // seconds, so no target needs the point-error callback.
            UseSamples(new[] { "calibration 10 40 70 200 300", "calibration 300 300 300 300 300" }, Repeat(300, Sample(640, 512)));
            using (ISystem system = StartSystem())
            using (GettingStartedView view = new GettingStartedView(system)) {
                view.Show();
                PictureBox box = Find<PictureBox>(view, "pb_calibration");

                Find<Button>(view, "bt_5points").PerformClick();
                double[] errors = ((DuoCallbackManager)system.CallbackManager()).LastCalibrationResultsPoints._combinedErrorsPx;
                // An error of 10 px scores 90 and one of 300 px scores 0; the colours follow the
                // scores: green for 90, orange for 62 and 38, red for 13 and 0.
                Assert.Equal(new[] { 90, 62, 38, 13, 0 }, errors.Select(DuoDrawingManager.CalculatePercentage));
                Assert.Equal(new[] { "green", "orange", "orange", "red", "red" }, CircleColours(box));

                // Improve repeats the last five targets and takes the second line, so every error
                // is 300, every score is 0 and each circle turns red.
                Find<Button>(view, "bt_improve").PerformClick();
                Assert.Equal(Enumerable.Repeat("red", 5), CircleColours(box));
            }
        }

        [Fact]
        public void OnePointShowsDoneOrCancelledAndNextCloses() {
            UseSamples(new[] { "calibration 15" }, Repeat(300, Sample(640, 512)));
            using (ISystem system = StartSystem())
            using (GettingStartedView view = new GettingStartedView(system)) {
                view.Show();
                Label result = Find<Label>(view, "lb_result");

                Find<Button>(view, "bt_1point").PerformClick();
                Assert.Equal(LanguageManager.LanguageString("St_calibrationdone") + "!", result.Text);
                // A one-point run leaves no circle picture.
                Assert.Null(Find<PictureBox>(view, "pb_calibration").Image);

                // No calibration line is left, so the stand-in cancels the next run.
                Find<Button>(view, "bt_1point").PerformClick();
                Assert.Equal(LanguageManager.LanguageString("St_calibrationcancelled") + ".", result.Text);

                Find<Button>(view, "bt_next").PerformClick();
                Assert.False(view.Visible);
            }
        }
    }
}
