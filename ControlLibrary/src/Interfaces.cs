/*
 * Declares the decorator kinds, a form flag for closing on Escape, and the disposable set of
 * input-restriction properties each decorator exposes.
 */
using System;
using System.Windows.Forms;

namespace ControlLibrary
{
    public enum DecoratorType
    {
        TextDecorator,
        NumericalDecorator,
        PriceDecorator,
        IP,
        /// <summary>
        /// None shares TextDecorator's value, zero, so the two compare equal and a default
        /// DecoratorType means a text decorator.
        /// </summary>
        None = TextDecorator
    }

    public interface IBaseForm
    {
        bool CloseOnEsc
        {
            get;
            set;
        }
    }

    public interface IDecorator : IDisposable
    {
        int MaxLength { get; set; }
        int Precision { get; set; }
        bool AllowBlanks { get; set; }
        AllowedInputTypes InputTypes { get; set; }
        bool AllowSpecialChars { get; set; }
        bool AllowSpace { get; set; }
        string Text { get; set; }
        HorizontalAlignment TextAlign { get; set; }
        bool AllowBlankValue { get; set; }
        bool AllowCopyPaste { get; set; }
    }
}
