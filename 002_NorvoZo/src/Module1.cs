/*
 * Hosts a metafile image window control and a table of import and export filter modules listed in
 * an ini file next to the assembly. The static constructor must run first. It captures the process
 * heap, loads this module and builds configPath, which every filter routine reads.
 * CreateImageControl registers the window class once and creates windows. For each window,
 * WindowProcedure keeps a heap-allocated ImageData pointer in the window's extra bytes, frees it
 * on destroy, and on paint draws it either through an embedded bitmap or by enumerating metafile
 * records. LoadFilterList loads the listed modules into filterModules, which GetFeature reads and
 * FreeAllLibraries releases, while lastError carries the last failure to GetErrorCode.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

[assembly: InternalsVisibleTo("Tests")]

internal unsafe partial class Module1
{
    internal static void* processHeap;
    internal static uint packedState;
    /// <summary>
    /// Set to 1 when the high bit of the GetVersion result is clear, which marks an NT-based,
    /// Unicode-capable system, and to 0 otherwise.
    /// </summary>
    internal static int unicodePlatform;
    private static NativeModule* libraryModule;
    /// <summary>
    /// Heap buffer of 1040 bytes (520 chars) that holds the module directory followed by the ini
    /// file name. FilterValue reuses its first directoryLength chars as the prefix of every module
    /// path.
    /// </summary>
    private static char* configPath;
    private static int directoryLength;
    /// <summary>
    /// Growable array of loaded filter module handles, stored as ints in load order. Capacity grows
    /// in blocks of 16, and FreeAllLibraries never shrinks it.
    /// </summary>
    private static int* filterModules;
    private static int filterModuleCount;
    /// <summary>
    /// Set by CreateImageControl and LoadFilterList, and reset to 0 when they succeed.
    /// </summary>
    private static int lastError;
    /// <summary>
    /// Atom returned by RegisterClassW. A value of 0 means the class is not registered yet, so
    /// after a failed registration the next CreateImageControl call tries again.
    /// </summary>
    private static ushort windowClass;
    /// <summary>
    /// Both delegates are kept in static fields so the garbage collector cannot collect them while
    /// native code still calls through the function pointers made from them.
    /// </summary>
    private static WindowCallback windowProcedure;
    private static RecordCallback recordProcedure;

    [DllImport("kernel32.dll", EntryPoint = "GetProcessHeap", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern void* GetProcessHeap();
    [DllImport("kernel32.dll", EntryPoint = "GetVersion", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint GetSystemVersion();
    [DllImport("kernel32.dll", EntryPoint = "ReadFile", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int ReadFile(void* p0, void* p1, uint p2, uint* p3, void* p4);
    [DllImport("kernel32.dll", EntryPoint = "GetFileSize", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern uint GetFileSize(void* p0, uint* p1);
    [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int CloseHandle(void* p0);
    [DllImport("user32.dll", EntryPoint = "RegisterClassW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern ushort RegisterClassW(WindowClass* p0);
    [DllImport("user32.dll", EntryPoint = "DefWindowProcW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern void* DefWindowProcW(NativeWindow* p0, uint p1, void* p2, void* p3);
    [DllImport("user32.dll", EntryPoint = "SetWindowLongW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int SetWindowLongW(NativeWindow* p0, int p1, int p2);
    [DllImport("user32.dll", EntryPoint = "GetWindowLongW", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int GetWindowLongW(NativeWindow* p0, int p1);
    [DllImport("user32.dll", EntryPoint = "BeginPaint", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern NativeDc* BeginPaint(NativeWindow* p0, byte* p1);
    [DllImport("user32.dll", EntryPoint = "EndPaint", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int EndPaint(NativeWindow* p0, byte* p1);
    [DllImport("gdi32.dll", EntryPoint = "EnumMetaFile", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int EnumMetaFile(NativeDc* p0, NativeMetafile* p1, void* p2, void* p3);
    [DllImport("gdi32.dll", EntryPoint = "SetStretchBltMode", SetLastError = true), SuppressUnmanagedCodeSecurity]
    public static extern int SetStretchBltMode(NativeDc* p0, int p1);

    static Module1()
    {
        processHeap = GetProcessHeap();
        unicodePlatform = (GetSystemVersion() & 2147483648u) == 0u ? 1 : 0;
        fixed (char* location = new System.Uri(typeof(Module1).Assembly.CodeBase).LocalPath, fileName = "NorvoZo.ini")
        {
            libraryModule = LoadLibrarySilently(location);
            // If the 500 passed to GetModuleDirectory is a character count, the remaining 20
            // characters of this 520-char buffer hold the 11-character "NorvoZo.ini" and its
            // terminator.
            configPath = (char*)AllocateHeap(processHeap, 8u, 1040u);
            directoryLength = GetModuleDirectory(libraryModule, configPath, 500u);
            // The file name is appended directly after the directory, so configPath becomes the
            // full ini path that the profile lookups use.
            CopyString(configPath + directoryLength, fileName);
        }
    }

    internal static void* CreateImageControl(void* hWndParent, uint uiId, void* lprWnd, void* lpExParams)
    {
        fixed (char* className = "NorvoZoImageControl")
        {
            // Registration happens only once per process. The delegates are captured first because
            // the class keeps a native pointer made from windowProcedure.
            if (windowClass == 0)
            {
                windowProcedure = WindowProcedure;
                recordProcedure = PlayRecordCallback;
                WindowClass windowClassInfo = default(WindowClass);
                windowClassInfo.style = 3u;
                windowClassInfo.procedure = (void*)Marshal.GetFunctionPointerForDelegate(windowProcedure);
                // Reserves 4 bytes per window: the slot at index 0 where WindowProcedure keeps its
                // ImageData pointer.
                windowClassInfo.windowExtra = 4;
                windowClassInfo.instance = libraryModule;
                windowClassInfo.className = className;
                windowClass = RegisterClassW(&windowClassInfo);
                if (windowClass == 0)
                {
                    lastError = Marshal.GetLastWin32Error();
                    return null;
                }
            }
            // lprWnd is read as four ints: left, top, right, bottom. For example, {10, 20, 110,
            // 70} gives position (10, 20) and a size of 100 by 50. With a parent, the window gets
            // the child and visible styles; without one, only visible. uiId travels in the menu
            // slot as the child identifier.
            NativeWindow* window = CreateWindowAuto(0u, className, null, hWndParent != null ? 1342177280u : 268435456u, IntAt(lprWnd, 0), IntAt(lprWnd, 4), IntAt(lprWnd, 8) - IntAt(lprWnd, 0), IntAt(lprWnd, 12) - IntAt(lprWnd, 4), (NativeWindow*)hWndParent, (NativeMenu*)uiId, libraryModule, lpExParams);
            lastError = window == null ? Marshal.GetLastWin32Error() : 0;
            return window;
        }
    }

    internal static void* WindowProcedure(NativeWindow* window, uint message, void* wParam, void* lParam)
    {
        // Read before the switch. It is still 0 while the create message is handled, and 0 again
        // after destroy.
        ImageData* image = (ImageData*)GetWindowLongW(window, 0);
        switch (message)
        {
            // Create message: allocates this window's 228-byte ImageData. Returning -1 makes
            // window creation fail.
            case 1u:
                image = (ImageData*)AllocateHeap(processHeap, 8u, 228u);
                if (image == null)
                {
                    return (void*)(-1);
                }
                InitImage(image);
                IntAt(image, 116) = (int)window;
                IntAt(image, 120) = 100;
                // From here on, every message for this window finds the image through the
                // extra-bytes slot.
                SetWindowLongW(window, 0, (int)image);
                return null;
            // Destroy message: releases the image and zeroes the slot, so any later message sees
            // null.
            case 2u:
                if (image != null)
                {
                    ClearImage(image);
                    DestroyImage(image);
                    FreeHeap(processHeap, 0u, image);
                    SetWindowLongW(window, 0, 0);
                }
                return null;
            // Size message: recalculates the bounds kept in the image.
            case 5u:
                if (image != null)
                {
                    UpdateClientBounds(image);
                }
                return null;
            // Paint message: BeginPaint and EndPaint are always paired, even when nothing is
            // drawn, so the update region is validated.
            case 15u:
                byte* paint = stackalloc byte[72];
                NativeDc* dc = BeginPaint(window, paint);
                if (image != null && LoadMetafile(image))
                {
                    DrawParams parameters;
                    InitDrawParams(&parameters);
                    IntAt(&parameters, 0) = (int)dc;
                    // The next two lines read the 16 bytes copied to DrawParams offset 8 as left,
                    // top, right, bottom. They store width at 48 and height at 52; for example, 0
                    // at offset 8 and 300 at offset 16 give a width of 300.
                    MemoryCopy((byte*)&parameters + 8, paint + 12, 16u);
                    IntAt(&parameters, 48) = IntAt(&parameters, 16) - IntAt(&parameters, 8);
                    IntAt(&parameters, 52) = IntAt(&parameters, 20) - IntAt(&parameters, 12);
                    // Flag 4096 in the image's flag word marks that the record scan has run, so
                    // the scan happens once per loaded image.
                    if ((IntAt(image, 124) & 4096) == 0)
                    {
                        ScanMetafileRecords(image);
                    }
                    // Offset 208 is nonzero only when the scan found a bitmap record. If there is
                    // none, or drawing it fails, the records are played one by one through
                    // recordProcedure.
                    if (IntAt(image, 208) == 0 || !DrawEmbeddedBitmap(image, &parameters))
                    {
                        EnumMetaFile(dc, (NativeMetafile*)IntAt(image, 0), (void*)Marshal.GetFunctionPointerForDelegate(recordProcedure), null);
                    }
                }
                EndPaint(window, paint);
                return null;
        }
        return DefWindowProcW(window, message, wParam, lParam);
    }

    /// <summary>
    /// Frees modules from last to first and empties the list. The returned count includes only the
    /// FreeLibrary calls that succeeded, but handles whose free failed are dropped from the list as
    /// well.
    /// </summary>
    internal static int FreeAllLibraries()
    {
        int count = 0;
        while (filterModuleCount > 0)
        {
            filterModuleCount--;
            if (FreeLibrary((NativeModule*)filterModules[filterModuleCount]) != 0)
            {
                count++;
            }
        }
        return count;
    }

    internal static int GetErrorCode()
    {
        return lastError;
    }

    /// <summary>
    /// Packs Major into the high 16 bits and Minor into the low 16, so version 2.5 gives 0x00020005
    /// (131077).
    /// </summary>
    internal static int GetVersion()
    {
        System.Version version = typeof(Module1).Assembly.GetName().Version;
        return version.Major << 16 | version.Minor;
    }

    internal static void* GetImportFilters()
    {
        return GetImportFilterList();
    }

    internal static void* GetExportFilters()
    {
        return GetExportFilterList();
    }

    /// <summary>
    /// A list value of 0 selects the Import section; any other value selects Export. The null key
    /// asks for all key names, which callers walk as null-terminated strings ending at an empty
    /// one. Returns the number of characters copied.
    /// </summary>
    internal static uint FilterNames(uint list, char* names, uint size)
    {
        fixed (char* section = list == 0u ? "Import" : "Export", empty = "")
        {
            return GetProfileStringAuto(section, null, empty, names, size, configPath);
        }
    }

    /// <summary>
    /// Splits an ini value of the form extension,module. For "abc,flt.dll", extension receives
    /// "abc" and module receives the ini directory followed by "flt.dll". Returns 0 when the key is
    /// missing or empty or has no comma. module must hold directoryLength plus the remainder;
    /// callers pass 800 chars.
    /// </summary>
    internal static int FilterValue(uint list, char* name, char* extension, char* module)
    {
        char* value = stackalloc char[260];
        fixed (char* section = list == 0u ? "Import" : "Export", empty = "")
        {
            if (GetProfileStringAuto(section, name, empty, value, 260u, configPath) == 0u)
            {
                return 0;
            }
        }
        char* comma = value;
        while (*comma != ',')
        {
            if (*comma == '\0')
            {
                return 0;
            }
            comma++;
        }
        *comma = '\0';
        CopyString(extension, value);
        MemoryCopy(module, configPath, (uint)directoryLength * 2u);
        CopyString(module + directoryLength, comma + 1);
        return 1;
    }

    /// <summary>
    /// Copies at most size - 1 characters and always adds a terminator when size is nonzero, then
    /// returns the copied length. With size 4 and "hello", the target gets "hel" and 3 is returned;
    /// with size 0 nothing is written.
    /// </summary>
    internal static uint CopyBounded(char* target, char* source, uint size)
    {
        uint length = 0u;
        while (length + 1u < size && source[length] != '\0')
        {
            target[length] = source[length];
            length++;
        }
        if (size != 0u)
        {
            target[length] = '\0';
        }
        return length;
    }

    /// <summary>
    /// Builds a list, in zeroed global memory, of the key names whose modules loaded, in section
    /// order, and appends each loaded handle to filterModules. The caller owns the returned memory,
    /// which FreeGlobal can release.
    /// </summary>
    internal static void* LoadFilterList(uint index)
    {
        char* names = stackalloc char[4096];
        char* extension = stackalloc char[260];
        char* module = stackalloc char[800];
        uint length = FilterNames(index, names, 4096u);
        // Flag 64 asks GlobalAlloc for zeroed memory. Because at most the names that were read are
        // copied into length + 2 chars, the trailing zeros always end the list with an empty
        // string.
        char* list = (char*)GlobalAlloc(64u, (length + 2u) * 2u);
        if (list == null)
        {
            lastError = 13248;
            return null;
        }
        char* target = list;
        for (char* name = names; *name != '\0'; name = name + StringLengthW(name) + 1)
        {
            if (FilterValue(index, name, extension, module) == 0)
            {
                continue;
            }
            NativeModule* loaded = LoadLibrarySilently(module);
            if (loaded == null)
            {
                continue;
            }
            // Whenever the count reaches a multiple of 16, capacity grows by 16 ints. The first
            // block is 64 bytes, and at count 16 it is reallocated to 32 ints (128 bytes). Handles
            // accumulate across calls, since nothing here resets the count.
            if (filterModuleCount % 16 == 0)
            {
                filterModules = (int*)(filterModules == null ? AllocateHeap(processHeap, 8u, 64u) : ReallocateHeap(processHeap, 8u, filterModules, (uint)(filterModuleCount + 16) * 4u));
            }
            filterModules[filterModuleCount++] = (int)loaded;
            CopyString(target, name);
            target = target + StringLengthW(target) + 1;
        }
        lastError = 0;
        return list;
    }

    /// <summary>
    /// format is a 1-based position among the section's key names, so format 3 skips the first two
    /// names. Returns 0 when format is 0, points past the end, or names an invalid value. Otherwise
    /// it fills nameOut and extOut and returns format; each length argument holds the buffer size
    /// on entry and the copied length on exit.
    /// </summary>
    internal static uint GetFilterNameAndExtension(ImageData* image, uint mode, uint format, char* name, char* nameOut, uint* nameOutLen, char* extOut, uint* extOutLen, uint flags)
    {
        char* names = stackalloc char[4096];
        char* extension = stackalloc char[260];
        char* module = stackalloc char[800];
        FilterNames(mode, names, 4096u);
        char* filter = names;
        for (uint number = 1u; number < format && *filter != '\0'; number++)
        {
            filter = filter + StringLengthW(filter) + 1;
        }
        if (format == 0u || *filter == '\0' || FilterValue(mode, filter, extension, module) == 0)
        {
            return 0u;
        }
        *nameOutLen = CopyBounded(nameOut, filter, *nameOutLen);
        *extOutLen = CopyBounded(extOut, extension, *extOutLen);
        return format;
    }

    /// <summary>
    /// Sets bit n - 1 for every nth Export key whose extension equals the argument. This matches
    /// FormatBit's numbering, because the bit moves on even for invalid keys. OR-ing with a space
    /// lowercases letters only on the stored side, so the argument must already be lowercase:
    /// extensions "BMP", "png", "bmp" tested against "bmp" give 5. Keys after the 32nd are ignored
    /// once the bit shifts out.
    /// </summary>
    internal static uint GetExportFormatBits(char* lowerCaseExtension)
    {
        char* names = stackalloc char[4096];
        char* extension = stackalloc char[260];
        char* module = stackalloc char[800];
        uint flags = 0u;
        uint bit = 1u;
        FilterNames(1u, names, 4096u);
        for (char* name = names; *name != '\0' && bit != 0u; name = name + StringLengthW(name) + 1)
        {
            if (FilterValue(1u, name, extension, module) != 0)
            {
                int i = 0;
                while (extension[i] != '\0' && (extension[i] | ' ') == lowerCaseExtension[i])
                {
                    i++;
                }
                if (extension[i] == '\0' && lowerCaseExtension[i] == '\0')
                {
                    flags = flags | bit;
                }
            }
            bit = bit << 1;
        }
        return flags;
    }

    /// <summary>
    /// Maps formats 1 to 32 onto bits 0 to 31; for example, 3 gives 4. Format 0 wraps to a huge
    /// value and, like 33 and above, gives 0.
    /// </summary>
    internal static uint FormatBit(uint format)
    {
        return format - 1u < 32u ? 1u << (int)(format - 1u) : 0u;
    }

    /// <summary>
    /// Returns the 1-based position of the lowest set bit, which inverts FormatBit for a single
    /// bit. For example, 12 (binary 1100) gives 3, and 0 gives 0.
    /// </summary>
    internal static uint FormatFromBit(uint formatOrBit)
    {
        uint format = 0u;
        while (formatOrBit != 0u)
        {
            format++;
            if ((formatOrBit & 1u) != 0u)
            {
                return format;
            }
            formatOrBit = formatOrBit >> 1;
        }
        return 0u;
    }

    /// <summary>
    /// Locks the handle as UTF-16 text and measures the multibyte length of count characters from
    /// start, or up to the terminator when count is 0. It passes no output buffer and returns the
    /// length the conversion reports, or 0 when the lock fails.
    /// </summary>
    internal static int GetAnsiLength(uint handle, int start, int count)
    {
        char* text = (char*)GlobalLock((void*)handle);
        if (text == null)
        {
            return 0;
        }
        int length = WideToMultiByte(0u, 0u, text + start, count != 0 ? count : StringLengthW(text + start), null, 0, null, null);
        GlobalUnlock((void*)handle);
        return length;
    }

    internal static void FreeGlobal(uint handle)
    {
        GlobalFree((void*)handle);
    }

    /// <summary>
    /// Only feature 5 is answered, with index taken as a position in filterModules in load order.
    /// Any other feature, or an out-of-range index, gives null.
    /// </summary>
    internal static void* GetFeature(SystemFeature feature, int index)
    {
        if (feature == SystemFeature.FilterModule && index >= 0 && index < filterModuleCount)
        {
            return (void*)filterModules[index];
        }
        return null;
    }

    /// <summary>
    /// With enter set, saves the previous stretch mode at DrawParams offset 4 and selects mode 3.
    /// Leaving restores that saved mode, so calls must come in pairs on the same DrawParams.
    /// </summary>
    internal static void SwitchStretchMode(DrawParams* parameters, [MarshalAs(UnmanagedType.U1)] bool enter)
    {
        if (enter)
        {
            IntAt(parameters, 4) = SetStretchBltMode((NativeDc*)IntAt(parameters, 0), 3);
        }
        else
        {
            SetStretchBltMode((NativeDc*)IntAt(parameters, 0), IntAt(parameters, 4));
        }
    }

    /// <summary>
    /// Walks the records of the Windows metafile held by the image and caches, at fixed offsets,
    /// the first palette record and the first record that carries a device-independent bitmap, then
    /// marks the scan done with flag 4096. If the copy of the bits cannot be made, it returns
    /// without setting the flag, so the next paint scans again.
    /// </summary>
    internal static void ScanMetafileRecords(ImageData* image)
    {
        byte* bits = (byte*)GetMetafileBitsCopy((NativeMetafile*)IntAt(image, 0));
        if (bits == null)
        {
            return;
        }
        uint size = GetMetafileBits((NativeMetafile*)IntAt(image, 0), 0u, null);
        // Clears bytes 180 to 219, which hold the scan results, so a rescan starts from nothing.
        MemorySet((byte*)image + 180, 0, 40u);
        // The header size in 16-bit words sits at byte 2, so a 9-word header puts the first record
        // at byte 18. Each record starts with its size in words, with its function at byte 4, so a
        // 5-word record advances offset by 10. The walk stops at function 0 or when fewer than 6
        // bytes remain.
        for (uint offset = UShortAt(bits, 2) * 2u; offset + 6u <= size && UShortAt(bits, (int)offset + 4) != 0; offset = offset + (uint)IntAt(bits, (int)offset) * 2u)
        {
            int function = UShortAt(bits, (int)offset + 4);
            // Function 247 creates a palette in the metafile format. Only the first such record is
            // kept, marked by bit 1 in the flag at 180, with its offset at 204.
            if (function == 247 && (IntAt(image, 180) & 1) == 0)
            {
                IntAt(image, 180) = IntAt(image, 180) | 1;
                IntAt(image, 204) = (int)offset;
            }
            else if ((function == 2368 || function == 2881 || function == 3907) && IntAt(image, 208) == 0)
            {
                // The bitmap header follows the record's fixed parameters, 22, 26 or 28 bytes in
                // depending on the function. Its fields at +4 and +8 are width and height, and the
                // height is stored as a positive value because it can be negative.
                int infoOffset = (int)offset + (function == 2368 ? 22 : function == 2881 ? 26 : 28);
                if ((uint)infoOffset + 12u <= size)
                {
                    IntAt(image, 208) = (int)offset;
                    IntAt(image, 212) = IntAt(bits, infoOffset + 4);
                    IntAt(image, 216) = IntAt(bits, infoOffset + 8) < 0 ? -IntAt(bits, infoOffset + 8) : IntAt(bits, infoOffset + 8);
                }
            }
            // A record shorter than 3 words cannot hold its size and function fields, and a size
            // of 0 would never advance, so the walk stops.
            if (IntAt(bits, (int)offset) < 3)
            {
                break;
            }
        }
        IntAt(image, 124) = IntAt(image, 124) | 4096;
        FreeHeap(processHeap, 0u, bits);
    }

    /// <summary>
    /// Reads the whole file named by the path at image offset 132 into a heap buffer. Files under
    /// 44 bytes and short reads count as failures, and every failure returns 12800.
    /// </summary>
    internal static uint LoadImageFile(ImageData* image, RenderInfo* info)
    {
        void* file = CreateFileAuto((char*)IntAt(image, 132), 2147483648u, 1u, null, 3u, 128u, null);
        if (file == (void*)(-1))
        {
            return 12800u;
        }
        uint size = GetFileSize(file, null);
        uint read = 0u;
        byte* bits = (byte*)AllocateHeap(processHeap, 0u, size);
        bool loaded = bits != null && ReadFile(file, bits, size, &read, null) != 0 && read == size && size >= 44u;
        CloseHandle(file);
        // A first record of type 1 with the expected value at byte 40 marks an enhanced metafile.
        // The buffer then belongs to the image and is not freed here, even if conversion fails.
        if (loaded && IntAt(bits, 0) == 1 && IntAt(bits, 40) == 1179469088)
        {
            IntAt(image, 156) = (int)bits;
            IntAt(image, 160) = (int)size;
            return ConvertEnhancedMetafile(image, info) ? 0u : 12800u;
        }
        if (loaded)
        {
            IntAt(image, 148) = (int)bits;
            IntAt(image, 152) = (int)size;
            // Sets flags 131072 and 8. On failure, only 131072 is cleared again.
            IntAt(image, 124) = IntAt(image, 124) | 131080;
            if (LoadMetafile(image))
            {
                return 0u;
            }
            bits = (byte*)IntAt(image, 148);
            IntAt(image, 124) = IntAt(image, 124) & ~131072;
            // Clearing these fields keeps the image from pointing at the buffer that is freed
            // below.
            IntAt(image, 148) = 0;
            IntAt(image, 152) = 0;
        }
        if (bits != null)
        {
            FreeHeap(processHeap, 0u, bits);
        }
        return 12800u;
    }

    /// <summary>
    /// Releases the COM interface held in the first 4 bytes when it is nonzero, leaving the slot
    /// unchanged.
    /// </summary>
    internal static void ReleaseComInterfaceA(ComPtrA* pointer)
    {
        if (IntAt(pointer, 0) != 0)
        {
            Marshal.Release((System.IntPtr)IntAt(pointer, 0));
        }
    }

    internal static void ReleaseComInterfaceB(ComPtrB* pointer)
    {
        if (IntAt(pointer, 0) != 0)
        {
            Marshal.Release((System.IntPtr)IntAt(pointer, 0));
        }
    }
}

/// <summary>
/// Window procedure signature. StdCall matches the convention Windows uses when it calls window
/// procedures.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.StdCall)]
internal unsafe delegate void* WindowCallback(NativeWindow* window, uint message, void* wParam, void* lParam);

/// <summary>
/// Metafile record callback passed to EnumMetaFile, which keeps enumerating while the callback
/// returns nonzero.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.StdCall)]
internal unsafe delegate int RecordCallback(NativeDc* dc, HandleTable* handles, MetaRecord* record, int handleCount, int data);

/// <summary>
/// 5 is the only value GetFeature answers.
/// </summary>
internal enum SystemFeature
{
    FilterModule = 5
}

/// <summary>
/// The field order and sequential layout mirror WNDCLASSW, which RegisterClassW reads through a
/// pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct WindowClass
{
    public uint style;
    public void* procedure;
    public int classExtra;
    public int windowExtra;
    public void* instance;
    public void* icon;
    public void* cursor;
    public void* background;
    public char* menuName;
    public char* className;
}

/// <summary>
/// Empty structs used only as pointer types, so native handles of different kinds cannot be mixed
/// up.
/// </summary>
internal struct NativeWindow { }
internal struct NativeDc { }
internal struct NativeMetafile { }
internal struct NativeEnhMetafile { }
internal struct NativeRegion { }
internal struct NativeModule { }
internal struct NativeMenu { }
internal struct NativePalette { }
internal struct NativeBitmap { }
internal struct ComInterfaceA { }
internal struct ComInterfaceB { }
internal struct SecurityAttributes { }
/// <summary>
/// Opaque blocks with fixed byte sizes whose contents are read and written by byte offset through
/// IntAt. The sizes must cover the offsets used, such as DrawParams bytes 48 and 52, or ImageData
/// up to byte 219.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 44)] internal struct DeviceCache { }
[StructLayout(LayoutKind.Sequential, Size = 228)] internal struct ImageData { }
[StructLayout(LayoutKind.Sequential, Size = 2824)] internal struct ConverterSettings { }
[StructLayout(LayoutKind.Sequential, Size = 380)] internal struct RenderInfo { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct DrawParams { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct BitmapHeader { }
[StructLayout(LayoutKind.Sequential, Size = 44)] internal struct BitmapInfo { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LogPalette { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct PaletteEntry { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NativeRect { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativePoint { }
[StructLayout(LayoutKind.Sequential, Size = 6)] internal struct MetaRecord { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HandleTable { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ComPtrA { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ComPtrB { }
