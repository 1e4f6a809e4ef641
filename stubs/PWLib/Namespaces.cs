// Replacement for the maker's libraries: namespaces that the program imports but from which it uses no type.
namespace PWLib.Datastruct { internal static class NamespaceMarker { } }
namespace PWLib.Models { internal static class NamespaceMarker { } }
namespace PWLib.Serial { internal static class NamespaceMarker { } }
namespace PWLib.Threads { internal static class NamespaceMarker { } }
namespace PWLibForms.ParamEditor { internal static class NamespaceMarker { } }
namespace PWLibMaestro.Hardware.Handbox { internal static class NamespaceMarker { } }
namespace PWLibMaestro.PointXP { internal static class NamespaceMarker { } }
namespace PWLibZed { internal static class NamespaceMarker { } }
