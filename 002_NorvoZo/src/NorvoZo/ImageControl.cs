/*
 * Static wrappers that pass each call unchanged to the Module1 function of the same purpose and
 * return its pointer or integer result directly, with no checks or state of their own.
 */
namespace NorvoZo
{
    /// <summary>
    /// Summary for ImageControl
    /// </summary>
    public class ImageControl
    {
			/// <summary>
			/// All four pointers go through untouched, so the caller must compile with unsafe code
			/// enabled and must supply pointers valid for Module1.
			/// </summary>
			public unsafe static void* CreateControl(void* hWndParent, uint uiId, void* lprWnd, void* lpExParams)
			{
				return Module1.CreateImageControl(hWndParent, uiId, lprWnd, lpExParams);
			}

			public static int FreeAllLibraries()
			{
				return Module1.FreeAllLibraries();
			}

			public static int GetErrorCode()
			{
				return Module1.GetErrorCode();
			}

			public static int GetVersion()
			{
				return Module1.GetVersion();
			}

			/// <summary>
			/// The returned pointer is handed back as-is, so reading it is up to the caller.
			/// </summary>
			public unsafe static void* GetImportFilters()
			{
				return Module1.GetImportFilters();
			}

			public unsafe static void* GetExportFilters()
			{
				return Module1.GetExportFilters();
			}
    }
}
