// Stand-in for the Janus Windows Forms control suite (Janus.Windows.UI enums; UI.Tab, UI.CommandBars and UI.StatusBar are imported with no type used).
namespace Janus.Windows.UI
{
	public enum InheritableBoolean { True, False }
	public enum Office2007ColorScheme { Blue, Custom }
	public enum VisualStyle { Office2007, Office2010 }
	public enum AlphaMode { Custom, GradientColor }
	public enum BackgroundGradientMode { Rounded }
}

// The code imports these namespaces but uses no type from them; a namespace exists only through a type.
namespace Janus.Windows.UI.Tab { class NamespaceMarker { } }
namespace Janus.Windows.UI.CommandBars { class NamespaceMarker { } }
namespace Janus.Windows.UI.StatusBar { class NamespaceMarker { } }
