namespace fenrevan.Winforms.Base.Renderers
{
    /// <summary>
    /// Paints menu strips and their drop-downs with the system colours.
    /// </summary>
    public class LightMenuStripRenderer : LightToolStripRenderer
    {
    }
}
