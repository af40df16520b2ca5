using System;

namespace WNClassLibrary
{
    /// <summary>A named value.</summary>
    public class DataPair
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    /// <summary>An id with a value (e.g. a notification id and its parameter).</summary>
    [Serializable]
    public class RefValue
    {
        public int Id { get; set; }

        public object Value { get; set; }
    }

    /// <summary>A date range.</summary>
    [Serializable]
    public class TwoDates
    {
        public DateTime FirstDate { get; set; }

        public DateTime SecondDate { get; set; }
    }

    /// <summary>A status message of a program for the status (.mss) files.</summary>
    public class StatusMessage
    {
        public int Id { get; set; }

        public string ApplicationName { get; set; }

        public string Message { get; set; }

        public string DataPath { get; set; }

        public bool IsServer { get; set; }

        public string ClientName { get; set; }
    }

    /// <summary>One line of a status file: what was done at an object.</summary>
    public class StatusEntry
    {
        public int MessId { get; set; }

        public DateTime Uhrzeit { get; set; }

        public string Objekt { get; set; }

        public string Name { get; set; }

        public string Adresse { get; set; }

        public string Bearbeitung { get; set; }

        /// <summary>The device (remote service log) the entry belongs to.</summary>
        public string ClientName { get; set; }

        /// <summary>The work step (remote service log) the entry belongs to.</summary>
        public string ServiceName { get; set; }

        public string Message { get; set; }

        /// <summary>True once the entry is in the log database.</summary>
        public bool Stored { get; set; }
    }
}

namespace MeldaVex.Annotations
{
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = 1,
        Itself = 1,
        Members = 2,
        WithMembers = 3
    }

    /// <summary>Marks a type as used by reflection (serialisation); no effect at run time.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
        public UsedImplicitlyAttribute(ImplicitUseTargetFlags targetFlags)
        {
            TargetFlags = targetFlags;
        }

        public ImplicitUseTargetFlags TargetFlags { get; }
    }
}
