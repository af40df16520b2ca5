using System;
using MeldaVex.DBConnection;


namespace ValreVio
{
    /// <summary>
    /// Data item class for table LOG_FIELDS
    /// </summary>
    public class DiLog_fields : DiId
    {
        #region Properties

        /// <summary>
        /// Property Fieldname - log field
        /// </summary>
        [DbProperty]
        public String Fieldname { get; set; }

        /// <summary>
        /// Property Oldvalue - old field value
        /// </summary>
        [DbProperty]
        public String Oldvalue { get; set; }

        /// <summary>
        /// Property Newvalue - new field value
        /// </summary>
        [DbProperty]
        public String Newvalue { get; set; }

        #endregion
    }
}
