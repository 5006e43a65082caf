using System;
using System.Windows.Forms;

namespace ControlLibrary
{  
    /// <summary>
    /// Provides an instance of the event argument to be used by the CedeFocus event
    /// </summary>
    class CedeFocusEventArgs : EventArgs
    {
        /// <summary>
        /// FieldId identifies which field raised the event. The properties are plain stored values
        /// with no checks, so a consumer must validate them.
        /// </summary>
        private int _fieldId;
        public int FieldId
        {
            get { return _fieldId; }
            set { _fieldId = value; }
        }

        private Direction _direction;
        public Direction Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        private Selection _selection;
        public Selection Selection
        {
            get { return _selection; }
            set { _selection = value; }
        }
    }

    /// <summary>
    /// Provides an instance of the event argument to be used by the SpecialKey event
    /// </summary>
    class SpecialKeyEventArgs : EventArgs
    {
        /// <summary>
        /// FieldId names the source field, and KeyCode carries the special key that was pressed.
        /// </summary>
        private int _fieldId;
        public int FieldId
        {
            get { return _fieldId; }
            set { _fieldId = value; }
        }

        private Keys _keyCode;
        public Keys KeyCode
        {
            get { return _keyCode; }
            set { _keyCode = value; }
        }
    }
    /// <summary>
    /// Provides an instance of the event argument to be used by the TextChanged event
    /// </summary>
    class TextChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Text holds the field's text as set by the sender; it may be null if never assigned.
        /// </summary>
        private int _fieldId;
        public int FieldId
        {
            get { return _fieldId; }
            set { _fieldId = value; }
        }
        private string _text;
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

    }

}
