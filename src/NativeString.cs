using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native string helpers shared by Ctp.Core and msclr.interop, which is why the class sits in the
/// global namespace.
/// </summary>
internal static unsafe class NativeString
{
    /// <summary>
    /// Reads a null-terminated narrow string with the platform's ANSI marshalling; a null pointer
    /// gives null.
    /// </summary>
    public static string ToManaged(sbyte* native)
    {
        return Marshal.PtrToStringAnsi((IntPtr)native);
    }

    /// <summary>
    /// Frees a narrow buffer allocated by Marshal.StringToHGlobalAnsi, as
    /// msclr.interop.narrow_string_node holds.
    /// </summary>
    public static void Free(sbyte* native)
    {
        Marshal.FreeHGlobal((IntPtr)native);
    }
}
