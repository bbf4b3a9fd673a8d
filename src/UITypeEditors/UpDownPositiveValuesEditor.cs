/*
 * Edits a positive int in a property-grid drop-down NumericUpDown ranged from 1 to int.MaxValue.
 * It returns the box's value once the drop-down closes, or the original value when no editor
 * service is available.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace fenrevan.Winforms.Base.UITypeEditors
{
    /// <summary>
    /// Edits a whole number of 1 or more in a drop-down NumericUpDown.
    /// </summary>
    public class UpDownPositiveValuesEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider?.GetService(typeof(IWindowsFormsEditorService)) is not IWindowsFormsEditorService service) return value;
            using var upDown = new System.Windows.Forms.NumericUpDown { Minimum = 1, Maximum = int.MaxValue };
            // Values below 1 are raised to 1, because NumericUpDown throws when Value is set under
            // Minimum; 0 shows as 1.
            upDown.Value = Math.Max(1, (int)value);
            service.DropDownControl(upDown);
            return (int)upDown.Value;
        }
    }
}
