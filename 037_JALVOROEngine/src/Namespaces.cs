// Namespaces the remote-service files import without using a type of them.
namespace MHTools { }
namespace MHPdf.Engine { }
namespace MHPdf.Model { }
namespace NDB { }
namespace WNWindowsExtensions { }
namespace MeldaVex.API { }
namespace MeldaVex.DBModells { }
namespace MeldaVex.DbLoader { }
namespace JALVORO.ModellShare { }
namespace JALVORO.Data { }
namespace JALVORO.Properties { }
namespace WNInterfaces.JALVOROObjects { }
namespace QuaneNo.Entities { }
namespace WNClassLibrary.Debug { }
namespace WNClassLibrary.BasicHandlers { }
namespace WNClassLibrary.WNTools { }
namespace WNClassLibrary.Extensions { }
namespace JALVORO.ModellShare.VM { }

namespace WindowsExtensions { }
