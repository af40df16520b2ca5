using System;

namespace WNClassLibrary
{
    /// <summary>A record offered in a selection: key and shown name.</summary>
    public interface ISelectable
    {
        object GetKey();

        object GetName();
    }

    /// <summary>A preview page of a document.</summary>
    public interface IPreview
    {
    }

    /// <summary>The maximum length of a text field.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class FieldLengthAttribute : Attribute
    {
        public FieldLengthAttribute(int length)
        {
            Length = length;
        }

        public int Length { get; }
    }
}

namespace WNClassLibrary.BaseFunctions { }
namespace WNClassLibrary.Resources { }
namespace WNClassLibrary.BaseObjects { }
namespace WNClassLibrary.Base { }
namespace WNGlobalsNS { }
