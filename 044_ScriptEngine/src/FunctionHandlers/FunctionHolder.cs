using System.Collections.Generic;

namespace ScriptEngine.FunctionHandlers
{
    /// <summary>
    /// The function handlers of one script run. A call is offered to each handler in the order
    /// they were added until one answers.
    /// </summary>
    public class FunctionHolder
    {
        public FunctionHolder(IScriptData data)
        {
            Data = data;
        }

        public IScriptData Data { get; }

        public List<IScriptFunctionHandler> Handlers { get; } = new List<IScriptFunctionHandler>();

        public void AddHandler(IScriptFunctionHandler handler)
        {
            if (!Handlers.Contains(handler))
            {
                Handlers.Add(handler);
            }
        }

        public bool Execute(IScriptExecutionObject executionObject, string function, object caller, object[] parameter, out object result)
        {
            foreach (var handler in Handlers)
            {
                if (handler.Execute(executionObject, function, caller, parameter, out result))
                {
                    return true;
                }
            }
            result = null;
            return false;
        }
    }
}
