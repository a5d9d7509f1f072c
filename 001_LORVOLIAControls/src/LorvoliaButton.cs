/*
 * A plain Button subclass; it adds no members or behaviour.
 */
using System.Windows.Forms;

namespace LORVOLIA.Controls
{
    public class LorvoliaButton : Button
    {
    }
}
