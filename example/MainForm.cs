using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using fenrevan.Winforms.Base.Enums;
using fenrevan.Winforms.Base.Forms.BaseForm;
using fenrevan.Winforms.Base.UIElements;
using fenrevan.Winforms.Base.UserControls;
using Elements = fenrevan.Winforms.Base.ToolStripElements;
using FileSystemObjectType = fenrevan.Winforms.Base.UserControls.FileObjectTextBox.FileSystemObjectType;
using EllipsisPositions = fenrevan.Winforms.Base.UserControls.FileObjectTextBox.EllipsisPositions;

namespace fenrevan.Winforms.Base.Example
{
    /// <summary>
    /// One window with the library's parts; the status strip tells the last event.
    /// </summary>
    internal class MainForm : BaseForm
    {
        // ThemeApplier finds the tooltip and the context menu in this designer container.
        private readonly IContainer components = new Container();
        private readonly Elements.Label status = new() { Text = "Ready" };

        public MainForm()
        {
            Text = "fenrevan.Winforms.Base example";
            StartPosition = FormStartPosition.Manual;
            Location = Point.Empty;
            ClientSize = new Size(900, 440);

            var toolTip = new UIElements.ToolTip();
            components.Add(toolTip);

            var darkTheme = new Elements.MenuItem { Text = "Dark theme", ToolTipTitle = "Theme", ToolTipText = "Switches between the dark and the light theme" };
            darkTheme.Click += (_, _) =>
            {
                DarkTheme = !DarkTheme;
                darkTheme.Checked = DarkTheme;
                ApplyTheme();
            };
            var view = new Elements.MenuItem { Text = "View", ToolTipTitle = "View", ToolTipText = "The look of the window" };
            view.DropDownItems.Add(darkTheme);
            var menu = new UIElements.MenuStrip { ToolTip = toolTip, ShowItemToolTips = true };
            menu.Items.Add(view);

            var path = new FileObjectTextBox { Location = new Point(12, 64), Width = 580, Image = Icon16(SystemIcons.Application), Path = @"C:\Users\Someone\Documents\Projects\Example\Assets\Images\Backgrounds\Evening\sunset_over_the_hills.png" };
            path.PathChanged += e => Report("Path changed: " + e.OldPath + " -> " + e.NewPath);

            var contextMenu = new UIElements.ContextMenuStrip { ToolTip = toolTip, ToolTipAlignment = UIElements.ContextMenuStrip.ContextMenuStripAlignment.Right };
            components.Add(contextMenu);
            contextMenu.Items.Add(new Elements.MenuItem { Text = "Browse for a file", Tag = FileSystemObjectType.File, ToolTipText = "The browse button opens a file dialog" });
            contextMenu.Items.Add(new Elements.MenuItem { Text = "Browse for a folder", Tag = FileSystemObjectType.Folder, ToolTipText = "The browse button opens a folder dialog" });
            contextMenu.Items.Add(new Elements.Separator());
            foreach (EllipsisPositions position in new[] { EllipsisPositions.Start, EllipsisPositions.Middle, EllipsisPositions.End, EllipsisPositions.None })
                contextMenu.Items.Add(new Elements.MenuItem { Text = "Cut the path: " + position, Tag = position });
            contextMenu.ItemClicked += (_, e) =>
            {
                if (e.ClickedItem.Tag is EllipsisPositions position) path.EllipsisPosition = position;
                else if (e.ClickedItem.Tag is FileSystemObjectType mode) path.FileSystemObjectMode = mode;
            };
            ContextMenuStrip = contextMenu;

            var combo = new Elements.ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.AddItems(new object[] { "Small", "Medium", "Large" });
            combo.SelectedIndexChanged += (_, _) => Report("Size: " + combo.SelectedItem);
            var track = new Elements.TrackBar { Minimum = 0, Maximum = 100, Width = 100 };
            track.ValueChanged += (_, value) => Report("Track bar value: " + value);
            var tools = new UIElements.ToolStrip { ToolTip = toolTip };
            tools.Items.AddRange(new ToolStripItem[]
            {
                new Elements.Button { Text = "Save", AutoToolTip = false, Image = Icon16(SystemIcons.Information), ToolTipTitle = "Save", ToolTipText = "Saves nothing: a strip button with a tooltip" },
                new Elements.Separator(),
                new Elements.Label { Text = "Size:", ToolTipTitle = "Label", ToolTipText = "A strip label with a tooltip" },
                combo,
                new Elements.NumericUpDown { Width = 60 },
                track
            });

            var statusStrip = new UIElements.StatusStrip { ToolTip = toolTip };
            statusStrip.Items.Add(status);

            var list = new UIElements.ListView { View = View.Details, Location = new Point(10, 110), Size = new Size(264, 180) };
            list.Columns.Add("Name", 120);
            list.Columns.Add("Value", 120);
            list.Items.Add(new ListViewItem(new[] { "Alpha", "1" }));
            list.Items.Add(new ListViewItem(new[] { "Beta", "2" }));
            var group = new UIElements.GroupBox { Text = "Controls", Location = new Point(604, 60), Size = new Size(284, 300) };
            group.Controls.Add(new UIElements.ComboBox { Location = new Point(10, 22), Width = 264, DataSource = new[] { "One", "Two", "Three" } });
            group.Controls.Add(new UIElements.NumericUpDown { Location = new Point(10, 52), Width = 264 });
            group.Controls.Add(new TextBoxEllipsis { Location = new Point(10, 80), Width = 264, Cue = "Type a path here", AutoEllipsis = EllipsisFormat.Path | EllipsisFormat.Middle });
            group.Controls.Add(list);

            var wizard = new Wizard
            {
                Location = new Point(12, 100), Publish = true, WizardTitle = "Example wizard",
                WizardSubTitle = "Three pages: Next > and < Previous step through them",
                HeaderImageLeft = SystemIcons.Information.ToBitmap(), HeaderImageRight = SystemIcons.Shield.ToBitmap()
            };
            for (var i = 1; i <= 3; i++)
            {
                var page = new WizardTabPage { Text = "Page " + i };
                page.Controls.Add(new UIElements.Label { Text = "This is page " + i + " of 3.", Location = new Point(20, 20), AutoSize = true });
                if (i == 2) page.Controls.Add(new UIElements.Label { Text = "This label keeps its colours in either theme: OverrideTheme.", Location = new Point(20, 50), AutoSize = true, OverrideTheme = true, ForeColor = Color.DarkRed });
                wizard.WizardPages.Add(page);
            }
            foreach (var button in new[] { wizard.HelpButton, wizard.CancelButton, wizard.PreviousButton, wizard.NextButton, wizard.FinishButton })
            {
                button.ToolTip = toolTip;
                button.ToolTipTitle = button.Text;
                button.ToolTipText = "A wizard button with a tooltip";
            }
            wizard.WizardPageChanged += e => Report("Page changed: " + e.NewPage.Text);
            wizard.FinishClicked += (_, _) => Report("Finish");
            wizard.CancelClicked += (_, _) => Report("Cancel");
            wizard.HelpClicked += (_, _) => Report("Help");

            Controls.AddRange(new Control[] { path, group, wizard, tools, menu, statusStrip });
            MainMenuStrip = menu;
        }

        /// <summary>
        /// Under Mono a bitmap made in memory has a resolution of 0, which the tooltip's image
        /// resizing refuses, so the example gives its images one.
        /// </summary>
        private static Bitmap Icon16(Icon icon)
        {
            var image = new Bitmap(icon.ToBitmap(), 16, 16);
            image.SetResolution(96, 96);
            return image;
        }

        private void Report(string text)
        {
            status.Text = text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
