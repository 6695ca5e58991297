// Namespaces that files of the program import and that hold nothing yet.
namespace TeldeNia.Firmware { }
namespace TeldeNia.Models { }
namespace TeldeNia.Model { }
namespace TeldeNia.Dtos.Configuration { }
namespace TeldeNia.Dtos.LoadConfiguration { }
