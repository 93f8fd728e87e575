using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObnoVia
{
    /// <summary>
    /// Base class that holds the shared drawing state. One of the set-up methods must run before
    /// any drawing or ACleanUI, because they dereference Control and Graphics.
    /// </summary>
    public abstract class MustSetupUI
    {
        public Color DrawingBackColor;
        public Color GoodPositionColor;
        public Color BadPositionColor ;
        public Bitmap DrawArea ;
        public Graphics Graphics ;
        public Control Control;
        public PictureBox PictureBox;
        public Label Info;
        
        public void ASetUpPositioningDrawingArea(Control control, PictureBox pictureBox, Color? GoodPositionColor = null, Color? BadPositionColor = null)
        {
            //Obtenemos el area de dibujo
            Control = control;
            PictureBox = pictureBox;
            // This back colour is used both for the box and for every Clear, so erased frames
            // blend into the control.
            DrawingBackColor = Color.FromArgb(39, 52, 70);
            this.GoodPositionColor = GoodPositionColor ?? Color.GreenYellow;
            this.BadPositionColor = BadPositionColor ?? Color.Red;

            //Dibujamos el color contorno del monitor

            PictureBox.BackColor = this.DrawingBackColor;

            //Configuramos el Bitmap y Graphics del dibujo en el picture Box
            this.Graphics?.Dispose();
            this.DrawArea?.Dispose();
            this.DrawArea = new Bitmap(PictureBox.Size.Width, PictureBox.Size.Height);
            this.Graphics = Graphics.FromImage(DrawArea);
            this.Graphics.SmoothingMode = SmoothingMode.HighQuality;
        }
        public void ASetUpCalibrationDrawingArea(Control control, PictureBox pictureBox, Label l)
        {
            //Obtenemos el area de dibujo
            Control = control;
            PictureBox = pictureBox;
            Info = l;

            // The info label is collapsed until a result message needs room.
            Info.Height = 0;

            //Dibujamos el color contorno del monitor

            DrawingBackColor = Color.White;

            PictureBox.BackColor = this.DrawingBackColor;

            //Configuramos el Bitmap y Graphics del dibujo en el picture Box
            this.Graphics?.Dispose();
            this.DrawArea?.Dispose();
            this.DrawArea = new Bitmap(PictureBox.Size.Width, PictureBox.Size.Height);
            this.Graphics = Graphics.FromImage(DrawArea);
            this.Graphics.SmoothingMode = SmoothingMode.HighQuality;
        }

        /// <summary>
        /// Each step is marshalled to the UI thread and wrapped on its own, so a failure in one
        /// (for example a disposed form) does not skip the others.
        /// </summary>
        public void ACleanUI()
        {
            try
            {
                Control.Invoke((MethodInvoker)(() => 
                {
                    Graphics?.Clear(this.DrawingBackColor);
                }));
            } catch(Exception e) { }

            try
            {
                if (PictureBox != null)
                {
                    Control.Invoke((MethodInvoker)(() =>
                    {
                        PictureBox.Image = null;
                    }));
                }
            } catch (Exception e) { }

            try
            {
                if (Info != null)
                {
                    Control.Invoke((MethodInvoker)(() =>
                    {
                        Info.Text = "";
                        Info.Height = 0;
                    }));
                }
            }catch (Exception e) { }
        }

    }

}
