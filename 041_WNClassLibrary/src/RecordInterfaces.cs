using System;

namespace WNClassLibrary
{
    /// <summary>A record offered in a selection: key and shown name.</summary>
    public interface ISelectable
    {
        object GetKey();

        object GetName();
    }
}

namespace WNClassLibrary.BaseFunctions { }
namespace WNClassLibrary.Resources { }
namespace WNClassLibrary.BaseObjects { }
namespace WNClassLibrary.Base { }
namespace WNGlobalsNS { }
