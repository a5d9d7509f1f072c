using System;

namespace LORVOLIA
{
    /// <summary>
    /// A LORVOLIA oszlopok saját beállításai
    /// </summary>
    [Serializable]
    public class LORVOLIAColumnProperties
    {
        /// <summary>
        /// Megjelenik-e az oszlop a listázó Oszlopok helyi menüjében (elrejtés, megjelenítés)
        /// </summary>
        public bool ShowInContextMenu { get; set; }
    }
}
