/*
 * Checks how paths are shown and edited. TextBoxEllipsis is tested on its own: Shorten's cut for
 * each EllipsisFormat, the cut redone on resize, and the cue colour. FileObjectTextBox is tested
 * for three things. Its inner path box must keep the whole path in Text while showing a cut one.
 * Font options must reach that box. The browse button is driven through its real dialog by a
 * timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using fenrevan.Winforms.Base.Enums;
using fenrevan.Winforms.Base.Events;
using fenrevan.Winforms.Base.Forms.BaseForm;
using fenrevan.Winforms.Base.UIElements;
using fenrevan.Winforms.Base.UserControls;
using Xunit;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;
using FileSystemObjectType = fenrevan.Winforms.Base.UserControls.FileObjectTextBox.FileSystemObjectType;

namespace fenrevan.Winforms.Base.Tests
{
    public class FileObjectTextBoxTests
    {
        /// <summary>
        /// Far wider than 200 pixels, so it must be cut. The patterns rely on its C:\ head and
        /// \End.txt tail.
        /// </summary>
        private const string Whole = @"C:\Start\AnExamplePath\To\Your\Stuff\Middle\Ellipse\Test\Here\Yeah\Path\End.txt";
        /// <summary>
        /// The starting Path, used to tell a kept Path from a chosen one.
        /// </summary>
        private const string Nowhere = "/nowhere/at/all";

        /// <summary>
        /// The single TextBoxEllipsis inside the first child control. Single throws if there is
        /// none or more than one.
        /// </summary>
        private static TextBoxEllipsis PathBox(FileObjectTextBox box) => box.Controls[0].Controls.OfType<TextBoxEllipsis>().Single();

        [Fact]
        public void Long_path_shows_cut_where_EllipsisPosition_says_and_Text_keeps_it_whole()
        {
            var box = new FileObjectTextBox { Width = 200, Path = Whole, EllipsisPosition = FileObjectTextBox.EllipsisPositions.Start };
            using var form = Ui.Show(box);
            var text = PathBox(box);

            // Text stays the whole path while Shown holds the cut form.
            Assert.Equal(Whole, text.Text);
            Assert.Matches(@"^\.\.\..+\\End\.txt$", text.Shown);

            box.EllipsisPosition = FileObjectTextBox.EllipsisPositions.Middle;
            Assert.Matches(@"^C:\\.+\.\.\..+\\End\.txt$", text.Shown);

            box.EllipsisPosition = FileObjectTextBox.EllipsisPositions.None;
            Assert.Equal(Whole, text.Shown);

            box.EllipsisPosition = FileObjectTextBox.EllipsisPositions.End;
            // A short path fits in 200 pixels, so even with End set it is shown whole.
            box.Path = @"C:\a.txt";
            Assert.Equal(@"C:\a.txt", text.Shown);
        }

        [Theory]
        [InlineData(EllipsisFormat.End, @"^C:\\.+\.\.\.$")]
        [InlineData(EllipsisFormat.Start, @"^\.\.\..+$")]
        [InlineData(EllipsisFormat.Middle, @"^C:\\.+\.\.\..+$")]
        [InlineData(EllipsisFormat.Path | EllipsisFormat.End, @"^C:\\.+\.\.\.\\End\.txt$")]
        [InlineData(EllipsisFormat.Path | EllipsisFormat.Start, @"^\.\.\..+\\End\.txt$")]
        [InlineData(EllipsisFormat.Path | EllipsisFormat.Middle, @"^C:\\.+\.\.\..+\\End\.txt$")]
        public void Text_too_wide_is_cut_at_its_position_to_fit(EllipsisFormat format, string pattern)
        {
            var box = new TextBoxEllipsis { Width = 200, AutoEllipsis = format };

            var shown = box.Shorten(Whole);

            Assert.Matches(new Regex(pattern), shown);
            // Splitting at the first "..." checks that what remains is a prefix and a suffix of
            // Whole, so characters were removed from one place only.
            var cut = shown.IndexOf("...", StringComparison.Ordinal);
            Assert.StartsWith(shown.Substring(0, cut), Whole);
            Assert.EndsWith(shown.Substring(cut + 3), Whole);
            // The cut text must fit the client width in the box's font.
            Assert.True(TextRenderer.MeasureText(shown, box.Font).Width <= box.ClientSize.Width);
        }

        [Fact]
        public void Text_that_fits_or_has_no_position_stays_whole()
        {
            var box = new TextBoxEllipsis { Width = 200, AutoEllipsis = EllipsisFormat.Middle };
            Assert.Equal(@"C:\a.txt", box.Shorten(@"C:\a.txt"));

            // Path with no Start, Middle or End gives no position, so nothing is cut.
            box.AutoEllipsis = EllipsisFormat.Path;
            Assert.Equal(Whole, box.Shorten(Whole));
        }

        [Fact]
        public void Cut_follows_the_width()
        {
            var box = new TextBoxEllipsis { Width = 200, AutoEllipsis = EllipsisFormat.End, Text = Whole };
            using var form = Ui.Show(box);
            var narrow = box.Shown;

            // Widening the box redoes the cut at once and keeps more text, while Text stays whole.
            box.Width = 400;
            Assert.True(box.Shown.Length > narrow.Length);
            Assert.Equal(Whole, box.Text);
        }

        [Fact]
        public void Cue_shows_in_GrayText_while_empty_and_unfocused()
        {
            var box = new TextBoxEllipsis { Width = 200, Cue = "Type a path here" };
            // A second box to take focus; Top 40 keeps it clear of the first one.
            var other = new TextBox { Top = 40 };
            using var form = Ui.Show(box, other);
            other.Focus();
            // While the box is empty and unfocused, the cue is drawn in GrayText. Focusing the box
            // or giving it text removes the grey.
            Assert.True(Ui.Has(Ui.Capture(box), SystemColors.GrayText));

            box.Focus();
            Assert.False(Ui.Has(Ui.Capture(box), SystemColors.GrayText));

            other.Focus();
            box.Text = "A";
            Assert.False(Ui.Has(Ui.Capture(box), SystemColors.GrayText));
        }

        [Fact]
        public void ScaleFont_and_FontStyle_pass_to_the_path_and_resize_the_box()
        {
            var box = new FileObjectTextBox();
            using var form = Ui.Show(box);
            var size = box.TextFont.Size;
            var height = box.Height;

            // ScaleFont is a percentage: 200 doubles the font size.
            box.ScaleFont = 200;
            box.FontStyle = FontStyle.Italic;

            Assert.Equal(size * 2, box.TextFont.Size);
            Assert.True(box.TextFont.Italic);
            Assert.True(box.Height > height);
            // The outer control's height follows the inner path box.
            Assert.Equal(PathBox(box).Height, box.Height);
        }

        [Theory]
        [InlineData(FileSystemObjectType.File, true)]
        [InlineData(FileSystemObjectType.File, false)]
        [InlineData(FileSystemObjectType.Folder, true)]
        [InlineData(FileSystemObjectType.Folder, false)]
        public void Browse_button_sets_Path_to_what_its_dialog_chose(FileSystemObjectType mode, bool choose)
        {
            // An existing empty file for the File cases to pick.
            var file = Path.Combine(Path.GetTempPath(), "fenrevan-browse.txt");
            File.WriteAllText(file, "");
            var box = new FileObjectTextBox { FileSystemObjectMode = mode, Path = Nowhere };
            var changes = new List<FileSystemObjectChangedEventArgs>();
            // PathChanged passes the args directly, so List.Add serves as the handler.
            box.PathChanged += changes.Add;
            using var form = Ui.Show(new BaseForm(), box);
            string? title = null;
            // BrowseButton.PerformClick blocks while the modal dialog is open. A Windows Forms
            // Timer ticks on the same thread inside that loop, every 200 ms, until a form of type
            // DialogForm appears.
            using var timer = new Timer { Interval = 200 };
            timer.Tick += (_, _) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (dialog == null) return;
                // Stopped at once so that the dialog is answered only once.
                timer.Stop();
                title = dialog.Text;
                var controls = dialog.Controls.Cast<Control>().ToList();
                // For File, the path is typed into the editable combo box. It is picked by exact
                // type and DropDown style, which skips derived and list-only combos.
                if (choose && mode == FileSystemObjectType.File)
                    controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                // Cancel when not choosing, otherwise Open for files and OK for folders.
                var answer = !choose ? "Cancel" : mode == FileSystemObjectType.File ? "Open" : "OK";
                controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text == answer).PerformClick();
            };
            timer.Start();

            box.BrowseButton.PerformClick();

            // Null here means the dialog was never found.
            Assert.NotNull(title);
            if (!choose)
            {
                Assert.Equal(Nowhere, box.Path);
                Assert.Empty(changes);
                return;
            }
            // In Folder mode OK is clicked with nothing chosen, and the expected result is the
            // user profile folder.
            var chosen = mode == FileSystemObjectType.File ? file : Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            Assert.Equal(chosen, box.Path);
            Assert.Equal(Nowhere, changes.Single().OldPath);
            Assert.Equal(chosen, changes.Single().NewPath);
            if (mode == FileSystemObjectType.File) Assert.Equal("Please choose a file", title);
        }
    }
}
