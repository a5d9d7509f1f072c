using System.Windows.Forms;

namespace LORVOLIA.Controls
{
    /// <summary>
    /// A CheckBox subtype that adds no members of its own.
    /// </summary>
    public class LorvoliaCheckBox : CheckBox
    {
    }
}
