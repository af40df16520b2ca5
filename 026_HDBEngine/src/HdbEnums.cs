namespace HDB.Engine
{
    /// <summary>The local status (HDBSTATUS) a plant gets from a sync.</summary>
    public enum MessageType
    {
        Error = 2,
        Ok = 3,
        NoHdb = 6,
        NoAwgrLink = 7
    }

    /// <summary>The level of a sync message: plant, data sheet, AGWR/measurement.</summary>
    public enum HdbResultType
    {
        StatusFeuerstaette = 1,
        StatusDatenblatt = 2,
        StatusAgwr = 3
    }

    /// <summary>The message ids of failed saves.</summary>
    public enum HdbErrorLevel
    {
        Error_15 = -15,
        Error_16 = -16,
        Error_17 = -17
    }

    /// <summary>The level of a sync message of the Salzburg client.</summary>
    public enum EDetails
    {
        Anlage = 1,
        Datenblatt = 2,
        Messung = 3
    }

    /// <summary>The message ids of the Salzburg client.</summary>
    public enum ErrCode
    {
        EE_ANLAGE_SPEICHERN = -15,
        EE_HDB_DATENBLATT_SPEICHERN = -16,
        EE_HDB_MESSUNG_SPEICHERN_FEHLER = -17,
        E_DATENBLATT_IN_HDB_GESPEICHERT = 9,
        E_MESSUNG_GESPEICHERT = 10
    }

    /// <summary>The notifications the data module sends to the views.</summary>
    public enum DataChangeState
    {
        Start = 1,
        Status,
        SingleData,
        Finish,
        SyncList,
        SyncChange,
        GisAdressSync,
        Message
    }

    /// <summary>The controller actions the engine raises.</summary>
    public enum EControllerAction
    {
        AskUser = 13
    }
}
