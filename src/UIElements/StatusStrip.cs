using System.ComponentModel;
using fenrevan.Winforms.Base.Interfaces;

namespace fenrevan.Winforms.Base.UIElements
{
    /// <summary>
    /// A status strip whose items show the rich tooltip of its ToolTip.
    /// </summary>
    [DesignerCategory("Code")]
    public class StatusStrip : System.Windows.Forms.StatusStrip, BaseUiElement
    {
        [Category("Appearance")]
        [DisplayName("Override Theme")]
        [Description("Overrides the Light/Dark theme rendering")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool OverrideTheme { get; set; }

        /// <summary>
        /// The tooltip that the strip's items show when hovered; none until the host assigns one.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ToolTip ToolTip { get; set; }
    }
}
