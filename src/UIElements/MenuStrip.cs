using System.ComponentModel;
using fenrevan.Winforms.Base.Interfaces;

namespace fenrevan.Winforms.Base.UIElements
{
    /// <summary>
    /// A menu strip whose items show the rich tooltip of its ToolTip, placed by ToolTipAlignment.
    /// </summary>
    [DesignerCategory("Code")]
    public class MenuStrip : System.Windows.Forms.MenuStrip, BaseUiElement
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

        /// <summary>
        /// Where a MenuItem's tooltip stands: below the item at its left edge or its middle, or
        /// beside it on the right.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ContextMenuStrip.ContextMenuStripAlignment ToolTipAlignment { get; set; }

        protected override void OnForeColorChanged(EventArgs e)
        {
            // Under Mono a strip keeps an empty ForeColor instead of going back to its default,
            // and its items' text would then be drawn in no colour.
            if (ForeColor.IsEmpty)
            {
                ForeColor = DefaultForeColor;
                return;
            }
            base.OnForeColorChanged(e);
        }

        protected override void OnRendererChanged(EventArgs e)
        {
            base.OnRendererChanged(e);
            ShareRenderer(Items);
        }

        /// <summary>
        /// Gives the menu's renderer to its drop-downs, which under Mono keep the manager's.
        /// </summary>
        private void ShareRenderer(ToolStripItemCollection items)
        {
            foreach (var item in items)
            {
                if (item is not ToolStripDropDownItem { HasDropDownItems: true } owner) continue;
                owner.DropDown.Renderer = Renderer;
                ShareRenderer(owner.DropDownItems);
            }
        }
    }
}
