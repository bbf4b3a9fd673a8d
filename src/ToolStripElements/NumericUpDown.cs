/*
 * Hosts the custom numeric up-down control in tool strips, menu strips and status strips. It adds
 * the theme-override flag and a margin that starts at 2 pixels on the left and right. The
 * constructor creates the hosted control and caches it as its concrete type.
 */
using fenrevan.Winforms.Base.Interfaces;
using fenrevan.Winforms.Base.UIElements;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace fenrevan.Winforms.Base.ToolStripElements
{
    [DesignerCategory("Code")]
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.MenuStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    [DisplayName("NumericUpDown")]
    public class NumericUpDown : ToolStripControlHost, BaseUiElement
    {
        UIElements.NumericUpDown numericUpDown;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool OverrideTheme { get; set; } = false;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public new Padding Margin
        {
            get
            {
                return margin;
            }
            set
            {
                // The setter also stores the value in the field, because the getter returns the
                // field and not base.Margin.
                margin = value;
                base.Margin = margin;
            }
        }
        private Padding margin = new Padding(2, 0, 2, 0);

        public NumericUpDown() : base(new UIElements.NumericUpDown())
        {
            numericUpDown = (UIElements.NumericUpDown)Control;
            // The field initializer has already set the default margin, so this line applies it to
            // the item itself.
            base.Margin = margin;
        }

    }
}
