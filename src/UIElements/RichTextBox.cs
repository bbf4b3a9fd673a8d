using System.ComponentModel;
using fenrevan.Winforms.Base.Interfaces;

namespace fenrevan.Winforms.Base.UIElements
{
    /// <summary>
    /// A rich text box that ThemeApplier themes, without its border, unless OverrideTheme is set.
    /// </summary>
    [DesignerCategory("Code")]
    public class RichTextBox : System.Windows.Forms.RichTextBox, BaseUiElement
    {
        [Category("Appearance")]
        [DisplayName("Override Theme")]
        [Description("Overrides the Light/Dark theme rendering")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool OverrideTheme { get; set; }
    }
}
