using fenrevan.Winforms.Base.Theming;

namespace fenrevan.Winforms.Base.Renderers
{
    /// <summary>
    /// Paints tool strips, context menus and their drop-downs in the dark palette.
    /// </summary>
    public class DarkToolStripRenderer : ToolStripProfessionalRenderer
    {
        public DarkToolStripRenderer() : base(new DarkColorTable())
        {
            RoundedEdges = false;
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Drop-down items take the colours of the drop-down, not of their strip, so the text
            // colour is set here for every item.
            e.TextColor = e.Item.Enabled
                ? (e.Item.Selected || e.Item.Pressed ? Themes.DefaultDark.BrightText : Themes.DefaultDark.MainText)
                : Themes.DefaultDark.DimmedText;
            base.OnRenderItemText(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            e.ArrowColor = Themes.DefaultDark.MainText;
            base.OnRenderArrow(e);
        }
    }
}
