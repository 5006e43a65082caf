/*
 * Draws a button clipped to an ellipse inset by RecessDepth on every side, optionally with a
 * two-tone rim painted over the normal face. Resizing or changing RecessDepth rebuilds the clip
 * region, while the bevel and dome settings only repaint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ControlLibrary
{
    /// <summary>
    /// A round (domed) button showing an icon, with its own tooltip.
    /// </summary>
    public class RoundButton : Button
    {
        private int m_BevelDepth;
        private int m_BevelHeight;
        private int m_RecessDepth;
        private bool m_Dome;
        private Icon m_Icon;
        private ToolTip m_ToolTip = new ToolTip();

        public int BevelDepth
        {
            get { return m_BevelDepth; }
            set { m_BevelDepth = value; Invalidate(); }
        }

        public int BevelHeight
        {
            get { return m_BevelHeight; }
            set { m_BevelHeight = value; Invalidate(); }
        }

        public int RecessDepth
        {
            get { return m_RecessDepth; }
            // The inset shapes the region, not the paint, so the region is rebuilt instead of a
            // repaint being requested.
            set { m_RecessDepth = value; UpdateRegion(); }
        }

        public bool Dome
        {
            get { return m_Dome; }
            set { m_Dome = value; Invalidate(); }
        }

        public Icon Icon
        {
            get { return m_Icon; }
            set
            {
                m_Icon = value;
                // Null clears the image; otherwise a bitmap made from the icon is what the base
                // button draws.
                Image = value == null ? null : value.ToBitmap();
            }
        }

        public string ToolTipText
        {
            get { return m_ToolTip.GetToolTip(this); }
            set { m_ToolTip.SetToolTip(this, value); }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            UpdateRegion();
        }

        /// <summary>The button's shape: an ellipse inside the recess.</summary>
        private void UpdateRegion()
        {
            // Example: a 40 by 30 button with RecessDepth 4 gets a 32 by 22 ellipse at (4, 4);
            // with RecessDepth 15 the height test fails and the previous region stays.
            if (Width <= 2 * m_RecessDepth || Height <= 2 * m_RecessDepth)
                return;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(m_RecessDepth, m_RecessDepth, Width - 2 * m_RecessDepth, Height - 2 * m_RecessDepth);
                Region = new Region(path);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_Dome || m_BevelHeight <= 0)
                return;
            // The dome: a light rim of BevelHeight at the top left, a dark one of BevelDepth at
            // the bottom right.
            Rectangle r = new Rectangle(m_RecessDepth, m_RecessDepth, Width - 2 * m_RecessDepth - 1, Height - 2 * m_RecessDepth - 1);
            using (Pen light = new Pen(SystemColors.ControlLightLight, m_BevelHeight))
            using (Pen dark = new Pen(SystemColors.ControlDark, System.Math.Max(1, m_BevelDepth)))
            {
                // GDI+ angles run clockwise from the positive x axis, so the sweep starting at 135
                // covers the upper-left half and the one starting at 315 covers the lower-right.
                e.Graphics.DrawArc(light, r, 135, 180);
                e.Graphics.DrawArc(dark, r, 315, 180);
            }
        }
    }
}
