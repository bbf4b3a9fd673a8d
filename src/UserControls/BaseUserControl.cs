namespace fenrevan.Winforms.Base.UserControls
{
    /// <summary>
    /// The UserControl that the library's composite controls derive from.
    /// </summary>
    public class BaseUserControl : UserControl
    {
    }
}
