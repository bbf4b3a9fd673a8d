/*
 * Exercises the library's tooltip, strip elements and image resizing by building real strips on a
 * shown form, firing their protected mouse handlers through Ui.Raise, then checking both the
 * arguments recorded in the tooltip's Shown and the pixels of the captured popup or strip. Each
 * test builds its own controls and releases the form and tooltip through using declarations, so no
 * state carries from one test to the next. The last three tests need no form at all and drive the
 * combo box, the track bar and ImageOps directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using fenrevan.Winforms.Base.Helpers;
using Xunit;
using Elements = fenrevan.Winforms.Base.ToolStripElements;
using Alignment = fenrevan.Winforms.Base.UIElements.ContextMenuStrip.ContextMenuStripAlignment;

namespace fenrevan.Winforms.Base.Tests
{
    public class ToolTipTests
    {
        /// <summary>
        /// Builds a bitmap filled with one colour, so any pixel of exactly that colour in a later
        /// capture can be traced back to it. The resolution is fixed at 96 dpi rather than left to
        /// the system default.
        /// </summary>
        private static Bitmap Image(Color color, int width = 16, int height = 16)
        {
            var image = new Bitmap(width, height);
            image.SetResolution(96, 96);
            using (var g = Graphics.FromImage(image)) g.Clear(color);
            return image;
        }

        [Fact]
        public void Hovering_a_strip_button_shows_the_tooltip_at_its_bottom_right_and_leaving_or_pressing_hides_it()
        {
            // Every colour is a distinct value, so the pixel checks below can tell the border, the
            // title band, the body and the text apart.
            using var toolTip = new UIElements.ToolTip
            {
                ForeColor = Color.FromArgb(0, 0, 200), BackColor = Color.FromArgb(250, 250, 0),
                TitleForeground = Color.FromArgb(255, 0, 255), TitleBackground = Color.FromArgb(0, 200, 0), BorderColor = Color.FromArgb(200, 0, 0)
            };
            var image = Image(Color.FromArgb(0, 255, 255));
            var button = new Elements.Button { Text = "Save", Image = image, ToolTipTitle = "Title", ToolTipText = "Saves it" };
            var strip = new UIElements.ToolStrip { ToolTip = toolTip };
            // The label ahead of the button moves the button away from the strip's origin, so the
            // expected offsets are more than just the button's size.
            strip.Items.Add(new Elements.Label { Text = "Label" });
            strip.Items.Add(button);
            using var form = Ui.Show(strip);

            // The handler is called directly instead of moving the mouse, so neither a real cursor
            // nor a hover delay is involved.
            Ui.Raise(button, "OnMouseHover", EventArgs.Empty);

            var shown = toolTip.Shown;
            Assert.Same(strip, shown.Control);
            Assert.Same(image, shown.Image);
            Assert.Equal("Title", shown.ToolTipTitle);
            Assert.Equal("Saves it", shown.ToolTipText);
            // The offsets are in strip coordinates and must be the button's bottom-right corner; a
            // button spanning x 40 to 90 and y 2 to 24 gives (90, 24).
            Assert.Equal(new Point(button.Bounds.Right, button.Bounds.Bottom), new Point(shown.XOffset, shown.YOffset));
            Assert.True(toolTip.Popup.Visible);
            // The popup is a window placed on screen, so the same corner is converted with
            // PointToScreen before it is compared.
            Assert.Equal(strip.PointToScreen(new Point(button.Bounds.Right, button.Bounds.Bottom)), toolTip.Popup.Location);
            var popup = Ui.Capture(toolTip.Popup);
            // The corner pixel must be border, a pixel two in from the top-left must already be
            // title background, and one three up from the bottom must be body background.
            Assert.Equal(toolTip.BorderColor.ToArgb(), popup.GetPixel(0, 0).ToArgb());
            Assert.Equal(toolTip.TitleBackground.ToArgb(), popup.GetPixel(2, 2).ToArgb());
            Assert.Equal(toolTip.BackColor.ToArgb(), popup.GetPixel(2, popup.Height - 3).ToArgb());
            // The two text colours and the cyan image are only checked for presence somewhere in
            // the popup, not at fixed positions.
            Assert.True(Ui.Has(popup, toolTip.TitleForeground));
            Assert.True(Ui.Has(popup, toolTip.ForeColor));
            Assert.True(Ui.Has(popup, Color.FromArgb(0, 255, 255)));

            Ui.Raise(button, "OnMouseLeave", EventArgs.Empty);
            Assert.False(toolTip.Popup.Visible);

            // The second hover makes the popup visible again first, so this checks that a
            // MouseDown hides it just as leaving does.
            Ui.Raise(button, "OnMouseHover", EventArgs.Empty);
            Ui.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            Assert.False(toolTip.Popup.Visible);
        }

        [Theory]
        [InlineData(Alignment.Left)]
        [InlineData(Alignment.Middle)]
        [InlineData(Alignment.Right)]
        public void Menu_item_tooltip_stands_where_the_menu_alignment_says(Alignment alignment)
        {
            using var toolTip = new UIElements.ToolTip();
            var item = new Elements.MenuItem { Text = "View", ToolTipText = "Text" };
            var menu = new UIElements.MenuStrip { ToolTip = toolTip, ToolTipAlignment = alignment, ShowItemToolTips = true };
            menu.Items.Add(new Elements.MenuItem { Text = "File" });
            menu.Items.Add(item);
            using var form = Ui.Show(menu);

            Ui.Raise(item, "OnMouseHover", EventArgs.Empty);

            var b = item.Bounds;
            // Left puts the tooltip at the item's bottom-left and Middle at its bottom centre with
            // integer halving, so a 37-wide item at x 40 gives 58. Right uses the item's top-right
            // corner instead of its bottom.
            var expected = alignment switch
            {
                Alignment.Left => new Point(b.X, b.Bottom),
                Alignment.Middle => new Point(b.X + b.Width / 2, b.Bottom),
                _ => new Point(b.Right, b.Y)
            };
            Assert.Equal(expected, new Point(toolTip.Shown.XOffset, toolTip.Shown.YOffset));
            // An image is expected even though this item was given none.
            Assert.NotNull(toolTip.Shown.Image);
        }

        [Fact]
        public void Strip_without_item_tooltips_shows_none()
        {
            using var toolTip = new UIElements.ToolTip();
            var label = new Elements.Label { Text = "Label", ToolTipText = "Text" };
            var strip = new UIElements.StatusStrip { ToolTip = toolTip, ShowItemToolTips = false };
            strip.Items.Add(label);
            using var form = Ui.Show(strip);

            Ui.Raise(label, "OnMouseHover", EventArgs.Empty);

            // Popup is expected to stay null rather than merely hidden, so with ShowItemToolTips
            // false no popup window may be created.
            Assert.Null(toolTip.Popup);
        }

        [Fact]
        public void Button_on_a_foreign_strip_shows_no_tooltip_and_paints_only_the_warning()
        {
            // Both buttons are built the same way, so any difference between their captures comes
            // only from the strip that hosts them.
            Elements.Button NewButton() => new() { Text = "MMMMMM", Image = Image(Color.FromArgb(0, 0, 255)), ToolTipText = "Text" };
            var own = NewButton();
            var foreign = NewButton();
            var ownStrip = new UIElements.ToolStrip { Dock = DockStyle.None };
            // This is a plain WinForms ToolStrip, not the library's, and it sits 40 pixels lower
            // so the two strips do not overlap.
            var foreignStrip = new ToolStrip { Dock = DockStyle.None, Top = 40 };
            ownStrip.Items.Add(own);
            foreignStrip.Items.Add(foreign);
            using var form = Ui.Show(ownStrip, foreignStrip);

            // Hovering over and leaving the foreign button must complete without throwing.
            Ui.Raise(foreign, "OnMouseHover", EventArgs.Empty);
            Ui.Raise(foreign, "OnMouseLeave", EventArgs.Empty);

            // Within each button's bounds, the own button must show its blue image, while the
            // foreign one may show neither that blue nor any pure black pixel.
            Assert.True(Ui.Has(Ui.Capture(ownStrip), Color.FromArgb(0, 0, 255), own.Bounds));
            Assert.False(Ui.Has(Ui.Capture(foreignStrip), Color.FromArgb(0, 0, 255), foreign.Bounds));
            Assert.False(Ui.Has(Ui.Capture(foreignStrip), Color.Black, foreign.Bounds));
        }

        [Fact]
        public void Strip_combo_box_replaces_and_adds_items_and_ignores_a_zero_drop_down_width()
        {
            var combo = new Elements.ComboBox();
            combo.AddItem("old");
            var other = new ComboBox();
            other.Items.AddRange(new object[] { "a", "b" });

            // Assigning another control's collection must replace the earlier "old" item, not add
            // to it. AddItems then appends after the copied items.
            combo.Items = other.Items;
            combo.AddItems(new object[] { "c", "d" });
            Assert.Equal(new object[] { "a", "b", "c", "d" }, combo.Items.Cast<object>());

            combo.DropDownWidth = 150;
            // A zero width is expected to be ignored, so the value stays at the last non-zero
            // setting, 150.
            combo.DropDownWidth = 0;
            Assert.Equal(150, combo.DropDownWidth);
        }

        [Fact]
        public void Strip_track_bar_reports_the_new_value()
        {
            var track = new Elements.TrackBar { Minimum = 0, Maximum = 100 };
            var values = new List<int>();
            // The handler receives the element itself as sender and the new value as an int.
            track.ValueChanged += (sender, value) =>
            {
                Assert.Same(track, sender);
                values.Add(value);
            };

            // One change goes through the element's Value and the other straight to the hosted
            // TrackBar. Both must reach the handler, in that order.
            track.Value = 30;
            ((TrackBar)track.Control).Value = 70;

            Assert.Equal(new[] { 30, 70 }, values);
        }

        [Fact]
        public void ResizeImage_fits_the_image_and_pads_the_rest_where_the_alignment_says()
        {
            // The source is 200x100, a 2:1 shape, so fitting it into 100x100 while keeping its
            // proportions gives 100x50.
            var wide = Image(Color.Red, 200, 100);

            // With padding, the result is the full 100x100. The 100x50 image leaves row 10
            // uncovered, so that row is fully transparent, while row 50 is red.
            using var padded = (Bitmap)ImageOps.ResizeImage(wide, new Size(100, 100), true, true);
            Assert.Equal(new Size(100, 100), padded.Size);
            Assert.Equal(0, padded.GetPixel(50, 10).A);
            Assert.Equal(Color.Red.ToArgb(), padded.GetPixel(50, 50).ToArgb());

            // Without padding, the result is only the fitted size, 100x50.
            using var fitted = ImageOps.ResizeImage(wide, new Size(100, 100), true);
            Assert.Equal(new Size(100, 50), fitted.Size);

            // A 100x200 source fits as 50x100. Far alignment places it at the right, in columns 50
            // to 99, and the padding on the left takes the given white.
            using var far = (Bitmap)ImageOps.ResizeImage(Image(Color.Red, 100, 200), new Size(100, 100), true, true, ImageOps.PaddedImageAlignment.Far, Color.White);
            Assert.Equal(Color.White.ToArgb(), far.GetPixel(25, 50).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), far.GetPixel(75, 50).ToArgb());

            // With false in the fitting position the image is stretched over the whole 100x100, so
            // even row 5 near the top is red.
            using var stretched = (Bitmap)ImageOps.ResizeImage(wide, new Size(100, 100), false);
            Assert.Equal(Color.Red.ToArgb(), stretched.GetPixel(50, 5).ToArgb());
        }
    }
}
