/*
 * Tests the image control library: reading its import and export filter lists, freeing its loaded
 * modules, and creating control windows. Names walks a pointer to a sequence of null-terminated
 * strings that ends in an empty string. The other tests call ImageControl and then check its error
 * code or the data block stored in the window.
 */
using System.Collections.Generic;
using NorvoZo;
using Xunit;

public unsafe class NorvoZoTests
{
	static List<string> Names(char* list)
	{
		var names = new List<string>();
		// Each step reads up to the next '\0' and skips past it. For "A\0BC\0\0" that gives "A",
		// then "BC", then stops at the final '\0'. A list that starts with '\0' gives no names.
		for (; *list != '\0'; list += new string(list).Length + 1)
		{
			names.Add(new string(list));
		}
		return names;
	}

	[Fact]
	public void FilterListsComeFromTheConfigurationAndTheirModulesAreFreed()
	{
		// Frees whatever earlier tests loaded, so the count asserted below only covers modules
		// loaded by the two filter calls.
		ImageControl.FreeAllLibraries();
		Assert.Equal(new[] { "Windows Metafile", "Enhanced Metafile" }, Names((char*)ImageControl.GetImportFilters()));
		Assert.Equal(new[] { "Windows Metafile" }, Names((char*)ImageControl.GetExportFilters()));
		Assert.Equal(3, ImageControl.FreeAllLibraries());
		// A second call finds nothing left to free.
		Assert.Equal(0, ImageControl.FreeAllLibraries());
	}

	[Fact]
	public void CreatingAControlInAWindowThatDoesNotExistRecordsTheError()
	{
		int* rect = stackalloc int[] { 0, 0, 10, 10 };
		Assert.True(ImageControl.CreateControl((void*)0x7777, 1u, rect, null) == null);
		// The failed create returns null and leaves its reason in the error code rather than
		// throwing.
		Assert.Equal(1400, ImageControl.GetErrorCode());
	}

	[Fact]
	public void ControlWindowHoldsItsImageDataWithBoundsInTheParent()
	{
		int* frame = stackalloc int[] { 100, 50, 740, 530 };
		int* rect = stackalloc int[] { 20, 10, 340, 250 };
		void* parent = ImageControl.CreateControl(null, 0u, frame, null);
		void* window = ImageControl.CreateControl(parent, 7u, rect, null);
		// A code of 0 here shows that neither create recorded an error.
		Assert.Equal(0, ImageControl.GetErrorCode());
		// Window long 0 holds a pointer to the control's image data, read here as an int array.
		int* image = (int*)Module1.GetWindowLongW((NativeWindow*)window, 0);
		Assert.Equal((int)window, image[29]);
		Assert.Equal(100, image[30]);
		// Slots 21 to 24 keep the rect exactly as passed, relative to the parent rather than the
		// screen.
		Assert.Equal(new[] { 20, 10, 340, 250 }, new[] { image[21], image[22], image[23], image[24] });
	}
}
