/*
 * Declares delegate types nested in the partial LibraryLoader class. All but one return an int,
 * and HandleCallback returns a pointer-sized handle. Every string parameter is marked LPWStr, so
 * when a delegate is marshaled to or from native code its text travels as a null-terminated UTF-16
 * pointer rather than in the default ANSI form.
 */
namespace Singletons
{
	internal sealed partial class LibraryLoader
	{
		/// <summary>
		/// All eight parameters are passed by value, with no ref or out, so changes made inside the
		/// callback are not seen by the caller.
		/// </summary>
		internal delegate int SixDoubleCallback(int P1, int P2, double P3, double P4, double P5, double P6, double P7, double P8);

		internal delegate int PathCallback(int P1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string P2, double P3);

		internal delegate int ThreeDoubleTextCallback(int P1, double P2, double P3, double P4, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string P5);

		internal delegate int TwoTextCallback(int P1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string P2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string P3);

		/// <summary>
		/// Marshaling is positional, not by name, so a native caller must supply the trailing int
		/// P8 after the two strings in exactly this order.
		/// </summary>
		internal delegate int FourDoubleTwoTextCallback(int P1, double P2, double P3, double P4, double P5, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string P6, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string P7, int P8);

		/// <summary>
		/// System.IntPtr is pointer-sized, so the returned value is 4 bytes in a 32-bit process and
		/// 8 bytes in a 64-bit one.
		/// </summary>
		internal delegate System.IntPtr HandleCallback(int P1);

		internal delegate int ElevenValueCallback(int P1, double P2, double P3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string P4, int P5, double P6, double P7, double P8, double P9, double P10, double P11);

		internal delegate int ThreeTextCallback(int P1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string P2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string P3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string P4);
	}
}
