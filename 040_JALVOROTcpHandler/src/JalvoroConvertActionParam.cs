/*
 * Maps action parameter values to integer type codes and decodes Base64 parameters back by those
 * codes. GetActionType and ConvertActionParam share the codes 1 to 4, so an int is tagged 2 and
 * decoded as int.
 */
using WNClassLibrary;
using JALVORO.Engine.Helper;

namespace JALVORO.TcpHandler
{
    public static class JalvoroConvertActionParam
    {
        /// <summary>
        /// Returns null for a null action, code 0, or any unrecognised code. Otherwise it
        /// deserializes ActionParam as the type matching the code.
        /// </summary>
        public static object ConvertActionParam(JalvoroAction jalvoroAction)
        {
            if (jalvoroAction == null || jalvoroAction.ActionType == 0)
                return null;
            else if (jalvoroAction.ActionType == 1)
                return jalvoroAction.ActionParam.FromBase64String<string>();

            else if (jalvoroAction.ActionType == 2)
                return jalvoroAction.ActionParam.FromBase64String<int>();

            else if (jalvoroAction.ActionType == 3)
                return jalvoroAction.ActionParam.FromBase64String<FullSyncParams>();

            else if (jalvoroAction.ActionType == 4)
                return jalvoroAction.ActionParam.FromBase64String<SerializableDict<string, object>>();
            return null;
        }

        public static int GetActionType(object obj)
        {
            if (obj == null)
                return 0;
            if (obj is string)
                return 1;
            if (obj is int)
                return 2;
            if (obj is FullSyncParams)
                return 3;
            if (obj is SerializableDict<string, object>)
                return 4;
            // Unsupported types share code 0 with null, so they decode to null.
            return 0;
        }
    }
}
