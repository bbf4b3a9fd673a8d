/*
 * Checks the Wizard's page navigation and button states, the page layout of WizardTabControl under
 * HideTabs and HideBorders, and several UIElements controls: label font scaling and tooltip
 * placement, panel shading, disabled button colours and defocus on click. Most tests show the
 * control with Ui.Show on a BaseForm or a plain Form. They then click buttons, call private
 * handlers through reflection, or compare captured pixels with expected colours.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using fenrevan.Winforms.Base.Forms.BaseForm;
using fenrevan.Winforms.Base.UIElements;
using fenrevan.Winforms.Base.UserControls;
using Xunit;
using Button = fenrevan.Winforms.Base.UIElements.Button;
using Label = fenrevan.Winforms.Base.UIElements.Label;
using Panel = fenrevan.Winforms.Base.UIElements.Panel;

namespace fenrevan.Winforms.Base.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Builds a wizard with three pages titled Page 1 to Page 3. The Publish value decides
        /// whether the tabs and borders are hidden once the wizard is shown, as the later tests
        /// check.
        /// </summary>
        private static Wizard NewWizard(bool publish)
        {
            var wizard = new Wizard { Publish = publish };
            for (var i = 1; i <= 3; i++) wizard.WizardPages.Add(new WizardTabPage { Text = "Page " + i });
            return wizard;
        }

        [Fact]
        public void Buttons_step_through_the_pages_and_raise_the_events()
        {
            var wizard = NewWizard(true);
            var pages = new List<string>();
            var events = new List<string>();
            wizard.WizardPageChanged += e => pages.Add(e.NewPage.Text);
            wizard.FinishClicked += (_, _) => events.Add("Finish");
            wizard.CancelClicked += (_, _) => events.Add("Cancel");
            wizard.HelpClicked += (_, _) => events.Add("Help");
            using var form = Ui.Show(new BaseForm(), wizard);

            // On the first page just after showing, Publish true hides the tabs, and both Previous
            // and Finish are off.
            Assert.True(wizard.WizardTabControl.HideTabs);
            Assert.Equal(0, wizard.SelectedWizardPageIndex);
            Assert.False(wizard.PreviousButton.Enabled);
            Assert.False(wizard.FinishButton.Enabled);

            // Two Next clicks reach the last page, where Next turns off and Finish turns on.
            wizard.NextButton.PerformClick();
            Assert.True(wizard.PreviousButton.Enabled);
            Assert.False(wizard.FinishButton.Enabled);
            wizard.NextButton.PerformClick();
            Assert.False(wizard.NextButton.Enabled);
            Assert.True(wizard.FinishButton.Enabled);
            // Finish does not change the page, so only the two Next and two Previous moves appear
            // in the page list.
            wizard.FinishButton.PerformClick();
            wizard.PreviousButton.PerformClick();
            wizard.PreviousButton.PerformClick();
            wizard.CancelButton.PerformClick();
            wizard.HelpButton.PerformClick();

            // WizardPageChanged fires once for each page move and carries the page reached, so the
            // list holds every page visited, in order.
            Assert.Equal(new[] { "Page 2", "Page 3", "Page 2", "Page 1" }, pages);
            Assert.Equal(new[] { "Finish", "Cancel", "Help" }, events);
            // Back on page 1, Previous is off again.
            Assert.False(wizard.PreviousButton.Enabled);
        }

        [Fact]
        public void Next_stops_on_the_last_page_and_Previous_on_the_first()
        {
            var wizard = NewWizard(true);
            using var form = Ui.Show(new BaseForm(), wizard);

            // At either end the matching button is disabled, so the private click handlers are
            // called directly with a null sender. This checks that they themselves stop at the
            // first and last page.
            var previous = typeof(Wizard).GetMethod("PreviousButton_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!;
            previous.Invoke(wizard, new object[] { null!, System.EventArgs.Empty });
            Assert.Equal(0, wizard.SelectedWizardPageIndex);

            // Index 2 is the third and last page.
            wizard.SelectedWizardPageIndex = 2;
            var next = typeof(Wizard).GetMethod("NextButton_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!;
            next.Invoke(wizard, new object[] { null!, System.EventArgs.Empty });
            Assert.Equal(2, wizard.SelectedWizardPageIndex);
        }

        [Fact]
        public void A_lone_page_is_the_last_page_whether_added_before_or_after_load()
        {
            // One wizard gets its page before Show and the other after it, so both the load-time
            // path and the page-added path are covered.
            var wizard = new Wizard();
            wizard.WizardPages.Add(new WizardTabPage());
            var late = new Wizard();
            using var form = Ui.Show(new BaseForm(), wizard, late);
            late.WizardPages.Add(new WizardTabPage());

            foreach (var shown in new[] { wizard, late })
            {
                // A single page is both first and last, so Finish is on and Next and Previous are
                // off.
                Assert.True(shown.FinishButton.Enabled);
                Assert.False(shown.NextButton.Enabled);
                Assert.False(shown.PreviousButton.Enabled);
            }
        }

        [Fact]
        public void Publish_false_keeps_the_tabs_and_borders_at_run_time()
        {
            var wizard = NewWizard(false);
            using var form = Ui.Show(new BaseForm(), wizard);

            Assert.False(wizard.WizardTabControl.HideTabs);
            Assert.False(wizard.WizardTabControl.HideBorders);
            // With tabs and borders kept, the first page starts below the tab row, so its Top is
            // above zero.
            Assert.True(wizard.WizardPages[0].Top > 0);
        }

        [Fact]
        public void Pages_fill_what_HideTabs_and_HideBorders_leave()
        {
            var tabs = new WizardTabControl { Size = new Size(300, 200) };
            tabs.TabPages.Add(new WizardTabPage { Text = "One" });
            tabs.TabPages.Add(new WizardTabPage { Text = "Two" });
            using var form = Ui.Show(tabs);
            var page = tabs.TabPages[0];
            var shown = page.Bounds;
            // frame is the page's left inset with both tabs and borders shown. The page's top must
            // lie lower than that because of the tab row.
            var frame = shown.Left;
            Assert.True(frame > 0);
            Assert.True(shown.Top > frame);

            tabs.HideTabs = true;
            // HideTabs alone removes the tab row and leaves the page inset by frame on every side;
            // a frame of 4 gives (4, 4, 292, 192).
            Assert.Equal(new Rectangle(frame, frame, 300 - 2 * frame, 200 - 2 * frame), page.Bounds);

            tabs.HideBorders = true;
            // With both hidden, the page fills the whole 300x200 control.
            Assert.Equal(new Rectangle(0, 0, 300, 200), page.Bounds);

            tabs.HideTabs = false;
            // With the tabs back and the borders still hidden, there is no side inset, and the top
            // equals the tab row height, which is the original top minus frame. A top of 24 and a
            // frame of 4 give (0, 20, 300, 180).
            Assert.Equal(new Rectangle(0, shown.Top - frame, 300, 200 - shown.Top + frame), page.Bounds);
        }

        [Fact]
        public void Label_scales_its_font_from_its_size_at_100_and_sets_only_the_style()
        {
            var label = new Label { Font = new Font(FontFamily.GenericSansSerif, 10f) };

            // ScaleFont is a percentage of the font size at 100. A 10 pt font at 150 becomes 15
            // pt, and going back to 100 gives 10 pt again, so scaling does not compound.
            label.ScaleFont = 150;
            Assert.Equal(15f, label.Font.Size);
            label.ScaleFont = 100;
            Assert.Equal(10f, label.Font.Size);

            // Setting FontStyle changes only the style; the size and the family stay as they were.
            label.FontStyle = FontStyle.Bold | FontStyle.Italic;
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, label.Font.Style);
            Assert.Equal(10f, label.Font.Size);
            Assert.Equal(FontFamily.GenericSansSerif.Name, label.Font.FontFamily.Name);
        }

        [Fact]
        public void Panel_background_is_its_colour_times_the_shade_factor_held_within_0_to_255()
        {
            var panel = new Panel { BackColor = Color.FromArgb(100, 150, 200), Size = new Size(40, 40) };
            using var form = Ui.Show(panel);
            // The default shade factor leaves the colour unchanged.
            Assert.Equal(Color.FromArgb(100, 150, 200).ToArgb(), Ui.Capture(panel).GetPixel(20, 20).ToArgb());

            // The factor multiplies each RGB channel, so 0.5 turns (100, 150, 200) into (50, 75,
            // 100). A factor of 2 gives (200, 300, 400), which is held at (200, 255, 255).
            panel.BackgroundShadeFactor = 0.5;
            Assert.Equal(Color.FromArgb(50, 75, 100).ToArgb(), Ui.Capture(panel).GetPixel(20, 20).ToArgb());

            panel.BackgroundShadeFactor = 2;
            Assert.Equal(Color.FromArgb(200, 255, 255).ToArgb(), Ui.Capture(panel).GetPixel(20, 20).ToArgb());
        }

        [Fact]
        public void Disabled_button_paints_its_disabled_colours()
        {
            var button = new Button
            {
                Text = "MMMM", Size = new Size(100, 30), Font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold),
                DisabledBackColor = Color.FromArgb(200, 0, 0), DisabledForeColor = Color.FromArgb(0, 0, 255), DisabledBorderColor = Color.FromArgb(0, 255, 0)
            };
            using var form = Ui.Show(button);
            // While the button is enabled, the disabled background colour may not appear anywhere.
            Assert.False(Ui.Has(Ui.Capture(button), button.DisabledBackColor));

            button.Enabled = false;
            var shown = Ui.Capture(button);
            // At mid-height, x 0 must be the border and x 3 must already be background inside it.
            // The disabled text colour only has to appear somewhere.
            Assert.Equal(button.DisabledBorderColor.ToArgb(), shown.GetPixel(0, 15).ToArgb());
            Assert.Equal(button.DisabledBackColor.ToArgb(), shown.GetPixel(3, 15).ToArgb());
            Assert.True(Ui.Has(shown, button.DisabledForeColor));
        }

        [Fact]
        public void Button_gives_up_the_focus_after_a_click_when_DefocusOnClick()
        {
            var button = new Button { DefocusOnClick = true };
            // The second button gives the focus somewhere else to go.
            var other = new Button { Top = 40 };
            using var form = Ui.Show(button, other);
            button.Focus();
            Assert.True(button.Focused);

            // The pump lets queued messages run before the focus is checked.
            button.PerformClick();
            Ui.Pump();
            Assert.False(button.Focused);
        }

        [Theory]
        [InlineData(HorizontalAlignment.Left, 0)]
        [InlineData(HorizontalAlignment.Center, 50)]
        [InlineData(HorizontalAlignment.Right, 100)]
        public void Label_tooltip_starts_below_it_where_its_alignment_says(HorizontalAlignment alignment, int x)
        {
            var toolTip = new UIElements.ToolTip();
            var label = new Label { AutoSize = false, Size = new Size(100, 20), ToolTip = toolTip, ToolTipText = "Text", ToolTipHorizontalAlignment = alignment };
            using var form = Ui.Show(label);

            Ui.Raise(label, "OnMouseHover", System.EventArgs.Empty);
            // The expected x is 0, 50 or 100 across the 100-wide label, and y 20 is its bottom
            // edge. The point is converted to screen coordinates because Popup.Location is on
            // screen.
            Assert.Equal(label.PointToScreen(new Point(x, 20)), toolTip.Popup.Location);
            Assert.True(toolTip.Popup.Visible);

            Ui.Raise(label, "OnMouseLeave", System.EventArgs.Empty);
            Assert.False(toolTip.Popup.Visible);
            toolTip.Dispose();
        }
    }
}
