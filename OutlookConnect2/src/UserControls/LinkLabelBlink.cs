/*
 * A link label that flashes between two colours a set number of times on a UI timer, then restores
 * its original link colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OutlookConnect2.UserControls
{
    /// <summary>
    /// LinkLabel die de aandacht trekt door een aantal keer van kleur te wisselen.
    /// </summary>
    public class LinkLabelBlink : LinkLabel
    {
        private Timer blinkTimer;

        public void Blink(int count, Color color1, Color color2, int intervalMs)
        {
            // A call while a blink is still running is ignored, so overlapping blinks cannot lose
            // the original colour.
            if (blinkTimer != null)
            {
                return;
            }

            Color origineleKleur = this.LinkColor;
            int wissels = 0;
            blinkTimer = new Timer() { Interval = intervalMs };
            blinkTimer.Tick += (s, e) =>
            {
                // Each blink is two colour changes. With count 3, ticks one to six alternate
                // color1 and color2, and the seventh tick stops the timer and restores the colour.
                if (wissels >= count * 2)
                {
                    blinkTimer.Stop();
                    blinkTimer.Dispose();
                    blinkTimer = null;
                    this.LinkColor = origineleKleur;
                }
                else
                {
                    this.LinkColor = (wissels % 2 == 0) ? color1 : color2;
                    wissels++;
                }
            };
            blinkTimer.Start();
        }
    }
}
