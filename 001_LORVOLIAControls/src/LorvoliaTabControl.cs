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
