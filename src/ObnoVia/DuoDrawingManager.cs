using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObnoVia
{
    /// <summary>
    /// Esta es la clase que se encarga del dibujo por pantalla.
    /// </summary>
    public class DuoDrawingManager : MustSetupUI, IDrawingManager
    {
        /// <summary>
        /// Método para asignar el área de dibujo del posicionamiento.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="pbDrawing"></param>
        public void SetUpPositioningDrawingArea(Control control, PictureBox pbDrawing)
        {
            ASetUpPositioningDrawingArea(control, pbDrawing);
        }

        /// <summary>
        /// Método para asignar el área de dibujo en el formulario de calibración.
        /// </summary>
        /// <param name="control">El formulario del control</param>
        /// <param name="pbDrawing">El Picture Box donde se dibujará la calibración</param>
        public void SetUpCalibrationDrawingArea(Control control, PictureBox pbDrawing, Label lbInfo)
        {
            ASetUpCalibrationDrawingArea(control, pbDrawing, lbInfo);
        }

        /// <summary>
        /// Método que limpia los elementos pintados en el área de dibujo.
        /// </summary>
        public void CleanUI()
        {
            ACleanUI();
        }

        /// <summary>
        /// Método que dibuja la posición de los ojos en función de la informacion capturada por el dispositivo.
        /// </summary>
        /// <param name="trackingSystem">El sistema cuyo gestor de callbacks contiene la informacion del dispositivo.</param>
        public void DrawPositioning(ISystem trackingSystem)
        {
            // The drawing assumes the Duo callback manager; any other manager makes this null.
            DuoCallbackManager deviceDataManager = trackingSystem.CallbackManager() as DuoCallbackManager;

            if (deviceDataManager.LastData.detectedL || deviceDataManager.LastData.detectedR)
            {
                try
                {
                    Control.Invoke((MethodInvoker)(() =>
                    {
                        Graphics.Clear(this.DrawingBackColor);

                        // Each eye marker is 10% of the picture box in each direction; a 200x150
                        // box gives 20x15 markers.
                        double wRatio = 0.1;
                        Size pointSize = new Size((int)(wRatio * PictureBox.Size.Width), (int)(wRatio * PictureBox.Size.Height));

                        SolidBrush colorBrush = new SolidBrush(System.Drawing.Color.Gray);
                        if (deviceDataManager.LastData.detectedL || deviceDataManager.LastData.detectedR)
                        {
                            // The marker is green when distanceFactor is within -0.4..0.4 (both
                            // ends included), and red otherwise.
                            colorBrush.Dispose();
                            colorBrush = positioningRange.IsInRange(deviceDataManager.LastData.distanceFactor) ? new SolidBrush(GoodPositionColor) : new SolidBrush(BadPositionColor);
                        }

                        if (deviceDataManager.LastData.detectedL)
                        {
                            // Eye coordinates are fractions of the box and are centred on the
                            // marker. With X=0.5 in a 200-wide box and a 20-wide marker, the left
                            // edge is 90.
                            Graphics.FillEllipse(colorBrush, new Rectangle(new Point((int)(deviceDataManager.LastData.leftEye.X * PictureBox.Size.Width) - pointSize.Width / 2, (int)(deviceDataManager.LastData.leftEye.Y * PictureBox.Size.Height) - pointSize.Height / 2), pointSize));
                        }

                        if (deviceDataManager.LastData.detectedR)
                        {
                            Graphics.FillEllipse(colorBrush, new Rectangle(new Point((int)(deviceDataManager.LastData.rightEye.X * PictureBox.Size.Width) - pointSize.Width / 2, (int)(deviceDataManager.LastData.rightEye.Y * PictureBox.Size.Height) - pointSize.Height / 2), pointSize));
                        }
                        // Assigning the bitmap after drawing shows the finished frame in one step.
                        PictureBox.Image = DrawArea;
                        colorBrush.Dispose();
                    }));
                }
                catch (Exception e)
                { }
            }
            else
            {
                ACleanUI();
            }
        }

        /// <summary>
        /// Método que dibuja los resultados de la calibración por pantalla.
        /// </summary>
        /// <param name="trackingSystem">El sistema cuyo gestor de callbacks contiene los resultados de la calibración.</param>
        /// <param name="calibrationPoints">N de puntos de calibración</param>
        public void DrawCalibrationResults(ISystem trackingSystem, int calibrationPoints)
        {
            DuoCallbackManager deviceDataManager = trackingSystem.CallbackManager() as DuoCallbackManager;

            // A cancelled run shows only the cancellation text, even if points from an earlier run
            // are still stored.
            if (!deviceDataManager.IsLastCalibrationCancelled)
            {
                // A one-point calibration has no useful per-point error, so only a "done" message
                // is shown.
                if (calibrationPoints > 1)
                {
                    PictureBox.BorderStyle = BorderStyle.FixedSingle;
                    DrawNPoints(deviceDataManager.LastCalibrationResultsPoints._combinedErrorsPx);
                }
                else
                {
                    PictureBox.BorderStyle = BorderStyle.None;
                    Info.Text = EasyClick_Lite.LanguageManager.LanguageString("St_calibrationdone") + "!";
                    Info.Height = 40;
                }
            }
            else
            {
                PictureBox.BorderStyle = BorderStyle.None;
                Info.Text = EasyClick_Lite.LanguageManager.LanguageString("St_calibrationcancelled") + ".";
                Info.Height = 40;
            }

            void DrawNPoints(double[] points)
            {
                float distance = 0.156f;
                // Each result circle is 15.6% of the drawing height; at a height of 300 this is
                // (int)46.8 = 46 px, drawn 4 px from the edges.
                int distanceBorder = (int)(DrawArea.Height * distance);
                int border = 4;

                Rectangle[] rect;

                System.Drawing.Font font = new Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;

                // Only five-point results are drawn, in the order bottom-left, bottom-right,
                // top-right, top-left, centre. Any other count leaves the area unchanged.
                if (points.Length == 5)
                {

                    rect = new Rectangle[]{
                new Rectangle(new Point(border, DrawArea.Height - distanceBorder - border), new Size(distanceBorder, distanceBorder)),
                new Rectangle(new Point(DrawArea.Width - distanceBorder - border, DrawArea.Height - distanceBorder - border), new Size(distanceBorder, distanceBorder)),
                new Rectangle(new Point(DrawArea.Width - distanceBorder - border, border), new Size(distanceBorder, distanceBorder)),
                new Rectangle(new Point(border, border), new Size(distanceBorder, distanceBorder)),
                new Rectangle(new Point(DrawArea.Width / 2 - distanceBorder / 2, DrawArea.Height / 2 - distanceBorder / 2), new Size(distanceBorder, distanceBorder))
                };

                    try
                    {
                        Control.Invoke((MethodInvoker)(() =>
                        {
                            Graphics.Clear(this.DrawingBackColor);

                            using (SolidBrush brush = new SolidBrush(ColorLevelError(CalculatePercentage(points[0])))) Graphics.FillEllipse(brush, rect[0]);
                            using (SolidBrush brush = new SolidBrush(ColorLevelError(CalculatePercentage(points[1])))) Graphics.FillEllipse(brush, rect[1]);
                            using (SolidBrush brush = new SolidBrush(ColorLevelError(CalculatePercentage(points[2])))) Graphics.FillEllipse(brush, rect[2]);
                            using (SolidBrush brush = new SolidBrush(ColorLevelError(CalculatePercentage(points[3])))) Graphics.FillEllipse(brush, rect[3]);
                            using (SolidBrush brush = new SolidBrush(ColorLevelError(CalculatePercentage(points[4])))) Graphics.FillEllipse(brush, rect[4]);

                            // The image is assigned before the text is drawn. The text goes into
                            // the same bitmap, so it still shows.
                            PictureBox.Image = DrawArea;

                            // Texto de los porcetanjes
                            Graphics.DrawString(CalculatePercentage(points[0]).ToString(), font, Brushes.White, rect[0], stringFormat);
                            Graphics.DrawString(CalculatePercentage(points[1]).ToString(), font, Brushes.White, rect[1], stringFormat);
                            Graphics.DrawString(CalculatePercentage(points[2]).ToString(), font, Brushes.White, rect[2], stringFormat);
                            Graphics.DrawString(CalculatePercentage(points[3]).ToString(), font, Brushes.White, rect[3], stringFormat);
                            Graphics.DrawString(CalculatePercentage(points[4]).ToString(), font, Brushes.White, rect[4], stringFormat);
                        }));
                    }
                    catch (Exception e)
                    { }
                }
                font.Dispose();
                stringFormat.Dispose();

            }


        }
        /// <summary>
        /// Método que dibuja el resultado de la detección en el botón correspondiente.
        /// </summary>
        /// <param name="trackingSystem">El sistema cuyo gestor de callbacks contiene la información del dispoditivo.</param>
        /// <param name="b">El botón a modificar.</param>
        /// <param name="good">El icono que se establecera en caso de detección.</param>
        /// <param name="bad">El icono que se establecera en caso de NO detección.</param>
        public void DrawDetectionFeedback(ISystem trackingSystem, Button b, Bitmap good, Bitmap bad)
        {
            DuoCallbackManager deviceDataManager = trackingSystem.CallbackManager() as DuoCallbackManager;
            Bitmap icon = deviceDataManager.LastData.detectedL || deviceDataManager.LastData.detectedR ? good : bad;

            try
            {
                b.Invoke((MethodInvoker)(() =>
                {
                    b.Image = icon;
                }));
            }
            catch (Exception e)
            { }
        }

        /// <summary>
        /// Range limits for distanceFactor when the head position counts as good.
        /// </summary>
        Range positioningRange = new Range(-0.4f, 0.4f);

        public struct Range
        {
            public float min;
            public float max;

            public Range(float min, float max)
            {
                this.min = min;
                this.max = max;
            }

            // Comprueba si el valor dado está en rango.
            public bool IsInRange(float value)
            {
                // Both limits are inclusive.
                return min <= value && max >= value;
            }
        }

        /// <summary>
        /// Calcula el \porcentaje de éxito.
        /// </summary>
        internal static int CalculatePercentage(double value)
        {
            // Errors above 300 px are capped, so the lowest score is 0.
            if (value > 300)
            {
                value = 300;
            }

            // The score falls piecewise as the error grows: 0..30 px gives 100..70, 30..80 gives
            // 70..30, and 80..300 gives 30..0. For example, 55 px gives 70 + 25 * (-40/50) = 50.
            if (value <= 30)
            {
                return ConvertBetweenRanges(0, 30, 100, 70, value);
            }
            if (value >= 80)
            {
                return ConvertBetweenRanges(80, 300, 30, 0, value);
            }

            return ConvertBetweenRanges(30, 80, 70, 30, value);
        }

        /// <summary>
        /// Traduce un valor entre dos rangos.
        /// </summary>
        internal static int ConvertBetweenRanges(int originalStart, int originalEnd, int newStart, int newEnd, double value)
        {
            // Realiza el mapeo entre los valores del rango original y el rango destino
            double ratio = (double)(newEnd - newStart) / (originalEnd - originalStart);
            // The result is truncated toward zero, so 50.8 becomes 50.
            return (int)(newStart + (value - originalStart) * ratio);
        }

        /// <summary>
        /// Establece el color dependiendo del nivel de acierto. (>=70 verde; =<30 rojo; resto naranja)
        /// </summary>
        /// <returns></returns>
        internal static Color ColorLevelError(int value)
        {
            // The thresholds match the score bands: 70 or more (30 px error or less) is green, 30
            // or less (80 px or more) is red.
            if (value >= 70)
            {
                return System.Drawing.Color.FromArgb(
                    255,
                    50,
                    205,
                    50
                );
            }
            else if (value <= 30)
            {
                return System.Drawing.Color.FromArgb(
                    250,
                    178,
                    34,
                    34
                );
            }
            else
            {
                return System.Drawing.Color.FromArgb(
                    200,
                    255,
                    140,
                    0
                );
            }
        }
    }
}
