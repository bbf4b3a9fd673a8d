using System.ComponentModel;
using fenrevan.Winforms.Base.Interfaces;

namespace fenrevan.Winforms.Base.UIElements
{
    /// <summary>
    /// A tool strip panel that ThemeApplier themes unless OverrideTheme is set.
    /// </summary>
    [DesignerCategory("Code")]
    public class ToolStripPanel : System.Windows.Forms.ToolStripPanel, BaseUiElement
    {
        [Category("Appearance")]
        [DisplayName("Override Theme")]
        [Description("Overrides the Light/Dark theme rendering")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool OverrideTheme { get; set; }
    }
}
