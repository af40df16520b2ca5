using System;
using MeldaVex.DBConnection;


namespace ValreVio
{
    /// <summary>
    /// Data item class for table LOG_ACTIVITIES
    /// </summary>
    public class DiLog_activities : DiId
    {
        #region Properties

        /// <summary>
        /// Property Change_time - change operation date and time
        /// </summary>
        [DbProperty]
        public DateTime? Change_time { get; set; }

        /// <summary>
        /// Property User_name - real or virtual user name
        /// </summary>
        [DbProperty]
        public String User_name { get; set; }

        /// <summary>
        /// Property Transid - transaction id
        /// </summary>
        [DbProperty]
        public Int32? Transid { get; set; }

        /// <summary>
        /// Property Objekt - key attribute/value of Object
        /// </summary>
        [DbProperty]
        public String Objekt { get; set; }

        /// <summary>
        /// Property Oldobjekt - key attribute/old value of Object
        /// </summary>
        [DbProperty]
        public String Oldobjekt { get; set; }

        /// <summary>
        /// Property Referenz - key attribute/value of Object
        /// </summary>
        [DbProperty]
        public String Referenz { get; set; }

        /// <summary>
        /// Property Tabid - table id
        /// </summary>
        [DbProperty]
        public Int16? Tabid { get; set; }

        /// <summary>
        /// Property Activity_mode - I=Insert,U=Update,D=Delete
        /// </summary>
        [DbProperty]
        public Int16? Activity_mode { get; set; }

        /// <summary>
        /// Property Logid - only for Referenz Tab = LEISTUNGSABRECHNUNG
        /// </summary>
        [DbProperty]
        public Int32? Logid { get; set; }

        /// <summary>
        /// Property Keyvalue - key name and attribute, maybe multiple keys, separated by comma
        /// </summary>
        [DbProperty]
        public String Keyvalue { get; set; }

        /// <summary>
        /// Property Changesid - allows connection to the CHANGES-Table instead of the PLATTENSTIKEL-Id
        /// </summary>
        [DbProperty]
        public Int32? Changesid { get; set; }

        /// <summary>
        /// Property Jahr - allows connection to the CHANGES-Table instead of the PLATTENSTIKEL-Id and year of change
        /// </summary>
        [DbProperty]
        public Int16? Jahr { get; set; }

        /// <summary>
        /// Property Prepared - flagged to create a log (prepared for later writing of blob values)
        /// </summary>
        [DbProperty]
        public String Prepared { get; set; }

        /// <summary>
        /// Property Deviceidrange
        /// </summary>
        [DbProperty]
        public Int16? Deviceidrange { get; set; }

        #endregion
    }
}
