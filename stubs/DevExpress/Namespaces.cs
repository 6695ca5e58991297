// Stand-in for DevExpress: namespaces that TeldeNia names in a using line but takes nothing from.
namespace DevExpress.XtraSplashScreen { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraPrinting { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraImageSlider { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Menu { internal static class NamespacePlaceholder { } }
namespace DevExpress.Utils.Menu { internal static class NamespacePlaceholder { } }
