namespace LORVOLIA.Controls
{
    /// <summary>
    /// A LORVOLIA oszlopok közös felülete: a LorvoliaGrid ezen keresztül olvassa az oszlop beállításait.
    /// </summary>
    public interface IGASColumn
    {
        LORVOLIAColumnProperties LORVOLIAColumnProperties { get; set; }
    }

    /// <summary>
    /// A LORVOLIA szövegmezők jelölő felülete.
    /// </summary>
    public interface IGASTextBox
    {
    }

    /// <summary>
    /// A LorvoliaGrid üzemmódja
    /// </summary>
    public enum LorvoliaGridAppearanceMode
    {
        Listing,
        Editing
    }

    /// <summary>
    /// A LorvoliaTextBox adatbeviteli módja
    /// </summary>
    public enum LorvoliaTextBoxMode
    {
        Integer,
        Decimal,
        Alphanumeric
    }

    /// <summary>
    /// A LorvoliaGrid helyi menüjének szövegei és elemnevei
    /// </summary>
    public static class PublicMessages
    {
        public const string _CopyText = "Copy";
        public const string _CopySpecialText = "Copy special";
        public const string _Columns = "Columns";
        public const string _ColumnsToolTip = "Show or hide columns";
    }
}
