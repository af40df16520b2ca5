namespace WNClassLibrary
{
    /// <summary>
    /// Sync ids of the tables (LOG_TABLES.ID, CHANGES.TABID) that the table layouts set.
    /// </summary>
    public enum GetTableId
    {
        Ort = 1,
        Adresse = 2,
        Person = 3,
        AdressBuch = 4,
        Partei = 5,
        Auftrag = 6,
        Arbeit = 7,
        Erschwernis = 8,
        MobileChanges = 9
    }

    public static class GetTableIdExtensions
    {
        public static short ToInt16(this GetTableId id)
        {
            return (short)id;
        }
    }
}
