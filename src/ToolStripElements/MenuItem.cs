/*
 * A menu item that hands its tooltip to the parent strip's ToolTip component, but only when the
 * parent is one of the library's own strip types. Hovering builds ToolTipParameters (image, text,
 * title and a position from the item's bounds and the parent's alignment) and passes them to
 * MouseHovered; leaving or pressing the item calls the parent ToolTip's EndComponentShow. The
 * parent's members are reached through dynamic, so they are resolved at run time.
 */
using System.ComponentModel;
using System.Drawing.Design;
using fenrevan.Winforms.Base.Interfaces;
using fenrevan.Winforms.Base.Properties;
using fenrevan.Winforms.Base.UIElements;

namespace fenrevan.Winforms.Base.ToolStripElements;

/// <summary>
///     ToolTip + Alt Icon container for MenuItem life
/// </summary>
[DesignerCategory("Code")]
public class MenuItem : ToolStripMenuItem, BaseUiElement
{
    /// <summary>
    ///     UI overrides the Theme
    /// </summary>
    [Category("Appearance")]
    [DisplayName("Override Theme")]
    [Description("Overrides the Light/Dark theme rendering")]
    [DefaultValue(false)]
    public bool OverrideTheme { get; set; }

    /// <summary>
    ///     ToolTipTitle
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public string ToolTipTitle { get; set; }

    /// <summary>
    ///     ToolTip Content
    /// </summary>
    [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public string ToolTipText { get; set; }

    /// <summary>
    ///     ToolTip Image
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public Image ToolTipImage { get; set; }


    /// <summary>
    ///     initialisation
    /// </summary>
    public MenuItem()
    {
        // The handlers are attached to this item's own events, so the sender in each handler is
        // this item.
        MouseHover += ToolStripMenuItem_MouseHover;
        MouseLeave += ToolStripMenuItem_MouseLeave;
        MouseDown += ToolStripMenuItem_MouseDown;
    }

    /// <summary>
    /// MenuStrip and ToolStrip are matched by exact type, so subclasses of them are excluded, while
    /// StatusStrip and ContextMenuStrip are matched with is, so their subclasses are included.
    /// </summary>
    private bool NotUiElementStrip() => Parent.GetType() != typeof(UIElements.MenuStrip) && Parent is not UIElements.StatusStrip && Parent is not UIElements.ContextMenuStrip && Parent.GetType() != typeof(UIElements.ToolStrip);

    private void ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
    {
        if (NotUiElementStrip()) return;

        EndComponentShow();
    }

    private void ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
    {
        if (NotUiElementStrip()) return;

        EndComponentShow();
    }

    private void EndComponentShow()
    {
        if (NotUiElementStrip() || ((dynamic)Parent).ToolTip == null)
            return;

        ((dynamic)Parent).ToolTip.EndComponentShow();
    }

    private void ToolStripMenuItem_MouseHover(object sender, EventArgs e)
    {
        if (NotUiElementStrip() || ((dynamic)Parent).ToolTip == null)
            return;

        if (((dynamic)Parent).ShowItemToolTips == false) return;

        // Image order: ToolTipImage first, then the item's own Image, then the built-in
        // information icon.
        var tImage = Resources.information_frame;

        if (ToolTipImage != null)
            tImage = ToolTipImage;
        else if (Image != null) tImage = Image;

        Rectangle current = ((dynamic)sender).Bounds;

        var xOffset = 0;

        var yOffset = ((MenuItem)sender).Height;

        // Item at X 10, Y 20, width 100, height 22: Left gives (10, 42), Middle gives (60, 42),
        // and Right gives (110, 20), beside the item. Any other alignment keeps the default
        // offsets, which gives the same result as Left.
        if (((dynamic)Parent).ToolTipAlignment == UIElements.ContextMenuStrip.ContextMenuStripAlignment.Left)
            xOffset = 0;
        else if (((dynamic)Parent).ToolTipAlignment == UIElements.ContextMenuStrip.ContextMenuStripAlignment.Middle)
            xOffset = ((MenuItem)sender).Width / 2;
        else if (((dynamic)Parent).ToolTipAlignment == UIElements.ContextMenuStrip.ContextMenuStripAlignment.Right)
        {
            xOffset = ((MenuItem)sender).Width;
            // Right alignment places the tooltip level with the item's top rather than below it.
            yOffset = 0;
        }

        ((dynamic)Parent).ToolTip.MouseHovered(new ToolTipParameters
        {
            Control = Parent,
            Image = tImage,
            ToolTipText = ToolTipText,
            ToolTipTitle = ToolTipTitle,
            XOffset = current.X + xOffset,
            YOffset = current.Y + yOffset
        });
    }
}
