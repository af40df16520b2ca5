/*
 * Data item adding three DbProperty-marked values to its inherited Id: nullable Typ, string Data,
 * and Original, attributed with DataBaseTypes.MYSQL.
 */
using System;

using WNClassLibrary.BaseObjects;
using WNClassLibrary.Resources;
using MeldaVex.DBConnection;


namespace ValreVio
{
    public class DiScript : DiId
    {

        [DbProperty()]
        public Nullable<Int32> Typ { get; set; }

        [DbProperty()]
        public String Data { get; set; }

        [DbProperty(DataBaseTypes.MYSQL)]
        public Boolean Original { get; set; }

    }
}
