/*
 * Declares user32 and gdi32 entry points for drawing on a window: get a device context, set the
 * mix mode, move, draw, then release it.
 */
namespace fenrevan.Winforms.Base.Internal;

internal static class Win32
{
	/// <summary>
	/// Mix mode that inverts destination pixels, so drawing the same line twice erases it.
	/// </summary>
	public const int R2_NOT = 6;

	[System.Runtime.InteropServices.DllImport("gdi32", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	public static extern int SetROP2(nint hdc, int fnDrawMode);

	/// <summary>
	/// Every device context obtained here must be returned via ReleaseDC.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("user32", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	public static extern nint GetDC(nint hWnd);

	[System.Runtime.InteropServices.DllImport("user32", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	public static extern nint ReleaseDC(nint hWnd, nint hDC);

	[System.Runtime.InteropServices.DllImport("gdi32", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	public static extern bool MoveToEx(nint hdc, int x, int y, nint lpPoint);

	[System.Runtime.InteropServices.DllImport("gdi32", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	public static extern bool LineTo(nint hdc, int x, int y);
}
