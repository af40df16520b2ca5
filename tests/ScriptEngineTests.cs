/*
 * Tests the script language by running scripts through a ScriptExecuter whose FunctionHolder asks
 * two handlers in turn. Handler records every function name it is offered and answers CONCAT and
 * [Current.x] lookups into the caller dictionary. Second answers COUNT with its argument count.
 * The tests check result keys, quoting, nesting, assignment from a variable, and the errors for
 * unknown functions and broken syntax.
 */
using System;
using System.Collections.Generic;
using ScriptEngine;
using ScriptEngine.FunctionHandlers;
using Xunit;

namespace Tests
{
    /// <summary>The rules of the template script language (ScriptExecuter and FunctionHolder).</summary>
    public class ScriptEngineTests
    {
        /// <summary>Answers CONCAT and [Current.x] (a dictionary caller); counts the calls it sees.</summary>
        private class Handler : BaseFunctionHandler
        {
            public readonly List<string> Calls = new List<string>();

            public Handler() : base(null)
            {
            }

            public override bool Execute(IScriptExecutionObject executionObject, string function, object caller, object[] parameter, out object result)
            {
                Calls.Add(function);
                result = null;
                if (function.StartsWith("[Current.", StringComparison.OrdinalIgnoreCase))
                {
                    // Trimming the brackets turns "[Current.Name]" into "Current.Name". Element 1
                    // of the split, "Name", is the key into the caller record.
                    var name = SplitFieldName(function.Trim('[', ']'))[1];
                    result = ((Dictionary<string, object>)caller)[name];
                    return true;
                }
                if (function.ToUpper() == "CONCAT")
                {
                    // Joins the already evaluated arguments, for example "Huber", ", " and "it's
                    // Graz".
                    result = string.Concat(parameter);
                    return true;
                }
                // Names it does not know fall through to the base implementation.
                return base.Execute(executionObject, function, caller, parameter, out result);
            }
        }

        private class Second : BaseFunctionHandler
        {
            public Second() : base(null)
            {
            }

            public override bool Execute(IScriptExecutionObject executionObject, string function, object caller, object[] parameter, out object result)
            {
                // result is set for any name, but only COUNT is claimed. For (1, 2.5, "a;b", null)
                // it is 4, with null counted.
                result = parameter.Length;
                return function == "COUNT";
            }
        }

        private static ScriptExecuter Executer(Handler handler)
        {
            // Order matters: Handler is asked first, which is how it sees COUNT before Second.
            var holder = new FunctionHolder(null);
            holder.AddHandler(handler);
            holder.AddHandler(new Second());
            return new ScriptExecuter(holder);
        }

        [Fact]
        public void NestedCallsDataReferencesAndLiteralsFillTheResult()
        {
            var handler = new Handler();
            var record = new Dictionary<string, object> { { "Name", "Huber" }, { "Ort", "Graz" } };
            // The script mixes newline and semicolon separators, a doubled single quote for an
            // apostrophe, a double-quoted string holding a semicolon, and Copy = N assigning from
            // a variable.
            var result = (Dictionary<string, object>)Executer(handler).Execute(
                "Value = CONCAT([Current.Name], ', ', CONCAT('it''s ', [Current.Ort]));\n FILL = true\n N = COUNT(1, 2.5, \"a;b\", null); Copy = N;", record);

            // Reading VALUE and fill finds keys written as Value and FILL, so result keys ignore
            // case.
            Assert.Equal("Huber, it's Graz", result["VALUE"]);
            Assert.Equal(true, result["fill"]);
            Assert.Equal(4, result["N"]);
            Assert.Equal(4, result["Copy"]);
            // COUNT went past the first handler, which said no.
            Assert.Contains("COUNT", handler.Calls);
        }

        [Fact]
        public void UnknownFunctionAndBrokenTextAreErrors()
        {
            var executer = Executer(new Handler());
            var e = Assert.Throws<InvalidOperationException>(() => executer.Execute("VALUE = NIXDA(1)", null));
            Assert.Contains("NIXDA", e.Message);
            // Two literals without a comma give a FormatException, while an unknown function gives
            // an InvalidOperationException naming it.
            Assert.Throws<FormatException>(() => executer.Execute("VALUE = CONCAT('a' 'b')", null));
            // A whitespace-only script yields an empty dictionary, not an error.
            Assert.Empty((Dictionary<string, object>)executer.Execute("  ", null));
        }
    }
}
