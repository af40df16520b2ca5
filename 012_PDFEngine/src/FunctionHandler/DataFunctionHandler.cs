/*
 * Resolves script function calls about data through the IScriptData passed to the constructor. A
 * name wrapped in square brackets reads a value, and a fixed set of upper-case function names
 * finds, filters, clones, copies, creates or changes records. Bracketed names are checked first,
 * then the named functions, and any other name goes to the base handler. Bracketed names starting
 * with Current use the caller as a record, and MasterRecord and This read public properties by
 * reflection. Any other bracketed name is looked up through Data.GetFieldValue.
 */
using System;
using System.Linq;
using System.Reflection;

namespace PDF.Engine.FunctionHandler
{
    using Parser;
    using Parser.Interfaces;
    using PDFParser;
    using ScriptEngine;
    using ScriptEngine.FunctionHandlers;
    using WNClassLibrary;
    using WNClassLibrary.Extentions;
    using MeldaVex.DBConnection;

    public class DataFunctionHandler : BaseFunctionHandler
    {
        #region Constructor

        /// <inheritdoc />
        public DataFunctionHandler(IScriptData data)
            : base(data)
        {
        }

        #endregion


        #region Overrides of BaseFunctionHandler

        /// <inheritdoc />
        public override bool Execute(IScriptExecutionObject executionObject, string function, object caller, object[] parameter,
                                     out object result)
        {
            // Upper-casing makes the names below match regardless of case, since each constant's
            // value equals its own name.
            var fun = function.ToUpper();

            result = null;

            if ( isData(fun) )
            {
                // Strips the opening and closing bracket, e.g. "[Current.Name]" becomes
                // "Current.Name".
                var funString = function.Substring(1, function.Length - 2);

                if ( funString.StartsWith("Current", StringComparison.CurrentCultureIgnoreCase) )
                {
                    var rec = caller as IRec;

                    // Substring(8) drops "Current.", so "Current.Name" reads field Name from the
                    // caller record. A bare "Current" returns the caller record itself, or null if
                    // the caller is not an IRec.
                    result = ( funString.StartsWith("Current.", StringComparison.CurrentCultureIgnoreCase) ?
                                   rec?.GetValueIC(funString.Substring(8))
                                   : rec);
                }
                else if ( funString.StartsWith("MasterRecord.", StringComparison.CurrentCultureIgnoreCase) )
                {
                    // The master record comes from Data, which must also be an IParserData here.
                    IBefundParams master = ( (IParserData)Data ).MasterRec, source = master;
                    // Substring(13) drops "MasterRecord.", e.g. "MasterRecord.Datum" reads the
                    // public property Datum, matched ignoring case. An unknown property gives a
                    // null result but still counts as handled.
                    var prop = source.GetType().GetProperty(funString.Substring(13),
                                                            BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);

                    result = prop?.GetValue(source, null);

                    return true;
                }
                else if ( funString.StartsWith("This", StringComparison.CurrentCultureIgnoreCase) )
                {
                    // "[This]" alone is the calling control itself, as "[Current]" is the record.
                    // Substring(5) skips "This" plus the separator, e.g. "This.Name" gives "Name".
                    // An unknown property returns false so other handlers can still try the call.
                    if ( funString.Length == 4 )
                    {
                        result = caller;
                        return true;
                    }

                    var prop = caller.GetType().GetProperty(funString.Substring(5),
                                                            BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);

                    if ( prop == null )
                    {
                        return false;
                    }

                    result = prop.GetValue(caller);
                }
                else
                {
                    // Any other bracketed text is passed to the data object as a field name.
                    result = Data.GetFieldValue(funString);
                }

                return true;
            }

            switch ( fun )
            {
                case nameof(FIND):
                    result = Find(parameter);
                    return true;

                case nameof(FILTER):
                    result = Filter(parameter);
                    return true;

                case nameof(CLONE):
                    result = Clone(parameter);
                    return true;

                case nameof(COPY):

                    // COPY and the cases after it index parameter directly, so they need at least
                    // as many parameters as they read.
                    result = Copy(parameter[0] as IRecBase, parameter[1] as IRecBase);
                    return true;

                case nameof(GETRECNO):
                    result = GetRecNo(parameter[0].ToString(), parameter[1]);
                    return true;

                case nameof(CURRENTRECORD):
                    result = CurrentRecord(parameter[0].ToString());
                    return true;

                case nameof(ADDPROPERTY):
                    // The result is the value that was added.
                    Data.AddProperty(parameter[0].ToString(), parameter[1]);
                    result = parameter[1];
                    return true;

                case nameof(CREATERECORD):
                    result = CreateRecord(parameter[0].ToString(), parameter[1]?.ToString());
                    return true;

                case nameof(SETRECORD):
                    result = SetRecord(parameter[0].ToString(), parameter[1]);
                    return true;

                case nameof(SETVALUE):
                    result = SetRecValue(parameter[0] as IRecBase, parameter[1]?.ToString(), parameter[2]);
                    return true;
                case nameof(HANDLEACTION):
                    // The first parameter is parsed as an int action number; without a second
                    // parameter the data's ExchangeObject is passed.
                    result = Data.HandleAction(int.Parse(parameter[0].ToString()),
                                               (parameter.Length > 1) ? parameter[1] : Data.ExchangeObject);
                    return true;
            }

            // Names not handled here are passed to the base handler.
            return base.Execute(executionObject, function, caller, parameter, out result);
        }

