using System.Windows.Forms;
using System.Xml.Serialization;
using System.Resources;

namespace LORVOLIA.Controls
{
    /// <summary>
    /// Saját Panel vezérlő
    /// </summary>
    public class LorvoliaPanel : Panel
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public LorvoliaPanel()
        {
        }
    }
}
