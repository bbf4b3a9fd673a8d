/*
 * Holds a shared character constant: the Unicode no-break space, U+00A0.
 */
namespace fenrevan.Winforms.Base.Constants;

public static class Characters
{
	public const char NoBreakSpace = '\u00A0';
}
