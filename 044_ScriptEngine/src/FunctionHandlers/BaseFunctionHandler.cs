namespace ScriptEngine.FunctionHandlers
{
    /// <summary>
    /// Base of the function handlers: holds the script data. It knows no function itself, so an
    /// override that falls through to it leaves the call to the next handler.
    /// </summary>
    public class BaseFunctionHandler : IScriptFunctionHandler
    {
        public BaseFunctionHandler(IScriptData data)
        {
            Data = data;
        }

        public IScriptData Data { get; }

        public virtual bool Execute(IScriptExecutionObject executionObject, string function, object caller, object[] parameter, out object result)
        {
            result = null;
            return false;
        }

        /// <summary>
        /// Splits a dotted name, "TABLE.FIELD.SUB" gives TABLE, FIELD, SUB. Null or blank gives null.
        /// </summary>
        protected string[] SplitFieldName(string fieldName)
        {
            if (string.IsNullOrWhiteSpace(fieldName))
            {
                return null;
            }
            return fieldName.Trim().Split('.');
        }
    }
}
