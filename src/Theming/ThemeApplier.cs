/*
 * Recolors a form or control tree to either a dark palette or system light colors. The constructor
 * walks the parent once and fills one shared list: first designer components read from a
 * `components` container (including context menu items), then every nested control. ApplyTheme
 * later walks that list, skips entries whose OverrideTheme property is true, and sends each entry
 * to the first type branch it matches, which sets colors, renderers, border and flat styles. The
 * list is built only in the constructor, so controls added afterwards are not themed until a new
 * ThemeApplier is made.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace fenrevan.Winforms.Base.Theming
{
    public class ThemeApplier
    {
        /// <summary>
        /// The root whose descendants are collected. Changing it after construction does not
        /// re-collect, so ApplyTheme still themes the old descendants but recolors the new root if
        /// it is a Form.
        /// </summary>
        public Control ParentControl { get; set; }
        /// <summary>
        /// Chooses the palette: true uses Themes.DefaultDark values, false uses system colors or
        /// Color.Empty. It can be flipped between ApplyTheme calls to switch themes on the same
        /// collected list.
        /// </summary>
        public bool DarkTheme { get; set; } = false;

        /// <summary>
        /// Holds Controls, Components and ToolStripItems together, hence object. It is never
        /// cleared or deduplicated, so an object added twice is styled twice with the same values.
        /// </summary>
        List<Object> controlsList = new List<object>();

        /// <summary>
        /// ParentControl itself is never added to the list; only the Form check in ApplyTheme
        /// touches it. A null parent throws once the collectors call GetType or read Controls.
        /// </summary>
        public ThemeApplier(Control ParentControl, bool DarkTheme)
        {
            //get all components and controls!!!
            this.ParentControl = ParentControl;
            this.DarkTheme = DarkTheme;
            // ToolTips and other non-control components are not in the Controls tree, so this pass
            // is how they reach the list.
            GetAllComponents(ParentControl);
            // Adds every descendant control depth-first, plus any ContextMenuStrip attached to
            // one.
            GetAllControls(ParentControl);
        }

        /// <summary>
        /// Can be called repeatedly, and each call rewrites every listed entry from the current
        /// DarkTheme value. Branch order matters because only the first matching type is styled:
        /// MenuStrip and ContextMenuStrip derive from ToolStrip and are tested before the ToolStrip
        /// branch, so they never get its renderer.
        /// </summary>
        public void ApplyTheme()
        {
            // Only a Form root has its own colors set. A non-Form root such as a Panel keeps its
            // colors, and only its descendants change.
            if (ParentControl is Form)
            { //things that need formwide affects first
                if (DarkTheme)
                {
                    ParentControl.ForeColor = Themes.DefaultDark.MainText;
                    ParentControl.BackColor = Themes.DefaultDark.DarkBackground;
                }
                else
                {
                    ParentControl.ForeColor = SystemColors.ControlText;
                    ParentControl.BackColor = SystemColors.Control;
                }
            }
            //theme requirements come into play here!
            foreach (var c in controlsList)
            {
                //give any controls that specifically request it a pass
                System.Reflection.PropertyInfo info = c.GetType().GetProperty("OverrideTheme");
                // GetValue's result is cast to bool, so an OverrideTheme property of any other
                // type throws InvalidCastException here. A false value falls through to normal
                // theming.
                if (info != null)//IF this control has an 'OverrideTheme' property
                {
                    //..and that property is TRUE
                    if ((bool)info.GetValue(c) == true) continue;// process to the next item
                }

                // Only objects that pass the GroupBox test reach the inner UIElements.GroupBox
                // check, which adds title and border colors to the base ForeColor.
                if (c is GroupBox)
                {
                    if (DarkTheme)
                    {
                        ((GroupBox)c).ForeColor = Themes.DefaultDark.MainText; // standard groupbox, no custom properties
                        if (c is UIElements.GroupBox)
                        {
                            ((UIElements.GroupBox)c).TitleColor = Themes.DefaultDark.MainText;
                            ((UIElements.GroupBox)c).BorderColor = Themes.DefaultDark.ControlBorder;
                        }
                    }
                    else
                    {
                        ((GroupBox)c).ForeColor = SystemColors.GrayText; // standard groupbox, no custom properties
                        if (c is UIElements.GroupBox)
                        {
                            ((UIElements.GroupBox)c).TitleColor = SystemColors.ControlText;
                            ((UIElements.GroupBox)c).BorderColor = SystemColors.ActiveBorder;
                        }
                    }
                }
                else if (c is UIElements.Label)
                {
                    // Only UIElements.Label instances land here, and the cast requires them to be
                    // Labels. A plain Label matches no branch and keeps its colors.
                    if (DarkTheme)
                    {
                        ((Label)c).ForeColor = Themes.DefaultDark.MainText;
                    }
                    else
                    {
                        ((Label)c).ForeColor = SystemColors.ControlText;
                    }
                }
                else if (c is Panel)
                {
                    // Catches Panel and its subclasses, for example TabPage, FlowLayoutPanel and
                    // TableLayoutPanel, so tab pages get their background from here.
                    if (DarkTheme)
                    {
                        ((Panel)c).ForeColor = Themes.DefaultDark.MainText;
                        ((Panel)c).BackColor = Themes.DefaultDark.DarkBackground;
                    }
                    else
                    {
                        ((Panel)c).ForeColor = SystemColors.ControlText;
                        ((Panel)c).BackColor = SystemColors.Control;
                    }
                }
                else if (c is Button || c is UIElements.Button)
                {
                    // dynamic lets one block set FlatStyle and FlatAppearance on either button
                    // type. A member the runtime type lacks throws RuntimeBinderException at run
                    // time instead of failing to compile. Both themes switch to FlatStyle.Flat, so
                    // light mode does not restore the standard style.
                    if (DarkTheme)
                    {
                        ((dynamic)c).FlatStyle = FlatStyle.Flat;
                        ((dynamic)c).ForeColor = Themes.DefaultDark.BrightText;
                        ((dynamic)c).BackColor = Themes.DefaultDark.ButtonBackground;
                        ((dynamic)c).FlatAppearance.MouseOverBackColor = Themes.DefaultDark.Highlight;
                        ((dynamic)c).FlatAppearance.BorderColor = Themes.DefaultDark.ControlBorder;
                        if (c is UIElements.Button)
                        {
                            ((UIElements.Button)c).DisabledBackColor = Themes.DefaultDark.DarkerBackground;
                            ((UIElements.Button)c).DisabledForeColor = Themes.DefaultDark.MidGray;
                            ((UIElements.Button)c).DisabledBorderColor = Themes.DefaultDark.Border;
                        }
                    }
                    else
                    {//use defaults
                        ((dynamic)c).FlatStyle = FlatStyle.Flat;
                        ((dynamic)c).ForeColor = Color.Empty;
                        ((dynamic)c).BackColor = Color.Empty;
                        ((dynamic)c).FlatAppearance.MouseOverBackColor = Color.Empty;
                        ((dynamic)c).FlatAppearance.BorderColor = Color.Empty;
                        // Color.Empty on ForeColor and BackColor makes them ambient again, taking
                        // values from the parent or system defaults. This undoes dark colors left
                        // by an earlier call. The disabled colors have no such default, so the
                        // custom button gets explicit values.
                        if (c is UIElements.Button)
                        {
                            ((UIElements.Button)c).DisabledBackColor = Themes.DefaultDark.DimmedText;
                            ((UIElements.Button)c).DisabledForeColor = Themes.DefaultDark.MidGrayDark;
                            ((UIElements.Button)c).DisabledBorderColor = Themes.DefaultDark.Border;
                        }
                    }
                }
                else if (c is UIElements.ComboBox || c is System.Windows.Forms.ComboBox)
                {
                    // Dark mode sets FlatStyle.Flat, but light mode leaves FlatStyle as it is. A
                    // combo themed dark once therefore stays flat after switching back.
                    if (DarkTheme)
                    {
                        ((dynamic)c).FlatStyle = FlatStyle.Flat;
                        ((dynamic)c).ForeColor = Themes.DefaultDark.MainText;
                        ((dynamic)c).BackColor = Themes.DefaultDark.DarkerBackground;
                        // Border, drop-button, arrow, highlight and emphasis colors exist only on
                        // the UIElements subclass, so standard combos get fore and back colors
                        // alone.
                        if (c is UIElements.ComboBox)
                        {
                            ((UIElements.ComboBox)c).BorderColor = Themes.DefaultDark.ControlBorder;
                            ((UIElements.ComboBox)c).ButtonColor = Themes.DefaultDark.ControlButtonBackground;
                            ((UIElements.ComboBox)c).ArrowColor = Themes.DefaultDark.ButtonAdourner;
                            ((UIElements.ComboBox)c).HighlightedColor = Color.Goldenrod;
                            ((UIElements.ComboBox)c).HighlightedForeColor = Color.Black;
                            ((UIElements.ComboBox)c).TextEmphasisColor = Color.White;
                        }
                    }
                    else//use defaults
                    {
                        ((dynamic)c).ForeColor = Color.Empty;
                        ((dynamic)c).BackColor = Color.Empty;
                        if (c is UIElements.ComboBox)
                        {
                            ((UIElements.ComboBox)c).BorderColor = SystemColors.ControlDarkDark;
                            ((UIElements.ComboBox)c).ButtonColor = SystemColors.ControlLight;
                            ((UIElements.ComboBox)c).ArrowColor = SystemColors.ControlDarkDark;
                            ((UIElements.ComboBox)c).HighlightedColor = Color.Yellow;
                            ((UIElements.ComboBox)c).HighlightedForeColor = Color.Black;
                            ((UIElements.ComboBox)c).TextEmphasisColor = Color.Black;
                        }
                    }
                }
                else if (c is UIElements.NumericUpDown || c is System.Windows.Forms.NumericUpDown)
                {
                    // FlatStyle is not touched in either theme. Only colors change, plus border,
                    // button, arrow and button highlight colors for the UIElements subclass.
                    if (DarkTheme)
                    {
                        ((dynamic)c).ForeColor = Themes.DefaultDark.MainText;
                        ((dynamic)c).BackColor = Themes.DefaultDark.DarkerBackground;
                        if(c is UIElements.NumericUpDown)
                        {
                            ((UIElements.NumericUpDown)c).BorderColor = Themes.DefaultDark.ControlBorder;
                            ((UIElements.NumericUpDown)c).ButtonColor = Themes.DefaultDark.ControlButtonBackground;
                            ((UIElements.NumericUpDown)c).ArrowColor = Themes.DefaultDark.ButtonAdourner;
                            ((UIElements.NumericUpDown)c).ButtonHighlightColor = Themes.DefaultDark.Highlight;
                        }

                    }
                    else//use defaults
                    {
                        ((dynamic)c).ForeColor = Color.Empty;
                        ((dynamic)c).BackColor = Color.Empty;
                        if (c is UIElements.NumericUpDown)
                        {
                            ((UIElements.NumericUpDown)c).BorderColor = SystemColors.ControlDarkDark;
                            ((UIElements.NumericUpDown)c).ButtonColor = SystemColors.ControlLight;
                            ((UIElements.NumericUpDown)c).ArrowColor = SystemColors.ControlDarkDark;
                            ((UIElements.NumericUpDown)c).ButtonHighlightColor = Themes.DefaultDark.Highlight;
                        }
                    }
                }
                else if (c is System.Windows.Forms.TextBox || c is UIElements.TextBox || c is UIElements.TextBoxEllipsis)
                {
                    ((dynamic)c).BorderStyle = BorderStyle.FixedSingle;
                    // BorderStyle was set to FixedSingle just above, for both themes.
                    // TextBoxEllipsis is tested separately from TextBox, and dynamic binds the
                    // members on whichever type it is.
                    if (DarkTheme)
                    {
                        ((dynamic)c).ForeColor = Themes.DefaultDark.MainText;
                        ((dynamic)c).BackColor = Themes.DefaultDark.DarkerBackground;
                    }
                    else//use defaults
                    {
                        ((dynamic)c).ForeColor = Color.Empty;
                        ((dynamic)c).BackColor = Color.Empty;
                    }
                }
                else if (c is RichTextBox)
                {
                    // RichTextBox derives from TextBoxBase, not TextBox, so the TextBox branch
                    // does not catch it. Only the UIElements subclass loses its border, in either
                    // theme. Light mode uses Control colors rather than Color.Empty.
                    if(c is UIElements.RichTextBox)
                    {
                        ((RichTextBox)c).BorderStyle = BorderStyle.None;
                    }
                    if (DarkTheme)
                    {
                        ((RichTextBox)c).ForeColor = Themes.DefaultDark.MainText;
                        ((RichTextBox)c).BackColor = Themes.DefaultDark.DarkerBackground;
                    }
                    else//use defaults
                    {
                        ((RichTextBox)c).ForeColor = SystemColors.ControlText;
                        ((RichTextBox)c).BackColor = SystemColors.Control;
                    }
                }
                else if (c is TreeView)
                {
                    if (DarkTheme)
                    {
                        ((TreeView)c).ForeColor = Themes.DefaultDark.MainText;
                        ((TreeView)c).BackColor = Themes.DefaultDark.DarkerBackground;
                    }
                    else//use defaults
                    {
                        ((TreeView)c).ForeColor = Color.Empty;
                        ((TreeView)c).BackColor = Color.Empty;
                    }
                }
                else if (c is TabControl)
                {
                    // A UIElements.TabControl gets a background plus tab outline and
                    // unselected-tab colors but no ForeColor. A standard TabControl gets ForeColor
                    // and BackColor only. The pages inside are TabPages, which the Panel branch
                    // colors.
                    if (DarkTheme)
                    {
                        if(c is UIElements.TabControl)
                        {
                            ((UIElements.TabControl)c).BackColor = Themes.DefaultDark.DarkBackground;
                            ((UIElements.TabControl)c).TabOutlineColor = Themes.DefaultDark.MidGray;
                            ((UIElements.TabControl)c).UnselectedTabBackColor = Themes.DefaultDark.DarkestDarkBackground;
                        }
                        else
                        {
                            ((TabControl)c).ForeColor = Themes.DefaultDark.MainText;
                            ((TabControl)c).BackColor = Themes.DefaultDark.DarkBackground;
                        }
                    }
                    else//use defaults
                    {
                        // The unselected tab shade is a gray made from SystemColors.Control's red
                        // channel minus 10, floored at 0, used for all three channels. For
                        // example, a red of 240 gives 230,230,230, and a red of 5 gives 0,0,0.
                        if(c is UIElements.TabControl)
                        {
                            ((UIElements.TabControl)c).BackColor = SystemColors.Control;
                            ((UIElements.TabControl)c).TabOutlineColor = SystemColors.ControlDark;
                            ((UIElements.TabControl)c).UnselectedTabBackColor = Color.FromArgb(Math.Max(SystemColors.Control.R - 10, 0), Math.Max(SystemColors.Control.R - 10, 0), Math.Max(SystemColors.Control.R - 10, 0));
                        }
                        else
                        {
                            ((TabControl)c).ForeColor = SystemColors.ControlText;
                            ((TabControl)c).BackColor = SystemColors.Control;
                        }
                    }
                }
                else if (c is UIElements.WizardTabControl)
                {
                    // Reached only by types that are not TabControls, because the TabControl
                    // branch comes first.
                    if (DarkTheme)
                    {
                        ((UIElements.WizardTabControl)c).ForeColor = Themes.DefaultDark.MainText;
                        ((UIElements.WizardTabControl)c).BackColor = Themes.DefaultDark.DarkBackground;
                    }
                    else//use defaults
                    {
                        ((UIElements.WizardTabControl)c).ForeColor = SystemColors.ControlText;
                        ((UIElements.WizardTabControl)c).BackColor = SystemColors.Control;
                    }
                }
                else if (c is ListBox || c is UIElements.ComboBox)
                {
                    // The ListBox cast covers subclasses such as CheckedListBox.
                    if (DarkTheme)
                    {
                        ((ListBox)c).ForeColor = Themes.DefaultDark.MainText;
                        ((ListBox)c).BackColor = Themes.DefaultDark.DarkBackground;
                    }
                    else//use defaults
                    {
                        ((ListBox)c).ForeColor = Color.Empty;
                        ((ListBox)c).BackColor = Color.Empty;
                    }
                }
                else if (c is ListView)
                {
                    // Header background, text and border colors exist only on the UIElements
                    // subclass.
                    if (DarkTheme)
                    {
                        ((ListView)c).ForeColor = Themes.DefaultDark.MainText;
                        ((ListView)c).BackColor = Themes.DefaultDark.DarkBackground;
                        if(c is UIElements.ListView)
                        {
                            ((UIElements.ListView)c).HeaderBackground = Themes.DefaultDark.DarkerBackground;
                            ((UIElements.ListView)c).HeaderForecolor = Themes.DefaultDark.BrightText;
                            ((UIElements.ListView)c).HeaderBorderColor = Themes.DefaultDark.ControlBorder;
                        }
                    }
                    else//use defaults
                    {
                        ((ListView)c).ForeColor = Color.Empty;
                        ((ListView)c).BackColor = Color.Empty;
                        if(c is UIElements.ListView)
                        {
                            ((UIElements.ListView)c).HeaderBackground = SystemColors.Control;
                            ((UIElements.ListView)c).HeaderForecolor = SystemColors.ControlText;
                            ((UIElements.ListView)c).HeaderBorderColor = SystemColors.ControlDark;
                        }
                    }
                }
                else if (c is DataGridView)
                {
                    // EnableHeadersVisualStyles must be false for the header cell style colors to
                    // show, because visual styles draw headers from the system theme. Row header
                    // selection colors match the header colors, so selecting a row does not light
                    // up its header. BackgroundColor paints the area outside the cells. Light mode
                    // turns visual styles back on and restores the system colors.
                    if (DarkTheme)
                    {
                        ((DataGridView)c).BackgroundColor = Themes.DefaultDark.DarkBackground;
                        ((DataGridView)c).ForeColor = Themes.DefaultDark.MainText;
                        ((DataGridView)c).EnableHeadersVisualStyles = false;
                        ((DataGridView)c).ColumnHeadersDefaultCellStyle.BackColor = Themes.DefaultDark.DarkerBackground;
                        ((DataGridView)c).ColumnHeadersDefaultCellStyle.ForeColor = Themes.DefaultDark.BrightText;
                        ((DataGridView)c).RowHeadersDefaultCellStyle.BackColor = Themes.DefaultDark.DarkerBackground;
                        ((DataGridView)c).RowHeadersDefaultCellStyle.ForeColor = Themes.DefaultDark.BrightText;
                        ((DataGridView)c).RowHeadersDefaultCellStyle.SelectionBackColor = Themes.DefaultDark.DarkerBackground;
                        ((DataGridView)c).RowHeadersDefaultCellStyle.SelectionForeColor = Themes.DefaultDark.BrightText;
                        ((DataGridView)c).DefaultCellStyle.BackColor = Themes.DefaultDark.DarkBackground;
                        ((DataGridView)c).DefaultCellStyle.ForeColor = Themes.DefaultDark.MainText;
                        ((DataGridView)c).DefaultCellStyle.SelectionBackColor = Themes.DefaultDark.Highlight;
                        ((DataGridView)c).DefaultCellStyle.SelectionForeColor = Themes.DefaultDark.BrightText;
                        ((DataGridView)c).GridColor = Themes.DefaultDark.ControlBorder;
                    }
                    else//use defaults
                    {
                        ((DataGridView)c).ForeColor = Color.Empty;
                        ((DataGridView)c).BackColor = Color.Empty;
                        ((DataGridView)c).BackgroundColor = SystemColors.AppWorkspace;
                        ((DataGridView)c).EnableHeadersVisualStyles = true;
                        ((DataGridView)c).ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                        ((DataGridView)c).ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
                        ((DataGridView)c).RowHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                        ((DataGridView)c).RowHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
                        ((DataGridView)c).RowHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                        ((DataGridView)c).RowHeadersDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
                        ((DataGridView)c).DefaultCellStyle.BackColor = SystemColors.Window;
                        ((DataGridView)c).DefaultCellStyle.ForeColor = SystemColors.WindowText;
                        ((DataGridView)c).DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                        ((DataGridView)c).DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
                        ((DataGridView)c).GridColor = SystemColors.ControlDark;
                    }
                }
                else if (c is MenuStrip)
                {
                    // Each call creates a new renderer instance. Light mode installs a
                    // LightMenuStripRenderer rather than clearing the renderer.
                    if (DarkTheme)
                    {
                        ((MenuStrip)c).RenderMode = ToolStripRenderMode.System;
                        ((MenuStrip)c).Renderer = new Renderers.DarkMenuStripRenderer();
                        ((MenuStrip)c).ForeColor = Themes.DefaultDark.MainText;
                        ((MenuStrip)c).BackColor = Themes.DefaultDark.ToolstripBackground1;
                    }
                    else//use defaults
                    {
                        ((MenuStrip)c).Renderer = new Renderers.LightMenuStripRenderer();
                        ((MenuStrip)c).ForeColor = Color.Empty;
                        ((MenuStrip)c).BackColor = Color.Empty;
                    }
                }
                else if (c is ContextMenuStrip || c is UIElements.ContextMenuStrip)
                {
                    // Context menus come in both from designer components and from controls'
                    // ContextMenuStrip property, so one menu can be listed, and styled, more than
                    // once. Setting Renderer to null in light mode returns painting to the default
                    // renderer.
                    if (DarkTheme)
                    {
                        ((dynamic)c).Renderer = new Renderers.DarkToolStripRenderer();
                        ((dynamic)c).ForeColor = Themes.DefaultDark.MainText;
                        ((dynamic)c).BackColor = Themes.DefaultDark.ToolstripBackground1;
                    }
                    else//use defaults
                    {
                        ((dynamic)c).Renderer = null;
                        ((dynamic)c).ForeColor = Color.Empty;
                        ((dynamic)c).BackColor = Color.Empty;
                    }
                }
                else if (c is ToolStripSeparator)
                {
                    // ToolStrip items such as this, ToolStripTextBox and ToolStripComboBox are not
                    // Controls. They enter the list through paths like a ContextMenuStrip's Items
                    // collection in GetAllComponents.
                    if (DarkTheme)
                    {
                        ((ToolStripSeparator)c).ForeColor = Themes.DefaultDark.MainText;
                        ((ToolStripSeparator)c).BackColor = Themes.DefaultDark.DarkerBackground;
                    }
                    else//use defaults
                    {
                        ((ToolStripSeparator)c).ForeColor = Color.Empty;
                        ((ToolStripSeparator)c).BackColor = Color.Empty;
                    }
                }
                else if (c is ToolStripTextBox)
                {
                    ((ToolStripTextBox)c).BorderStyle = BorderStyle.FixedSingle;
                    // The FixedSingle border set above applies in both themes.
                    if (DarkTheme)
                    {
                        ((ToolStripTextBox)c).ForeColor = Themes.DefaultDark.MainText;
                        ((ToolStripTextBox)c).BackColor = Themes.DefaultDark.DarkerBackground;
                    }
                    else//use defaults
                    {
                        ((ToolStripTextBox)c).ForeColor = Color.Empty;
                        ((ToolStripTextBox)c).BackColor = Color.Empty;
                    }
                }
                else if (c is ToolStripComboBox)
                {
                    // As with ComboBox, only dark mode sets FlatStyle.Flat, and light mode leaves
                    // it unchanged.
                    if (DarkTheme)
                    {
                        ((ToolStripComboBox)c).FlatStyle = FlatStyle.Flat;
                        ((ToolStripComboBox)c).ForeColor = Themes.DefaultDark.MainText;
                        ((ToolStripComboBox)c).BackColor = Themes.DefaultDark.DarkerBackground;
                    }
                    else//use defaults
                    {
                        ((ToolStripComboBox)c).ForeColor = Color.Empty;
                        ((ToolStripComboBox)c).BackColor = Color.Empty;
                    }
                }
                else if (c is ToolStripPanel || c is UIElements.ToolStripPanel)
                {
                    // Light mode sets BackColor explicitly to Control instead of Color.Empty.
                    if (DarkTheme)
                    {
                        ((dynamic)c).ForeColor = Themes.DefaultDark.MainText;
                        ((dynamic)c).BackColor = Themes.DefaultDark.ToolstripBackground1;
                    }
                    else//use defaults
                    {
                        ((dynamic)c).ForeColor = Color.Empty;
                        ((dynamic)c).BackColor = SystemColors.Control;
                    }
                }
                else if(c is ToolStrip || c is UIElements.ToolStrip)
                {
                    ((dynamic)c).RenderMode = ToolStripRenderMode.System;
                    // Catches ToolStrip and derived strips not taken above, such as StatusStrip.
                    // RenderMode is set to System in both themes, and then a renderer object is
                    // assigned. Light mode uses explicit Menu and ControlText colors rather than
                    // Color.Empty.
                    if (DarkTheme)
                    {
                        ((dynamic)c).Renderer = new Renderers.DarkToolStripRenderer();
                        ((dynamic)c).ForeColor = Themes.DefaultDark.MainText;
                        ((dynamic)c).BackColor = Themes.DefaultDark.ToolstripBackground1;
                    }
                    else//use defaults
                    {
                        ((dynamic)c).Renderer = new Renderers.LightToolStripRenderer();
                        ((dynamic)c).ForeColor = SystemColors.ControlText;
                        ((dynamic)c).BackColor = SystemColors.Menu;
                    }
                }
                else if (c is System.Windows.Forms.ToolTip || c is UIElements.ToolTip)
                {
                    // A System.Windows.Forms.ToolTip is a component, not a control, so it reaches
                    // this branch only through GetAllComponents.
                    if (DarkTheme)
                    {
                        ((dynamic)c).ForeColor = Themes.DefaultDark.DimmedText;
                        ((dynamic)c).BackColor = Themes.DefaultDark.MidBackground;
                        // Title colors and border color are set through dynamic and exist only on
                        // the UIElements tooltip.
                        if (c is UIElements.ToolTip)
                        {
                            ((dynamic)c).TitleForeground = Themes.DefaultDark.BrightText;
                            ((dynamic)c).TitleBackground = Themes.DefaultDark.LighterBackground;
                            ((dynamic)c).BorderColor = Themes.DefaultDark.MidGray;
                        }
                    }
                    else//use defaults
                    {
                        ((dynamic)c).ForeColor = SystemColors.ControlText;
                        ((dynamic)c).BackColor = SystemColors.Control;
                        if (c is UIElements.ToolTip)
                        {
                            ((dynamic)c).TitleForeground = SystemColors.InfoText;
                            ((dynamic)c).TitleBackground = SystemColors.ControlLight;
                            ((dynamic)c).BorderColor = SystemColors.ActiveBorder;
                        }
                    }
                }
                else if (c is PropertyGrid)
                {
                    // The grid's view, category lines, splitter and help pane each have their own
                    // color property. Setting BackColor alone would leave them unchanged.
                    if (DarkTheme)
                    {
                        ((PropertyGrid)c).ViewBackColor = Themes.DefaultDark.DarkerBackground;
                        ((PropertyGrid)c).ViewForeColor = Themes.DefaultDark.MainText;
                        ((PropertyGrid)c).LineColor = Themes.DefaultDark.LighterBackground;
                        ((PropertyGrid)c).BackColor = Themes.DefaultDark.DarkerBackground;
                        ((PropertyGrid)c).CategoryForeColor = Themes.DefaultDark.BrightText;
                        // Bound at run time: Mono's PropertyGrid has no CategorySplitterColor, and
                        // a typed call there keeps this whole method from compiling.
                        ((dynamic)c).CategorySplitterColor = Themes.DefaultDark.Highlight;
                        ((PropertyGrid)c).HelpBackColor = Themes.DefaultDark.DarkerBackground;
                        ((PropertyGrid)c).HelpForeColor = Themes.DefaultDark.DimmedText;
                    }
                    else
                    {
                        ((PropertyGrid)c).ViewBackColor = SystemColors.Window;
                        ((PropertyGrid)c).ViewForeColor = SystemColors.WindowText;
                        ((PropertyGrid)c).LineColor = SystemColors.InactiveBorder;
                        ((PropertyGrid)c).BackColor = SystemColors.Control;
                        ((PropertyGrid)c).CategoryForeColor = SystemColors.ControlText;
                        ((dynamic)c).CategorySplitterColor = SystemColors.Control;
                        ((PropertyGrid)c).HelpBackColor = SystemColors.Control;
                        ((PropertyGrid)c).HelpForeColor = SystemColors.ControlText;
                    }
                }
            }
        }

        /// <summary>
        /// Recurses before adding, so descendants enter the list ahead of their container. For
        /// example, a Panel holding a Button yields the Button, then the Panel.
        /// </summary>
        private void GetAllControls(Control container)
        {
            // A control with no children has an empty Controls collection, which ends the
            // recursion.
            foreach (Control c in container.Controls)
            {
                GetAllControls(c);
                controlsList.Add(c);
                // Only the attached strip is added here, not its items. A menu that is also in the
                // components container ends up in the list more than once.
                if (c.ContextMenuStrip != null) controlsList.Add(c.ContextMenuStrip);
            }
        }

        /// <summary>
        /// Adds each component from obj's components container and then descends. Context menus
        /// have their Items added and searched, and other components are searched for their own
        /// components container.
        /// </summary>
        private void GetAllComponents(object obj)
        {
            var components = GetComponents(obj);
            foreach (var component in components)
            {
                controlsList.Add(component);
                if (component is ContextMenuStrip)
                {
                    controlsList.Add(component);
                    // Each ToolStripItem is added and then passed back in. GetComponents returns
                    // nothing for an item without a components field.
                    foreach (var item in ((ContextMenuStrip)component).Items)
                    {
                        controlsList.Add(item);
                        GetAllComponents(item);
                    }
                }
                else
                {
                    // The count checked belongs to the container holding this component, not to
                    // the component itself. The recursive call then looks for a components field
                    // on the component. A component with no Container would throw here.
                    if (component.Container.Components.Count > 0) GetAllComponents(component);
                }
            }
        }

        /// <summary>
        /// Yields the non-null values, read from obj, of every instance field whose declared type
        /// is Component or derives from it. The fields are looked up on this object's own type
        /// through GetType(), not on obj's type.
        /// </summary>
        IEnumerable<System.ComponentModel.Component> EnumerateComponents(object obj)
        {
            // The query is deferred, so the fields are read only when the result is enumerated,
            // and again on each enumeration.
            return GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(field => typeof(System.ComponentModel.Component).IsAssignableFrom(field.FieldType))
                .Select(field => new { field, component = (System.ComponentModel.Component)field.GetValue(obj) })
                .Where(c => c.component != null)
                .Select(c => c.component);
        }
        /// <summary>
        /// Reads the designer's components container from obj. It returns an empty sequence rather
        /// than null, so callers can foreach without a null check.
        /// </summary>
        public IEnumerable<System.ComponentModel.Component> GetComponents(object obj)
        {
            // Looks up the field on obj's runtime type. Private fields declared only on a base
            // class are not found, so a subclass of a form whose components field is private
            // yields nothing.
            var field = obj.GetType().GetField("components", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // The `as` cast gives null for a missing field, a null value, or a value that is not
            // an IContainer, and all of these end in the empty sequence below.
            var container = (field?.GetValue(obj)) as System.ComponentModel.IContainer;
            // OfType drops container entries that are not Components.
            return container?.Components.OfType<System.ComponentModel.Component>() ?? Enumerable.Empty<System.ComponentModel.Component>();
        }
    }
}
