/*
 * Adds measurement functions to the script engine, working through the DataModulMessungen it was
 * built with. COBEZUG, UNITCALC and GETCO run on the first record of the MESSUNGEN table.
 * PREPAREMESSRECORD and GETDEFAULTREC use the module's Messung property and GetDefaultRec, and
 * LOADDEFAULTS copies values between two records. Any other name goes to the base handler.
 */
namespace PDF.Engine.FunctionHandler
{
    using DataModuls;
    using ScriptEngine;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Records.EntityEnhanced;
    using ScriptEngine.FunctionHandlers;
    using QuaneNo.Records.Anlage.EntityEnhanced;
    using MeldaVex.DBConnection;

    public class MessFunctionHandler : BaseFunctionHandler
    {
        private readonly DataModulMessungen dmm;

        /// <summary>
        /// The module serves both as the base handler's data and as a typed reference for its own
        /// members.
        /// </summary>
        public MessFunctionHandler(DataModulMessungen data) : base(data) => dmm = data;


        public override bool Execute(IScriptExecutionObject executionObject, string function, object caller, object[] parameter, out object result)
        {
            // Names are matched in upper case, so the constants below match regardless of how the
            // script spelled them.
            var fun = function.ToUpper();

            result = null;
            switch ( fun )
            {
                case COBEZUG:
                    // The parameter must be a boxed int; any other type, such as a long or a
                    // string, returns false and leaves result null.
                    if ( !( parameter[0] is int ) )
                    {
                        return false;
                    }

                    // With no measurement record or no CalcValue the result is null, but the call
                    // still returns true.
                    result = ( (RecordList<RecordMessung>)Data.GetTable("MESSUNGEN") )
                       .FirstOrDefault( )
                      ?.CalcValue
                      ?.CoBezug((int) parameter[0]);

                    return true;
                case UNITCALC:
                    // Requires a boxed float exactly; a double or int fails the type check.
                    if ( !( parameter[0] is float ) )
                    {
                        return false;
                    }

                    result = ( (RecordList<RecordMessung>)Data.GetTable("MESSUNGEN") )
                       .FirstOrDefault( )
                      ?.EinheitenUmrechner((float) parameter[0]);

                    return true;
                case GETCO:
                    if ( !( parameter[0] is float ) )
                    {
                        return false;
                    }

                    result = ( (RecordList<RecordMessung>)Data.GetTable("MESSUNGEN") )
                       .FirstOrDefault( )
                      ?.GetCo((float) parameter[0]);

                    return true;

                case PREPAREMESSRECORD:
                    // A parameter that is not a RecordMessung clears Messung to null.
                    dmm.Messung = parameter[0] as RecordMessung;
                    return true;

                case GETDEFAULTREC:
                    result = dmm.GetDefaultRec(parameter[0].ToString( ), parameter[1]);

                    return true;
                case LOADDEFAULTS:
                    // With fewer than two parameters nothing is copied and result stays null,
                    // though the call still returns true.
                    if ( parameter.Length > 1 )
                    {
                        result = LoadDefaults(parameter[0], parameter[1]);
                    }

                    return true;
            }


            return base.Execute(executionObject, function, caller, parameter, out result);
        }

        private bool LoadDefaults(object dest, object src)
        {
            var destRec = dest as IRecBase;
            var srcRec = src as IRecBase;

            if ( destRec != null && srcRec != null )
            {
                // Passes the names Objekt, Id, Datum and Kessel as the field list for CopyValues.
                // The method returns false when either argument is not an IRecBase.
                destRec.CopyValues(srcRec, new List<string>
                                           {
                                               nameof(RecordMessung.Objekt),
                                               nameof(RecordMessung.Id),
                                               nameof(RecordMessung.Datum),
                                               nameof(RecordMessung.Kessel)
                                           });

                return true;
            }

            return false;
        }

        private const string COBEZUG = nameof(COBEZUG),
                             UNITCALC = nameof(UNITCALC),
                             GETCO = nameof(GETCO),
                             PREPAREMESSRECORD = nameof(PREPAREMESSRECORD),
                             GETDEFAULTREC = nameof(GETDEFAULTREC),
                             LOADDEFAULTS = nameof(LOADDEFAULTS);
    }
}
