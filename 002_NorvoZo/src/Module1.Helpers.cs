/*
 * Provides the low-level helpers shared by the partial class Module1: thin Win32 and C runtime
 * imports, byte-offset accessors into raw structures, and routines that manage image, cache and
 * converter-settings blocks laid out as unmanaged memory. Image blocks hold a metafile handle, raw
 * metafile or enhanced-metafile bits, extents, option flags, an embedded device cache at offset 24
 * and an optional heap-owned settings block at offset 168. Metafiles are created lazily from
 * stored bits, repaired when they lack an end record, and scanned for palette and bitmap records
 * that later drive palette creation and direct DIB drawing. A family of "Auto" wrappers picks the
 * wide or ANSI system entry point from the shared unicodePlatform flag, converting strings through
 * LocalAlloc buffers that each wrapper frees. Most blocks own their resources: release routines
 * free each handle, then zero the field so that calling them twice does nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    /// <summary>
    /// Every import below sets SetLastError, so callers can read the system error after a failed
    /// call; memset and memcpy come from the C runtime and therefore use the cdecl convention.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "memset", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern void* MemorySet(void* p0, int p1, uint p2);
    [DllImport("msvcrt.dll", EntryPoint = "memcpy", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern void* MemoryCopy(void* p0, void* p1, uint p2);
    [DllImport("gdi32.dll", EntryPoint = "DeleteObject", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int DeleteObject(void* p0);
    [DllImport("kernel32.dll", EntryPoint = "HeapFree", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int FreeHeap(void* p0, uint p1, void* p2);
    [DllImport("kernel32.dll", EntryPoint = "HeapAlloc", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern void* AllocateHeap(void* p0, uint p1, uint p2);
    [DllImport("kernel32.dll", EntryPoint = "HeapReAlloc", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern void* ReallocateHeap(void* p0, uint p1, void* p2, uint p3);
    [DllImport("user32.dll", EntryPoint = "GetDC", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativeDc* GetDeviceContext(NativeWindow* p0);
    [DllImport("user32.dll", EntryPoint = "ReleaseDC", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int ReleaseDeviceContext(NativeWindow* p0, NativeDc* p1);
    [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int GetDeviceCaps(NativeDc* p0, int p1);
    [DllImport("kernel32.dll", EntryPoint = "MulDiv", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int MulDiv(int p0, int p1, int p2);
    [DllImport("user32.dll", EntryPoint = "IsClipboardFormatAvailable", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int IsClipboardFormatAvailable(uint p0);
    [DllImport("user32.dll", EntryPoint = "OpenClipboard", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int OpenClipboard(int p0);
    [DllImport("user32.dll", EntryPoint = "EmptyClipboard", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int EmptyClipboard();
    [DllImport("user32.dll", EntryPoint = "CloseClipboard", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int CloseClipboard();
    [DllImport("user32.dll", EntryPoint = "SetClipboardData", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern void* SetClipboardData(uint p0, void* p1);
    [DllImport("user32.dll", EntryPoint = "GetClipboardData", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern void* GetClipboardData(uint p0);
    [DllImport("user32.dll", EntryPoint = "GetClipboardOwner", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativeWindow* GetClipboardOwner();
    [DllImport("kernel32.dll", EntryPoint = "GlobalSize", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint GlobalSize(void* p0);
    [DllImport("kernel32.dll", EntryPoint = "GlobalAlloc", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern void* GlobalAlloc(uint p0, uint p1);
    [DllImport("kernel32.dll", EntryPoint = "GlobalLock", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern void* GlobalLock(void* p0);
    [DllImport("kernel32.dll", EntryPoint = "GlobalUnlock", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int GlobalUnlock(void* p0);
    [DllImport("kernel32.dll", EntryPoint = "GlobalFree", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern void* GlobalFree(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void IssueComError(int p0);
    [DllImport("gdi32.dll", EntryPoint = "GetMetaFileBitsEx", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint GetMetafileBits(NativeMetafile* p0, uint p1, void* p2);
    [DllImport("gdi32.dll", EntryPoint = "SetMetaFileBitsEx", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativeMetafile* CreateMetafileFromBits(uint p0, byte* p1);
    [DllImport("gdi32.dll", EntryPoint = "DeleteMetaFile", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int DeleteMetafile(NativeMetafile* p0);
    [DllImport("gdi32.dll", EntryPoint = "SetEnhMetaFileBits", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativeEnhMetafile* CreateEnhMetafileFromBits(uint p0, byte* p1);
    [DllImport("gdi32.dll", EntryPoint = "GetWinMetaFileBits", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint GetWinMetafileBits(NativeEnhMetafile* p0, uint p1, byte* p2, int p3, NativeDc* p4);
    [DllImport("gdi32.dll", EntryPoint = "DeleteEnhMetaFile", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int DeleteEnhMetafile(NativeEnhMetafile* p0);
    [DllImport("user32.dll", EntryPoint = "GetWindowRect", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int GetWindowRect(NativeWindow* p0, NativeRect* p1);
    [DllImport("user32.dll", EntryPoint = "GetParent", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativeWindow* GetParentWindow(NativeWindow* p0);
    [DllImport("user32.dll", EntryPoint = "ScreenToClient", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int MapPointToWindow(NativeWindow* p0, NativePoint* p1);
    [DllImport("user32.dll", EntryPoint = "RedrawWindow", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int RedrawWindow(NativeWindow* p0, NativeRect* p1, NativeRegion* p2, uint p3);
    [DllImport("kernel32.dll", EntryPoint = "SetErrorMode", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint SetErrorMode(uint p0);
    [DllImport("kernel32.dll", EntryPoint = "LoadLibraryW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativeModule* LoadLibraryW(char* p0);
    [DllImport("kernel32.dll", EntryPoint = "LoadLibraryA", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativeModule* LoadLibraryA(sbyte* p0);
    [DllImport("kernel32.dll", EntryPoint = "FreeLibrary", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int FreeLibrary(NativeModule* p0);
    [DllImport("kernel32.dll", EntryPoint = "GetModuleFileNameW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint GetModuleFileNameW(NativeModule* p0, char* p1, uint p2);
    [DllImport("kernel32.dll", EntryPoint = "GetModuleFileNameA", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint GetModuleFileNameA(NativeModule* p0, sbyte* p1, uint p2);
    [DllImport("kernel32.dll", EntryPoint = "lstrlenW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int StringLengthW(char* p0);
    [DllImport("kernel32.dll", EntryPoint = "lstrlenA", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int StringLengthA(sbyte* p0);
    [DllImport("kernel32.dll", EntryPoint = "WideCharToMultiByte", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int WideToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);
    [DllImport("kernel32.dll", EntryPoint = "MultiByteToWideChar", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int MultiByteToWide(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);
    [DllImport("kernel32.dll", EntryPoint = "LocalAlloc", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern void* LocalAlloc(uint p0, uint p1);
    [DllImport("kernel32.dll", EntryPoint = "LocalFree", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern void* LocalFree(void* p0);
    [DllImport("user32.dll", EntryPoint = "CharNextA", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern sbyte* NextChar(sbyte* p0);
    [DllImport("user32.dll", EntryPoint = "RegisterClipboardFormatW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint RegisterFormatW(char* p0);
    [DllImport("user32.dll", EntryPoint = "RegisterClipboardFormatA", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint RegisterFormatA(sbyte* p0);
    [DllImport("user32.dll", EntryPoint = "UnregisterClassW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int UnregisterClassW(char* p0, NativeModule* p1);
    [DllImport("user32.dll", EntryPoint = "UnregisterClassA", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int UnregisterClassA(sbyte* p0, NativeModule* p1);
    [DllImport("user32.dll", EntryPoint = "CreateWindowExW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativeWindow* CreateWindowW(uint p0, char* p1, char* p2, uint p3, int p4, int p5, int p6, int p7, NativeWindow* p8, NativeMenu* p9, NativeModule* p10, void* p11);
    [DllImport("user32.dll", EntryPoint = "CreateWindowExA", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativeWindow* CreateWindowA(uint p0, sbyte* p1, sbyte* p2, uint p3, int p4, int p5, int p6, int p7, NativeWindow* p8, NativeMenu* p9, NativeModule* p10, void* p11);
    [DllImport("kernel32.dll", EntryPoint = "CreateFileW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern void* CreateFileW(char* p0, uint p1, uint p2, SecurityAttributes* p3, uint p4, uint p5, void* p6);
    [DllImport("kernel32.dll", EntryPoint = "CreateFileA", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern void* CreateFileA(sbyte* p0, uint p1, uint p2, SecurityAttributes* p3, uint p4, uint p5, void* p6);
    [DllImport("gdi32.dll", EntryPoint = "GetObjectW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int GetObjectW(void* p0, int p1, void* p2);
    [DllImport("gdi32.dll", EntryPoint = "GetObjectA", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int GetObjectA(void* p0, int p1, void* p2);
    [DllImport("gdi32.dll", EntryPoint = "GetObjectType", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint GetObjectType(void* p0);
    [DllImport("kernel32.dll", EntryPoint = "GetFileAttributesW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint GetFileAttributesW(char* p0);
    [DllImport("kernel32.dll", EntryPoint = "GetFileAttributesA", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint GetFileAttributesA(sbyte* p0);
    [DllImport("gdi32.dll", EntryPoint = "CreateMetaFileW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativeDc* CreateMetafileDcW(char* p0);
    [DllImport("gdi32.dll", EntryPoint = "CreateMetaFileA", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativeDc* CreateMetafileDcA(sbyte* p0);
    [DllImport("gdi32.dll", EntryPoint = "CopyMetaFileW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativeMetafile* CopyMetafileW(NativeMetafile* p0, char* p1);
    [DllImport("gdi32.dll", EntryPoint = "CopyMetaFileA", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativeMetafile* CopyMetafileA(NativeMetafile* p0, sbyte* p1);
    [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint GetProfileStringW(char* p0, char* p1, char* p2, char* p3, uint p4, char* p5);
    [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringA", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint GetProfileStringA(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4, sbyte* p5);
    [DllImport("kernel32.dll", EntryPoint = "CreateDirectoryW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int CreateDirectoryW(char* p0, SecurityAttributes* p1);
    [DllImport("kernel32.dll", EntryPoint = "CreateDirectoryA", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int CreateDirectoryA(sbyte* p0, SecurityAttributes* p1);
    [DllImport("gdi32.dll", EntryPoint = "StretchDIBits", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int StretchDibBits(NativeDc* p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, void* p9, BitmapInfo* p10, uint p11, uint p12);
    [DllImport("gdi32.dll", EntryPoint = "CreatePalette", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativePalette* CreatePalette(LogPalette* p0);
    [DllImport("gdi32.dll", EntryPoint = "GetSystemPaletteEntries", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint GetSystemPaletteEntries(NativeDc* p0, uint p1, uint p2, PaletteEntry* p3);
    [DllImport("gdi32.dll", EntryPoint = "GetPaletteEntries", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint GetPaletteEntries(NativePalette* p0, uint p1, uint p2, PaletteEntry* p3);
    [DllImport("gdi32.dll", EntryPoint = "SelectPalette", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativePalette* SelectPalette(NativeDc* p0, NativePalette* p1, int p2);
    [DllImport("gdi32.dll", EntryPoint = "CreateDIBSection", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativeBitmap* CreateDibSection(NativeDc* p0, BitmapInfo* p1, uint p2, void** p3, void* p4, uint p5);
    [DllImport("gdi32.dll", EntryPoint = "PlayMetaFileRecord", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int PlayMetafileRecord(NativeDc* p0, HandleTable* p1, MetaRecord* p2, uint p3);

    /// <summary>
    /// Returns a ref into raw memory, so callers both read and assign a 32-bit field at a byte
    /// offset; there is no alignment, bounds or null check, so the offset must lie inside the
    /// block.
    /// </summary>
    private static ref int IntAt(void* block, int offset)
    {
        return ref *(int*)((byte*)block + offset);
    }

    /// <summary>
    /// Same as IntAt but for an unsigned 16-bit field, used for metafile record words and bitmap
    /// bit counts.
    /// </summary>
    private static ref ushort UShortAt(void* block, int offset)
    {
        return ref *(ushort*)((byte*)block + offset);
    }

    /// <summary>
    /// Signed 16-bit counterpart, used where record parameters can be negative coordinates.
    /// </summary>
    private static ref short ShortAt(void* block, int offset)
    {
        return ref *(short*)((byte*)block + offset);
    }

    /// <summary>
    /// Locates the pixel bits that follow a BITMAPINFOHEADER stored at infoOffset inside a record,
    /// returning null unless header, color table and pixel data all fit in the available bytes. For
    /// example, an 8-bit header with a color count of 0 implies 256 colors, so the bits start at
    /// infoOffset + 40 + 1024.
    /// </summary>
    private static byte* DibBits(byte* record, uint available, int infoOffset)
    {
        // The fixed 40-byte header must fit before any of its fields are read.
        if (available < (uint)infoOffset + 40u)
        {
            return null;
        }
        uint bitCount = UShortAt(record, infoOffset + 14);
        uint colorCount = (uint)IntAt(record, infoOffset + 32);
        // A zero color count means the full table for bit depths up to 8; deeper formats keep zero
        // and have no table.
        if (colorCount == 0u && bitCount <= 8u && bitCount != 0u)
        {
            colorCount = 1u << (int)bitCount;
        }
        // Computed in 64 bits so that a huge color count read from untrusted record data cannot
        // wrap the offset back inside the buffer.
        ulong bitsOffset = (ulong)infoOffset + 40ul + (ulong)colorCount * 4ul;
        if (bitsOffset > available)
        {
            return null;
        }
        ulong room = available - bitsOffset;
        // Compression field zero means uncompressed, so the size is derived from width, height and
        // bit depth; otherwise the stored image-size field at offset 20 is checked against the
        // room left.
        if (IntAt(record, infoOffset + 16) == 0)
        {
            int width = IntAt(record, infoOffset + 4);
            int height = IntAt(record, infoOffset + 8);
            if (width < 0)
            {
                return null;
            }
            // A negative height marks a top-down bitmap, so only its magnitude counts rows.
            ulong rows = height < 0 ? (ulong)(-(long)height) : (ulong)height;
            // Rows are padded to 4-byte multiples: width 10 at 24 bits gives (240 + 31) / 32 * 4 =
            // 32 bytes per row.
            ulong stride = ((ulong)width * bitCount + 31ul) / 32ul * 4ul;
            // Dividing room by rows instead of multiplying stride by rows keeps the check free of
            // overflow.
            if (rows != 0ul && stride > room / rows)
            {
                return null;
            }
        }
        else if ((uint)IntAt(record, infoOffset + 20) > room)
        {
            return null;
        }
        return record + (int)bitsOffset;
    }

    /// <summary>
    /// A device cache is a 44-byte block: a heap pointer at 0, a GDI object at 8 with related
    /// fields 12 to 20, a bitmap object at 24 with fields 28 and 32, and a four-character key at
    /// 36.
    /// </summary>
    internal static void ClearCache(DeviceCache* cache)
    {
        MemorySet(cache, 0, 44u);
    }

    /// <summary>
    /// Deletes the object at offset 8 and clears its companion fields 12, 16 and 20, leaving the
    /// heap block and bitmap untouched.
    /// </summary>
    internal static void ReleaseSelection(DeviceCache* cache)
    {
        if (IntAt(cache, 8) != 0)
        {
            DeleteObject((void*)IntAt(cache, 8));
            IntAt(cache, 8) = 0;
        }
        IntAt(cache, 20) = 0;
        IntAt(cache, 16) = 0;
        IntAt(cache, 12) = 0;
    }

    /// <summary>
    /// Frees everything the cache owns and zeroes each pointer, so a second call finds nothing to
    /// release; the key and other plain fields stay as they were.
    /// </summary>
    internal static void ReleaseCache(DeviceCache* cache)
    {
        if (IntAt(cache, 0) != 0)
        {
            // The block at offset 0 must come from the shared process heap, since it is returned
            // there.
            FreeHeap(processHeap, 0u, (void*)IntAt(cache, 0));
            IntAt(cache, 0) = 0;
        }
        ReleaseSelection(cache);
        if (IntAt(cache, 24) != 0)
        {
            DeleteObject((void*)IntAt(cache, 24));
            IntAt(cache, 24) = 0;
        }
    }

    /// <summary>
    /// Copies exactly four characters with no terminator check, so the key must hold at least four
    /// readable characters.
    /// </summary>
    internal static void SetCacheKey(DeviceCache* cache, char* key)
    {
        char* target = (char*)((byte*)cache + 36);
        for (int i = 0; i < 4; i++)
        {
            target[i] = key[i];
        }
    }

    internal static DeviceCache* InitCache(DeviceCache* cache)
    {
        ClearCache(cache);
        return cache;
    }

    internal static void DestroyCache(DeviceCache* cache)
    {
        ReleaseCache(cache);
    }

    /// <summary>
    /// The image block embeds its device cache at offset 24, which is why other routines test
    /// offset 24 of the image to see whether the cache holds a heap block.
    /// </summary>
    internal static ImageData* InitImage(ImageData* image)
    {
        InitCache((DeviceCache*)((byte*)image + 24));
        return image;
    }

    internal static void DestroyImage(ImageData* image)
    {
        DestroyCache((DeviceCache*)((byte*)image + 24));
    }

    /// <summary>
    /// Resets the origin at offsets 4 and 8, copies the stored extents at 72 and 76 into 12 and 16,
    /// and sets offset 20 to the number of logical units per inch for the mapping mode at 68.
    /// </summary>
    internal static void UpdateExtents(ImageData* image)
    {
        NativeWindow* window = (NativeWindow*)IntAt(image, 116);
        NativeDc* dc;
        IntAt(image, 4) = 0;
        IntAt(image, 8) = 0;
        IntAt(image, 12) = IntAt(image, 72);
        IntAt(image, 16) = IntAt(image, 76);
        switch (IntAt(image, 68))
        {
            // Mode 1 takes its units per inch from the window's device context, reading capability
            // index 88.
            case 1:
                dc = GetDeviceContext(window);
                IntAt(image, 20) = (ushort)GetDeviceCaps(dc, 88);
                ReleaseDeviceContext(window, dc);
                break;
            // Modes 2 to 6 use fixed per-inch counts: 254 and 2540 for tenths and hundredths of a
            // millimetre, 100 and 1000 for hundredths and thousandths of an inch, and 1440 for
            // twentieths of a point.
            case 2:
                IntAt(image, 20) = 254;
                break;
            case 3:
                IntAt(image, 20) = 2540;
                break;
            case 4:
                IntAt(image, 20) = 100;
                break;
            case 5:
                IntAt(image, 20) = 1000;
                break;
            case 6:
                IntAt(image, 20) = 1440;
                break;
            case 7:
            case 8:
                // With both extents positive, they are treated as hundredths of a millimetre.
                if (IntAt(image, 72) > 0 && IntAt(image, 76) > 0)
                {
                    IntAt(image, 20) = 2540;
                }
                else
                {
                    dc = GetDeviceContext(window);
                    IntAt(image, 20) = (ushort)GetDeviceCaps(dc, 88);
                    // Otherwise the height becomes two inches in device units; at 96 per inch that
                    // is 192.
                    IntAt(image, 16) = IntAt(image, 20) * 2;
                    if (IntAt(image, 72) < 0 && IntAt(image, 76) < 0)
                    {
                        // Two negative extents give an aspect ratio only, so the width follows it:
                        // height 192 with extents -400 and -200 gives MulDiv(192, -400, -200) =
                        // 384.
                        IntAt(image, 12) = MulDiv(IntAt(image, 16), IntAt(image, 72), IntAt(image, 76));
                    }
                    else
                    {
                        IntAt(image, 12) = IntAt(image, 16);
                    }
                    ReleaseDeviceContext(window, dc);
                }
                break;
            default:
                // Any unknown mode is forced to 8 and measured in device units, while offsets 12
                // and 16 keep the raw extents copied above.
                IntAt(image, 68) = 8;
                dc = GetDeviceContext(window);
                IntAt(image, 20) = (ushort)GetDeviceCaps(dc, 88);
                ReleaseDeviceContext(window, dc);
                break;
        }
    }

    /// <summary>
    /// Keeps the clipboard in a usable state for the image's window, using the registered format
    /// stored at offset 176. If the window still owns the clipboard and that format is present, the
    /// data is copied, the clipboard emptied and the copy put back under the same format. In every
    /// other case the stored format is cleared.
    /// </summary>
    internal static void CopyToClipboard(ImageData* image)
    {
        // When there is no window or another window owns the clipboard, only the remembered format
        // is dropped and the clipboard is left alone.
        if (IntAt(image, 116) == 0 || IntAt(image, 116) != (int)GetClipboardOwner())
        {
            IntAt(image, 176) = 0;
        }
        else if (IntAt(image, 176) != 0 && IsClipboardFormatAvailable((uint)IntAt(image, 176)) != 0 && OpenClipboard(IntAt(image, 116)) != 0)
        {
            // The copy has to be taken before EmptyClipboard, because emptying releases the handle
            // that GetClipboardData returned.
            void* data = DuplicateClipboardData(image);
            EmptyClipboard();
            if (data != null)
            {
                SetClipboardData((uint)IntAt(image, 176), data);
            }
            CloseClipboard();
        }
        else
        {
            IntAt(image, 176) = 0;
            // Passing 0 opens the clipboard without an owner window, so the empty clears content
            // from any source.
            if (OpenClipboard(0) != 0)
            {
                EmptyClipboard();
                CloseClipboard();
            }
        }
    }

    /// <summary>
    /// Must be called while the clipboard is open, since it reads the data for the format at offset
    /// 176 with GetClipboardData. It allocates a movable global block of the same size, copies the
    /// bytes into it and returns the new handle, which the caller then owns. On any failure the
    /// partial block is freed, null is returned and the stored format is cleared.
    /// </summary>
    internal static void* DuplicateClipboardData(ImageData* image)
    {
        void* copy = null;
        void* source = null;
        byte* sourceBytes = null;
        byte* targetBytes = null;
        bool copied = false;
        if (IntAt(image, 176) != 0)
        {
            source = GetClipboardData((uint)IntAt(image, 176));
            if (source != null)
            {
                uint size = GlobalSize(source);
                copy = GlobalAlloc(66u, size);
                if (copy != null)
                {
                    targetBytes = (byte*)GlobalLock(copy);
                    if (targetBytes != null)
                    {
                        sourceBytes = (byte*)GlobalLock(source);
                        if (sourceBytes != null)
                        {
                            MemoryCopy(targetBytes, sourceBytes, size);
                            copied = true;
                        }
                    }
                }
            }
        }
        // Unlocks happen only for blocks that were actually locked, so each early failure leaves
        // the lock counts balanced.
        if (sourceBytes != null)
        {
            GlobalUnlock(source);
        }
        if (copy != null)
        {
            if (targetBytes != null)
            {
                GlobalUnlock(copy);
            }
            if (!copied)
            {
                GlobalFree(copy);
                copy = null;
            }
        }
        if (!copied)
        {
            IntAt(image, 176) = 0;
        }
        return copy;
    }

    /// <summary>
    /// The COM pointer wrappers hold one interface pointer at offset 0; zero means empty.
    /// </summary>
    internal static ComPtrA* InitComPtrA(ComPtrA* pointer)
    {
        IntAt(pointer, 0) = 0;
        return pointer;
    }

    internal static void ReleaseComPtrA(ComPtrA* pointer)
    {
        ReleaseComInterfaceA(pointer);
    }

    internal static ComInterfaceA* GetComPtrA(ComPtrA* pointer)
    {
        return (ComInterfaceA*)IntAt(pointer, 0);
    }

    /// <summary>
    /// Raises the COM error instead of returning a null interface, so callers may use the result
    /// without their own null test.
    /// </summary>
    internal static ComInterfaceA* DereferenceComPtrA(ComPtrA* pointer)
    {
        if (IntAt(pointer, 0) == 0)
        {
            IssueComError(-2147467261);
        }
        return (ComInterfaceA*)IntAt(pointer, 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotNullComPtrA(ComPtrA* pointer, int nullValue)
    {
        // Shares the argument rule of IsNullComPtrA: anything other than 0 for nullValue raises
        // the COM error.
        return !IsNullComPtrA(pointer, nullValue);
    }

    internal static ComPtrB* InitComPtrB(ComPtrB* pointer)
    {
        IntAt(pointer, 0) = 0;
        return pointer;
    }

    internal static void ReleaseComPtrB(ComPtrB* pointer)
    {
        ReleaseComInterfaceB(pointer);
    }

    /// <summary>
    /// Releases any interface already held and zeroes the slot before handing out its address, so a
    /// call that fills the slot as an out-parameter cannot leak the previous reference.
    /// </summary>
    internal static ComInterfaceB** GetComPtrBAddress(ComPtrB* pointer)
    {
        ReleaseComInterfaceB(pointer);
        IntAt(pointer, 0) = 0;
        return (ComInterfaceB**)pointer;
    }

    internal static ComInterfaceB* DereferenceComPtrB(ComPtrB* pointer)
    {
        if (IntAt(pointer, 0) == 0)
        {
            IssueComError(-2147467261);
        }
        return (ComInterfaceB*)IntAt(pointer, 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNullComPtrA(ComPtrA* pointer, int nullValue)
    {
        if (nullValue != 0)
        {
            IssueComError(-2147467261);
        }
        return IntAt(pointer, 0) == 0;
    }

    internal static void ResetCache(DeviceCache* cache)
    {
        ClearCache(cache);
    }

    /// <summary>
    /// Releases owned resources and then zeroes all 44 bytes, including the key, leaving the cache
    /// as freshly initialised.
    /// </summary>
    internal static void ReleaseAndResetCache(DeviceCache* cache)
    {
        ReleaseCache(cache);
        ResetCache(cache);
    }

    /// <summary>
    /// Computes the byte count needed to write the image's data for the given flags. With no text
    /// length at 136, or with flag 256, the metafile path is used: 26 bytes, or the metafile's bit
    /// size plus 48 once a handle exists. Otherwise the base is the ANSI length of the text at 132
    /// plus 26, with extra room for the item at 140 and, unless flag 512 is set, for wide copies of
    /// both strings and a 20-byte block when the word at 220 is non-zero.
    /// </summary>
    internal static uint GetRequiredSize(ImageData* image, uint flags)
    {
        uint size = 0u;
        if (IntAt(image, 136) == 0 || (flags & 256u) != 0u)
        {
            size = 26u;
            if (IntAt(image, 0) != 0)
            {
                if ((IntAt(image, 124) & 4096) == 0)
                {
                    // Flag 4096 marks that the metafile records were already scanned; scanning
                    // first fills the derived fields that later steps rely on.
                    ScanMetafileRecords(image);
                }
                size = GetMetafileBits((NativeMetafile*)IntAt(image, 0), 0u, null) + 48u;
            }
        }
        else
        {
            // A null output buffer makes WideToMultiByte return the required byte count for the
            // first 136 characters, which has no terminator because an explicit length is passed.
            size = (uint)(WideToMultiByte(0u, 0u, (char*)IntAt(image, 132), IntAt(image, 136), null, 0, null, null) + 26);
            if (IntAt(image, 144) != 0)
            {
                size = size + (uint)GetAnsiLength((uint)IntAt(image, 140), 0, 0);
            }
            if ((flags & 512u) == 0u)
            {
                // A text of 10 characters needs (10 + 1) * 2 + 24 = 46 more bytes for its wide
                // copy and fixed fields.
                size = size + (uint)((IntAt(image, 136) + 1) * 2 + 24);
                if (IntAt(image, 144) != 0)
                {
                    size = size + (uint)((IntAt(image, 144) + 1) * 2 + 12);
                }
                if (UShortAt(image, 220) != 0)
                {
                    size = size + 20u;
                }
            }
        }
        return size;
    }

    /// <summary>
    /// Draw parameters are a 64-byte block: a device context at 0, destination left, top, right and
    /// bottom at 8 to 20, and width and height at 48 and 52.
    /// </summary>
    internal static void ClearDrawParams(DrawParams* parameters)
    {
        MemorySet(parameters, 0, 64u);
    }

    internal static DrawParams* InitDrawParams(DrawParams* parameters)
    {
        ClearDrawParams(parameters);
        return parameters;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool QueryFilter(ImageData* image, ConverterSettings* settings, char* name)
    {
        bool result = true;
        // The capacities are in-out: the call overwrites them with the lengths actually written.
        IntAt(settings, 104) = 260;
        IntAt(settings, 108) = 16;
        if (GetFilterNameAndExtension(image, 1u, (uint)IntAt(settings, 56), name, (char*)((byte*)settings + 1736), (uint*)((byte*)settings + 104), (char*)((byte*)settings + 2256), (uint*)((byte*)settings + 108), 0u) == 0u || IntAt(settings, 104) == 0)
        {
            IntAt(settings, 104) = 0;
            IntAt(settings, 108) = 0;
            ShortAt(settings, 1736) = 0;
            ShortAt(settings, 2256) = 0;
            result = false;
        }
        else
        {
            if (IntAt(settings, 108) != 0)
            {
                char* extension = (char*)((byte*)settings + 2256);
                uint index = (uint)IntAt(settings, 108);
                // Walks the returned extension backwards from its last character to index 0,
                // lower-casing ASCII A to Z only; "BMP" becomes "bmp" and other characters stay as
                // they are.
                do
                {
                    index--;
                    if (extension[index] >= 'A' && extension[index] <= 'Z')
                    {
                        extension[index] = (char)(extension[index] + 32);
                    }
                } while (index != 0u);
                IntAt(settings, 68) = (int)GetExportFormatBits(extension);
                if (IntAt(settings, 68) != 0)
                {
                    return result;
                }
            }
            IntAt(settings, 68) = int.MinValue;
        }
        return result;
    }

    /// <summary>
    /// Makes sure every directory in the wide path at offset 1216 exists, returning 0 on success or
    /// a fixed error code when none of the levels could be created. It cuts the path back one
    /// separator at a time until a level exists or can be created, then puts separators back one by
    /// one and creates each deeper level. The character at the path's end is restored before
    /// returning, and an empty path returns 0 at once.
    /// </summary>
    internal static uint EnsureDirectoryExists(ConverterSettings* settings)
    {
        uint error = 0u;
        bool found = false;
        int length;
        // Flag 256 shortens the length by one, so the last character of the stored path is not
        // treated as part of the directory.
        if ((IntAt(settings, 72) & 256) != 0)
        {
            length = IntAt(settings, 48) - 1;
        }
        else
        {
            length = IntAt(settings, 48);
        }
        int position = length;
        char* path = (char*)((byte*)settings + 1216);
        char saved = path[position];
        if (position != 0)
        {
            // Going back: for C:\a\b\c with only C:\a present, creating C:\a\b\c fails, the cut
            // moves to the separator before c, and creating C:\a\b succeeds.
            do
            {
                path[position] = '\0';
                uint attributes = GetFileAttributesAuto(path);
                // An attribute value other than uint.MaxValue that has bit 16 set is treated here
                // as an existing directory.
                if (attributes != uint.MaxValue && (attributes & 16u) != 0u)
                {
                    found = true;
                    break;
                }
                if (CreateDirectoryAuto(path, null) != 0)
                {
                    found = true;
                    break;
                }
                while (position != 0)
                {
                    position--;
                    if (path[position] == '\\')
                    {
                        break;
                    }
                }
            } while (position != 0);
            // Going forward: each earlier cut point is turned back into a separator and that
            // longer path created; in the example this restores the separator before c and creates
            // C:\a\b\c.
            if (found && position != length)
            {
                do
                {
                    path[position] = '\\';
                    if (CreateDirectoryAuto(path, null) == 0)
                    {
                        found = false;
                        break;
                    }
                    // Moves to the next cut point, which is the next character that was
                    // overwritten with a terminator during the walk back.
                    do
                    {
                        position++;
                    } while (path[position] != '\0');
                } while (position < length);
            }
            // Puts back any separators still cut when the forward pass stopped early, so the
            // stored path is never left truncated.
            while (position < length)
            {
                if (path[position] == '\0')
                {
                    path[position] = '\\';
                }
                position++;
            }
            path[length] = saved;
            if (!found)
            {
                error = 13080u;
            }
        }
        return error;
    }

    /// <summary>
    /// The settings block is heap-owned by the image; its internal resources are released before
    /// the block itself is freed, and the pointer is zeroed so a repeat call does nothing.
    /// </summary>
    internal static void FreeSettings(ImageData* image)
    {
        if (IntAt(image, 168) != 0)
        {
            ConverterSettings* settings = (ConverterSettings*)IntAt(image, 168);
            ReleaseSettings(settings);
            FreeHeap(processHeap, 0u, settings);
            IntAt(image, 168) = 0;
        }
    }

    /// <summary>
    /// Frees two heap blocks, a loaded library and a global item, then zeroes the whole 2824-byte
    /// block so none of its pointers can be freed twice.
    /// </summary>
    internal static void ReleaseSettings(ConverterSettings* settings)
    {
        if (IntAt(settings, 84) != 0)
        {
            FreeHeap(processHeap, 0u, (void*)IntAt(settings, 84));
        }
        if (IntAt(settings, 92) != 0)
        {
            FreeHeap(processHeap, 0u, (void*)IntAt(settings, 92));
        }
        if (IntAt(settings, 144) != 0)
        {
            FreeLibrary((NativeModule*)IntAt(settings, 144));
        }
        if (IntAt(settings, 96) != 0)
        {
            FreeGlobal((uint)IntAt(settings, 96));
        }
        MemorySet(settings, 0, 2824u);
    }

    /// <summary>
    /// When an allowed-format mask at 64 is present and the current format at 56 is not in it,
    /// picks a replacement and clears the cached name and extension. The preferred bit at 60 wins
    /// if set; otherwise the lowest allowed bit is used, so a mask of 6 selects bit 2. The format
    /// is only replaced when the conversion yields a non-zero value.
    /// </summary>
    internal static void AdjustFormat(ConverterSettings* settings)
    {
        int allowed = IntAt(settings, 64);
        if (allowed != 0 && ((int)FormatBit((uint)IntAt(settings, 56)) & allowed) == 0)
        {
            ShortAt(settings, 1736) = 0;
            ShortAt(settings, 2256) = 0;
            uint format;
            if (IntAt(settings, 60) != 0)
            {
                format = FormatFromBit((uint)IntAt(settings, 60));
            }
            else
            {
                uint bit = 1u;
                // The loop ends because the mask is non-zero and shares at least one bit with the
                // powers of two.
                while (bit != 0u && ((int)bit & allowed) == 0)
                {
                    bit = bit << 1;
                }
                format = FormatFromBit(bit);
            }
            if (format != 0u)
            {
                IntAt(settings, 56) = (int)format;
            }
        }
    }

    internal static int GetDefaultLimit()
    {
        return 400;
    }

    internal static int HasFeature()
    {
        return GetFeature(SystemFeature.FilterModule, 0) != null ? 1 : 0;
    }

    internal static void* GetImportFilterList()
    {
        return LoadFilterList(0u);
    }

    /// <summary>
    /// ConvertGlobalTextToAnsi frees the handle it is given, so the caller owns only the returned
    /// ANSI handle.
    /// </summary>
    internal static void* GetImportFilterListAsAnsi()
    {
        return ConvertGlobalTextToAnsi(GetImportFilterList(), 0);
    }

    internal static void* GetExportFilterList()
    {
        return LoadFilterList(1u);
    }

    internal static void* GetExportFilterListAsAnsi()
    {
        return ConvertGlobalTextToAnsi(GetExportFilterList(), 0);
    }

    /// <summary>
    /// Reloads the image file for rendering; the text pointer at offset 132 must be set, otherwise
    /// a fixed error code is returned without touching the cache. Any cached device data is dropped
    /// before loading and dropped again if loading fails, so a failed load never leaves stale
    /// cached data behind.
    /// </summary>
    internal static uint PrepareRendering(ImageData* image, RenderInfo* info)
    {
        if (IntAt(image, 132) == 0)
        {
            return 12800u;
        }
        if (IntAt(image, 24) != 0)
        {
            ReleaseAndResetCache((DeviceCache*)((byte*)image + 24));
        }
        uint result = LoadImageFile(image, info);
        if (result != 0u && IntAt(image, 24) != 0)
        {
            ReleaseAndResetCache((DeviceCache*)((byte*)image + 24));
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LoadMetafile(ImageData* image)
    {
        if (IntAt(image, 0) != 0)
        {
            return true;
        }
        if (IntAt(image, 148) == 0)
        {
            return false;
        }
        IntAt(image, 0) = (int)CreateMetafileFromBits((uint)IntAt(image, 152), (byte*)IntAt(image, 148));
        if (IntAt(image, 0) == 0)
        {
            if (RepairMetafile(image))
            {
                IntAt(image, 0) = (int)CreateMetafileFromBits((uint)IntAt(image, 152), (byte*)IntAt(image, 148));
            }
            if (IntAt(image, 0) == 0)
            {
                return false;
            }
        }
        // Flag 8 asks for the extents to be recomputed from the mapping mode now that a handle
        // exists.
        if ((IntAt(image, 124) & 8) != 0)
        {
            UpdateExtents(image);
        }
        if ((IntAt(image, 124) & 131072) != 0)
        {
            IntAt(image, 124) = IntAt(image, 124) & ~131072;
            FreeHeap(processHeap, 0u, (void*)IntAt(image, 148));
        }
        // The raw pointer is cleared whether or not it was owned, so later code relies on the
        // handle alone.
        IntAt(image, 148) = 0;
        IntAt(image, 152) = 0;
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ConvertEnhancedMetafile(ImageData* image, RenderInfo* info)
    {
        NativeEnhMetafile* enhanced = null;
        byte* buffer = null;
        bool converted = false;
        NativeDc* dc = (NativeDc*)IntAt(info, 340);
        if (IntAt(info, 376) != 7)
        {
            return false;
        }
        if (dc == null)
        {
            dc = GetDeviceContext(null);
        }
        if (IntAt(image, 156) != 0)
        {
            enhanced = CreateEnhMetafileFromBits((uint)IntAt(image, 160), (byte*)IntAt(image, 156));
            if (enhanced != null)
            {
                byte* header = (byte*)IntAt(image, 156);
                // Bounds are taken from the header only when its first field is 1 and the field at
                // 40 matches the fixed constant; they are stored in hundredths of a millimetre
                // with mapping mode 8.
                if (IntAt(header, 0) == 1 && IntAt(header, 40) == 1179469088)
                {
                    IntAt(image, 8) = IntAt(header, 28);
                    IntAt(image, 4) = IntAt(header, 24);
                    IntAt(image, 16) = IntAt(header, 36);
                    IntAt(image, 12) = IntAt(header, 32);
                    IntAt(image, 20) = 2540;
                    IntAt(image, 68) = 8;
                    // Extents are the frame's right minus left and bottom minus top, so a frame
                    // from 100 to 2100 gives 2000.
                    IntAt(image, 72) = IntAt(header, 32) - IntAt(header, 24);
                    IntAt(image, 76) = IntAt(header, 36) - IntAt(header, 28);
                }
                FreeHeap(processHeap, 0u, (void*)IntAt(image, 156));
                IntAt(image, 156) = 0;
                IntAt(image, 160) = 0;
                // The first call with a null buffer returns the size needed; the second fills the
                // buffer, and any size mismatch counts as failure.
                uint size = GetWinMetafileBits(enhanced, 0u, null, 8, dc);
                if (size != 0u)
                {
                    buffer = (byte*)AllocateHeap(processHeap, 0u, size);
                    if (buffer != null && GetWinMetafileBits(enhanced, size, buffer, 8, dc) == size)
                    {
                        // The enhanced handle is deleted and nulled early so that the shared
                        // cleanup below does not delete it a second time.
                        DeleteEnhMetafile(enhanced);
                        enhanced = null;
                        IntAt(image, 0) = (int)CreateMetafileFromBits(size, buffer);
                        if (IntAt(image, 0) != 0)
                        {
                            converted = true;
                        }
                    }
                }
            }
        }
        if (enhanced != null)
        {
            DeleteEnhMetafile(enhanced);
        }
        if (buffer != null)
        {
            FreeHeap(processHeap, 0u, buffer);
        }
        // Only a context fetched here is released; a context supplied by the caller stays open.
        if (dc != (NativeDc*)IntAt(info, 340))
        {
            ReleaseDeviceContext(null, dc);
        }
        if (!converted)
        {
            IntAt(image, 76) = 0;
            IntAt(image, 72) = 0;
            IntAt(image, 68) = 0;
            IntAt(image, 20) = 0;
            IntAt(image, 12) = 0;
            IntAt(image, 16) = 0;
            IntAt(image, 4) = 0;
            IntAt(image, 8) = 0;
        }
        return converted;
    }

    internal static int GetObjectUnicode(void* handle, int size, void* buffer)
    {
        return GetObjectW(handle, size, buffer);
    }

    /// <summary>
    /// Deletes the bitmap at offset 24 and clears its size fields at 28 and 32, without touching
    /// the heap block or the other object.
    /// </summary>
    internal static void ReleaseCachedBitmap(DeviceCache* cache)
    {
        if (IntAt(cache, 24) != 0)
        {
            DeleteObject((void*)IntAt(cache, 24));
            IntAt(cache, 24) = 0;
            IntAt(cache, 32) = 0;
            IntAt(cache, 28) = 0;
        }
    }

    /// <summary>
    /// Spreads three 6-bit fields of packedState into the low three bytes and resets it, so each
    /// value is returned only once; 0x1083 holds 3, 2 and 1 and becomes 0x010203.
    /// </summary>
    internal static int TakePackedState()
    {
        int packed = (int)((packedState & 63u) | ((packedState >> 6 & 63u) << 8) | ((packedState >> 12 & 63u) << 16));
        packedState = 0u;
        return packed;
    }

    /// <summary>
    /// Unless flag bit 1 is set, stores the window's rectangle at offset 84 in its parent's client
    /// coordinates, both corners mapped separately. A zoom percentage at 120 other than 100 then
    /// scales the rectangle back to 100 percent: at 200, a width of 400 becomes 200.
    /// </summary>
    internal static void UpdateClientBounds(ImageData* image)
    {
        if ((IntAt(image, 124) & 1) == 0)
        {
            NativeWindow* window = (NativeWindow*)IntAt(image, 116);
            GetWindowRect(window, (NativeRect*)((byte*)image + 84));
            NativeWindow* parent = GetParentWindow(window);
            MapPointToWindow(parent, (NativePoint*)((byte*)image + 84));
            MapPointToWindow(parent, (NativePoint*)((byte*)image + 92));
            if (IntAt(image, 120) != 100)
            {
                ScaleRect((NativeRect*)((byte*)image + 84), 100, IntAt(image, 120));
            }
        }
    }

    /// <summary>
    /// MulDiv works with a 64-bit intermediate and rounds, so large coordinates do not overflow
    /// during the scaling.
    /// </summary>
    internal static void ScaleRect(NativeRect* rect, int numerator, int denominator)
    {
        IntAt(rect, 0) = MulDiv(IntAt(rect, 0), numerator, denominator);
        IntAt(rect, 4) = MulDiv(IntAt(rect, 4), numerator, denominator);
        IntAt(rect, 8) = MulDiv(IntAt(rect, 8), numerator, denominator);
        IntAt(rect, 12) = MulDiv(IntAt(rect, 12), numerator, denominator);
    }

    /// <summary>
    /// Merges option bits into the image's options at offset 128 and returns the old value. Bits
    /// come in exclusive pairs (1 and 2, 4 and 8, 16 and 32, 64 and 128, 512 and 1024): naming
    /// either bit of a pair clears both first, and if both are given, 1, 8, 16, 128 and 512 win.
    /// The result is masked to 1791, and the window is redrawn unless only the 64, 128, 512 and
    /// 1024 bits changed.
    /// </summary>
    internal static uint SetImageOptions(ImageData* image, uint options)
    {
        uint current = (uint)IntAt(image, 128);
        uint previous = current;
        // For example, current 2 with options 3: bit 2 is dropped from options, the pair is
        // cleared, and the stored value becomes 1.
        if ((options & 3u) != 0u)
        {
            if ((options & 1u) != 0u)
            {
                options = options & ~2u;
            }
            current = current & ~3u;
        }
        if ((options & 12u) != 0u)
        {
            if ((options & 8u) != 0u)
            {
                options = options & ~4u;
            }
            current = current & ~12u;
        }
        if ((options & 48u) != 0u)
        {
            if ((options & 16u) != 0u)
            {
                options = options & ~32u;
            }
            current = current & ~48u;
        }
        if ((options & 192u) != 0u)
        {
            if ((options & 128u) != 0u)
            {
                options = options & ~64u;
            }
            current = current & ~192u;
        }
        if ((options & 1536u) != 0u)
        {
            if ((options & 512u) != 0u)
            {
                options = options & ~1024u;
            }
            current = current & ~1536u;
        }
        // 1791 keeps bits 0 to 7 and the 512 and 1024 bits; bit 256 is never kept.
        current = (current | options) & 1791u;
        IntAt(image, 128) = (int)current;
        if (((current ^ previous) & ~1728u) != 0u)
        {
            RedrawWindow((NativeWindow*)IntAt(image, 116), null, null, 261u);
        }
        return previous;
    }

    /// <summary>
    /// Maps a code to flags in the upper 16 bits, returning 0 for any code not listed. Bits 12 to
    /// 17 pick a group: group 4 is decided by the low six bits alone, while group 3 matches whole
    /// codes. For example 0x4001 is group 4, subcode 1, giving 65536.
    /// </summary>
    internal static int GetFormatFlags(uint code)
    {
        int flags = 0;
        switch (code >> 12 & 63u)
        {
            case 4u:
                switch (code & 63u)
                {
                    case 1u:
                        flags = 65536;
                        break;
                    case 7u:
                        flags = 131072;
                        break;
                    case 41u:
                        flags = 196608;
                        break;
                    case 42u:
                        flags = 262144;
                        break;
                    case 43u:
                        flags = 327680;
                        break;
                    case 55u:
                        flags = 2097152;
                        break;
                }
                break;
            case 3u:
                switch (code)
                {
                    case 12612u:
                        flags = 393216;
                        break;
                    case 12613u:
                        flags = 458752;
                        break;
                    case 12614u:
                        flags = 65536;
                        break;
                }
                break;
        }
        return flags;
    }

    internal static void ScaleBitmapDown(BitmapHeader* target, BitmapHeader* source)
    {
        if (IntAt(target, 20) == 0 || IntAt(source, 20) == 0)
        {
            return;
        }
        if (UShortAt(target, 18) != 24 || UShortAt(source, 18) != 24)
        {
            return;
        }
        int targetWidth = IntAt(target, 4);
        int targetHeight = IntAt(target, 8);
        int sourceWidth = IntAt(source, 4);
        int sourceHeight = IntAt(source, 8);
        if (targetHeight == 0 || targetWidth == 0)
        {
            return;
        }
        if (targetHeight > sourceHeight || targetWidth > sourceWidth)
        {
            return;
        }
        byte* sourceBits = (byte*)IntAt(source, 20);
        int sourceStride = IntAt(source, 12);
        // Going from 3 columns to 2 gives scaleX 1.5: the first target pixel takes source column 0
        // fully and half of column 1, the second takes the other half of column 1 and all of
        // column 2.
        double scaleX = (double)sourceWidth / targetWidth;
        double scaleY = (double)sourceHeight / targetHeight;
        double area = scaleY * scaleX;
        double sourceY = 0d;
        for (int y = 0; y != targetHeight; y++)
        {
            int top = (int)sourceY;
            // Fraction of the top source row inside the box; the bottom row's fraction is what the
            // box's end passes beyond row bottom.
            double topWeight = 1d - (sourceY - top);
            int bottom = (int)(sourceY + scaleY);
            double bottomWeight = sourceY + scaleY - bottom;
            bool spansRows = bottom - top > 1;
            byte* targetRow = (byte*)IntAt(target, 20) + y * IntAt(target, 12);
            double sourceX = 0d;
            for (int x = 0; x != targetWidth; x++)
            {
                int left = (int)sourceX;
                double leftWeight = 1d - (sourceX - left);
                int right = (int)(sourceX + scaleX);
                double rightWeight = sourceX + scaleX - right;
                bool spansColumns = right - left > 1;
                double blue = 0d;
                double green = 0d;
                double red = 0d;
                byte* row;
                // Interior source pixels, fully inside the box, add with weight 1.
                if (spansColumns && spansRows && top + 1 != sourceHeight && left + 1 != sourceWidth)
                {
                    row = sourceBits + (top + 1) * sourceStride;
                    for (int sy = top + 1; sy != bottom; sy++)
                    {
                        for (int sx = left + 1; sx != right; sx++)
                        {
                            red = red + row[sx * 3 + 2];
                            green = green + row[sx * 3 + 1];
                            blue = blue + row[sx * 3];
                        }
                        row = row + sourceStride;
                    }
                }
                // Left and right edge columns between the top and bottom rows add with their
                // partial column weights.
                if (spansRows && top + 1 != sourceHeight)
                {
                    row = sourceBits + (top + 1) * sourceStride;
                    for (int sy = top + 1; sy != bottom; sy++)
                    {
                        red = red + leftWeight * row[left * 3 + 2];
                        green = green + leftWeight * row[left * 3 + 1];
                        blue = blue + leftWeight * row[left * 3];
                        row = row + sourceStride;
                    }
                    // When the box ends exactly at the image edge, the right column would lie
                    // outside the source and its weight is zero, so it is skipped; bottom !=
                    // sourceHeight below follows the same rule.
                    if (right != sourceWidth)
                    {
                        row = sourceBits + (top + 1) * sourceStride;
                        for (int sy = top + 1; sy != bottom; sy++)
                        {
                            red = red + rightWeight * row[right * 3 + 2];
                            green = green + rightWeight * row[right * 3 + 1];
                            blue = blue + rightWeight * row[right * 3];
                            row = row + sourceStride;
                        }
                    }
                }
                // Top and bottom edge rows between the left and right columns add with their
                // partial row weights.
                if (spansColumns)
                {
                    row = sourceBits + top * sourceStride;
                    for (int sx = left + 1; sx != right; sx++)
                    {
                        red = red + topWeight * row[sx * 3 + 2];
                        green = green + topWeight * row[sx * 3 + 1];
                        blue = blue + topWeight * row[sx * 3];
                    }
                    if (bottom != sourceHeight)
                    {
                        row = sourceBits + bottom * sourceStride;
                        for (int sx = left + 1; sx != right; sx++)
                        {
                            red = red + bottomWeight * row[sx * 3 + 2];
                            green = green + bottomWeight * row[sx * 3 + 1];
                            blue = blue + bottomWeight * row[sx * 3];
                        }
                    }
                }
                // The four corner pixels add with the product of their row and column fractions.
                row = sourceBits + top * sourceStride;
                double weight = topWeight * leftWeight;
                red = red + weight * row[left * 3 + 2];
                green = green + weight * row[left * 3 + 1];
                blue = blue + weight * row[left * 3];
                if (right != sourceWidth)
                {
                    weight = topWeight * rightWeight;
                    red = red + weight * row[right * 3 + 2];
                    green = green + weight * row[right * 3 + 1];
                    blue = blue + weight * row[right * 3];
                }
                if (bottom != sourceHeight)
                {
                    row = sourceBits + bottom * sourceStride;
                    weight = bottomWeight * leftWeight;
                    red = red + weight * row[left * 3 + 2];
                    green = green + weight * row[left * 3 + 1];
                    blue = blue + weight * row[left * 3];
                    if (right != sourceWidth)
                    {
                        weight = bottomWeight * rightWeight;
                        red = red + weight * row[right * 3 + 2];
                        green = green + weight * row[right * 3 + 1];
                        blue = blue + weight * row[right * 3];
                    }
                }
                // Dividing by the box area turns the weighted sum into a mean; pixels are stored
                // blue, green, red.
                targetRow[x * 3 + 2] = (byte)(uint)(red / area);
                targetRow[x * 3 + 1] = (byte)(uint)(green / area);
                targetRow[x * 3] = (byte)(uint)(blue / area);
                sourceX = sourceX + scaleX;
            }
            sourceY = sourceY + scaleY;
        }
    }

    /// <summary>
    /// Playback callback for metafile records: returning 0 stops enumeration, 1 continues. A record
    /// with function 564 selects the palette handle whose index is in the record's first parameter,
    /// with the third argument 1. Records 38 and 1062 whose first parameter is 9 end playback,
    /// record 1574 with that parameter is skipped, and every other record is played normally.
    /// </summary>
    internal static int PlayRecordCallback(NativeDc* dc, HandleTable* handles, MetaRecord* record, int handleCount, int data)
    {
        int result = 1;
        switch (UShortAt(record, 4))
        {
            case 564:
                SelectPalette(dc, (NativePalette*)IntAt(handles, UShortAt(record, 6) * 4), 1);
                break;
            case 38:
            case 1062:
                if (UShortAt(record, 6) != 9)
                {
                    PlayMetafileRecord(dc, handles, record, (uint)handleCount);
                }
                else
                {
                    result = 0;
                }
                break;
            case 1574:
                if (UShortAt(record, 6) != 9)
                {
                    PlayMetafileRecord(dc, handles, record, (uint)handleCount);
                }
                break;
            default:
                PlayMetafileRecord(dc, handles, record, (uint)handleCount);
                break;
        }
        return result;
    }

    /// <summary>
    /// Builds a palette from the system palette of the window's device; returns null when the
    /// device does not report bit 256 in capability 38 or reports no entries. The device context
    /// and temporary buffer are released on every path.
    /// </summary>
    internal static NativePalette* CreateSystemPalette(ImageData* image)
    {
        LogPalette* buffer = null;
        NativePalette* palette = null;
        NativeDc* dc = GetDeviceContext((NativeWindow*)IntAt(image, 116));
        if ((GetDeviceCaps(dc, 38) & 256) != 0)
        {
            int count = GetDeviceCaps(dc, 104);
            if (count != 0)
            {
                // The buffer is a 4-byte header plus count 4-byte entries: 256 entries need (256 -
                // 1) * 4 + 8 = 1028 bytes.
                buffer = (LogPalette*)AllocateHeap(processHeap, 0u, (uint)((count - 1) * 4 + 8));
                if (buffer != null && GetSystemPaletteEntries(dc, 0u, (uint)count, (PaletteEntry*)((byte*)buffer + 4)) != 0u)
                {
                    // Palette header: a version word of 768 followed by the entry count, with the
                    // entries starting at offset 4.
                    ShortAt(buffer, 0) = 768;
                    ShortAt(buffer, 2) = (short)count;
                    palette = CreatePalette(buffer);
                }
            }
        }
        if (dc != null)
        {
            ReleaseDeviceContext((NativeWindow*)IntAt(image, 116), dc);
        }
        if (buffer != null)
        {
            FreeHeap(processHeap, 0u, buffer);
        }
        return palette;
    }

    /// <summary>
    /// Rebuilds the palette stored in the metafile, using the record offset at 204 found by the
    /// record scan, which sets bit 1 at offset 180 when such a record exists. The record must have
    /// function 247 and its entries must fit in the copied bits. The palette data starts 6 bytes
    /// into the record, right after the size and function fields, in the same layout CreatePalette
    /// reads.
    /// </summary>
    internal static NativePalette* CreateMetafilePalette(ImageData* image)
    {
        NativePalette* palette = null;
        if (IntAt(image, 0) != 0)
        {
            if ((IntAt(image, 124) & 4096) == 0)
            {
                ScanMetafileRecords(image);
            }
            if ((IntAt(image, 180) & 1) != 0)
            {
                byte* bits = (byte*)GetMetafileBitsCopy((NativeMetafile*)IntAt(image, 0));
                if (bits != null)
                {
                    uint bitsSize = GetMetafileBits((NativeMetafile*)IntAt(image, 0), 0u, null);
                    uint recordOffset = (uint)IntAt(image, 204);
                    // Guards an offset taken from the scan against a metafile shorter than the
                    // record header.
                    if (recordOffset <= bitsSize && bitsSize - recordOffset >= 10u)
                    {
                        byte* record = bits + recordOffset;
                        // The entry count sits at record offset 8 and each entry takes 4 bytes
                        // after the 10-byte record start.
                        if (UShortAt(record, 4) == 247 && (uint)UShortAt(record, 8) * 4u <= bitsSize - recordOffset - 10u)
                        {
                            palette = CreatePalette((LogPalette*)(record + 6));
                        }
                    }
                    FreeHeap(processHeap, 0u, bits);
                }
            }
        }
        return palette;
    }

    /// <summary>
    /// Copies at most 256 entries of an existing palette into a new one; 1028 bytes is the 4-byte
    /// header plus 256 entries. Null comes back when the buffer cannot be allocated or the source
    /// has no entries.
    /// </summary>
    internal static NativePalette* CopyPalette(NativePalette* source)
    {
        NativePalette* palette = null;
        LogPalette* buffer = (LogPalette*)AllocateHeap(processHeap, 0u, 1028u);
        if (buffer != null)
        {
            int count = (int)GetPaletteEntries(source, 0u, 256u, (PaletteEntry*)((byte*)buffer + 4));
            if (count != 0)
            {
                ShortAt(buffer, 0) = 768;
                ShortAt(buffer, 2) = (short)count;
                palette = CreatePalette(buffer);
            }
            FreeHeap(processHeap, 0u, buffer);
        }
        return palette;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsPaletteDevice(ImageData* image)
    {
        NativeDc* dc = GetDeviceContext((NativeWindow*)IntAt(image, 116));
        bool result = (GetDeviceCaps(dc, 38) & 256) != 0;
        ReleaseDeviceContext((NativeWindow*)IntAt(image, 116), dc);
        return result;
    }

    /// <summary>
    /// The error mode is changed only for the load and then restored, so it does not affect the
    /// rest of the process.
    /// </summary>
    internal static NativeModule* LoadLibrarySilently(char* path)
    {
        uint previousMode = SetErrorMode(32769u);
        NativeModule* module = LoadLibraryAuto(path);
        SetErrorMode(previousMode);
        return module;
    }

    /// <summary>
    /// Writes the module path into the buffer and cuts it right after the last backslash, returning
    /// the new length including that backslash: C:\x\y.dll becomes C:\x\ with length 5. A zero
    /// result from the path call is returned unchanged.
    /// </summary>
    internal static int GetModuleDirectory(NativeModule* module, char* buffer, uint size)
    {
        int length = (int)GetModuleFileNameAuto(module, buffer, size);
        if (length != 0)
        {
            char* position = buffer + length;
            while (position > buffer && *position != '\\')
            {
                position--;
            }
            position[1] = '\0';
            length = (int)(position - buffer) + 1;
        }
        return length;
    }

    /// <summary>
    /// Releases everything the image holds: metafile handle, text, global item, object at 164,
    /// cache contents, enhanced bits, owned raw bits and settings block. The fields are then
    /// zeroed, along with the 40-byte scan results at 180. Among the flags at 124, only the bits in
    /// 51200 (1024, 2048, 16384 and 32768) survive, so flag 131072 is cleared along with the raw
    /// bits it described.
    /// </summary>
    internal static void ClearImage(ImageData* image)
    {
        if (IntAt(image, 0) != 0)
        {
            DeleteMetafile((NativeMetafile*)IntAt(image, 0));
        }
        if (IntAt(image, 132) != 0)
        {
            FreeHeap(processHeap, 0u, (void*)IntAt(image, 132));
        }
        if (IntAt(image, 140) != 0)
        {
            FreeGlobal((uint)IntAt(image, 140));
        }
        if (IntAt(image, 164) != 0)
        {
            DeleteObject((void*)IntAt(image, 164));
        }
        if (IntAt(image, 24) != 0)
        {
            ReleaseAndResetCache((DeviceCache*)((byte*)image + 24));
        }
        if (IntAt(image, 156) != 0)
        {
            FreeHeap(processHeap, 0u, (void*)IntAt(image, 156));
            IntAt(image, 156) = 0;
            IntAt(image, 160) = 0;
        }
        if ((IntAt(image, 124) & 131072) != 0 && IntAt(image, 148) != 0)
        {
            FreeHeap(processHeap, 0u, (void*)IntAt(image, 148));
        }
        IntAt(image, 0) = 0;
        IntAt(image, 108) = 0;
        IntAt(image, 112) = 0;
        IntAt(image, 132) = 0;
        IntAt(image, 136) = 0;
        IntAt(image, 140) = 0;
        IntAt(image, 144) = 0;
        IntAt(image, 148) = 0;
        IntAt(image, 152) = 0;
        IntAt(image, 164) = 0;
        IntAt(image, 220) = 0;
        IntAt(image, 224) = 0;
        MemorySet((byte*)image + 180, 0, 40u);
        IntAt(image, 124) = IntAt(image, 124) & 51200;
        if (IntAt(image, 168) != 0)
        {
            FreeSettings(image);
        }
    }

    /// <summary>
    /// Fills both axes of resolution with capabilities 88 and 90 from the given context, or from a
    /// screen context when dc is null; only a context obtained here is released.
    /// </summary>
    internal static void GetResolution(NativeDc* dc, NativePoint* resolution)
    {
        NativeDc* queryDc = dc;
        if (dc == null)
        {
            queryDc = GetDeviceContext(null);
        }
        IntAt(resolution, 0) = GetDeviceCaps(queryDc, 88);
        IntAt(resolution, 4) = GetDeviceCaps(queryDc, 90);
        if (queryDc != dc)
        {
            ReleaseDeviceContext(null, queryDc);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DrawEmbeddedBitmap(ImageData* image, DrawParams* parameters)
    {
        bool drawn = false;
        byte* bits = null;
        if (IntAt(parameters, 48) < IntAt(image, 212) || IntAt(parameters, 52) < IntAt(image, 216))
        {
            return false;
        }
        if (IntAt(image, 0) != 0)
        {
            bits = (byte*)GetMetafileBitsCopy((NativeMetafile*)IntAt(image, 0));
        }
        if (bits == null)
        {
            return false;
        }
        uint bitsSize = GetMetafileBits((NativeMetafile*)IntAt(image, 0), 0u, null);
        uint recordOffset = (uint)IntAt(image, 208);
        // The record must lie inside the copied bits and leave room for its 6-byte size and
        // function header before its function word is read.
        if (recordOffset > bitsSize || bitsSize - recordOffset < 6u)
        {
            FreeHeap(processHeap, 0u, bits);
            return false;
        }
        uint available = bitsSize - recordOffset;
        byte* record = bits + recordOffset;
        byte* pixels;
        switch (UShortAt(record, 4))
        {
            // Function 2368 keeps its header at record offset 22 and uses the whole bitmap from
            // 0,0 with the size stored in the image as its source rectangle.
            case 2368:
                pixels = DibBits(record, available, 22);
                if (pixels != null)
                {
                    // The stretch mode is switched on just around the blit and switched back
                    // afterwards, so the caller's context is left as it was.
                    SwitchStretchMode(parameters, true);
                    StretchDibBits((NativeDc*)IntAt(parameters, 0), IntAt(parameters, 8), IntAt(parameters, 12), IntAt(parameters, 16) - IntAt(parameters, 8), IntAt(parameters, 20) - IntAt(parameters, 12), 0, 0, IntAt(image, 212), IntAt(image, 216), pixels, (BitmapInfo*)(record + 22), 0u, 13369376u);
                    SwitchStretchMode(parameters, false);
                    drawn = true;
                }
                break;
            // Function 2881 keeps its header at 26 and reads the source rectangle from record
            // words 16, 14, 12 and 10.
            case 2881:
                pixels = DibBits(record, available, 26);
                if (pixels != null)
                {
                    SwitchStretchMode(parameters, true);
                    StretchDibBits((NativeDc*)IntAt(parameters, 0), IntAt(parameters, 8), IntAt(parameters, 12), IntAt(parameters, 16) - IntAt(parameters, 8), IntAt(parameters, 20) - IntAt(parameters, 12), ShortAt(record, 16), ShortAt(record, 14), ShortAt(record, 12), ShortAt(record, 10), pixels, (BitmapInfo*)(record + 26), 0u, 13369376u);
                    SwitchStretchMode(parameters, false);
                    drawn = true;
                }
                break;
            // Function 3907 keeps its header at 28, reads its source rectangle from words 18 to 12
            // and passes word 10 as the color-usage argument.
            case 3907:
                pixels = DibBits(record, available, 28);
                if (pixels != null)
                {
                    SwitchStretchMode(parameters, true);
                    StretchDibBits((NativeDc*)IntAt(parameters, 0), IntAt(parameters, 8), IntAt(parameters, 12), IntAt(parameters, 16) - IntAt(parameters, 8), IntAt(parameters, 20) - IntAt(parameters, 12), ShortAt(record, 18), ShortAt(record, 16), ShortAt(record, 14), ShortAt(record, 12), pixels, (BitmapInfo*)(record + 28), UShortAt(record, 10), 13369376u);
                    SwitchStretchMode(parameters, false);
                    drawn = true;
                }
                break;
        }
        // The copied bits are freed on every path after the early checks, whether or not anything
        // was drawn.
        FreeHeap(processHeap, 0u, bits);
        return drawn;
    }

    /// <summary>
    /// Returns a heap copy of the metafile bits that the caller must free to the process heap, or
    /// null when the size is zero, allocation fails or the copy call fails.
    /// </summary>
    internal static void* GetMetafileBitsCopy(NativeMetafile* metafile)
    {
        uint size = GetMetafileBits(metafile, 0u, null);
        if (size == 0u)
        {
            return null;
        }
        void* buffer = AllocateHeap(processHeap, 0u, size);
        if (buffer != null && GetMetafileBits(metafile, size, buffer) == 0u)
        {
            FreeHeap(processHeap, 0u, buffer);
            buffer = null;
        }
        return buffer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CopyMetafileBits(NativeMetafile* metafile, byte* buffer)
    {
        uint size = GetMetafileBits(metafile, 0u, null);
        if (size == 0u)
        {
            return false;
        }
        return GetMetafileBits(metafile, size, buffer) != 0u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool RepairMetafile(ImageData* image)
    {
        bool changed = false;
        if (IntAt(image, 148) == 0 || (uint)IntAt(image, 152) <= 18u)
        {
            return false;
        }
        byte* bits = (byte*)IntAt(image, 148);
        uint size = (uint)IntAt(image, 152);
        uint limit = size - 6u;
        uint offset = UShortAt(bits, 2) * 2u;
        uint end = 0u;
        bool hasEnd = false;
        if (offset < 18u || size < 18u)
        {
            return false;
        }
        while (offset <= limit)
        {
            byte* record = bits + offset;
            // Record lengths are stored in 16-bit words, so a length of 5 means 10 bytes; anything
            // under 3 words cannot hold a record header and stops the walk.
            uint recordSize = (uint)(IntAt(record, 0) * 2);
            if (recordSize < 6u)
            {
                break;
            }
            if (UShortAt(record, 4) == 0)
            {
                if (IntAt(record, 0) != 3)
                {
                    IntAt(record, 0) = 3;
                    changed = true;
                }
                hasEnd = true;
                break;
            }
            if (offset >= limit)
            {
                break;
            }
            end = offset + recordSize;
            // A record that runs past the buffer ends the walk with end 0, so nothing is appended
            // for data that cannot be trusted.
            if (end > size)
            {
                end = 0u;
                break;
            }
            offset = end;
        }
        if (hasEnd || end == 0u)
        {
            return changed;
        }
        // Records ending at byte 100 give a new size of 106, and the header's total is set to 53
        // words.
        size = end + 6u;
        void* repaired;
        // Bits the image already owns are grown in place; bits it does not own are copied into a
        // new block, and flag 131072 is then set so LoadMetafile and ClearImage free them later.
        if ((IntAt(image, 124) & 131072) != 0)
        {
            repaired = ReallocateHeap(processHeap, 8u, (void*)IntAt(image, 148), size);
            if (repaired == null)
            {
                return changed;
            }
        }
        else
        {
            repaired = AllocateHeap(processHeap, 8u, size);
            if (repaired == null)
            {
                return changed;
            }
            MemoryCopy(repaired, (void*)IntAt(image, 148), end);
        }
        IntAt(image, 152) = (int)size;
        IntAt(image, 148) = (int)repaired;
        IntAt(repaired, 6) = (int)(size / 2u);
        byte* endRecord = (byte*)repaired + end;
        IntAt(endRecord, 0) = 3;
        ShortAt(endRecord, 4) = 0;
        IntAt(image, 124) = IntAt(image, 124) | 131072;
        return true;
    }

    /// <summary>
    /// Builds a 256-entry halftone palette: 20 gray steps followed by a 6 by 6 by 6 color cube of
    /// 216 entries.
    /// </summary>
    internal static NativePalette* CreateHalftonePalette()
    {
        NativePalette* palette = null;
        LogPalette* buffer = (LogPalette*)AllocateHeap(processHeap, 8u, 1032u);
        if (buffer != null)
        {
            ShortAt(buffer, 0) = 768;
            ShortAt(buffer, 2) = 256;
            byte* entry = (byte*)buffer + 4;
            // The loop runs for 0, 255, ..., 4845, giving 20 grays, and dividing by 19 spreads
            // them from 0 to 255 in steps of about 13.4.
            for (uint gray = 0u; gray < 5100u; gray += 255u)
            {
                entry[0] = (byte)(gray / 19u);
                entry[1] = entry[0];
                entry[2] = entry[1];
                entry = entry + 4;
            }
            // Each channel takes the six values 0, 51, 102, 153, 204 and 255.
            for (uint red = 0u; red <= 255u; red += 51u)
            {
                for (uint green = 0u; green <= 255u; green += 51u)
                {
                    for (uint blue = 0u; blue <= 255u; blue += 51u)
                    {
                        entry[0] = (byte)red;
                        entry[1] = (byte)green;
                        entry[2] = (byte)blue;
                        entry = entry + 4;
                    }
                }
            }
            palette = CreatePalette(buffer);
            FreeHeap(processHeap, 0u, buffer);
        }
        return palette;
    }

    /// <summary>
    /// Creates a DIB section of the given size and depth, returning its pixel pointer through bits;
    /// the temporary 44-byte header is freed on every path. A negative height in the header makes
    /// the bitmap top-down, so the sign of height is ignored and only topDown decides orientation.
    /// Plane count is set to 1 and compression to 0.
    /// </summary>
    internal static NativeBitmap* CreateDib(int width, int height, int bitCount, byte** bits, [MarshalAs(UnmanagedType.U1)] bool topDown, NativeDc* dc)
    {
        NativeBitmap* bitmap = null;
        BitmapInfo* header = (BitmapInfo*)AllocateHeap(processHeap, 8u, 44u);
        if (header != null)
        {
            IntAt(header, 0) = 40;
            IntAt(header, 4) = width;
            int magnitude = height < 0 ? -height : height;
            IntAt(header, 8) = topDown ? -magnitude : magnitude;
            ShortAt(header, 12) = 1;
            ShortAt(header, 14) = (short)bitCount;
            IntAt(header, 16) = 0;
            bitmap = CreateDibSection(dc, header, 0u, (void**)bits, null, 0u);
            FreeHeap(processHeap, 0u, header);
        }
        return bitmap;
    }

    /// <summary>
    /// Copies size bytes starting at data + offset into a new global block and returns its handle,
    /// which the caller owns. Null data or zero size returns null with no error set; failure to
    /// allocate or lock sets a fixed error code, and a block that cannot be locked is freed before
    /// returning.
    /// </summary>
    internal static void* CopyBytesToGlobal(byte* data, uint size, uint* error, uint offset)
    {
        *error = 0u;
        if (data == null || size == 0u)
        {
            return null;
        }
        void* handle = GlobalAlloc(8194u, size);
        if (handle == null)
        {
            *error = 13248u;
            return null;
        }
        byte* target = (byte*)GlobalLock(handle);
        if (target == null)
        {
            *error = 13248u;
            GlobalFree(handle);
            return null;
        }
        MemoryCopy(target, data + offset, size);
        GlobalUnlock(handle);
        return handle;
    }

    /// <summary>
    /// On non-wide platforms the name is converted to a temporary ANSI string, which is freed after
    /// the call; the same pattern is followed by every wrapper down to CreateDirectoryAuto.
    /// </summary>
    internal static uint RegisterFormatAuto(char* name)
    {
        if (unicodePlatform == 1)
        {
            return RegisterFormatW(name);
        }
        sbyte* ansiName = UnicodeToAnsi(name, null);
        uint result = RegisterFormatA(ansiName);
        if (ansiName != null)
        {
            LocalFree(ansiName);
        }
        return result;
    }

    internal static int UnregisterClassAuto(char* className, NativeModule* module)
    {
        if (unicodePlatform == 1)
        {
            return UnregisterClassW(className, module);
        }
        sbyte* ansiName = UnicodeToAnsi(className, null);
        int result = UnregisterClassA(ansiName, module);
        if (ansiName != null)
        {
            LocalFree(ansiName);
        }
        return result;
    }

    internal static NativeModule* LoadLibraryAuto(char* path)
    {
        if (unicodePlatform == 1)
        {
            return LoadLibraryW(path);
        }
        sbyte* ansiPath = UnicodeToAnsi(path, null);
        NativeModule* module = LoadLibraryA(ansiPath);
        if (ansiPath != null)
        {
            LocalFree(ansiPath);
        }
        return module;
    }

    internal static NativeWindow* CreateWindowAuto(uint exStyle, char* className, char* windowName, uint style, int x, int y, int width, int height, NativeWindow* parent, NativeMenu* menu, NativeModule* module, void* parameter)
    {
        if (unicodePlatform == 1)
        {
            return CreateWindowW(exStyle, className, windowName, style, x, y, width, height, parent, menu, module, parameter);
        }
        sbyte* ansiClassName = UnicodeToAnsi(className, null);
        sbyte* ansiWindowName = UnicodeToAnsi(windowName, null);
        NativeWindow* window = CreateWindowA(exStyle, ansiClassName, ansiWindowName, style, x, y, width, height, parent, menu, module, parameter);
        if (ansiClassName != null)
        {
            LocalFree(ansiClassName);
        }
        if (ansiWindowName != null)
        {
            LocalFree(ansiWindowName);
        }
        return window;
    }

    /// <summary>
    /// Copies characters up to and including the terminator, so target must have room for the whole
    /// source string.
    /// </summary>
    internal static void CopyString(char* target, char* source)
    {
        char current;
        do
        {
            current = *source;
            *target = current;
            target++;
            source++;
        } while (current != '\0');
    }

    /// <summary>
    /// The ANSI call writes bytes into the character buffer, which is then widened in place; the
    /// returned count is the ANSI byte count, not the wide character count.
    /// </summary>
    internal static uint GetModuleFileNameAuto(NativeModule* module, char* buffer, uint size)
    {
        if (unicodePlatform == 1)
        {
            return GetModuleFileNameW(module, buffer, size);
        }
        uint result = GetModuleFileNameA(module, (sbyte*)buffer, size);
        AnsiToUnicode(buffer, null);
        return result;
    }

    internal static void* CreateFileAuto(char* path, uint access, uint share, SecurityAttributes* security, uint disposition, uint attributes, void* template)
    {
        if (unicodePlatform == 1)
        {
            return CreateFileW(path, access, share, security, disposition, attributes, template);
        }
        sbyte* ansiPath = UnicodeToAnsi(path, null);
        void* handle = CreateFileA(ansiPath, access, share, security, disposition, attributes, template);
        if (ansiPath != null)
        {
            LocalFree(ansiPath);
        }
        return handle;
    }

    /// <summary>
    /// On the ANSI path, a 60-byte result for an object of type 6 has its 32-byte name at offset 28
    /// widened in place, and 92 is reported, 32 bytes more for the wider name. A null buffer
    /// reports 92 directly, so size queries match the wide layout.
    /// </summary>
    internal static int GetObjectAuto(void* handle, int size, void* buffer)
    {
        if (unicodePlatform == 1)
        {
            return GetObjectW(handle, size, buffer);
        }
        int result = GetObjectA(handle, size, buffer);
        if (result == 60 && GetObjectType(handle) == 6u)
        {
            if (buffer != null)
            {
                if ((uint)size >= 92u)
                {
                    AnsiToUnicode((byte*)buffer + 28, null);
                    result = 92;
                }
            }
            else
            {
                result = 92;
            }
        }
        return result;
    }

    internal static uint GetFileAttributesAuto(char* path)
    {
        if (unicodePlatform == 1)
        {
            return GetFileAttributesW(path);
        }
        sbyte* ansiPath = UnicodeToAnsi(path, null);
        uint attributes = GetFileAttributesA(ansiPath);
        if (ansiPath != null)
        {
            LocalFree(ansiPath);
        }
        return attributes;
    }

    internal static NativeDc* CreateMetafileDcAuto(char* path)
    {
        if (unicodePlatform == 1)
        {
            return CreateMetafileDcW(path);
        }
        sbyte* ansiPath = UnicodeToAnsi(path, null);
        NativeDc* dc = CreateMetafileDcA(ansiPath);
        if (ansiPath != null)
        {
            LocalFree(ansiPath);
        }
        return dc;
    }

    internal static NativeMetafile* CopyMetafileAuto(NativeMetafile* metafile, char* path)
    {
        if (unicodePlatform == 1)
        {
            return CopyMetafileW(metafile, path);
        }
        sbyte* ansiPath = UnicodeToAnsi(path, null);
        NativeMetafile* copy = CopyMetafileA(metafile, ansiPath);
        if (ansiPath != null)
        {
            LocalFree(ansiPath);
        }
        return copy;
    }

    /// <summary>
    /// The ANSI path reads into a temporary buffer of size bytes, then converts length + 1
    /// characters, including the terminator, into the caller's wide buffer and subtracts one. A
    /// returned value of 5 therefore means five characters without the terminator; a failed
    /// conversion returns 0.
    /// </summary>
    internal static uint GetProfileStringAuto(char* section, char* key, char* defaultValue, char* buffer, uint size, char* fileName)
    {
        if (unicodePlatform == 1)
        {
            return GetProfileStringW(section, key, defaultValue, buffer, size, fileName);
        }
        sbyte* ansiSection = UnicodeToAnsi(section, null);
        sbyte* ansiKey = UnicodeToAnsi(key, null);
        sbyte* ansiDefault = UnicodeToAnsi(defaultValue, null);
        sbyte* ansiFileName = UnicodeToAnsi(fileName, null);
        sbyte* ansiBuffer = (sbyte*)LocalAlloc(64u, size);
        uint length = GetProfileStringA(ansiSection, ansiKey, ansiDefault, ansiBuffer, size, ansiFileName);
        if (ansiSection != null)
        {
            LocalFree(ansiSection);
        }
        if (ansiKey != null)
        {
            LocalFree(ansiKey);
        }
        if (ansiDefault != null)
        {
            LocalFree(ansiDefault);
        }
        if (ansiFileName != null)
        {
            LocalFree(ansiFileName);
        }
        if (length != 0u)
        {
            length = (uint)MultiByteToWide(0u, 0u, ansiBuffer, (int)length + 1, buffer, (int)size);
            if (length != 0u)
            {
                length = length - 1u;
            }
        }
        if (ansiBuffer != null)
        {
            LocalFree(ansiBuffer);
        }
        return length;
    }

    internal static int CreateDirectoryAuto(char* path, SecurityAttributes* security)
    {
        if (unicodePlatform == 1)
        {
            return CreateDirectoryW(path, security);
        }
        sbyte* ansiPath = UnicodeToAnsi(path, null);
        int result = CreateDirectoryA(ansiPath, security);
        if (ansiPath != null)
        {
            LocalFree(ansiPath);
        }
        return result;
    }

    /// <summary>
    /// Converts a wide string to ANSI. With a separate target, the text is converted straight into
    /// it with room assumed for length * 2 + 1 bytes and null is returned. With no target, a new
    /// buffer is returned that the caller frees with LocalFree. With target equal to text, it
    /// converts through a temporary buffer and copies back, so the string is converted in place.
    /// </summary>
    internal static sbyte* UnicodeToAnsi(char* text, sbyte* target)
    {
        sbyte* result = null;
        if (text != null)
        {
            uint length = 0u;
            char* position = text;
            while (*position++ != '\0')
            {
                length++;
            }
            if (target != null && target != text)
            {
                // A failed conversion leaves an empty string in target rather than partial output.
                if (WideToMultiByte(0u, 0u, text, (int)length + 1, target, (int)length * 2 + 1, null, null) == 0)
                {
                    *target = 0;
                }
            }
            else
            {
                // Two bytes per character plus the terminator leaves room for double-byte code
                // pages: 10 characters get 22 bytes.
                result = (sbyte*)LocalAlloc(64u, (length + 1u) * 2u);
                if (result != null)
                {
                    length = (uint)WideToMultiByte(0u, 0u, text, (int)length + 1, result, ((int)length + 1) * 2, null, null);
                    if (length == 0u)
                    {
                        if (target != null)
                        {
                            *target = 0;
                        }
                        LocalFree(result);
                        result = null;
                    }
                    else if (target != null)
                    {
                        MemoryCopy(target, result, length);
                        LocalFree(result);
                        result = null;
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Converts the wide text in a global handle into a new ANSI global handle and always frees the
    /// input handle, even when conversion fails. A non-zero singleString converts one string; zero
    /// treats the text as a list of terminated strings ending with an empty one.
    /// </summary>
    internal static void* ConvertGlobalTextToAnsi(void* handle, int singleString)
    {
        void* result = null;
        if (handle != null)
        {
            char* text = (char*)GlobalLock(handle);
            if (text != null)
            {
                uint length;
                if (singleString != 0)
                {
                    length = (uint)StringLengthW(text);
                }
                else
                {
                    // For "ab", "c" and the final empty string, each character and each terminator
                    // is counted, giving 5; the +1 passed below then includes the final
                    // terminator.
                    char* position = text;
                    length = 0u;
                    while (*position != '\0')
                    {
                        while (*position++ != '\0')
                        {
                            length++;
                        }
                        length++;
                    }
                }
                result = GlobalAlloc(2u, (length + 1u) * 2u);
                if (result != null)
                {
                    sbyte* ansiText = (sbyte*)GlobalLock(result);
                    length = (uint)WideToMultiByte(0u, 0u, text, (int)length + 1, ansiText, ((int)length + 1) * 2, null, null);
                    GlobalUnlock(result);
                    if (length == 0u)
                    {
                        GlobalFree(result);
                        result = null;
                    }
                }
                GlobalUnlock(handle);
            }
            GlobalFree(handle);
        }
        return result;
    }

    /// <summary>
    /// Converts an ANSI string to wide text, returning 0 on failure. With a target, the result goes
    /// there and the target is emptied on failure. Without one, the buffer pointed to by text is
    /// overwritten with the wide result, so it must hold (length + 1) * 2 bytes. Null text with a
    /// target just empties the target.
    /// </summary>
    internal static int AnsiToUnicode(void* text, char* target)
    {
        int success = 1;
        if (text != null)
        {
            uint length = (uint)StringLengthA((sbyte*)text);
            if (target != null)
            {
                // The target capacity is taken from the number of characters, counted with
                // CharNextA, instead of the byte count, so double-byte characters are not counted
                // twice.
                uint characterCount = AnsiCharCount((sbyte*)text);
                if (MultiByteToWide(0u, 0u, (sbyte*)text, (int)length + 1, target, (int)characterCount + 1) == 0)
                {
                    success = 0;
                    *target = '\0';
                }
            }
            else
            {
                char* converted = (char*)LocalAlloc(64u, (length + 1u) * 2u);
                if (converted != null)
                {
                    int convertedLength = MultiByteToWide(0u, 0u, (sbyte*)text, (int)length + 1, converted, (int)length + 1);
                    if (convertedLength != 0)
                    {
                        MemoryCopy(text, converted, (uint)(convertedLength * 2));
                    }
                    else
                    {
                        success = 0;
                        *(short*)text = 0;
                    }
                    LocalFree(converted);
                }
                else
                {
                    success = 0;
                }
            }
        }
        else if (target != null)
        {
            *target = '\0';
        }
        return success;
    }

    /// <summary>
    /// Returns a new wide copy of the ANSI text in the given code page, which the caller frees with
    /// LocalFree; an empty input yields an allocated empty string, and a failed conversion returns
    /// null.
    /// </summary>
    internal static char* AnsiToUnicodeAlloc(uint codePage, sbyte* text)
    {
        char* result = null;
        if (text != null)
        {
            uint length = (uint)StringLengthA(text);
            result = (char*)LocalAlloc(64u, (length + 1u) * 2u);
            if (result != null)
            {
                if (*text == 0)
                {
                    *result = '\0';
                }
                else if (MultiByteToWide(codePage, 0u, text, (int)length + 1, result, (int)length + 1) == 0)
                {
                    LocalFree(result);
                    result = null;
                }
            }
        }
        return result;
    }

    internal static char* AllocateChars(uint count)
    {
        return (char*)LocalAlloc(64u, count * 2u);
    }

    /// <summary>
    /// Counts characters rather than bytes by stepping with CharNextA, so a double-byte character
    /// adds 1.
    /// </summary>
    internal static uint AnsiCharCount(sbyte* text)
    {
        uint count = 0u;
        while (*text != 0)
        {
            count++;
            text = NextChar(text);
        }
        return count;
    }
}
