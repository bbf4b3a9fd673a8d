using System.ComponentModel;
using fenrevan.Winforms.Base.Interfaces;

namespace fenrevan.Winforms.Base.UIElements
{
    /// <summary>
    /// A text box that ThemeApplier themes unless OverrideTheme is set.
    /// </summary>
    [DesignerCategory("Code")]
    public class TextBox : System.Windows.Forms.TextBox, BaseUiElement
    {
        [Category("Appearance")]
        [DisplayName("Override Theme")]
        [Description("Overrides the Light/Dark theme rendering")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool OverrideTheme { get; set; }
    }
}
