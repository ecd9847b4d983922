/*
 * Declares a COM interop view of a shortcut object that exposes only FullName, a read-only BSTR
 * string fetched through dispatch ID 0.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// 只定义我们需要的快捷方式类产品
    /// </summary>
    public partial interface IWshShortcut
    {
        [DispId(0)]
        string FullName { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
