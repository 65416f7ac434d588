// Stand-in for the commercial instrumentation widget library: the fills that MainForm uses.
using System.Drawing;

namespace PerpetuumSoft.Framework.Drawing
{
    public abstract class Fill
    {
        // The colour a rectangle is painted in
        public abstract Color Color { get; }
    }

    public class SolidFill : Fill
    {
        private readonly Color color;

        public SolidFill(Color color)
        {
            this.color = color;
        }

        public override Color Color
        {
            get { return color; }
        }
    }
}
