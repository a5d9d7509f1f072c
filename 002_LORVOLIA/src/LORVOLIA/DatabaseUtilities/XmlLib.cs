/*
 * Byte-backed enums select the database kind, whether exports are zipped, and whether imports come
 * from a database file or a zip file.
 */
namespace LORVOLIA.DatabaseUtilities
{
    #region structs, enums

    public enum DataBaseType : byte
    {
        MSSQL,
        Access
    }

    public enum ExportType : byte
    {
        DoNotZip,
        Zip
    }

    public enum ImportType : byte
    {
        FromDatabaseFile,
        FromZipFile
    }

    #endregion
}
