using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// 只定义我们需要的快捷方式类产品
    /// </summary>
    [ComImport(), DefaultMember("FullName"), Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    public interface IWshShortcut
    {
        [DispId(0)]
        string FullName { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x3e9)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e9)] [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e9)] [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x3eb)]
        string IconLocation
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3eb)] [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3eb)] [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x3ed)]
        string TargetPath
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ed)] [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ed)] [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x3ee)]
        int WindowStyle
        {
            [DispId(0x3ee), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x3ee), MethodImpl(MethodImplOptions.InternalCall)] [param: In]
            set;
        }

        [DispId(0x3ef)]
        string WorkingDirectory
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ef)] [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ef)] [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x7d1), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
    }
}
