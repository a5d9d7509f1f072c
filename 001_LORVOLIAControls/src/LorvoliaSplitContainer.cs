using System.Windows.Forms;
using System.Xml.Serialization;
using System.Resources;

namespace LORVOLIA.Controls
{
    /// <summary>
    /// Saját SplitContainer vezérlő (DesignTime - közvetlen szülő vezérlő ellenőrzés miatt)
    /// </summary>
    public class LorvoliaSplitContainer : SplitContainer
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public LorvoliaSplitContainer()
        { 
        }      
    }
}
