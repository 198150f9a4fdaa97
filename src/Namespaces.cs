// Namespaces that files import while nothing in them is used yet; an empty declaration is
// enough for the using directives. Some of them receive classes in later work.
namespace Vision { }
namespace Vision.Common { }
namespace ElteTo.Control.UserControl.Feeder { }
namespace GUI.GUIKENSPWeldingLines { }
namespace GUI.Dialog { }
namespace GUI.Dialog.Extender { }
namespace AuroraLaser { }
