/*
 * Prefixes the category name with totalCategories minus categoryPosition tabs; position 1 of 200
 * gets 199, position 200 gets none.
 */
using System.ComponentModel;

namespace fenrevan.Winforms.Base.Attributes;

public class OrderedCategory : CategoryAttribute
{
	private const char NonPrintableChar = '\t';

	public OrderedCategory(
		string categoryName,
		ushort categoryPosition,
		ushort totalCategories = 200
	) : base(categoryName.PadLeft(
		(categoryName.Length + (totalCategories - categoryPosition)),
		NonPrintableChar))
	{
	}
}
