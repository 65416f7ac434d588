// Stand-in for the commercial instrumentation widget library: the control that draws an
// instrument. Each label whose groups are visible is painted as a rectangle in its fill's
// colour with its caption, in the stream's order, scaled by ZoomScale.
using System;
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;

namespace PerpetuumSoft.Instrumentation.Windows.Forms
{
    public class IndicatorWidget : UserControl
    {
        private string instrumentationStream;
        private double zoomScale = 1;

        public IndicatorWidget()
        {
            DoubleBuffered = true;
        }

        public Instrument Instrument { get; private set; }

        // Setting the stream builds the instrument.
        public string InstrumentationStream
        {
            get { return instrumentationStream; }
            set
            {
                instrumentationStream = value;
                Instrument = new Instrument(value);
                Instrument.Changed += (sender, e) => Invalidate();
                Invalidate();
            }
        }

        public bool HideFocusRectangle { get; set; }

        public double Maximum { get; set; }

        public double Minimum { get; set; }

        public string SliderName { get; set; }

        public double ZoomScale
        {
            get { return zoomScale; }
            set { zoomScale = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Instrument == null)
            {
                return;
            }

            e.Graphics.ScaleTransform((float)zoomScale, (float)zoomScale);
            using (StringFormat centered = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                foreach (Model.Label label in Instrument.VisibleLabels())
                {
                    if (label.Fill != null)
                    {
                        using (Brush brush = new SolidBrush(label.Fill.Color))
                        {
                            e.Graphics.FillRectangle(brush, label.Bounds);
                        }
                    }
                    if (!String.IsNullOrEmpty(label.Text))
                    {
                        e.Graphics.DrawString(label.Text, Font, Brushes.White, label.Bounds, centered);
                    }
                }
            }
        }
    }
}
