/*
 * Adds the theme-override flag to the standard tool strip separator, which the designer may place
 * in any kind of strip.
 */
using fenrevan.Winforms.Base.Interfaces;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace fenrevan.Winforms.Base.ToolStripElements
{
    [DesignerCategory("Code")]
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    [DisplayName("Separator")]
    public class Separator : ToolStripSeparator, BaseUiElement
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool OverrideTheme { get; set; } = false;
    }
}
