/*
 * Declares a COM interop view of a shortcut object. Each property reads or writes a value on the
 * underlying COM object through its dispatch id. Save is a separate call with no arguments, so
 * anything it persists comes from state already set on that object. ComImport with the Guid binds
 * to an existing COM interface, and TypeIdentifier lets the runtime treat it as equivalent to
 * other copies with the same Guid.
 */
namespace IWshRuntimeLibrary
{
	[System.Runtime.InteropServices.ComImport]
	[System.Reflection.DefaultMember("FullName")]
	[System.Runtime.InteropServices.Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
	[System.Runtime.InteropServices.TypeIdentifier]
	public partial interface IWshShortcut
	{
		string Description
		{
			// Strings cross as BSTRs in both directions, and the getter and setter share one
			// dispatch id, as COM property get and put do.
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.InteropServices.DispId(1001)]
			get;
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.InteropServices.DispId(1001)]
			set;
		}

		string IconLocation
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.InteropServices.DispId(1003)]
			get;
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.InteropServices.DispId(1003)]
			set;
		}

		string TargetPath
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.InteropServices.DispId(1005)]
			get;
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.InteropServices.DispId(1005)]
			set;
		}

		int WindowStyle
		{
			[System.Runtime.InteropServices.DispId(1006)]
			get;
			// The int needs no MarshalAs, since it passes to COM as a plain 32-bit value.
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.InteropServices.DispId(1006)]
			set;
		}

		string WorkingDirectory
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.InteropServices.DispId(1007)]
			get;
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.InteropServices.DispId(1007)]
			set;
		}

		[System.Runtime.InteropServices.DispId(2001)]
		void Save();
	}
}
