// Framework namespaces the controllers import without using a type of them (MeldaVex.ControllerBase
// would hide WNClassLibrary.ControllerBase inside the MeldaVex namespaces, so its usings are dropped).
namespace WNSingleton { }
namespace WN_WndBase { }
namespace MeldaVex.Interface { }
