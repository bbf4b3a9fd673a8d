using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using fenrevan.Winforms.Base.Designers;
using fenrevan.Winforms.Base.Dialogs;
using fenrevan.Winforms.Base.Enums;
using fenrevan.Winforms.Base.Events;
using fenrevan.Winforms.Base.Interfaces;
using fenrevan.Winforms.Base.Properties;
using fenrevan.Winforms.Base.UIElements;
using fenrevan.Winforms.Base.UITypeEditors;

namespace fenrevan.Winforms.Base.UserControls
{
    partial class FileObjectTextBox
    {
        private System.ComponentModel.IContainer components = null;
        private fenrevan.Winforms.Base.UIElements.TextBoxEllipsis FilepathTB;
        public fenrevan.Winforms.Base.UIElements.Button BrowseButton;
        private System.Windows.Forms.Panel ContainerPN;

        private string path = "C:\\Start\\AnExamplePath\\To\\Your\\Stuff\\Middle\\Ellipse\\Test\\Here\\Yeah\\Path\\End.txt";
        private Image _image = Resources.folder_horizontal;
        private ImageLayout _imageLayout = ImageLayout.Center;
        private bool _readonly = true;
        private EllipsisPositions _ellipsisPosition = EllipsisPositions.End;

        public event FileSystemObjectPathChanged PathChanged;

        [DisplayName("Dialog Box User Prompt")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string BrowserPrompt { get; set; }

        [DisplayName("File Object Mode")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public FileSystemObjectType FileSystemObjectMode { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Font TextFont
        {
            get { return FilepathTB.Font; }
            set
            {
                FilepathTB.Font = value;
                ResizeControl();
            }
        }

        /// <summary>
        /// Font standard browsable category deativated as a new underlying way is used
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        [Editor(typeof(UpDownPositiveValuesEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int ScaleFont
        {
            get { return FilepathTB.ScaleFont; }
            set
            {
                FilepathTB.ScaleFont = value;
                ResizeControl();
            }
        }

        /// <summary>
        /// The font STYLE that you desire. This option uses the FlagsEditor
        /// </summary>
        [Editor(typeof(FlagsEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public FontStyle FontStyle
        {
            get { return FilepathTB.FontStyle; }
            set
            {
                FilepathTB.FontStyle = value;
                ResizeControl();
            }
        }

        [DisplayName("Path")]
        [Description("The File or Directory Path")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Path
        {
            get { return path; }
            set
            {
                path = value;
                FilepathTB.Text = path;
            }
        }

        [DisplayName("Browse Button Image")]
        [Description("The Browse Button image.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                BrowseButton.BackgroundImage = _image;
            }
        }

        [DisplayName("Browse Button Image Layout")]
        [Description("The Browse Button image layout.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ImageLayout ImageLayout
        {
            get { return _imageLayout; }
            set
            {
                _imageLayout = value;
                BrowseButton.BackgroundImageLayout = _imageLayout;
            }
        }

        [DisplayName("Read Only")]
        [Description(
            "Whether the textbox is read only, leaving the browser as the only method of changing Path")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool ReadOnly
        {
            get { return _readonly; }
            set
            {
                _readonly = value;
                FilepathTB.ReadOnly = _readonly;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public EllipsisPositions EllipsisPosition
        {
            get { return _ellipsisPosition; }
            set
            {
                _ellipsisPosition = value;
                ChangeEllipsisPosition();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool MultiSelect { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.FilepathTB = new fenrevan.Winforms.Base.UIElements.TextBoxEllipsis();
            this.BrowseButton = new fenrevan.Winforms.Base.UIElements.Button();
            this.ContainerPN = new System.Windows.Forms.Panel();
            this.ContainerPN.SuspendLayout();
            this.SuspendLayout();
            // 
            // FilepathTB
            // 
            this.FilepathTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FilepathTB.AutoEllipsis = fenrevan.Winforms.Base.Enums.EllipsisFormat.Middle;
            this.FilepathTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FilepathTB.Cue = null;
            this.FilepathTB.FontStyle = System.Drawing.FontStyle.Regular;
            this.FilepathTB.Location = new System.Drawing.Point(0, 0);
            this.FilepathTB.MinimumSize = new System.Drawing.Size(32, 2);
            this.FilepathTB.Name = "FilepathTB";
            this.FilepathTB.ReadOnly = true;
            this.FilepathTB.ScaleFont = 100;
            this.FilepathTB.Size = new System.Drawing.Size(132, 20);
            this.FilepathTB.TabIndex = 0;
            this.FilepathTB.Text = "C:\\Start...Yeah\\Path\\End";
            // 
            // BrowseButton
            // 
            this.BrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseButton.BackColor = System.Drawing.SystemColors.Control;
            this.BrowseButton.BackgroundImage = fenrevan.Winforms.Base.Properties.Resources.folder_horizontal;
            this.BrowseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BrowseButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.BrowseButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BrowseButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BrowseButton.Location = new System.Drawing.Point(134, 0);
            this.BrowseButton.MinimumSize = new System.Drawing.Size(16, 0);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(32, 20);
            this.BrowseButton.TabIndex = 1;
            this.BrowseButton.UseVisualStyleBackColor = false;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // ContainerPN
            // 
            this.ContainerPN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ContainerPN.BackColor = System.Drawing.SystemColors.Control;
            this.ContainerPN.Controls.Add(this.FilepathTB);
            this.ContainerPN.Controls.Add(this.BrowseButton);
            this.ContainerPN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContainerPN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ContainerPN.Location = new System.Drawing.Point(0, 0);
            this.ContainerPN.Margin = new System.Windows.Forms.Padding(0);
            this.ContainerPN.Name = "ContainerPN";
            this.ContainerPN.Size = new System.Drawing.Size(168, 24);
            this.ContainerPN.TabIndex = 2;
            // 
            // FolderBrowserTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ContainerPN);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FolderBrowserTextBox";
            this.Size = new System.Drawing.Size(168, 24);
            this.Load += new System.EventHandler(this.FolderBrowserTextBox_Load);
            this.Resize += new System.EventHandler(this.FolderBrowserTextBox_Resize);
            this.ContainerPN.ResumeLayout(false);
            this.ContainerPN.PerformLayout();
            this.ResumeLayout(false);
        }

        public enum EllipsisPositions
        {
            None,
            Start,
            Middle,
            End
        }

        public enum FileSystemObjectType
        {
            File,
            Folder
        }
    }
}
