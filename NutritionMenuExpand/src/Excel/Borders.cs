/*
 * COM interop view of a border collection that can be enumerated and is indexed by XlBordersIndex
 * to get one Border.
 */
namespace Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("00020855-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Borders : IEnumerable
    {
        [DispId(170)]
        Border this[[In] XlBordersIndex Index]
        {
            // The element comes back as a COM interface pointer, exposed here as Border.
            [DispId(170), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
