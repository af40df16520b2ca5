using System.Linq;
using WNClassLibrary.Debug;
using ValreVio;
using MeldaVex.DBLoader;
using MeldaVex.DBConnection;

namespace JALVORO.Engine.SQLCommFolder
{
    /// <summary>
    /// Prüft ob ein delete eines records per IDbLoaderAnwendner Erlaubt ist
    /// Achtung: rausgezogen weil Vererbungsprobleme beim Programmabbruch
    /// </summary>
    internal class SQLDeleteRules
    {
        /// <summary>
        /// Table IDs whose deletes are accepted from a mobile sender on the server; any other table
        /// ID sent from a mobile is refused.
        /// </summary>
        private static readonly int[] DELETEABLE_TABLES = new[]
        {
            21,
            23,  //Objekt
            47,  //Pool
            59,  //Stillstände
            60,  //Anwender
            62,  //Paramter
            73,  //keepalive
            74,  //mobilechanges
            79,  //Objectlink
            83,  //Textsearch,
            86,  //Plankehrung (sonst lässt er sich nie wieder komplett löschen)
            87,  //Pooloobjekt
            96,  //SrvErrors
            97,  //SrcErrorText
            98,  //Executequeue
            99,  //ExecuteQueueText
            103, //MobileRequests
            104, //MobileResponse
        };

        /// <summary>
        /// Der IS_Server Wert muss als Parameter kommen, da im Container sonst IS_Server endlos rekursiv
        /// aufgerufen wird.
        /// </summary>
        /// <param name="dbLoader"></param>
        /// <returns></returns>
        public static bool DoDelete(IDbLoaderAnwender dbLoader, RecordChange record)
        {
            // The sender is resolved before the server check, but only used once running on the
            // server.
            RecordAnwender sender = GetSender(dbLoader, record);
            //Im Mobile solls eigentlich immer löschen
            if (!dbLoader.IsServer) return true;
            //Desktop löscht immer alles (hab grad keine gegenstelle im Kopf)
            if (sender != null && !sender.IsMobile) return true;
            //Ich erlaub keine DELETE-Aktion außer am Desktop auf den DELETEABLE_TABLES
            return IsDeleteableTable(record.Tabid);
        }

        /// <summary>
        /// Wenn ein mobiles Gerät einen delete senden muss - nimmt bis auf wenigen Ausnahemn kein Delete vom Mobilen
        /// Gerät. Es muss also angegeben werden welche Tabels ein Delete vom Mobilen Gerät erwünscht ist.
        /// </summary>
        /// <param name="tabId"></param>
        /// <returns></returns>
        private static bool IsDeleteableTable(short tabId)
        {
            // The short tabId is widened to int for Contains, so the values compare numerically.
            return DELETEABLE_TABLES.Contains(tabId);
        }

        /// <summary>
        /// Ermittlung des Senders über die Id des Records
        /// </summary>
        /// <param name="dbLoader"></param>
        /// <returns></returns>
        private static RecordAnwender GetSender(IDbLoaderAnwender dbLoader, RecordChange record)
        {
            // The sender is inferred from the ID range encoded in the record ID, not from a sender
            // field; no match yields null.
            int? idRange = ValreVio.EAnwender.IdRangeFromId(record.Id);
            return dbLoader.Anwender.FirstOrDefault(p => p.Idrange == idRange);
        }
    }
}
