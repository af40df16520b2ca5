using System;
using static WNClassLibrary.UnitTypeDefs;

namespace WNClassLibrary.MVC
{
    /// <summary>
    /// The result of an action, handed back to the caller of HandleAction.
    /// </summary>
    [Serializable]
    public class HandleActionResult
    {
        public int Id { get; set; }
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public MessageTyp MessageTyp { get; set; }
    }
}
