using System.Windows.Forms;
using System.Xml.Serialization;
using System.Resources;

namespace LORVOLIA.Controls
{
    /// <summary>
    /// Saját TabControl vezérlő
    /// </summary>
    public class LorvoliaTabControl : TabControl
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public LorvoliaTabControl()
        {
        }
    }
}
