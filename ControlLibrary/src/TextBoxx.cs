using System.Linq;
using System.Windows.Forms;

namespace ControlLibrary
{
    /// <summary>
    /// Provides a text box which disables the user from right-clicking to get the paste functionality. Only ctrl+v is allowed
    /// </summary>
    public class TextBoxx : TextBox
    {
        protected override void WndProc(ref Message m)
        {
            // 516 is the Windows right-button-down message and 123 is the context-menu message.
            // Dropping them stops the context menu from opening, while Ctrl+V still pastes.
            if (m.Msg == 516 || m.Msg == 123) return;
            base.WndProc(ref m);
        }
    }
}
