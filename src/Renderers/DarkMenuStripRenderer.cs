namespace fenrevan.Winforms.Base.Renderers
{
    /// <summary>
    /// Paints menu strips and their drop-downs in the dark palette.
    /// </summary>
    public class DarkMenuStripRenderer : DarkToolStripRenderer
    {
    }
}
