/*
 * Paints a filled circle centred in the control's client area, red in design mode and blue at run
 * time, and raises Action when the left mouse button is released inside that circle. The radius
 * field drives both painting and hit testing, so changing Radius moves the visible edge and the
 * clickable edge together.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelteVex
{
    public class Circle : System.Windows.Forms.Control
    {
        private System.ComponentModel.Container components = null;

        private int radius = 20;
        public event EventHandler Action;
    
        public Circle()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
          if(disposing)
            if(components != null)  components.Dispose();
          base.Dispose(disposing);

        }

        private void InitializeComponent()
        {
            this.Size = new System.Drawing.Size(80, 80);

        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            Color circleColour = (DesignMode ? Color.Red : Color.Blue);
            Rectangle rc = ClientRectangle;
            using (Brush circleBrush = new SolidBrush(circleColour))
            {        
                // The centre is half the client width and height with integer division. For
                // example, an 80x80 control with radius 20 fills the square from (20,20) to
                // (60,60). A radius larger than half the client size is clipped at the edges.
                pe.Graphics.FillEllipse(circleBrush, rc.Width / 2 - radius, rc.Height / 2 - radius, 2 * radius, 2 * radius);
            }
            base.OnPaint(pe);
        }
        public int Radius
        {
            get
            {
                return radius;
            }
            set
            {
                // Values below 10 are rejected; 10 itself is accepted.
                if (value < 10)
                {
                    throw new ArgumentException();
                }
                radius = value;
                Refresh();
            }
        }
        protected override void OnResize(EventArgs e)
        {
            // Repaints so the circle stays centred after a size change.
            Refresh();
            base.OnResize(e);
        }
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            if (Action != null && e.Button == MouseButtons.Left)
            {
                Rectangle rc = ClientRectangle;
                // Distance from the centre is truncated to an int. A release at (45,40) on an
                // 80x80 control gives 5.
                int dist = (int)System.Math.Sqrt((rc.Width / 2 - e.X) * (rc.Width / 2 - e.X) + (rc.Height / 2 - e.Y) * (rc.Height / 2 - e.Y));
                if (dist < radius)
                {
                    Action(this, EventArgs.Empty);
                }
            }
            base.OnMouseUp(e);
        }
    }    
}
