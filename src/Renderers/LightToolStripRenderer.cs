namespace fenrevan.Winforms.Base.Renderers
{
    /// <summary>
    /// Paints tool strips and their drop-downs with the system colours.
    /// </summary>
    public class LightToolStripRenderer : ToolStripProfessionalRenderer
    {
        public LightToolStripRenderer() : base(new ProfessionalColorTable { UseSystemColors = true })
        {
        }
    }
}
