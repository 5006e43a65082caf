using System;
using System.Reflection;
using PelteVex;
using Xunit;

namespace Navigator.Tests
{
    public class PelteVexTests
    {
        [Fact]
        public void TickerScrollsItsCaptionAndWrapsAround()
        {
            using (Ticker ticker = new Ticker { Width = 100, Speed = 5, Caption = "NEWS" })
            {
                Assert.Equal("NEWS", ticker.Caption);
                MethodInfo tick = typeof(Ticker).GetMethod("tmrScroll_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                Action step = () => tick.Invoke(ticker, new object[] { null, EventArgs.Empty });
                System.Windows.Forms.Control caption = ticker.Controls[0];
                caption.Left = 10;
                step();
                Assert.Equal(5, caption.Left);
                caption.Left = -caption.Width;
                step();
                Assert.Equal(100, caption.Left);
                ticker.Direction = ScrollDirection.LeftToRight;
                step();
                Assert.Equal(-caption.Width, caption.Left);
            }
        }
    }
}
