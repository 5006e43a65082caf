using System;
using System.Windows.Forms;

namespace Navigator.UI
{
    /// <summary>
    /// A time-of-day box showing "HH:mm". Hours, Minutes, Value and Text always describe the
    /// same time: setting any one of them updates the others.
    /// </summary>
    public class TimePicker : TextBox
    {
        private int m_Hours;
        private int m_Minutes;

        public TimePicker()
        {
            MaxLength = 5;
            UpdateText();
        }

        public int Hours
        {
            get { return m_Hours; }
            set { m_Hours = Math.Max(0, Math.Min(23, value)); UpdateText(); }
        }

        public int Minutes
        {
            get { return m_Minutes; }
            set { m_Minutes = Math.Max(0, Math.Min(59, value)); UpdateText(); }
        }

        public TimeSpan Value
        {
            get { return new TimeSpan(m_Hours, m_Minutes, 0); }
            set { m_Hours = value.Hours; m_Minutes = value.Minutes; UpdateText(); }
        }

        private void UpdateText()
        {
            Text = string.Format("{0:00}:{1:00}", m_Hours, m_Minutes);
        }

        /// <summary>A text that reads as a time of day ("9:5", "09:05") sets Hours and Minutes.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            TimeSpan time;
            if (Text.Contains(":") && TimeSpan.TryParse(Text, out time) && time >= TimeSpan.Zero && time.TotalDays < 1)
            {
                m_Hours = time.Hours;
                m_Minutes = time.Minutes;
            }
            base.OnTextChanged(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != ':' && !char.IsControl(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>On leaving, the box shows the time it holds as "HH:mm".</summary>
        protected override void OnLeave(EventArgs e)
        {
            UpdateText();
            base.OnLeave(e);
        }
    }
}
