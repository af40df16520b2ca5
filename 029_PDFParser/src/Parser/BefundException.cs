using System;

namespace PDF.Parser.Parser
{
    /// <summary>A fill that cannot go on; Area names the part it failed in (e.g. "TEMPLATE").</summary>
    public class BefundException : Exception
    {
        public BefundException(string area, string message) : base(message)
        {
            Area = area;
        }

        public string Area { get; }
    }
}
