using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ControlLibrary
{
    public class UserControlBase : UserControl
    {
        private ErrorProvider m_ErrorProvider;
        protected int minHeight;
        protected int minWidth;
        private IContainer components;

        public UserControlBase()
        {
            InitializeComponent();
            m_ErrorProvider = new ErrorProvider();
        }

        protected void SetError(Control invalidControl, string text)
        {
            //position the warning sign
            m_ErrorProvider.SetIconAlignment(invalidControl,
                ErrorIconAlignment.TopLeft);
            //add offset to the warning sign. We need that
            //to prevent the sign from blinking
            m_ErrorProvider.SetIconPadding(invalidControl, -20);
            //set the error
            m_ErrorProvider.SetError(invalidControl, text);
            //focus the invalid Control
            invalidControl.Focus();
            //When the user changes the content of the control and 
            //it passes the validation test then the error 
            //will automatically be removed. To do that, we need 
            //to trigger the ValidateContent method and we do that
            //by listening to the Validated event. I could have hooked 
            //up to the textbox event, but this is more reusable
            EventHandler eventHandler = new EventHandler(OnErroneousControlLostFocus);
            // Each call adds one more subscription, and the handler removes one per Validated
            // event, so the icon clears on the first validation after the error.
            invalidControl.Validated += eventHandler;

        }

        //Occurs when the erroneous control loses it's focus. This is used
        //to dismiss the warning sign after the user has corrected his error
        protected void OnErroneousControlLostFocus(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            //set the error to empty string to remove the warning sign
            m_ErrorProvider.SetError(control, string.Empty);
            //no need to listen to this event anymore
            control.Validated -= new EventHandler(OnErroneousControlLostFocus);
        }

        protected bool InitiateValidationValidate()
        {
            //Now start the real valiation
            string strInvalidity = string.Empty;
            //Get the invalide control
            Control invalidControl = null;

            //Validate the control  
            strInvalidity = Validate(out invalidControl);

            // The result is false only when Validate returns a non-empty message; null or empty
            // counts as valid.
            bool IsValidated = true;
            if (null != strInvalidity && strInvalidity.Length > 0)
            {

                IsValidated = (null == strInvalidity || String.Empty == strInvalidity);

            }

            if (!IsValidated)
            {
                //this will display the warning sign on the the 
                //erroneous control
                if (null != invalidControl)
                {
                    SetError(invalidControl, strInvalidity);
                }
            }

            return IsValidated;
        }

        /// <summary>
        /// The default always passes; derived screens override it to report the first faulty field.
        /// </summary>
        public virtual string Validate(out Control invalidControl)
        {
            //Validates the control and returns an 
            //error message if the validation fails 
            //and sets invalidControl value to the erroneous
            //invalidControl
            invalidControl = null;
            return string.Empty;
        }

        private void UserControlBase_Load(object sender, EventArgs e)
        {

        }

        //----------------------------------------------------------------
        /// <summary>
        /// clears data in controls
        /// </summary>
        //----------------------------------------------------------------
        public virtual void ClearControls()
        {
        }

        //----------------------------------------------------------------
        /// <summary>
        /// sets the focus to specified control
        /// </summary>
        //----------------------------------------------------------------
        public new virtual void Focus()
        {
        }

        protected void RemoveExcessString(StringBuilder FilterString, string value)
        {
            if (FilterString.ToString().EndsWith(value))
            {
                // The text ends with value, so its last occurrence is the trailing one; with "a
                // AND b AND " and " AND ", only the final " AND " is removed.
                FilterString.Remove(FilterString.ToString().LastIndexOf(value), value.Length);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "UserControlBase";
            this.Size = new Size(150, 67);
            this.ResumeLayout(false);
        }

    }
}
