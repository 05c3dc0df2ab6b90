namespace WMS.GenericException
{
    /// <summary>
    /// Error numbers of the database that the code tells apart (SqlException.Number).
    /// </summary>
    public enum GenericDatabaseErrorConstants
    {
        MsSqlForeignKeyViolation = 547
    }
}
