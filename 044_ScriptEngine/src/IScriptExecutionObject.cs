namespace ScriptEngine
{
    /// <summary>The running script a function call comes from (the ScriptExecuter).</summary>
    public interface IScriptExecutionObject
    {
    }
}
