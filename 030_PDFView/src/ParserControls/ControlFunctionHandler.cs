/*
 * Runs script functions on behalf of a parser control while guarding each injection type against
 * re-entry. Each type has its own bool field, and GetInjectionFlag returns a reference to it. The
 * flag stays set for the length of a call, so a nested call of the same type that arrives
 * meanwhile is skipped. Exceptions thrown by the script are logged to the singleton error logger
 * instead of reaching the caller. Any type outside the listed cases shares a single fallback flag.
 */
using MHSingleton;
using PDF.Parser.Interfaces;
using ScriptEngine;
using System;

namespace PDF.View.ParserControls
{
    public class ControlFunctionHandler
    {
        /// <summary>
        /// Passed to the script as its argument by the first overload of ExecuteScriptFunction.
        /// </summary>
        private readonly IParserControl parserControl;
        private bool isInAction;
        private bool isInAdd;
        private bool isInChange;
        private bool isInCheck;
        private bool isInCheck2;
        private bool isInDelete;
        private bool isInEdit;
        private bool isInEnter;
        private bool isInExtern;
        private bool isInInit;
        private bool isInLeave;
        private bool isInLoad;
        private bool isInResult;
        private bool isInUnCheck;
        private bool isInUnCheck2;
        private bool isInVisible;
        private bool isUnknown;

        public ControlFunctionHandler(IParserControl parsercontrol)
        {
            parserControl = parsercontrol;
        }

        /// <summary>
        /// Returns the flag by reference so callers can set and clear the field in place. Every
        /// value not matched by the sixteen cases maps to isUnknown, so such types all block one
        /// another.
        /// </summary>
        private ref bool GetInjectionFlag(INJECTIONTYPE itype)
        {
            switch (itype)
            {
                case INJECTIONTYPE.DO_LOAD:
                    return ref isInLoad;
                case INJECTIONTYPE.DO_LEAVE:
                    return ref isInLeave;
                case INJECTIONTYPE.DO_ENTER:
                    return ref isInEnter;
                case INJECTIONTYPE.DO_CHANGE:
                    return ref isInChange;
                case INJECTIONTYPE.DO_ADD:
                    return ref isInAdd;
                case INJECTIONTYPE.DO_EDIT:
                    return ref isInEdit;
                case INJECTIONTYPE.DO_DELETE:
                    return ref isInDelete;
                case INJECTIONTYPE.DO_ACTION:
                    return ref isInAction;
                case INJECTIONTYPE.DO_INIT:
                    return ref isInInit;
                case INJECTIONTYPE.DO_RESULT:
                    return ref isInResult;
                case INJECTIONTYPE.DO_EXTERN:
                    return ref isInExtern;
                case INJECTIONTYPE.DO_VISIBLE:
                    return ref isInVisible;
                case INJECTIONTYPE.DO_CHECK:
                    return ref isInCheck;
                case INJECTIONTYPE.DO_UNCHECK:
                    return ref isInUnCheck;
                case INJECTIONTYPE.DO_CHECK2:
                    return ref isInCheck2;
                case INJECTIONTYPE.DO_UNCHECK2:
                    return ref isInUnCheck2;
                default:
                    return ref isUnknown;
            }
        }

        public void ExecuteScriptFunction(ScriptExecuter se, string function, INJECTIONTYPE itype)
        {
            ref bool isflag = ref GetInjectionFlag(itype);
            // The state on entry decides who clears the flag: only the outermost call, which found
            // it false, resets it in finally, so a skipped nested call never releases the guard
            // its caller still holds.
            bool wasSet = isflag;
            try
            {
                if (!isflag)
                {
                    isflag = true;
                    try
                    {
                        // Script failures are logged and swallowed, so the event that triggered
                        // the script carries on normally.
                        se.Execute(function, parserControl);
                    }
                    catch (Exception e1)
                    {
                        SingletonProvider<MhErrorLogger>.Instance.Add(e1);
                    }
                }
            }
            finally
            {
                if (!wasSet)
                    isflag = false;
            }
        }

        /// <summary>
        /// Same guard as the overload above, but the script receives the given sender instead of
        /// the owning control.
        /// </summary>
        public void ExecuteScriptFunction(ScriptExecuter se, string function, object sender, INJECTIONTYPE itype)
        {
            ref bool isflag = ref GetInjectionFlag(itype);
            bool wasSet = isflag;
            try
            {
                if (!isflag)
                {
                    isflag = true;
                    try
                    {
                        se.Execute(function, sender);
                    }
                    catch (Exception e1)
                    {
                        SingletonProvider<MhErrorLogger>.Instance.Add(e1);
                    }
                }
            }
            finally
            {
                if (!wasSet)
                    isflag = false;
            }
        }
    }
}
