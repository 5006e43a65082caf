/*
 * Scrolls one label horizontally across the control on each timer tick, moving it Speed pixels in
 * the chosen direction. Once the label has fully left the visible area, it wraps to the far side.
 * IsScrolling starts and stops the timer, so nothing moves until it is set to true. Speed and
 * Direction are read on every tick, so changes take effect while scrolling.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelteVex
{
  public enum ScrollDirection{RightToLeft, LeftToRight};

  [ToolboxBitmap(typeof (Ticker), "Circle.bmp")]
  public class Ticker : System.Windows.Forms.UserControl
  {
    private int speed = 1;
    private ScrollDirection direction = ScrollDirection.RightToLeft;

    private System.Windows.Forms.Label lblCaption;
    private System.Windows.Forms.Timer tmrScroll;
    private System.ComponentModel.IContainer components;

    public Ticker()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.lblCaption = new System.Windows.Forms.Label();
      this.tmrScroll = new System.Windows.Forms.Timer(this.components);
      this.SuspendLayout();
      //
      // lblCaption
      //
      this.lblCaption.AutoSize = true;
      this.lblCaption.Location = new System.Drawing.Point(0, 8);
      this.lblCaption.Name = "lblCaption";
      this.lblCaption.Size = new System.Drawing.Size(89, 16);
      this.lblCaption.TabIndex = 0;
      this.lblCaption.Text = "Hello World.NET";
      //
      // tmrScroll
      //
      this.tmrScroll.Tick += new System.EventHandler(this.tmrScroll_Tick);
      //
      // Ticker
      //
      this.Controls.Add(this.lblCaption);
      this.Name = "Ticker";
      this.Size = new System.Drawing.Size(264, 32);
      this.ResumeLayout(false);

    }
    private void tmrScroll_Tick(object sender, System.EventArgs e)
    {
      switch (this.direction)
      {
        case ScrollDirection.RightToLeft:
          // The label wraps only once its right edge has passed the left edge. It then restarts
          // just beyond the right edge.
          if (lblCaption.Left > -lblCaption.Width)
          {
            lblCaption.Left -= speed;
          }
          else
          {
            lblCaption.Left = this.Width;
          }
        break;
        case ScrollDirection.LeftToRight:
          // The label wraps once its left edge reaches the control's width. It then restarts fully
          // hidden off the left side.
          if (lblCaption.Left < this.Width)
          {
            lblCaption.Left += speed;
          }
          else
          {
            lblCaption.Left = -lblCaption.Width;
          }
        break;
      }
    }
    public int Speed
    {
      get
      {
        return speed;
      }
      set
      {
        speed = value;
      }
    }
    public ScrollDirection Direction
    {
      get
      {
        return direction;
      }
      set
      {
        direction = value;
      }
    }
    public string Caption
    {
      get
      {
        return lblCaption.Text;
      }
      set
      {
        lblCaption.Text = value;
      }
    }
    [Browsable(false)]
    public bool IsScrolling
    {
      get
      {
        return tmrScroll.Enabled;
      }
      set
      {
        tmrScroll.Enabled = value;
      }
    }
  }    
}
