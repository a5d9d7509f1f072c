using System.Windows.Forms;
using Dalrevo.Data;
using System.Xml.Serialization;
using Dalrevo.Common;
using Dalrevo.Common.XmlHandler;
using System.Resources;
using Dalrevo.Data.Xml.Formanyomtatvany.Katalogus;
using Dalrevo.Data.Xml.BELRELIX.Partner;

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
