// Stand-in for the RichTextBoxLinks library's RichTextBoxEx (a RichTextBox with link support).
// Its callers use only RichTextBox members, so it is a plain RichTextBox.
using System.Windows.Forms;

namespace RichTextBoxLinks
{
    public class RichTextBoxEx : RichTextBox
    {
    }
}
