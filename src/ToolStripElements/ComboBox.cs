/*
 * Hosts a standard WinForms combo box inside a tool strip and exposes its selection, data binding,
 * item and style settings as designer-visible pass-through properties. The constructor creates the
 * inner control, applies the default margin and subscribes to its selection, drop-down and resize
 * events. Selection and drop-down notifications are re-raised through this item's own events.
 * Items can be replaced as a whole, or appended singly or from an array.
 */
using System.ComponentModel;
using System.Windows.Forms.Design;
using static System.Windows.Forms.ComboBox;

namespace fenrevan.Winforms.Base.ToolStripElements;

[DesignerCategory("Code")]
[ToolStripItemDesignerAvailability(
    ToolStripItemDesignerAvailability.All
)]
public class ComboBox : ToolStripControlHost, Interfaces.BaseUiElement
{
    /// <summary>
    /// The same instance that base.Control holds, cast once in the constructor; every pass-through
    /// property reads and writes this object.
    /// </summary>
    private System.Windows.Forms.ComboBox comboBox;
    #region Properties
    #region Container Properties
    /// <summary>
    /// Defaults to 4 pixels left and right and none above or below. It is kept in a field because
    /// Margin hides the base property, and the setter copies each new value to the base so layout
    /// uses it.
    /// </summary>
    private Padding margin = new(4, 0, 4, 0);
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public new Padding Margin
    {
        get
        {
            return margin;
        }
        set
        {
            margin = value;
            base.Margin = margin;
        }
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public System.Windows.Forms.ComboBoxStyle DropDownStyle
    {
        get => comboBox.DropDownStyle;
        set => comboBox.DropDownStyle = value;
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public int SelectedIndex
    {
        get => comboBox.SelectedIndex;
        set => comboBox.SelectedIndex = value;
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public object SelectedItem
    {
        get => comboBox.SelectedItem;
        set => comboBox.SelectedItem = value;
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public string SelectedText
    {
        get => comboBox.SelectedText;
        set => comboBox.SelectedText = value;
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public object SelectedValue
    {
        get => comboBox.SelectedValue;
        set => comboBox.SelectedValue = value;
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public System.Windows.Forms.FlatStyle FlatStyle { get; set; }
    /// <summary>
    /// Both events are raised with the inner combo box as sender, not this tool strip item.
    /// </summary>
    public event EventHandler SelectedIndexChanged;
    public event EventHandler DropDown;
    #endregion
    #region Content Properties
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public object DataSource
    {
        get => comboBox.DataSource;
        set => comboBox.DataSource = value;
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public string DisplayMember
    {
        get => comboBox.DisplayMember;
        set => comboBox.DisplayMember = value;
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public string ValueMember
    {
        get => comboBox.ValueMember;
        set => comboBox.ValueMember = value;
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public ObjectCollection Items
    {
        get => comboBox.Items;
        set
        {
            // Replaces the contents rather than the collection object, because the inner control's
            // Items cannot be reassigned; elements are copied in enumeration order.
            comboBox.Items.Clear();
            foreach (object i in value)
            {
                comboBox.Items.Add(i);
            }
        }
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public int DropDownWidth
    {
        get => comboBox.DropDownWidth;
        set
        {
            // A value of zero is ignored, so the drop-down keeps its previous width.
            if (value != 0) comboBox.DropDownWidth = value;
        }
    }
    #endregion
    #region Appearance Properties
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public bool OverrideTheme { get; set; }
    #endregion
    #endregion
    #region Constructor
    public ComboBox() : base(new System.Windows.Forms.ComboBox())
    {
        // base.Control returns the control handed to the base constructor, so this cast matches
        // the type created above.
        comboBox = (System.Windows.Forms.ComboBox)base.Control;
        // The field initializer has already run at this point, so the 4,0,4,0 default reaches the
        // host before any setter is called.
        base.Margin = margin;
        comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
        comboBox.DropDown += ComboBox_DropDown;
        comboBox.SizeChanged += ComboBox_SizeChanged;
    }
    #endregion
    #region Private EventHandlers
    private void ComboBox_SizeChanged(object sender, EventArgs e)
    {
        // Repaints the inner control after each size change.
        this.comboBox.Refresh();
    }
    private void ComboBox_DropDown(object sender, EventArgs e)
    {
        // Raised only when a handler is attached; the sender passed on is the inner combo box.
        DropDown?.Invoke(sender, e);
    }

    private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        SelectedIndexChanged?.Invoke(sender, e);
    }
    #endregion
    #region Methods
    /// <summary>
    /// Method to add individual items to the Combo Box.
    /// </summary>
    public void AddItem(object item)
    {
        comboBox.Items.Add(item);
    }

    /// <summary>
    /// Method to add an array of items to the Combo Box.
    /// </summary>
    public void AddItems(object[] items)
    {
        // Each element goes through AddItem in array order; a null array throws when enumerated.
        foreach (object ii in items)
        {
            AddItem(ii);
        }
    }
    #endregion
}
