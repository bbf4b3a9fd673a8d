using fenrevan.Winforms.Base.Theming;

namespace fenrevan.Winforms.Base.Renderers
{
    /// <summary>
    /// The strip colours of the dark palette, shared by the dark menu and tool strip renderers.
    /// </summary>
    internal class DarkColorTable : ProfessionalColorTable
    {
        public override Color ToolStripGradientBegin => Themes.DefaultDark.ToolstripBackground1;
        public override Color ToolStripGradientMiddle => Themes.DefaultDark.ToolstripBackground1;
        public override Color ToolStripGradientEnd => Themes.DefaultDark.ToolstripBackground1;
        public override Color ToolStripBorder => Themes.DefaultDark.Border;
        public override Color ToolStripDropDownBackground => Themes.DefaultDark.MidBackground;
        public override Color ToolStripContentPanelGradientBegin => Themes.DefaultDark.DarkBackground;
        public override Color ToolStripContentPanelGradientEnd => Themes.DefaultDark.DarkBackground;
        public override Color ToolStripPanelGradientBegin => Themes.DefaultDark.ToolstripBackground1;
        public override Color ToolStripPanelGradientEnd => Themes.DefaultDark.ToolstripBackground1;
        public override Color MenuStripGradientBegin => Themes.DefaultDark.ToolstripBackground1;
        public override Color MenuStripGradientEnd => Themes.DefaultDark.ToolstripBackground1;
        public override Color StatusStripGradientBegin => Themes.DefaultDark.ToolstripBackground1;
        public override Color StatusStripGradientEnd => Themes.DefaultDark.ToolstripBackground1;
        public override Color MenuBorder => Themes.DefaultDark.Border;
        public override Color MenuItemBorder => Themes.DefaultDark.Highlight;
        public override Color MenuItemSelected => Themes.DefaultDark.Highlight;
        public override Color MenuItemSelectedGradientBegin => Themes.DefaultDark.Highlight;
        public override Color MenuItemSelectedGradientEnd => Themes.DefaultDark.Highlight;
        public override Color MenuItemPressedGradientBegin => Themes.DefaultDark.LighterBackground;
        public override Color MenuItemPressedGradientMiddle => Themes.DefaultDark.LighterBackground;
        public override Color MenuItemPressedGradientEnd => Themes.DefaultDark.LighterBackground;
        public override Color ButtonSelectedBorder => Themes.DefaultDark.Highlight;
        public override Color ButtonSelectedHighlight => Themes.DefaultDark.Highlight;
        public override Color ButtonSelectedGradientBegin => Themes.DefaultDark.Highlight;
        public override Color ButtonSelectedGradientMiddle => Themes.DefaultDark.Highlight;
        public override Color ButtonSelectedGradientEnd => Themes.DefaultDark.Highlight;
        public override Color ButtonPressedGradientBegin => Themes.DefaultDark.LighterBackground;
        public override Color ButtonPressedGradientMiddle => Themes.DefaultDark.LighterBackground;
        public override Color ButtonPressedGradientEnd => Themes.DefaultDark.LighterBackground;
        public override Color ButtonCheckedGradientBegin => Themes.DefaultDark.LighterBackground;
        public override Color ButtonCheckedGradientMiddle => Themes.DefaultDark.LighterBackground;
        public override Color ButtonCheckedGradientEnd => Themes.DefaultDark.LighterBackground;
        public override Color CheckBackground => Themes.DefaultDark.LighterBackground;
        public override Color CheckSelectedBackground => Themes.DefaultDark.LighterBackground;
        public override Color CheckPressedBackground => Themes.DefaultDark.LighterBackground;
        public override Color ImageMarginGradientBegin => Themes.DefaultDark.MidBackground;
        public override Color ImageMarginGradientMiddle => Themes.DefaultDark.MidBackground;
        public override Color ImageMarginGradientEnd => Themes.DefaultDark.MidBackground;
        public override Color SeparatorDark => Themes.DefaultDark.ControlBorder;
        public override Color SeparatorLight => Themes.DefaultDark.ControlBorder;
        public override Color GripDark => Themes.DefaultDark.ControlBorder;
        public override Color GripLight => Themes.DefaultDark.MidGrayDark;
    }
}
