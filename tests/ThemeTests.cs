/*
 * Checks the theming of library controls. ApplyTheme on a BaseForm runs first with DarkTheme on,
 * checking values from Themes.DefaultDark, then with it off, checking system colours. Both passes
 * cover controls in Controls and components in the designer container. OverrideTheme must leave a
 * control untouched. The painting tests give each control distinct colours and read its rendered
 * pixels to find each colour where its property should put it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using fenrevan.Winforms.Base.Forms.BaseForm;
using fenrevan.Winforms.Base.Renderers;
using fenrevan.Winforms.Base.Theming;
using Xunit;
using UI = fenrevan.Winforms.Base.UIElements;

namespace fenrevan.Winforms.Base.Tests
{
    public class ThemeTests
    {
        /// <summary>
        /// Four distinct strong colours. Each test gives them to different properties, so a colour
        /// found in the pixels shows which property was painted.
        /// </summary>
        private static readonly Color Red = Color.FromArgb(220, 0, 0);
        private static readonly Color Green = Color.FromArgb(0, 200, 0);
        private static readonly Color Blue = Color.FromArgb(0, 0, 230);
        private static readonly Color Yellow = Color.FromArgb(240, 240, 0);

        /// <summary>
        /// A form with the designer's components container, where ThemeApplier finds components.
        /// </summary>
        private class DesignedForm : BaseForm
        {
            /// <summary>
            /// Internal so the test can add a ToolTip and a ContextMenuStrip, which are components
            /// rather than controls and so never appear in Controls.
            /// </summary>
            internal readonly IContainer components = new Container();
        }

        [Fact]
        public void ApplyTheme_sets_the_dark_palette_then_the_system_colours()
        {
            var dark = Themes.DefaultDark.MainText;
            var group = new UI.GroupBox();
            var label = new UI.Label();
            var panel = new UI.Panel();
            var button = new UI.Button();
            var combo = new UI.ComboBox();
            var upDown = new UI.NumericUpDown();
            var ellipsis = new UI.TextBoxEllipsis();
            var rich = new UI.RichTextBox();
            var list = new UI.ListView();
            var tabs = new UI.TabControl();
            var menu = new UI.MenuStrip();
            var tools = new UI.ToolStrip();
            var toolTip = new UI.ToolTip();
            var contextMenu = new UI.ContextMenuStrip();
            var grid = new DataGridView();
            using var form = new DesignedForm { DarkTheme = true };
            form.components.Add(toolTip);
            form.components.Add(contextMenu);
            // The label sits inside the group box, so its ForeColor shows that nested controls are
            // themed too.
            group.Controls.Add(label);
            form.Controls.AddRange(new Control[] { group, panel, button, combo, upDown, ellipsis, rich, list, tabs, menu, tools, grid });

            form.ApplyTheme();

            Assert.Equal(Themes.DefaultDark.DarkBackground, form.BackColor);
            Assert.Equal(Themes.DefaultDark.ControlBorder, group.BorderColor);
            Assert.Equal(dark, group.TitleColor);
            Assert.Equal(dark, label.ForeColor);
            Assert.Equal(Themes.DefaultDark.DarkBackground, panel.BackColor);
            Assert.Equal(Themes.DefaultDark.ButtonBackground, button.BackColor);
            Assert.Equal(Themes.DefaultDark.DarkerBackground, button.DisabledBackColor);
            Assert.Equal(Themes.DefaultDark.ControlButtonBackground, combo.ButtonColor);
            // The highlight is a fixed colour, Goldenrod when dark and Yellow when light, not a
            // palette entry.
            Assert.Equal(Color.Goldenrod, combo.HighlightedColor);
            Assert.Equal(Themes.DefaultDark.ButtonAdourner, upDown.ArrowColor);
            Assert.Equal(Themes.DefaultDark.DarkerBackground, ellipsis.BackColor);
            Assert.Equal(BorderStyle.None, rich.BorderStyle);
            Assert.Equal(Themes.DefaultDark.DarkerBackground, list.HeaderBackground);
            Assert.Equal(Themes.DefaultDark.DarkestDarkBackground, tabs.UnselectedTabBackColor);
            Assert.IsType<DarkMenuStripRenderer>(menu.Renderer);
            Assert.IsType<DarkToolStripRenderer>(tools.Renderer);
            Assert.Equal(Themes.DefaultDark.LighterBackground, toolTip.TitleBackground);
            Assert.IsType<DarkToolStripRenderer>(contextMenu.Renderer);
            Assert.Equal(Themes.DefaultDark.ToolstripBackground1, contextMenu.BackColor);

            // The same controls, themed again with DarkTheme off: each must go back to system
            // colours rather than keep the dark values.
            form.DarkTheme = false;
            form.ApplyTheme();

            Assert.Equal(SystemColors.Control, form.BackColor);
            Assert.Equal(SystemColors.ActiveBorder, group.BorderColor);
            Assert.Equal(SystemColors.ControlText, label.ForeColor);
            Assert.Equal(SystemColors.ControlLight, combo.ButtonColor);
            Assert.Equal(Color.Yellow, combo.HighlightedColor);
            Assert.Equal(SystemColors.ControlDarkDark, upDown.ArrowColor);
            Assert.Equal(SystemColors.ControlDark, tabs.TabOutlineColor);
            Assert.Equal(SystemColors.Control, list.HeaderBackground);
            // The plain DataGridView is checked only here, against the light grid colours.
            Assert.Equal(SystemColors.AppWorkspace, grid.BackgroundColor);
            Assert.Equal(SystemColors.Window, grid.DefaultCellStyle.BackColor);
            Assert.Equal(SystemColors.Control, grid.ColumnHeadersDefaultCellStyle.BackColor);
            Assert.Equal(SystemColors.ControlDark, grid.GridColor);
            Assert.IsType<LightMenuStripRenderer>(menu.Renderer);
            Assert.IsType<LightToolStripRenderer>(tools.Renderer);
            Assert.Equal(SystemColors.ControlLight, toolTip.TitleBackground);
            // Any ToolStripRenderer other than the dark one passes for the context menu.
            Assert.IsNotType<DarkToolStripRenderer>(Assert.IsAssignableFrom<ToolStripRenderer>(contextMenu.Renderer));
            Assert.Equal(SystemColors.ControlText, menu.ForeColor);
            Assert.Equal(SystemColors.ControlText, contextMenu.ForeColor);
        }

        [Fact]
        public void Light_theme_holds_the_unselected_tab_colour_at_0_under_a_near_black_system_control_colour()
        {
            // Mono keeps the system colours in this table, filled on first use; a high-contrast
            // scheme gives a near black Control.
            var control = SystemColors.Control.ToArgb();
            // KnownColorTable and s_colorTable are internal, so reflection reaches the cached
            // entry. The original value is read first and restored in finally, so later tests see
            // the real colour.
            var table = (int[])typeof(Color).Assembly.GetType("System.Drawing.KnownColorTable")
                .GetField("s_colorTable", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)!.GetValue(null);
            table[(int)KnownColor.Control] = Color.FromArgb(5, 5, 5).ToArgb();
            try
            {
                var tabs = new UI.TabControl();
                using var form = new BaseForm();
                form.Controls.Add(tabs);

                form.ApplyTheme();

                // With Control at (5, 5, 5), the unselected tab colour must be exactly black, its
                // channels stopping at 0. ToArgb is compared because Color equality also weighs
                // whether a colour is named, so Color.Black would not equal an unnamed black.
                Assert.Equal(Color.Black.ToArgb(), tabs.UnselectedTabBackColor.ToArgb());
            }
            finally
            {
                table[(int)KnownColor.Control] = control;
            }
        }

        [Fact]
        public void OverrideTheme_keeps_a_control_out_of_the_theme()
        {
            // Both labels start Red; only the one without OverrideTheme should take the dark
            // MainText.
            var kept = new UI.Label { ForeColor = Red, OverrideTheme = true };
            var themed = new UI.Label { ForeColor = Red };
            using var form = new BaseForm { DarkTheme = true };
            form.Controls.AddRange(new Control[] { kept, themed });

            form.ApplyTheme();

            Assert.Equal(Red, kept.ForeColor);
            Assert.Equal(Themes.DefaultDark.MainText, themed.ForeColor);
        }

        [Fact]
        public void GroupBox_paints_its_title_and_frame_colours()
        {
            // A bold 12-point MMMM gives the title enough blue pixels to find.
            var group = new UI.GroupBox { Text = "MMMM", Size = new Size(120, 80), TitleColor = Blue, BorderColor = Green, Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold) };
            using var form = Ui.Show(group);

            var shown = Ui.Capture(group);

            // (0, 50) lies on the left frame line, below the title, in the 80-pixel-high box.
            Assert.Equal(Green.ToArgb(), shown.GetPixel(0, 50).ToArgb());
            Assert.True(Ui.Has(shown, Blue));
        }

        [Fact]
        public void ComboBox_paints_its_frame_button_arrow_and_item_colours()
        {
            var combo = new UI.ComboBox
            {
                DropDownStyle = ComboBoxStyle.DropDownList, Width = 150, Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold),
                BorderColor = Red, ButtonColor = Green, ArrowColor = Blue, TextEmphasisColor = Yellow, HighlightedColor = Blue, HighlightedForeColor = Yellow
            };
            combo.Items.AddRange(new object[] { "MMMM", "WWWW" });
            using var form = Ui.Show(combo);
            combo.SelectedIndex = 0;

            var shown = Ui.Capture(combo);
            // The left edge at mid-height is the frame; the point near the top-right corner lies
            // in the drop-down button.
            Assert.Equal(Red.ToArgb(), shown.GetPixel(0, shown.Height / 2).ToArgb());
            Assert.Equal(Green.ToArgb(), shown.GetPixel(shown.Width - 4, 3).ToArgb());
            Assert.True(Ui.Has(shown, Blue));
            Assert.True(Ui.Has(shown, Yellow));

            // The item drawing is checked on its own 150 by 20 bitmap, with item 1 drawn as
            // Selected. Its right edge must be HighlightedColor and its text HighlightedForeColor.
            using var list = new Bitmap(150, 20);
            using (var g = Graphics.FromImage(list))
                Ui.Raise(combo, "OnDrawItem", new DrawItemEventArgs(g, combo.Font, new Rectangle(0, 0, 150, 20), 1, DrawItemState.Selected));
            Assert.Equal(Blue.ToArgb(), list.GetPixel(148, 10).ToArgb());
            Assert.True(Ui.Has(list, Yellow));
        }

        [Fact]
        public void NumericUpDown_draws_its_frame_and_buttons_and_lights_the_one_under_the_mouse()
        {
            var upDown = new UI.NumericUpDown { Width = 100, BorderColor = Red, ButtonColor = Green, ArrowColor = Blue, ButtonHighlightColor = Yellow };
            using var form = Ui.Show(upDown);

            var shown = Ui.Capture(upDown);
            // The frame is on the left edge. The up button sits at the top right and the down
            // button at the bottom right.
            Assert.Equal(Red.ToArgb(), shown.GetPixel(0, shown.Height / 2).ToArgb());
            Assert.Equal(Green.ToArgb(), shown.GetPixel(shown.Width - 3, 2).ToArgb());
            Assert.True(Ui.Has(shown, Blue));

            // Moving the mouse over the up button lights only that button; the down button stays
            // green.
            Ui.Raise(upDown, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, upDown.ClientSize.Width - 3, 2, 0));
            shown = Ui.Capture(upDown);
            Assert.Equal(Yellow.ToArgb(), shown.GetPixel(shown.Width - 3, 2).ToArgb());
            Assert.Equal(Green.ToArgb(), shown.GetPixel(shown.Width - 3, shown.Height - 3).ToArgb());

            // Pressing the up button raises Value to 1.
            Ui.Raise(upDown, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, upDown.ClientSize.Width - 3, 2, 0));
            Assert.Equal(1, upDown.Value);
        }

        [Fact]
        public void ListView_paints_its_column_headers_in_its_colours()
        {
            // Details view with one column so that a header is drawn; each of the three header
            // colours must appear.
            var list = new UI.ListView
            {
                View = View.Details, Size = new Size(200, 100), Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold),
                HeaderBackground = Green, HeaderForecolor = Yellow, HeaderBorderColor = Red
            };
            list.Columns.Add("MMMM", 100);
            list.Items.Add("Item");
            using var form = Ui.Show(list);

            var shown = Ui.Capture(list);

            Assert.True(Ui.Has(shown, Green));
            Assert.True(Ui.Has(shown, Yellow));
            Assert.True(Ui.Has(shown, Red));
        }

        [Fact]
        public void TabControl_draws_its_tabs_in_its_colours()
        {
            var tabs = new UI.TabControl { Size = new Size(200, 100), SelectedTabColor = Blue, UnselectedTabBackColor = Green, TabOutlineColor = Red };
            tabs.TabPages.Add("One");
            tabs.TabPages.Add("Two");
            using var form = Ui.Show(tabs);

            var shown = Ui.Capture(tabs);
            // The header rectangles of the selected tab and the other tab, so each colour is
            // looked for where it belongs.
            var selected = tabs.GetTabRect(0);
            var other = tabs.GetTabRect(1);

            Assert.True(Ui.Has(shown, Blue, selected));
            Assert.True(Ui.Has(shown, Green, other));
            Assert.True(Ui.Has(shown, Red, other));
        }

        [Fact]
        public void Dark_renderers_paint_strips_and_menus_in_the_dark_palette()
        {
            var item = new ToolStripMenuItem("View");
            item.DropDownItems.Add("Dark theme");
            var menu = new UI.MenuStrip();
            menu.Items.Add(item);
            menu.Renderer = new DarkMenuStripRenderer();
            var tools = new UI.ToolStrip { Renderer = new DarkToolStripRenderer() };
            tools.Items.Add("Save");
            using var form = Ui.Show(tools, menu);

            // A point near the right end of each strip, past its items, shows the strip
            // background.
            Assert.Equal(Themes.DefaultDark.ToolstripBackground1.ToArgb(), Ui.Capture(tools).GetPixel(tools.Width - 5, tools.Height / 2).ToArgb());
            Assert.Equal(Themes.DefaultDark.ToolstripBackground1.ToArgb(), Ui.Capture(menu).GetPixel(menu.Width - 5, menu.Height / 2).ToArgb());
            Assert.True(Ui.Has(Ui.Capture(menu), Themes.DefaultDark.MainText));

            // Opens the drop-down so its MidBackground and its MainText can be checked;
            // HideDropDown closes it afterwards.
            item.ShowDropDown();
            Ui.Pump();
            var dropDown = Ui.Capture(item.DropDown);
            Assert.Equal(Themes.DefaultDark.MidBackground.ToArgb(), dropDown.GetPixel(dropDown.Width - 5, dropDown.Height / 2).ToArgb());
            Assert.True(Ui.Has(dropDown, Themes.DefaultDark.MainText));
            item.HideDropDown();
        }
    }
}
