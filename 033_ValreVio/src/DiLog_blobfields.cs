using System;
using MeldaVex.DBConnection;


namespace ValreVio
{
    /// <summary>
    /// Data item class for table LOG_BLOBFIELDS
    /// </summary>
    public class DiLog_blobfields : DiId
    {
        #region Properties

        /// <summary>
        /// Property Fieldname - log field
        /// </summary>
        [DbProperty]
        public String Fieldname { get; set; }

        /// <summary>
        /// Property Oldvalue - old field value, BLOB
        /// </summary>
        [DbProperty]
        public Byte[] Oldvalue { get; set; }

        /// <summary>
        /// Property Newvalue - new field value, BLOB
        /// </summary>
        [DbProperty]
        public Byte[] Newvalue { get; set; }

        #endregion
    }
}
