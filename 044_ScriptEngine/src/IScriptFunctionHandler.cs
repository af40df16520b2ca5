namespace ScriptEngine
{
    /// <summary>
    /// Answers the function calls of a script. Returns false when it does not know the function,
    /// so the next handler is asked.
    /// </summary>
    public interface IScriptFunctionHandler
    {
        bool Execute(IScriptExecutionObject executionObject, string function, object caller, object[] parameter, out object result);
    }
}
