/*
 * Contract exposing one settable flag, OverrideTheme, for implementing UI elements.
 */
namespace fenrevan.Winforms.Base.Interfaces;

public interface BaseUiElement
{
	public bool OverrideTheme { get; set; }
}
