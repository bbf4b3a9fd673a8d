using System.ComponentModel;
using fenrevan.Winforms.Base.Interfaces;

namespace fenrevan.Winforms.Base.UIElements
{
    /// <summary>
    /// A track bar that ThemeApplier themes unless OverrideTheme is set; ToolStripElements.TrackBar hosts it.
    /// </summary>
    [DesignerCategory("Code")]
    public class TrackBar : System.Windows.Forms.TrackBar, BaseUiElement
    {
        [Category("Appearance")]
        [DisplayName("Override Theme")]
        [Description("Overrides the Light/Dark theme rendering")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool OverrideTheme { get; set; }
    }
}
