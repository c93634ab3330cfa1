// Stand-in namespaces of the host framework, the ERP client and the control library that the screen
// imports but whose members it does not use: each holds one empty class so that the namespace exists.
namespace Ice.BO { public static class NamespaceAnchor { } }
namespace Ice.Bpm { public static class NamespaceAnchor { } }
namespace Ice.UI.FormFunctions { public static class NamespaceAnchor { } }
namespace Ice.Lib.ExtendedProps { public static class NamespaceAnchor { } }
namespace Ice.Lib.Controls { public static class NamespaceAnchor { } }
namespace Ice.Lib.Validation { public static class NamespaceAnchor { } }
namespace Erp.UI.Shared { public static class NamespaceAnchor { } }
namespace Infragistics.Win.UltraWinToolbars { public static class NamespaceAnchor { } }
