/*
 * Lists ellipsis placements; Middle's value equals End|Start and Word's equals End|Path.
 */
namespace fenrevan.Winforms.Base.Enums;

[Flags]
public enum EllipsisFormat
{
	None = 0,
	End = 1,
	Start = 2,
	Middle = 3,
	Path = 4,
	Word = 5
}