        private bool SetRecValue(IRecBase rec, string prop, object val)
        {
            if ( rec == null )
            {
                return false;
            }

            var set = rec.SetValueIC(val, prop);

            // The property name is added to ChangedRecords once, whether or not the set succeeded;
            // the return value reports the set itself.
            if ( !rec.ChangedRecords.Contains(prop) )
            {
                rec.ChangedRecords.Add(prop);
            }

            return set;
        }


        private object SetRecord(string recordName, object val)
        {
            // The name is upper-cased, so "kunde" and "KUNDE" set the same global.
            Data.AddGlobal(recordName.ToUpper(), val);

            return val;
        }


        private object CurrentRecord(string propName)
        {
            return Data.CurrentRecord?.GetValueIC(propName);
        }

        private object CreateRecord(string tableName, string parameter)
        {
            return Data.GetNewRecord(tableName, parameter);
        }


        private bool isData(string function)
        {
            // Leading and trailing spaces are ignored for this check only.
            return ( function.ToUpper( ).Trim( ).StartsWith(START_MARK) && function.ToUpper( ).Trim( ).EndsWith(CLOSE_MARK) );
        }


        private object Find(object[] parameter)
        {
            IRecordList table;
            string[] search;

            // With two parameters, the first is a dotted path whose first part, from
            // SplitFieldName, names the table and whose remaining parts name the field; the second
            // is the value to search for.
            if ( parameter.Length == 2 )
            {
                search = SplitFieldName(parameter[0].ToString( ));
                table = Data.GetTable(search[0]) as IRecordList;

                return table?.Locate(search.CopyFrom(1)
                                           .ToList( ), parameter[1]);
            }

            // With three parameters: a record list, a dot-separated field path and the value. Any
            // other count returns null.
            if ( parameter.Length != 3 )
            {
                return null;
            }

            table = parameter[0] as IRecordList;
            search = parameter[1]
                ?.ToString( )
                 .Split('.');

            return table?.Locate(search.ToList( ), parameter[2]);
        }


        private object Clone(object[] parameter)
        {
            // Takes the same parameters as Find; a result that is not a RecordBase gives null
            // instead of a clone.
            var rec = Find(parameter) as RecordBase;

            if ( rec == null )
            {
                return null;
            }

            return Data.GetCloneRecord(rec);
        }


        private bool Copy(IRecBase source, IRecBase dest)
        {
            if ( source == null || dest == null )
            {
                return false;
            }

            dest.CopyValues(source);

            return true;
        }

        private object Filter(object[] parameter)
        {
            IRecordList table;

            // With four parameters: a record list, two strings and a value, all passed on to its
            // Filter. Any other count uses a dotted table-and-field path in the first parameter
            // and the value in the second.
            if ( parameter.Length == 4 )
            {
                table = parameter[0] as IRecordList;


                return table?.Filter(parameter[1].ToString( ), parameter[2].ToString( ), parameter[3]);
            }

            var src = SplitFieldName(parameter[0].ToString( ));

            table = Data.GetTable(src[0]) as IRecordList;

            return table?.Filter(src.CopyFrom<string>(1)
                                    .ToList( ), parameter[1]);
        }

        private object GetRecNo(string fieldName, object recNo)
        {
            if ( recNo == null )
            {
                return null;
            }

            var src = SplitFieldName(fieldName);

            if ( src == null )
            {
                return null;
            }

            var table = Data.GetTable(src[0]) as IRecordList;


            // recNo is parsed from its text, e.g. "2" gives table[2]. An empty table, an unknown
            // table or a non-numeric recNo gives null.
            return ( table != null && table.Count > 0 && int.TryParse(recNo.ToString( ), out var result) ) ? table[result] : null;
        }

        #endregion


        /// <summary>
        /// Bracket marks that make a function name a data reference for isData.
        /// </summary>
        public const string START_MARK = "[", CLOSE_MARK = "]";

        private const string SETVALUE = nameof(SETVALUE),
                             SETRECORD = nameof(SETRECORD),
                             CREATERECORD = nameof(CREATERECORD),
                             FIND = nameof(FIND),
                             FILTER = nameof(FILTER),
                             CLONE = nameof(CLONE),
                             GETRECNO = nameof(GETRECNO),
                             ADDPROPERTY = nameof(ADDPROPERTY),
                             CURRENTRECORD = nameof(CURRENTRECORD),
                             COPY = nameof(COPY),
                             HANDLEACTION = nameof(HANDLEACTION);
    }
}
