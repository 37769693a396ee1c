/*
 * Declares a COM interop view of a border object that exposes only LineStyle and is reached
 * through IDispatch.
 */
namespace Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeIdentifier with the Guid lets the runtime treat this local interface as equivalent to
    /// any interface with the same GUID.
    /// </summary>
    [ComImport, TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020854-0000-0000-C000-000000000046")]
    public interface Border
    {
        [DispId(0x77)]
        object LineStyle
        {
            // LineStyle is marshalled as a VARIANT.
            [DispId(0x77), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(0x77), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
