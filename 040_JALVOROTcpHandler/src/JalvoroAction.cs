/*
 * Serializable action request: id, Base64-encoded parameter, and parameter type code.
 */
using System;

namespace JALVORO.TcpHandler
{
    [Serializable]
    public class JalvoroAction
    {
        public int ActionId { get; set; }

        public string ActionParam { get; set; }
        public int ActionType { get; set; }
    }
}
