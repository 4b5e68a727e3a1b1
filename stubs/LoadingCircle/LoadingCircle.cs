// Stand-in for the third-party LoadingCircle control: spokes round a circle that turn while Active.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MRG.Controls.UI
{
    public class LoadingCircle : Control
    {
        /// <summary>
        /// Only the MacOSX preset exists in this stub, and setting it always gives 12 spokes of
        /// thickness 2 between radii 5 and 11; the LoadingCircle control itself has further
        /// presets, each with its own spoke count, thickness and radii.
        /// </summary>
        public enum StylePresets
        {
            MacOSX
        }

        private readonly Timer timer = new Timer();
        private StylePresets stylePreset;
        /// <summary>The spoke drawn darkest; it moves one spoke on every tick.</summary>
        private int currentSpoke;

        public LoadingCircle()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            timer.Tick += (sender, e) =>
            {
                currentSpoke = (currentSpoke + 1) % NumberSpoke;
                Invalidate();
            };
            StylePreset = StylePresets.MacOSX;
        }

        public bool Active
        {
            get => timer.Enabled;
            set { timer.Enabled = value; Invalidate(); }
        }

        public Color Color { get; set; } = Color.DarkGray;

        public int InnerCircleRadius { get; set; }

        public int OuterCircleRadius { get; set; }

        public int NumberSpoke { get; set; }

        public int SpokeThickness { get; set; }

        /// <summary>Milliseconds between two steps of the rotation.</summary>
        public int RotationSpeed
        {
            get => timer.Interval;
            set => timer.Interval = value;
        }

        /// <summary>Setting a preset sets the spoke count, thickness and radii it stands for.</summary>
        public StylePresets StylePreset
        {
            get => stylePreset;
            set
            {
                stylePreset = value;
                NumberSpoke = 12;
                SpokeThickness = 2;
                InnerCircleRadius = 5;
                OuterCircleRadius = 11;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            var center = new PointF(Width / 2f, Height / 2f);
            for (int i = 0; i < NumberSpoke; i++)
            {
                // The spokes behind the current one fade out; an inactive circle is drawn faint.
                int age = (currentSpoke - i + NumberSpoke) % NumberSpoke;
                int alpha = Active ? 255 - age * 200 / NumberSpoke : 55;
                double angle = 2 * Math.PI * i / NumberSpoke;
                float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
                using (var pen = new Pen(Color.FromArgb(alpha, Color), SpokeThickness) { StartCap = LineCap.Round, EndCap = LineCap.Round })
                {
                    e.Graphics.DrawLine(pen,
                        center.X + InnerCircleRadius * cos, center.Y + InnerCircleRadius * sin,
                        center.X + OuterCircleRadius * cos, center.Y + OuterCircleRadius * sin);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
