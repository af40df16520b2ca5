using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using ScriptEngine.FunctionHandlers;

namespace ScriptEngine
{
    /// <summary>
    /// Runs the scripts of the templates. A script is a row of statements, each ended by ';' or
    /// simply followed by the next one:
    ///   VALUE = CONCAT([Current.Name], " ", [MasterRecord.Objekt]);
    ///   FILL = true
    ///   HANDLEACTION(903)
    /// A statement "NAME = expression" stores the value under NAME in the result, a bare expression
    /// is only evaluated. Expressions are literals ("text" or 'text', 12, 1.5, true, false, null),
    /// data references in square brackets ([Current.x], [MasterRecord.x], [This.x], [field]), calls
    /// NAME(expression, ...) that may nest, and names given a value earlier in the same script
    /// (a name not given a value is a call without parameters). Calls and data references go to
    /// the handlers of the function holder in turn until one answers; nobody answering is an error.
    /// Execute gives the stored values as a dictionary whose keys ignore case.
    /// </summary>
    public class ScriptExecuter : IScriptExecutionObject
    {
        private readonly FunctionHolder functions;

        public ScriptExecuter(FunctionHolder functions)
        {
            this.functions = functions;
        }

        public object Execute(string script, object caller)
        {
            var result = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrWhiteSpace(script))
            {
                return result;
            }

            var run = new Run(this, script, caller, result);
            run.Statements();
            return result;
        }

        private object Call(string function, object caller, object[] parameter)
        {
            if (functions != null && functions.Execute(this, function, caller, parameter, out var value))
            {
                return value;
            }
            throw new InvalidOperationException("Unbekannte Skriptfunktion: " + function);
        }

        /// <summary>One pass over a script text.</summary>
        private class Run
        {
            private readonly ScriptExecuter owner;
            private readonly string text;
            private readonly object caller;
            private readonly Dictionary<string, object> values;
            private int pos;

            public Run(ScriptExecuter owner, string text, object caller, Dictionary<string, object> values)
            {
                this.owner = owner;
                this.text = text;
                this.caller = caller;
                this.values = values;
            }

            public void Statements()
            {
                while (true)
                {
                    SkipBlanks();
                    while (Peek() == ';')
                    {
                        pos++;
                        SkipBlanks();
                    }
                    if (pos >= text.Length)
                    {
                        return;
                    }

                    var start = pos;
                    var name = Identifier();
                    SkipBlanks();
                    if (name != null && Peek() == '=')
                    {
                        pos++;
                        values[name] = Expression();
                    }
                    else
                    {
                        pos = start;
                        Expression();
                    }
                }
            }

            private object Expression()
            {
                SkipBlanks();
                var c = Peek();
                if (c == '"' || c == '\'')
                {
                    return Text(c);
                }
                if (c == '[')
                {
                    return owner.Call(Reference(), caller, new object[0]);
                }
                if (char.IsDigit(c) || (c == '-' && pos + 1 < text.Length && char.IsDigit(text[pos + 1])))
                {
                    return Number();
                }

                var name = Identifier();
                if (name == null)
                {
                    throw Error("Ausdruck erwartet");
                }
                SkipBlanks();
                if (Peek() == '(')
                {
                    pos++;
                    return owner.Call(name, caller, Parameters());
                }
                switch (name.ToUpperInvariant())
                {
                    case "TRUE":
                        return true;
                    case "FALSE":
                        return false;
                    case "NULL":
                        return null;
                }
                if (values.TryGetValue(name, out var value))
                {
                    return value;
                }
                return owner.Call(name, caller, new object[0]);
            }

            private object[] Parameters()
            {
                var parameter = new List<object>();
                SkipBlanks();
                if (Peek() == ')')
                {
                    pos++;
                    return parameter.ToArray();
                }
                while (true)
                {
                    parameter.Add(Expression());
                    SkipBlanks();
                    var c = Peek();
                    pos++;
                    if (c == ')')
                    {
                        return parameter.ToArray();
                    }
                    if (c != ',')
                    {
                        throw Error("',' oder ')' erwartet");
                    }
                }
            }

            /// <summary>The reference with its brackets, "[Current.Name]"; inner brackets may nest.</summary>
            private string Reference()
            {
                var start = pos;
                var depth = 0;
                while (pos < text.Length)
                {
                    var c = text[pos++];
                    if (c == '[')
                    {
                        depth++;
                    }
                    else if (c == ']' && --depth == 0)
                    {
                        return text.Substring(start, pos - start);
                    }
                }
                throw Error("']' fehlt");
            }

            /// <summary>A quoted text; the quote doubled or after a backslash stands for itself.</summary>
            private string Text(char quote)
            {
                var sb = new StringBuilder();
                pos++;
                while (pos < text.Length)
                {
                    var c = text[pos++];
                    if (c == '\\' && pos < text.Length)
                    {
                        sb.Append(text[pos++]);
                    }
                    else if (c == quote)
                    {
                        if (Peek() != quote)
                        {
                            return sb.ToString();
                        }
                        sb.Append(quote);
                        pos++;
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }
                throw Error("Text nicht abgeschlossen");
            }

            /// <summary>Whole numbers give an int, numbers with a '.' a double.</summary>
            private object Number()
            {
                var start = pos++;
                while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.'))
                {
                    pos++;
                }
                var number = text.Substring(start, pos - start);
                if (number.Contains("."))
                {
                    return double.Parse(number, CultureInfo.InvariantCulture);
                }
                return int.Parse(number, CultureInfo.InvariantCulture);
            }

            private string Identifier()
            {
                var start = pos;
                while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_'))
                {
                    pos++;
                }
                return pos > start && !char.IsDigit(text[start]) ? text.Substring(start, pos - start) : null;
            }

            private void SkipBlanks()
            {
                while (pos < text.Length && char.IsWhiteSpace(text[pos]))
                {
                    pos++;
                }
            }

            private char Peek()
            {
                return pos < text.Length ? text[pos] : '\0';
            }

            private Exception Error(string message)
            {
                return new FormatException(message + " (Zeichen " + (pos + 1) + "): " + text);
            }
        }
    }
}
