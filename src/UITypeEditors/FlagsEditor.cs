/*
 * Edits a flags enum in a property-grid drop-down. Each named non-zero value gets one
 * check-on-click entry, checked when all of its bits are set in the current value. The checked
 * entries are then ORed back into the same enum type. Without an editor service the value comes
 * back unchanged.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace fenrevan.Winforms.Base.UITypeEditors
{
    /// <summary>
    /// Edits a [Flags] enum in a drop-down list of its named non-zero values, one check box each.
    /// </summary>
    public class FlagsEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider?.GetService(typeof(IWindowsFormsEditorService)) is not IWindowsFormsEditorService service) return value;
            var type = value.GetType();
            var current = Convert.ToInt64(value);
            using var list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None };
            foreach (var name in Enum.GetNames(type))
            {
                var flag = Convert.ToInt64(Enum.Parse(type, name));
                // Zero-valued names are skipped, since (current & 0) == 0 would always check them.
                // For FontStyle.Bold | Underline (5), Bold 1 and Underline 4 start checked and
                // Italic 2 does not.
                if (flag != 0) list.Items.Add(name, (current & flag) == flag);
            }
            service.DropDownControl(list);
            long chosen = 0;
            foreach (string name in list.CheckedItems) chosen |= Convert.ToInt64(Enum.Parse(type, name));
            return Enum.ToObject(type, chosen);
        }
    }
}
