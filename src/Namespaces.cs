// Namespaces that files import while nothing in them is used; an empty declaration is
// enough for the using directives.
namespace Vision { }
namespace Vision.Common { }
namespace ElteTo.Control.UserControl.Feeder { }
