// Namespaces the data layer files import without using a type of them.
namespace MeldaVex.Shared { }
namespace MeldaVex.Interfaces { }
namespace MeldaVex.Util { }
namespace MeldaVex.ObjectModel.BusinessRule { }
namespace MeldaVex.Localization { }
namespace MeldaVex.DBConnection.Dialects { }
namespace ValreVio.Helper { }
namespace MeldaVex.Globals { }
