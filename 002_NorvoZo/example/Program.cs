/*
 * Pins two rectangles with fixed, so the native calls get pointers that stay valid only inside
 * that block, and creates a child window under the first one. It then reads the version, error
 * code and filter lists.
 */
using System;
using NorvoZo;

// Calls each NorvoZo.ImageControl method and prints what it returns.
unsafe class Example
{
	static void Main()
	{
		int[] frameRect = { 0, 0, 640, 480 };
		int[] imageRect = { 20, 10, 340, 250 };
		fixed (int* frame = frameRect, image = imageRect)
		{
			void* parent = ImageControl.CreateControl(null, 0u, frame, null);
			void* window = ImageControl.CreateControl(parent, 1u, image, null);
			Console.WriteLine("CreateControl: window handle 0x{0:X}", (ulong)window);
		}
		int version = ImageControl.GetVersion();
		// The version holds the major number in the high 16 bits and the minor in the low 16; for
		// example, 0x00020005 prints 2.5.
		Console.WriteLine("GetVersion: {0}.{1}", version >> 16, version & 0xFFFF);
		Console.WriteLine("GetErrorCode: {0}", ImageControl.GetErrorCode());
		Console.WriteLine("GetImportFilters: {0}", Names((char*)ImageControl.GetImportFilters()));
		Console.WriteLine("GetExportFilters: {0}", Names((char*)ImageControl.GetExportFilters()));
		Console.WriteLine("FreeAllLibraries: {0}", ImageControl.FreeAllLibraries());
	}

	static string Names(char* list)
	{
		string names = "";
		// The list is a run of null-terminated strings ended by an empty one. Each step skips a
		// string and its terminator, so "A\0BC\0\0" gives "A, BC".
		for (; list != null && *list != '\0'; list += new string(list).Length + 1)
		{
			names += (names.Length == 0 ? "" : ", ") + new string(list);
		}
		return names;
	}
}
