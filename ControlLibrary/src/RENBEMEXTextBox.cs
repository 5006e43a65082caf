using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlLibrary
{
    /// <summary>
    /// The forms' text box: a TextBoxx whose keystrokes pass through a TextDecorator (blanks,
    /// copy/paste, spaces, special characters, length), refusing letters or digits its InputTypes
    /// don't name, with an optional prompt text shown while it is empty.
    /// </summary>
    public class RENBEMEXTextBox : TextBoxx
    {
        private TextDecorator m_TextDecorator;
        private DecoratorType m_Decorator = DecoratorType.None;
        private AllowedInputTypes m_InputTypes = AllowedInputTypes.AlphaNumeric;
        private bool m_AllowMouseHover;
        private bool m_SelectTextOnEnter;
        private string m_PromptText = string.Empty;
        private Font m_PromptFont;
        private Color m_PromptForeColor = SystemColors.GrayText;
        private ToolTip m_ToolTip = new ToolTip();

        public RENBEMEXTextBox()
        {
            m_TextDecorator = new TextDecorator(this, true);
        }

        public DecoratorType Decorator
        {
            get { return m_Decorator; }
            set { m_Decorator = value; ApplyInputTypes(); }
        }

        public AllowedInputTypes InputTypes
        {
            get { return m_InputTypes; }
            set { m_InputTypes = value; ApplyInputTypes(); }
        }

        public bool AllowBlanks
        {
            get { return m_TextDecorator.AllowBlanks; }
            set { m_TextDecorator.AllowBlanks = value; }
        }

        public bool AllowCopyPaste
        {
            get { return m_TextDecorator.AllowCopyPaste; }
            set { m_TextDecorator.AllowCopyPaste = value; }
        }

        public bool AllowSpace
        {
            get { return m_TextDecorator.AllowSpace; }
            set { m_TextDecorator.AllowSpace = value; }
        }

        public bool AllowSpecialChars
        {
            get { return m_TextDecorator.AllowSpecialChars; }
            set { m_TextDecorator.AllowSpecialChars = value; }
        }

        public int Precision
        {
            get { return m_TextDecorator.Precision; }
            set { m_TextDecorator.Precision = value; }
        }

        /// <summary>The decorator's length limit (TextBox.MaxLength stays the box's own).</summary>
        public int MaxCharLength
        {
            get { return m_TextDecorator.MaxLength; }
            set { m_TextDecorator.MaxLength = value; }
        }

        /// <summary>Shows the text as a tooltip when the mouse rests on the box.</summary>
        public bool AllowMouseHover
        {
            get { return m_AllowMouseHover; }
            set { m_AllowMouseHover = value; }
        }

        public bool SelectTextOnEnter
        {
            get { return m_SelectTextOnEnter; }
            set { m_SelectTextOnEnter = value; }
        }

        public string PromptText
        {
            get { return m_PromptText; }
            set { m_PromptText = value ?? string.Empty; Invalidate(); }
        }

        public Font PromptFont
        {
            get { return m_PromptFont ?? Font; }
            set { m_PromptFont = value; Invalidate(); }
        }

        public Color PromptForeColor
        {
            get { return m_PromptForeColor; }
            set { m_PromptForeColor = value; Invalidate(); }
        }

        /// <summary>Letters are allowed when InputTypes names them and the box is no address/port (IP).</summary>
        private bool AllowLetters
        {
            get { return m_Decorator != DecoratorType.IP && (m_InputTypes < AllowedInputTypes.Alphabetic || (m_InputTypes & AllowedInputTypes.Alphabetic) != 0); }
        }

        /// <summary>Digits go through the decorator's own rule.</summary>
        private void ApplyInputTypes()
        {
            m_TextDecorator.AllowNumericChars = m_Decorator == DecoratorType.IP || m_InputTypes < AllowedInputTypes.Alphabetic || (m_InputTypes & AllowedInputTypes.Digit) != 0;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (char.IsLetter(e.KeyChar) && !AllowLetters)
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (m_SelectTextOnEnter)
                SelectAll();
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            if (m_AllowMouseHover)
                m_ToolTip.SetToolTip(this, Text);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // WM_PAINT: the prompt text stands in for an empty box that doesn't have the focus.
            if (m.Msg == 0xF && m_PromptText.Length > 0 && TextLength == 0 && !Focused)
            {
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, m_PromptText, PromptFont, ClientRectangle, m_PromptForeColor, BackColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_TextDecorator != null)
            {
                m_TextDecorator.Dispose();
                m_TextDecorator = null;
                m_ToolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The proxy port box: a RENBEMEXTextBox with the IP decorator (digits, no letters).
    /// </summary>
    public class PortTextBox : RENBEMEXTextBox
    {
        public PortTextBox()
        {
            Decorator = DecoratorType.IP;
        }
    }
}
