/*
 * Tests two PelteVex controls by driving their input and timer code directly. The circle test
 * raises mouse-up events through a subclass. The ticker test invokes the private timer handler by
 * reflection and checks where the caption label moves.
 */
using System;
using System.Reflection;
using PelteVex;
using Xunit;

namespace Navigator.Tests
{
    public class PelteVexTests
    {
        /// <summary>
        /// Exposes the protected OnMouseUp so a test can release a single left click at any point
        /// inside the control.
        /// </summary>
        private class ClickedCircle : Circle
        {
            public void Release(int x, int y) => OnMouseUp(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, x, y, 0));
        }

        [Fact]
        public void CircleActsOnALeftClickInsideItsRadiusOnly()
        {
            // The control is 80 by 80, so its centre is at (40, 40).
            using (ClickedCircle circle = new ClickedCircle { Size = new System.Drawing.Size(80, 80) })
            {
                int actions = 0;
                circle.Action += (s, e) => actions++;
                // This click is 19 pixels from the centre and is expected to act. The next one, 21
                // pixels away, is expected not to.
                circle.Release(40, 59);
                circle.Release(40, 61);
                Assert.Equal(1, actions);
                // The test expects setting the radius to 9 to throw and leave the radius
                // unchanged.
                Assert.Throws<ArgumentException>(() => circle.Radius = 9);
                circle.Radius = 30;
                // 29 pixels from the centre, which is inside the new radius of 30.
                circle.Release(40, 69);
                Assert.Equal(2, actions);
            }
        }

        [Fact]
        public void TickerScrollsItsCaptionAndWrapsAround()
        {
            using (Ticker ticker = new Ticker { Width = 100, Speed = 5, Caption = "NEWS" })
            {
                Assert.Equal("NEWS", ticker.Caption);
                // The handler is private, so reflection calls it directly instead of waiting on
                // the real timer.
                MethodInfo tick = typeof(Ticker).GetMethod("tmrScroll_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                Action step = () => tick.Invoke(ticker, new object[] { null, EventArgs.Empty });
                System.Windows.Forms.Control caption = ticker.Controls[0];
                caption.Left = 10;
                step();
                // One tick moves the caption left by Speed: 10 - 5 = 5.
                Assert.Equal(5, caption.Left);
                caption.Left = -caption.Width;
                step();
                // Once the caption is wholly off the left edge, the next tick is expected to
                // restart it at the ticker's right edge, x = Width = 100.
                Assert.Equal(100, caption.Left);
                ticker.Direction = ScrollDirection.LeftToRight;
                step();
                // Reversed, starting from 100 (already at the right edge), the caption is expected
                // to wrap back to just off the left edge.
                Assert.Equal(-caption.Width, caption.Left);
            }
        }
    }
}
