/*
 * Shows a file or folder path in an ellipsis text box next to a browse button, and lets the
 * button's dialog replace that path. On load, the ellipsis style is rebuilt from EllipsisPosition.
 * On load and on each resize, the button and the control are set to the text box height. A click
 * opens either OpenFileDialog or the library's FolderBrowserDialog, chosen by
 * FileSystemObjectMode, and writes the chosen path back through the Path setter so the text box
 * shows it. Handlers of PathChanged then receive both the old and the new path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using fenrevan.Winforms.Base.Dialogs;
using fenrevan.Winforms.Base.Enums;
using fenrevan.Winforms.Base.Events;
using fenrevan.Winforms.Base.Properties;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using FolderBrowserDialog = fenrevan.Winforms.Base.Dialogs.FolderBrowserDialog;

namespace fenrevan.Winforms.Base.UserControls
{
    /// <summary>
    /// A custom UserControl that combines a text box displaying a file or folder path
    /// with a browse button, which opens a file or folder browser dialog box, with the
    /// path updated on completion.
    /// </summary>
    public partial class FileObjectTextBox : BaseUserControl
    {
        #region Private Methods

        private void FolderBrowserTextBox_Load(object sender, EventArgs e)
        {
            SetupControl();
        }

        private void SetupControl()
        {
            ChangeEllipsisPosition();
            ResizeControl();
        }

        private void ChangeEllipsisPosition()
        {
            // Resetting to the Path flag first clears any earlier position flag, so each case ORs
            // in exactly one position; switching from Start to End leaves only Path plus End.
            FilepathTB.AutoEllipsis = EllipsisFormat.Path;

            switch (_ellipsisPosition)
            {
                case EllipsisPositions.End:
                    FilepathTB.AutoEllipsis |= EllipsisFormat.End;
                    return;

                case EllipsisPositions.Start:
                    FilepathTB.AutoEllipsis |= EllipsisFormat.Start;
                    return;

                case EllipsisPositions.Middle:
                    FilepathTB.AutoEllipsis |= EllipsisFormat.Middle;
                    return;

                case EllipsisPositions.None:
                    FilepathTB.AutoEllipsis |= EllipsisFormat.None;
                    return;
            }
        }

        private void ResizeControl()
        {
            // The text box height follows its font and ScaleFont, and both the button and the
            // control take that height; the font setters and the Resize handler all come here for
            // that reason.
            BrowseButton.Height = FilepathTB.Height;
            Height = FilepathTB.Height;
            Refresh();
        }

        private void FolderBrowserTextBox_Resize(object sender, EventArgs e)
        {
            ResizeControl();
        }

        #endregion Private Methods

        #region Constructors

        /// <summary>
        /// Creates a FileObjectTextBox.  Initializes a new instance.
        /// </summary>
        public FileObjectTextBox() : base()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            // Captured before any dialog opens, so PathChanged can report the value the user
            // started from.
            var oldPath = Path;

            switch (FileSystemObjectMode)
            {
                case FileSystemObjectType.File:
                    var ofd = new OpenFileDialog();

                    if (BrowserPrompt != null)
                    {
                        ofd.Title = BrowserPrompt;
                    }
                    else
                    {
                        ofd.Title = "Please choose a file";
                    }

                    ofd.Multiselect = MultiSelect;

                    // The current file is preselected only if it exists on disk; otherwise the
                    // dialog starts in the user profile folder.
                    if (File.Exists(Path))
                    {
                        ofd.FileName = Path;
                    }
                    else
                    {
                        ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                    }

                    // On cancel, Path is left as it was and PathChanged is not raised.
                    if (ofd.ShowDialog() != DialogResult.OK)
                    {
                        ofd.Dispose();
                        return;
                    }

                    // Path is replaced only by a file that exists; with MultiSelect on, FileName
                    // gives the first selected file.
                    if (File.Exists(ofd.FileName))
                    {
                        Path = ofd.FileName;
                    }
                    ofd.Dispose();

                    // This fires after any OK result, even if Path kept its old value, so NewPath
                    // can equal OldPath.
                    if (PathChanged != null)
                    {
                        PathChanged(new FileSystemObjectChangedEventArgs
                        {
                            OldPath = oldPath,
                            NewPath = Path
                        });
                    }

                    break;

                case FileSystemObjectType.Folder:
                    var fbd = new FolderBrowserDialog();


                    if (BrowserPrompt != null)
                    {
                        fbd.Description = BrowserPrompt;
                    }
                    else
                    {
                        fbd.Description = "Please choose a directory";
                    }

                    fbd.Multiselect = MultiSelect;

                    // Mirrors the file case: the dialog starts at the current folder if it exists,
                    // otherwise at the user profile folder.
                    if (Directory.Exists(Path))
                    {
                        fbd.InputPath = Path;
                    }
                    else
                    {
                        fbd.InputPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                    }

                    // The dialog is owned by the containing form's window; any result other than
                    // true returns without touching Path or raising PathChanged.
                    if (fbd.ShowDialog(FindForm().Handle, false) != true)
                    {
                        return;
                    }

                    // Only an existing directory replaces Path; the event below carries whatever
                    // Path holds afterwards.
                    if (Directory.Exists(fbd.SelectedPath))
                    {
                        Path = fbd.SelectedPath;
                    }

                    if (PathChanged != null)
                    {
                        PathChanged(new FileSystemObjectChangedEventArgs
                        {
                            OldPath = oldPath,
                            NewPath = Path
                        });
                    }

                    break;
            }
        }

        #endregion Methods
    }
}
