/*
 * A user control that lays out a multi-step wizard: a header with title, subtitle and two optional
 * images, a tab control holding the pages, and a bottom bar of Help, Cancel, Previous, Next and
 * Finish buttons. Navigation always runs through the tab control's selected index. Previous, Next
 * and the SelectedWizardPageIndex setter change it, and the SelectedIndexChanged handler then
 * resets which buttons are enabled (when AutoButtons is on) and raises WizardPageChanged with the
 * new page. Finish, Cancel and Help only forward their clicks as events. Load fits the tab control
 * between header and button bar and applies Publish.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using fenrevan.Winforms.Base.Designers;
using fenrevan.Winforms.Base.Events;
using fenrevan.Winforms.Base.Forms.BaseForm;
using fenrevan.Winforms.Base.Properties;
using fenrevan.Winforms.Base.UIElements;
using Button = fenrevan.Winforms.Base.UIElements.Button;
using Control = System.Windows.Forms.Control;
using FlowDirection = System.Windows.Forms.FlowDirection;
using IServiceProvider = System.IServiceProvider;
using Label = fenrevan.Winforms.Base.UIElements.Label;
using Panel = fenrevan.Winforms.Base.UIElements.Panel;
using TabControl = System.Windows.Forms.TabControl;
using TabDrawMode = System.Windows.Forms.TabDrawMode;
using TabPage = System.Windows.Forms.TabPage;

namespace fenrevan.Winforms.Base.UserControls
{
    /// <summary>
    /// The designer attribute gives the control its WizardDesigner on the design surface;
    /// AddNewWizardPage needs that design-time host to create pages.
    /// </summary>
    [Designer(typeof(WizardDesigner))]
    public class Wizard : BaseUserControl
    {
        /// <summary>
        /// When false, Previous and Next clicks do nothing and the page-change handler leaves every
        /// button's Enabled state as it is, so the host must manage navigation; ShowNextPage and
        /// ShowPreviousPage do not check it.
        /// </summary>
        [Category("Custom")]
        [Description("Whether the Wizard navigations buttons will follow the standard course for first to last pages.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool AutoButtons { get; set; } = true;

        public Wizard()
        {
            InitializeComponent();
        }

        [Category("Custom")]
        [Description("Whether the Cancel Button is visible or not")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool CancelButtonVisible
        {
            get => CancelButton.Visible;
            set => CancelButton.Visible = value;
        }

        [Category("Custom")]
        [Description("The left hand Header Image")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image HeaderImageLeft
        {
            get => LeftImagePB.Image;
            set => LeftImagePB.Image = value;
        }

        [Category("Custom")]
        [Description("The left hand Header Image")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image HeaderImageRight
        {
            get => RightImagePB.Image;
            set => RightImagePB.Image = value;
        }

        [Category("Custom")]
        [Description("Whether the Help Button is visible or not")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool HelpButtonVisible
        {
            get => HelpButton.Visible;
            set => HelpButton.Visible = value;
        }

        /// <summary>
        /// Read only in Wizard_Load, so changing it after the control has loaded leaves the tabs
        /// and borders as they are.
        /// </summary>
        [Category("Custom")]
        [Description(
            "When set to true, tabs and borders will be hidden at run time. Set to false to debug runtime wizard operation.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Publish { get; set; }


        /// <summary>
        /// Writes go straight to the tab control, so a real change runs the page-change handler,
        /// updating buttons and raising WizardPageChanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int SelectedWizardPageIndex
        {
            get => WizardTabControl.SelectedIndex;
            set => WizardTabControl.SelectedIndex = value;
        }

        /// <summary>
        /// The setter collapses the picture box to width 0 or restores 80 and toggles the padding
        /// panel around it, while the getter reports the picture box's own Visible flag.
        /// </summary>
        [Category("Custom")]
        [Description("Whether left hand Header Image is visible")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool ShowHeaderImageLeft
        {
            get => LeftImagePB.Visible;
            set
            {
                LeftImagePB.Width = value ? 80 : 0;
                LeftPicturePaddingPN.Visible = value;
            }
        }

        /// <summary>
        /// Mirrors ShowHeaderImageLeft for the right-hand picture box and its padding panel.
        /// </summary>
        [Category("Custom")]
        [Description("Whether right hand Header Image is visible")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool ShowHeaderImageRight
        {
            get => RightImagePB.Visible;
            set
            {
                RightImagePB.Width = value ? 80 : 0;
                RightPicturePaddingPN.Visible = value;
            }
        }

        /// <summary>
        /// Content serialization makes the designer write out the tab control's pages and settings
        /// rather than a reference, while Browsable(false) keeps it out of the property grid.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public WizardTabControl WizardPageControlArea => WizardTabControl;

        public TabControl.TabPageCollection WizardPages => WizardTabControl.TabPages;


        [Category("Custom")]
        [Description("The Wizard SubTitle")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
            typeof(UITypeEditor))]
        public string WizardSubTitle
        {
            get => SubtitleLabel.Text;
            set => SubtitleLabel.Text = value;
        }

        [Category("Custom")]
        [Description("The Wizard Title")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string WizardTitle
        {
            get => TitleLabel.Text;
            set => TitleLabel.Text = value;
        }

        public event EventHandler? CancelClicked;

        public event EventHandler? FinishClicked;

        public event EventHandler? HelpClicked;

        /// <summary>
        /// Unlike the three EventHandler events, this delegate receives only the arguments, with no
        /// sender.
        /// </summary>
        public event WizardPageChanged? WizardPageChanged;

        public void AddNewWizardPage()
        {
            // Needs a site that supplies an IDesignerHost, so it works at design time;
            // CreateComponent adds the page to the designer's container and gives its site a
            // unique name.
            var newPage = (TabPage)((IDesignerHost)GetService(typeof(IDesignerHost))).CreateComponent(typeof(WizardTabPage));

            // The new tab is captioned with the name the designer host assigned to its site; under
            // Mono the page's Name does not read it from there.
            newPage.Text = newPage.Site.Name;
            WizardTabControl.TabPages.Add(newPage);
            // Selecting the new last page fires the page-change handler, so the buttons match the
            // end of the wizard.
            WizardTabControl.SelectedIndex = WizardPageControlArea.TabPages.Count - 1;

            // Reapplies the hosting form's theme so the freshly created page is styled like the
            // rest.
            RefreshBaseFormTheme();
        }

        public void RemoveSelectedWizardPage()
        {
            // Does nothing when no page is selected or there are none; after removal the later
            // pages shift down by one index.
            if (WizardTabControl.SelectedIndex == -1 || WizardTabControl.TabCount == 0) return;
            WizardTabControl.TabPages.RemoveAt(WizardTabControl.SelectedIndex);
        }

        /// <summary>
        /// Each On method is the single place its event is raised, so a subclass can override it to
        /// act before or instead of the handlers.
        /// </summary>
        protected virtual void OnCancelClicked(EventArgs e)
        {
            CancelClicked?.Invoke(this, e);
        }

        protected virtual void OnFinishClicked(EventArgs e)
        {
            FinishClicked?.Invoke(this, e);
        }

        protected virtual void OnHelpClicked(EventArgs e)
        {
            HelpClicked?.Invoke(this, e);
        }

        protected virtual void OnWizardPageChanged(WizardPageChangedEventArgs args)
        {
            WizardPageChanged?.Invoke(args);
        }

        private void CancelButton_Click(object? sender, EventArgs e)
        {
            OnCancelClicked(e);
        }

        private void FinishButton_Click(object? sender, EventArgs e)
        {
            OnFinishClicked(e);
        }

        private void HelpButton_Click(object? sender, EventArgs e)
        {
            OnHelpClicked(e);
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            var currentPage = WizardTabControl.SelectedIndex;

            // With three pages, a click on index 1 moves to 2; on index 2 the test 2 < 2 fails and
            // nothing happens.
            if (AutoButtons && currentPage < WizardTabControl.TabPages.Count - 1) WizardTabControl.SelectedIndex += 1;
        }

        private void PreviousButton_Click(object sender, EventArgs e)
        {
            var currentPage = WizardTabControl.SelectedIndex;

            // On index 0 nothing happens, so Previous never wraps round.
            if (AutoButtons && currentPage > 0) WizardTabControl.SelectedIndex -= 1;
        }

        private void RefreshBaseFormTheme()
        {
            var f = FindForm();
            // The form is cast to BaseForm to call ApplyTheme; a control not yet placed on a form
            // skips the call.
            if (f != null) ((BaseForm)f).ApplyTheme();
        }

        private void Wizard_Load(object? sender, EventArgs e)
        {
            // With the default sizes the header is 102 high and the button bar 46, so a 295-high
            // wizard gives the pages 295 − 102 − 46 = 147.
            WizardTabControl.Location = new Point(0, TopPN.Height);
            WizardTabControl.Size = new Size(Width, Height - TopPN.Height - BottomPN.Height);

            // At run time tabs and borders are hidden when Publish is true, and kept when it is
            // false to debug the wizard. In the designer they stay visible so pages can still be
            // picked.
            if (!DesignMode) WizardTabControl.HideTabs = WizardTabControl.HideBorders = Publish;

            // Always starts on the first page. If several pages are already at index 0 the handler
            // does not run, but the designer's initial states (Previous and Finish disabled, Next
            // enabled) already fit the first page.
            if (WizardTabControl.TabPages.Count > 0) WizardTabControl.SelectedIndex = 0;

            // A lone page is selected already, so the handler does not run; it is the last page.
            if (AutoButtons && WizardTabControl.TabPages.Count == 1)
            {
                FinishButton.Enabled = true;
                NextButton.Enabled = false;
            }
        }

        private void wizardPageControl_SelectedIndexChanged(object? sender, EventArgs e)
        {
            var index = WizardTabControl.SelectedIndex;

            // An index of -1 means no page is selected, for instance after the last page is
            // removed, so there is nothing to report.
            if (index == -1) return;

            // With three pages: index 0 gives Previous off, Next on, Finish off; index 1 gives
            // Previous and Next on, Finish off; index 2 gives Previous and Finish on, Next off.
            if (AutoButtons)
            {
                //Only change navigation when in standard operating mode
                if (index == 0)
                {
                    // A wizard of one page is on its first and its last page at once.
                    PreviousButton.Enabled = false;
                    FinishButton.Enabled = WizardTabControl.TabPages.Count == 1;
                    NextButton.Enabled = WizardTabControl.TabPages.Count > 1;
                }
                else if (index == WizardTabControl.TabPages.Count - 1)
                {
                    PreviousButton.Enabled = true;
                    FinishButton.Enabled = true;
                    NextButton.Enabled = false;
                }
                else
                {
                    PreviousButton.Enabled = true;
                    FinishButton.Enabled = false;
                    NextButton.Enabled = true;
                }
            }

            // The index was checked above, so the lookup is in range; the page is cast to
            // WizardTabPage for the event arguments.
            var pageChangeArgs = new WizardPageChangedEventArgs
            {
                NewPage = (WizardTabPage?)WizardTabControl.TabPages[WizardTabControl.SelectedIndex]
            };

            OnWizardPageChanged(pageChangeArgs);
        }

        /// <summary>
        /// Unlike the Next button this wraps: from the last page it returns to index 0, and it does
        /// not check AutoButtons.
        /// </summary>
        internal void ShowNextPage()
        {
            if (WizardTabControl.SelectedIndex < WizardTabControl.TabPages.Count - 1)
                WizardTabControl.SelectedIndex += 1;
            else
                WizardTabControl.SelectedIndex = 0;
        }

        /// <summary>
        /// Wraps the other way: from index 0 it jumps to the last page.
        /// </summary>
        internal void ShowPreviousPage()
        {
            if (WizardTabControl.SelectedIndex > 0)
                WizardTabControl.SelectedIndex -= 1;
            else
                WizardTabControl.SelectedIndex = WizardTabControl.TabPages.Count - 1;
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BottomPN = new fenrevan.Winforms.Base.UIElements.Panel();
            this.RhsBottomFlowPN = new System.Windows.Forms.FlowLayoutPanel();
            this.FinishButton = new fenrevan.Winforms.Base.UIElements.Button();
            this.NextButton = new fenrevan.Winforms.Base.UIElements.Button();
            this.PreviousButton = new fenrevan.Winforms.Base.UIElements.Button();
            this.CancelButton = new fenrevan.Winforms.Base.UIElements.Button();
            this.LhsBottomFlowPN = new System.Windows.Forms.FlowLayoutPanel();
            this.HelpButton = new fenrevan.Winforms.Base.UIElements.Button();
            this.TopPN = new fenrevan.Winforms.Base.UIElements.Panel();
            this.HeaderTextPN = new System.Windows.Forms.Panel();
            this.SubtitleLabel = new fenrevan.Winforms.Base.UIElements.Label();
            this.TitleLabel = new fenrevan.Winforms.Base.UIElements.Label();
            this.RightPicturePaddingPN = new System.Windows.Forms.Panel();
            this.RightImagePB = new System.Windows.Forms.PictureBox();
            this.LeftPicturePaddingPN = new System.Windows.Forms.Panel();
            this.LeftImagePB = new System.Windows.Forms.PictureBox();
            this.WizardTabControl = new fenrevan.Winforms.Base.UIElements.WizardTabControl();
            this.BottomPN.SuspendLayout();
            this.RhsBottomFlowPN.SuspendLayout();
            this.LhsBottomFlowPN.SuspendLayout();
            this.TopPN.SuspendLayout();
            this.HeaderTextPN.SuspendLayout();
            this.RightPicturePaddingPN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RightImagePB)).BeginInit();
            this.LeftPicturePaddingPN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LeftImagePB)).BeginInit();
            this.SuspendLayout();
            // 
            // BottomPN
            // 
            this.BottomPN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.BottomPN.BackgroundShadeFactor = 1D;
            this.BottomPN.Controls.Add(this.RhsBottomFlowPN);
            this.BottomPN.Controls.Add(this.LhsBottomFlowPN);
            this.BottomPN.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPN.Location = new System.Drawing.Point(0, 249);
            this.BottomPN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.BottomPN.Name = "BottomPN";
            this.BottomPN.Padding = new System.Windows.Forms.Padding(5);
            this.BottomPN.Size = new System.Drawing.Size(580, 46);
            this.BottomPN.TabIndex = 0;
            // 
            // RhsBottomFlowPN
            // 
            this.RhsBottomFlowPN.BackColor = System.Drawing.Color.Transparent;
            this.RhsBottomFlowPN.Controls.Add(this.FinishButton);
            this.RhsBottomFlowPN.Controls.Add(this.NextButton);
            this.RhsBottomFlowPN.Controls.Add(this.PreviousButton);
            this.RhsBottomFlowPN.Controls.Add(this.CancelButton);
            this.RhsBottomFlowPN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RhsBottomFlowPN.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.RhsBottomFlowPN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.RhsBottomFlowPN.Location = new System.Drawing.Point(112, 5);
            this.RhsBottomFlowPN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RhsBottomFlowPN.Name = "RhsBottomFlowPN";
            this.RhsBottomFlowPN.Size = new System.Drawing.Size(463, 36);
            this.RhsBottomFlowPN.TabIndex = 0;
            // 
            // FinishButton
            // 
            this.FinishButton.AutoSize = true;
            this.FinishButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FinishButton.BackColor = System.Drawing.SystemColors.Control;
            this.FinishButton.DefocusOnClick = true;
            this.FinishButton.DisabledBackColor = System.Drawing.Color.Gray;
            this.FinishButton.DisabledBorderColor = System.Drawing.Color.Black;
            this.FinishButton.DisabledForeColor = System.Drawing.Color.Black;
            this.FinishButton.Enabled = false;
            this.FinishButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.FinishButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.FinishButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FinishButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FinishButton.Image = global::fenrevan.Winforms.Base.Properties.Resources.tick;
            this.FinishButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.FinishButton.Location = new System.Drawing.Point(360, 3);
            this.FinishButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.FinishButton.MinimumSize = new System.Drawing.Size(99, 27);
            this.FinishButton.Name = "FinishButton";
            this.FinishButton.Size = new System.Drawing.Size(99, 27);
            this.FinishButton.TabIndex = 0;
            this.FinishButton.Text = "Finish";
            this.FinishButton.ToolTip = null;
            this.FinishButton.ToolTipImage = null;
            this.FinishButton.ToolTipText = null;
            this.FinishButton.ToolTipTitle = null;
            this.FinishButton.UseVisualStyleBackColor = false;
            this.FinishButton.Click += new System.EventHandler(this.FinishButton_Click);
            // 
            // NextButton
            // 
            this.NextButton.AutoSize = true;
            this.NextButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.NextButton.BackColor = System.Drawing.SystemColors.Control;
            this.NextButton.DefocusOnClick = true;
            this.NextButton.DisabledBackColor = System.Drawing.Color.Gray;
            this.NextButton.DisabledBorderColor = System.Drawing.Color.Black;
            this.NextButton.DisabledForeColor = System.Drawing.Color.Black;
            this.NextButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.NextButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.NextButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NextButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.NextButton.Location = new System.Drawing.Point(253, 3);
            this.NextButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.NextButton.MinimumSize = new System.Drawing.Size(99, 27);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(99, 27);
            this.NextButton.TabIndex = 1;
            this.NextButton.Text = "Next >";
            this.NextButton.ToolTip = null;
            this.NextButton.ToolTipImage = null;
            this.NextButton.ToolTipText = null;
            this.NextButton.ToolTipTitle = null;
            this.NextButton.UseVisualStyleBackColor = false;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // PreviousButton
            // 
            this.PreviousButton.AutoSize = true;
            this.PreviousButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
            this.PreviousButton.DefocusOnClick = true;
            this.PreviousButton.DisabledBackColor = System.Drawing.Color.Gray;
            this.PreviousButton.DisabledBorderColor = System.Drawing.Color.Black;
            this.PreviousButton.DisabledForeColor = System.Drawing.Color.Black;
            this.PreviousButton.Enabled = false;
            this.PreviousButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.PreviousButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.PreviousButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PreviousButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PreviousButton.Location = new System.Drawing.Point(146, 3);
            this.PreviousButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.PreviousButton.MinimumSize = new System.Drawing.Size(99, 27);
            this.PreviousButton.Name = "PreviousButton";
            this.PreviousButton.Size = new System.Drawing.Size(99, 27);
            this.PreviousButton.TabIndex = 2;
            this.PreviousButton.Text = "< Previous";
            this.PreviousButton.ToolTip = null;
            this.PreviousButton.ToolTipImage = null;
            this.PreviousButton.ToolTipText = null;
            this.PreviousButton.ToolTipTitle = null;
            this.PreviousButton.UseVisualStyleBackColor = false;
            this.PreviousButton.Click += new System.EventHandler(this.PreviousButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.AutoSize = true;
            this.CancelButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton.DefocusOnClick = true;
            this.CancelButton.DisabledBackColor = System.Drawing.Color.Gray;
            this.CancelButton.DisabledBorderColor = System.Drawing.Color.Black;
            this.CancelButton.DisabledForeColor = System.Drawing.Color.Black;
            this.CancelButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.CancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.CancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancelButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CancelButton.Image = global::fenrevan.Winforms.Base.Properties.Resources.cross;
            this.CancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CancelButton.Location = new System.Drawing.Point(39, 3);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CancelButton.MinimumSize = new System.Drawing.Size(99, 27);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(99, 27);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.ToolTip = null;
            this.CancelButton.ToolTipImage = null;
            this.CancelButton.ToolTipText = null;
            this.CancelButton.ToolTipTitle = null;
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // LhsBottomFlowPN
            // 
            this.LhsBottomFlowPN.AutoSize = true;
            this.LhsBottomFlowPN.BackColor = System.Drawing.Color.Transparent;
            this.LhsBottomFlowPN.Controls.Add(this.HelpButton);
            this.LhsBottomFlowPN.Dock = System.Windows.Forms.DockStyle.Left;
            this.LhsBottomFlowPN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.LhsBottomFlowPN.Location = new System.Drawing.Point(5, 5);
            this.LhsBottomFlowPN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.LhsBottomFlowPN.Name = "LhsBottomFlowPN";
            this.LhsBottomFlowPN.Size = new System.Drawing.Size(107, 36);
            this.LhsBottomFlowPN.TabIndex = 1;
            // 
            // HelpButton
            // 
            this.HelpButton.AutoSize = true;
            this.HelpButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.HelpButton.BackColor = System.Drawing.SystemColors.Control;
            this.HelpButton.DefocusOnClick = true;
            this.HelpButton.DisabledBackColor = System.Drawing.Color.Gray;
            this.HelpButton.DisabledBorderColor = System.Drawing.Color.Black;
            this.HelpButton.DisabledForeColor = System.Drawing.Color.Black;
            this.HelpButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.HelpButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.HelpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HelpButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HelpButton.Image = global::fenrevan.Winforms.Base.Properties.Resources.information_frame;
            this.HelpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.HelpButton.Location = new System.Drawing.Point(4, 3);
            this.HelpButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.HelpButton.MinimumSize = new System.Drawing.Size(99, 27);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(99, 27);
            this.HelpButton.TabIndex = 1;
            this.HelpButton.Text = "Help";
            this.HelpButton.ToolTip = null;
            this.HelpButton.ToolTipImage = null;
            this.HelpButton.ToolTipText = null;
            this.HelpButton.ToolTipTitle = null;
            this.HelpButton.UseVisualStyleBackColor = false;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // TopPN
            // 
            this.TopPN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.TopPN.BackgroundShadeFactor = 1D;
            this.TopPN.Controls.Add(this.HeaderTextPN);
            this.TopPN.Controls.Add(this.RightPicturePaddingPN);
            this.TopPN.Controls.Add(this.LeftPicturePaddingPN);
            this.TopPN.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPN.Location = new System.Drawing.Point(0, 0);
            this.TopPN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TopPN.Name = "TopPN";
            this.TopPN.Size = new System.Drawing.Size(580, 102);
            this.TopPN.TabIndex = 1;
            // 
            // HeaderTextPN
            // 
            this.HeaderTextPN.Controls.Add(this.SubtitleLabel);
            this.HeaderTextPN.Controls.Add(this.TitleLabel);
            this.HeaderTextPN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HeaderTextPN.Location = new System.Drawing.Point(93, 0);
            this.HeaderTextPN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.HeaderTextPN.Name = "HeaderTextPN";
            this.HeaderTextPN.Padding = new System.Windows.Forms.Padding(5);
            this.HeaderTextPN.Size = new System.Drawing.Size(394, 102);
            this.HeaderTextPN.TabIndex = 2;
            // 
            // SubtitleLabel
            // 
            this.SubtitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SubtitleLabel.AutoEllipsis = true;
            this.SubtitleLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SubtitleLabel.FontStyle = System.Drawing.FontStyle.Regular;
            this.SubtitleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SubtitleLabel.Location = new System.Drawing.Point(12, 38);
            this.SubtitleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SubtitleLabel.Name = "SubtitleLabel";
            this.SubtitleLabel.ScaleFont = 100;
            this.SubtitleLabel.Size = new System.Drawing.Size(375, 58);
            this.SubtitleLabel.TabIndex = 1;
            this.SubtitleLabel.Text = "Wizard Title sub text (Wizard description here)";
            this.SubtitleLabel.ToolTip = null;
            this.SubtitleLabel.ToolTipHorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.SubtitleLabel.ToolTipImage = null;
            this.SubtitleLabel.ToolTipText = null;
            this.SubtitleLabel.ToolTipTitle = null;
            // 
            // TitleLabel
            // 
            this.TitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TitleLabel.AutoEllipsis = true;
            this.TitleLabel.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleLabel.FontStyle = System.Drawing.FontStyle.Regular;
            this.TitleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TitleLabel.Location = new System.Drawing.Point(8, 11);
            this.TitleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.ScaleFont = 100;
            this.TitleLabel.Size = new System.Drawing.Size(378, 27);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = "Wizard Title";
            this.TitleLabel.ToolTip = null;
            this.TitleLabel.ToolTipHorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.TitleLabel.ToolTipImage = null;
            this.TitleLabel.ToolTipText = null;
            this.TitleLabel.ToolTipTitle = null;
            // 
            // RightPicturePaddingPN
            // 
            this.RightPicturePaddingPN.Controls.Add(this.RightImagePB);
            this.RightPicturePaddingPN.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightPicturePaddingPN.Location = new System.Drawing.Point(487, 0);
            this.RightPicturePaddingPN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RightPicturePaddingPN.Name = "RightPicturePaddingPN";
            this.RightPicturePaddingPN.Padding = new System.Windows.Forms.Padding(5, 5, 5, 7);
            this.RightPicturePaddingPN.Size = new System.Drawing.Size(93, 102);
            this.RightPicturePaddingPN.TabIndex = 4;
            // 
            // RightImagePB
            // 
            this.RightImagePB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightImagePB.Location = new System.Drawing.Point(5, 5);
            this.RightImagePB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RightImagePB.Name = "RightImagePB";
            this.RightImagePB.Size = new System.Drawing.Size(83, 90);
            this.RightImagePB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.RightImagePB.TabIndex = 1;
            this.RightImagePB.TabStop = false;
            // 
            // LeftPicturePaddingPN
            // 
            this.LeftPicturePaddingPN.Controls.Add(this.LeftImagePB);
            this.LeftPicturePaddingPN.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftPicturePaddingPN.Location = new System.Drawing.Point(0, 0);
            this.LeftPicturePaddingPN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.LeftPicturePaddingPN.Name = "LeftPicturePaddingPN";
            this.LeftPicturePaddingPN.Padding = new System.Windows.Forms.Padding(5, 5, 5, 7);
            this.LeftPicturePaddingPN.Size = new System.Drawing.Size(93, 102);
            this.LeftPicturePaddingPN.TabIndex = 3;
            // 
            // LeftImagePB
            // 
            this.LeftImagePB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.LeftImagePB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftImagePB.Location = new System.Drawing.Point(5, 5);
            this.LeftImagePB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.LeftImagePB.Name = "LeftImagePB";
            this.LeftImagePB.Padding = new System.Windows.Forms.Padding(5);
            this.LeftImagePB.Size = new System.Drawing.Size(83, 90);
            this.LeftImagePB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LeftImagePB.TabIndex = 0;
            this.LeftImagePB.TabStop = false;
            // 
            // WizardTabControl
            // 
            this.WizardTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WizardTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.WizardTabControl.Enabled = true;
            this.WizardTabControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.WizardTabControl.HideBorders = false;
            this.WizardTabControl.HideTabs = false;
            this.WizardTabControl.ItemSize = new System.Drawing.Size(58, 18);
            this.WizardTabControl.Location = new System.Drawing.Point(0, 102);
            this.WizardTabControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.WizardTabControl.Name = "WizardTabControl";
            this.WizardTabControl.SelectedTabColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(120)))), ((int)(((byte)(187)))));
            this.WizardTabControl.Size = new System.Drawing.Size(580, 147);
            this.WizardTabControl.TabIndex = 0;
            this.WizardTabControl.TabOutlineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.WizardTabControl.UnselectedTabBackColor = System.Drawing.SystemColors.ControlDark;
            this.WizardTabControl.Visible = true;
            this.WizardTabControl.SelectedIndexChanged += new System.EventHandler(this.wizardPageControl_SelectedIndexChanged);
            // 
            // Wizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.WizardTabControl);
            this.Controls.Add(this.TopPN);
            this.Controls.Add(this.BottomPN);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "Wizard";
            this.Size = new System.Drawing.Size(580, 295);
            this.Load += new System.EventHandler(this.Wizard_Load);
            this.BottomPN.ResumeLayout(false);
            this.BottomPN.PerformLayout();
            this.RhsBottomFlowPN.ResumeLayout(false);
            this.RhsBottomFlowPN.PerformLayout();
            this.LhsBottomFlowPN.ResumeLayout(false);
            this.LhsBottomFlowPN.PerformLayout();
            this.TopPN.ResumeLayout(false);
            this.HeaderTextPN.ResumeLayout(false);
            this.RightPicturePaddingPN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RightImagePB)).EndInit();
            this.LeftPicturePaddingPN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LeftImagePB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Disposed in Dispose only when it has been assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private fenrevan.Winforms.Base.UIElements.Panel BottomPN;
        private System.Windows.Forms.FlowLayoutPanel RhsBottomFlowPN;
        private System.Windows.Forms.FlowLayoutPanel LhsBottomFlowPN;
        private fenrevan.Winforms.Base.UIElements.Panel TopPN;
        private System.Windows.Forms.PictureBox LeftImagePB;
        private System.Windows.Forms.Panel HeaderTextPN;
        private fenrevan.Winforms.Base.UIElements.Label SubtitleLabel;
        private fenrevan.Winforms.Base.UIElements.Label TitleLabel;
        private System.Windows.Forms.PictureBox RightImagePB;
        private System.Windows.Forms.Panel RightPicturePaddingPN;
        private System.Windows.Forms.Panel LeftPicturePaddingPN;
        /// <summary>
        /// The buttons are public so outside code can change them, but with AutoButtons on the
        /// page-change handler overwrites Previous, Next and Finish Enabled states on the next page
        /// change.
        /// </summary>
        public fenrevan.Winforms.Base.UIElements.Button NextButton;
        public fenrevan.Winforms.Base.UIElements.Button FinishButton;
        public fenrevan.Winforms.Base.UIElements.Button PreviousButton;
        public fenrevan.Winforms.Base.UIElements.Button CancelButton;
        public fenrevan.Winforms.Base.UIElements.Button HelpButton;
        /// <summary>
        /// The same instance is exposed through WizardPageControlArea and WizardPages; every
        /// navigation method reads and writes its SelectedIndex.
        /// </summary>
        public fenrevan.Winforms.Base.UIElements.WizardTabControl WizardTabControl;
    }
}
