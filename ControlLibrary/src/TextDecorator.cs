/*
 * Attaches to a Windows Forms text box and filters what the user can type or paste, by hooking its
 * KeyDown, KeyPress and TextChanged events in OnIntialization. KeyDown can swallow copy and paste
 * shortcuts and records that in m_IsHandled, which the KeyPress handler raised next reads so it
 * can drop the matching character. KeyPress then rejects non-printable characters, and special
 * characters, digits, spaces or input past the maximum length when the flags bar them. TextChanged
 * covers text that arrives by other routes: it trims to the maximum length and reverts to the last
 * accepted text when barred special characters appear. Dispose detaches the three handlers and
 * drops the text box reference.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;
using System.Windows.Forms;
namespace ControlLibrary
{
    /// <summary>
    /// Decorator class for text input textbox.
    /// 
    /// It validates the key input for text entry.
    /// </summary>
    public class TextDecorator : IDecorator, IDisposable
    {
        /// <summary>
        /// The wrapped box, set by every constructor and cleared by Dispose.
        /// </summary>
        protected TextBoxBase NITextBox;
        /// <summary>
        /// Only stored and exposed through AllowBlankValue and AllowBlanks; none of the validation
        /// in this class reads it.
        /// </summary>
        private bool m_AllowBlankValue;        
        /// <summary>
        /// -1 means no length limit, since both the key check and the TextChanged trim act only
        /// when this is greater than -1.
        /// </summary>
        private int m_MaxSize = -1;        
        private bool m_AllowSpecialCharacters = true;
        private bool m_AllowSpace = true;
        private bool m_AllowNumericChars = true;
        /// <summary>
        /// Text as it stood after the last TextChanged pass, used to undo a change that brought in
        /// barred special characters.
        /// </summary>
        private String m_LatestValue = String.Empty;
        /// <summary>
        /// Characters the special-character checks search for; filled in OnIntialization, then
        /// narrowed by ExcludedSpecialChars or replaced through AllowedSpecialChars.
        /// </summary>
        char[] specialChars;
        private bool m_AllowCopyPaste = false;
        /// <summary>
        /// Set by KeyDown when it swallowed a shortcut, so that the KeyPress raised for the same
        /// key drops its character as well.
        /// </summary>
        private bool m_IsHandled = false;

        /// <summary>
        /// Flag indicating whether numeric chars are allowed
        /// </summary>
        public bool AllowNumericChars
        {
            get { return m_AllowNumericChars; }
            set { m_AllowNumericChars = value; }
        }

        //Constructor
        public TextDecorator(TextBoxBase textbox, bool allowBlankValue)
        {
            // Settings not taken here keep their field defaults: no length limit, special
            // characters, spaces and digits allowed, and copy and paste barred.
            NITextBox = textbox;
            m_AllowBlankValue = allowBlankValue;
            OnIntialization();
        }

        //Constructor
        public TextDecorator(TextBoxBase textbox, bool allowBlankValue, int maxSize)
        {
            NITextBox = textbox;
            m_AllowBlankValue = allowBlankValue;           
            m_MaxSize = maxSize;
            OnIntialization();
        }

        //Constructor
        public TextDecorator(TextBoxBase textbox, bool allowBlankValue, int maxSize,
                            bool allowSpecialCharacters, bool allowSpace)
        {
            NITextBox = textbox;
            m_AllowBlankValue = allowBlankValue;            
            m_MaxSize = maxSize;
            m_AllowSpecialCharacters = allowSpecialCharacters;
            m_AllowSpace = allowSpace;
            OnIntialization();
        }
        //Constructor
        public TextDecorator(TextBoxBase textbox, bool allowBlankValue, int maxSize,
                            bool allowSpecialCharacters, bool allowSpace, bool allowCopyPaste)
        {
            NITextBox = textbox;
            m_AllowBlankValue = allowBlankValue;
            m_MaxSize = maxSize;
            m_AllowSpecialCharacters = allowSpecialCharacters;
            m_AllowSpace = allowSpace;
            m_AllowCopyPaste = allowCopyPaste;
            OnIntialization();
        }

        /// <summary>
        /// Property specifying mode for allowBlankValue
        /// </summary>
        public bool AllowBlankValue
        {
            get { return m_AllowBlankValue; }
            set 
            {                 
                m_AllowBlankValue = value;
            }
        }

        /// <summary>
        /// Text alignment
        /// </summary>
        public HorizontalAlignment TextAlign
        {
            get
            {
                // Only TextBox exposes alignment, so another TextBoxBase reports Left and ignores
                // any value that is set.
                if (NITextBox is TextBox)
                    return (NITextBox as TextBox).TextAlign;
                else
                    return HorizontalAlignment.Left;
            }
            set
            {
                if (NITextBox is TextBox)
                    (NITextBox as TextBox).TextAlign = value;
            }
        }

        /// <summary>
        /// Enables or disables Copy Paste component in the TextDecorator
        /// </summary>
        public bool AllowCopyPaste
        {
            set { m_AllowCopyPaste = value;}
            get { return m_AllowCopyPaste;}
        }
                
        //OnIntialization
        //This is called by Constructor
        //Add some event handling
        protected void OnIntialization()
        {
            // Every constructor runs this after its fields are set, so the box always starts left
            // aligned and specialChars is filled before any event can use it.
            if (NITextBox is TextBox)
                (NITextBox as TextBox).TextAlign = HorizontalAlignment.Left;
            // Windows Forms raises KeyDown before KeyPress for one key, which the m_IsHandled
            // hand-off between the two handlers depends on.
            NITextBox.KeyPress += new KeyPressEventHandler(OnKeyPressEvent);
            NITextBox.KeyDown += new KeyEventHandler(NITextBox_KeyDown);
            NITextBox.TextChanged += new EventHandler(OnTextChanged);            
            specialChars = Common.GenericMethods.Instance.CharArray;

        }

        private void NITextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Cleared for every key so that a swallowed shortcut blocks only its own KeyPress.
            m_IsHandled = false;
            if (!m_AllowCopyPaste)
            {
                if (e.Control && (e.KeyValue == 67))
                {
                    e.Handled = true;      // to handle Ctrl+C
                }
                else if (e.Control && (e.KeyValue == 86))
                {
                    e.Handled = true;      // to handle Ctrl+V
                }
                else if (e.Control && (e.KeyValue == 45))
                {
                    e.Handled = true;      // to handle Ctrl+Ins
                }
                else if (e.Shift && (e.KeyValue == 45))
                {
                    e.Handled = true;      // to handle Shift+Ins
                }
            }
            // Copied after the checks so that KeyPress sees whether this key was swallowed.
            m_IsHandled = e.Handled;
        }

        /// <summary>
        /// Text of the control
        /// </summary>
        public string Text 
        {
            get { return NITextBox.Text; }
            set { NITextBox.Text = value; }
        }

        //OnKeyPressEvent
        //To Validate Key Inputs
        private void OnKeyPressEvent(object sender, KeyPressEventArgs kea)
        {
            // Drops the character produced by a shortcut that KeyDown already swallowed.
            if (m_IsHandled)
            {
                kea.Handled = true;
                return;
            }
            bool keyValidity = false;
            TextBoxBase tb = (TextBoxBase)sender;           

            // Character 22 is let through only when copy and paste are allowed; otherwise the
            // final else marks it handled.
            if ((kea.KeyChar != 22) || (m_AllowCopyPaste))
            {
                keyValidity = true;
            }
            else
            {
                keyValidity = false;
            }

            if (keyValidity)  //not a Ctrl+V
            {
                bool key_valid = true;
                //Convert to string
                string buffer = kea.KeyChar.ToString();

                //Check Validity of keyInput
                int keycode = kea.KeyChar;
                // Characters outside 32 to 126 are rejected unless char.IsControl says they are
                // control keys; DEL, 30 and 31 are rejected explicitly even though they are
                // control characters. A rejection empties buffer, so the special-character search
                // that follows finds nothing.
                if ((keycode < 32) || (keycode > 126))
                {
                    //Handle DEL character
                    if (keycode == 127)
                    {
                        buffer = string.Empty;
                        kea.Handled = true;
                    }

                    //Handle Ctrl+^ , Ctrl+_
                    else if (keycode == 30)
                    {
                        buffer = string.Empty;
                        kea.Handled = true;
                    }
                    else if (keycode == 31)
                    {
                        buffer = string.Empty;
                        kea.Handled = true;
                    }
                    //Reject any other character that is not a control key
                    else if (!char.IsControl(kea.KeyChar))
                    {
                        buffer = string.Empty;
                        kea.Handled = true;
                    }
                }
                //Handle Special Characters
                if (buffer.IndexOfAny(specialChars, 0, buffer.Length) > -1)
                {
                    // An allowed special character stops at this branch, because the checks below
                    // are an else-if chain.
                    if (!m_AllowSpecialCharacters)
                    {
                        buffer = string.Empty;
                        kea.Handled = true;
                        return;
                    }
                }
                //Perform NumericCharCheck
                else if (!m_AllowNumericChars && char.IsDigit(kea.KeyChar))
                {
                    //Check if it is numeric
                    if (char.IsDigit(kea.KeyChar))
                    {
                        buffer = string.Empty;
                        kea.Handled = true;
                        return;
                    }
                }
                //Perform Space Check
                else if (kea.KeyChar == ' ')
                {
                    if (!m_AllowSpace)
                    {
                        kea.Handled = true;                        
                        return;
                    }
                }
                //Perform MaxLength Check
                else if (kea.KeyChar != (char)8)
                {
                    // The limit applies to every character other than code 8, which skips it.
                    if (m_MaxSize > -1)
                    {
                        
                        // Typing replaces the selection, so selected text does not count: with
                        // "abcde", a limit of 5 and "bc" selected, 5 - 2 = 3 is under the limit
                        // and the key is accepted; with nothing selected, 5 >= 5 rejects it.
                        if ((tb.Text.Length - tb.SelectedText.Length) >= m_MaxSize)
                        {
                            kea.Handled = true;
                            return;
                        }
                    }
                }
            }
            else
            {
                kea.Handled = true;
                
            }
            
        }

        //OnTextChanged
        private void OnTextChanged(object sender, EventArgs ea)
        {
            // buffer keeps the text as it was on entry, so the special-character check below looks
            // at the untrimmed text.
            TextBoxBase tb= (TextBoxBase)sender;
            String buffer = tb.Text;
            
            // Condition Check to trim the text when copy paste
            if (m_MaxSize > -1 && tb.Text.Length > m_MaxSize)
            {              
                // A paste of "abcdefg" with a limit of 5 leaves "abcde", and the caret is moved to
                // the end. Setting Text inside this handler raises TextChanged again, and that
                // nested run records the trimmed text as m_LatestValue.
                tb.Text = tb.Text.Substring(0, m_MaxSize);
                tb.Select(tb.TextLength, 0);
            }
            if (buffer.IndexOfAny(specialChars, 0, buffer.Length) > -1)
            {
                if (!m_AllowSpecialCharacters)
                {                    
                    // Restores the previous accepted text instead of removing only the offending
                    // characters.
                    tb.Text = m_LatestValue;
                    buffer = String.Empty;
                }
            }
            // Remembered as the value to fall back on the next time barred special characters
            // arrive.
            m_LatestValue = tb.Text;

        }
        //Dispose
        public void Dispose()
        {
            //Unsubscribe Events
            NITextBox.KeyDown -= new KeyEventHandler(NITextBox_KeyDown);
            // Removing with new delegate instances works because delegates compare equal when they
            // share target and method.
            NITextBox.KeyPress -= new KeyPressEventHandler(OnKeyPressEvent);
            NITextBox.TextChanged -= new EventHandler(OnTextChanged);

            //Release textbox reference
            NITextBox = null;
        }

        /// <summary>
        /// Char Array to be excluded from special char check
        /// </summary>
        public char[] ExcludedSpecialChars
        {
            set
            {
                // Builds a new array rather than editing the current one, keeping the original
                // order. Example: with specialChars { '@', '#', '$' } and value { '#' }, the
                // result is { '@', '$' }.
                List<char> tempList = new List<char>(specialChars.Length);
                for (int i = 0; i < specialChars.Length; ++i)
                {
                    bool charFound = false;
                    foreach (char tempChar in value)
                    {
                        if (specialChars[i] == tempChar)
                        {
                            charFound = true;
                            break;
                        }
                    }
                    if (!charFound)
                    {
                        tempList.Add(specialChars[i]);
                    }
                }
                // Exclusions apply to the set current at this moment; a later assignment to
                // AllowedSpecialChars replaces the result.
                specialChars = tempList.ToArray();
            }
        }
        #region IDecorator Members

        /// <summary>
        /// Maximum text length
        /// </summary>
        public int MaxLength
        {
            get
            {
                // -1 means no limit; setting 0 blocks typed input apart from the characters that
                // skip the length check.
                return m_MaxSize;
            }
            set
            {
                m_MaxSize = value;
            }
        }

        /// <summary>
        /// DataPrecision (NA for TextBox)
        /// </summary>
        public int Precision
        {
            get
            {
                // Always -1, and the setter ignores its value.
                return -1;
            }
            set
            {
            }
        }

        /// <summary>
        /// Represents if textbox will allow user to leave the textbox blank
        /// </summary>
        public bool AllowBlanks
        {
            get
            {
                return m_AllowBlankValue;
            }
            set
            {
                m_AllowBlankValue = value;
            }
        }

        /// <summary>
        /// InputTypes (NA for TextBox)
        /// </summary>
        public AllowedInputTypes InputTypes
        {
            get
            {
                // Always FLOAT, and the setter ignores its value.
                return AllowedInputTypes.FLOAT;
            }
            set
            {
            }
        }
        #endregion

        #region Added for Exit Criteria

        /// <summary>
        /// This property is used to just hold the properties of special characters. This is used in the collection editor.
        /// </summary>
        public char[] AllowedSpecialChars
        {
            // Returns the array the checks use, not a copy, and the setter replaces it outright.
            get { return specialChars; }
            set { specialChars = value; }
        }
        /// <summary>
        /// To Change the AllowSpecialCharacter Property via Collection Editor
        /// </summary>
        public bool AllowSpecialChars
        {
            set { m_AllowSpecialCharacters = value; }
            get { return m_AllowSpecialCharacters; }
        }
        /// <summary>
        ///  To Change the AllowSpace Property via Collection Editor
        /// </summary>
        public bool AllowSpace
        {
            set { m_AllowSpace = value; }
            get { return m_AllowSpace; }
        }

        #endregion
    }
}
