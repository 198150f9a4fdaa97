/*
 * Attributes that prefix a category or display name with tab characters, so that a text sort of
 * the names follows the given position.
 */
using System.ComponentModel;

namespace ElteTo.Common
{
    public class CustomSortedCategory : CategoryAttribute
    {
        private const char NonPrintableChar = '\t';

        /// <summary>
        /// Adds totalCategories - categoryPos tabs; with 3 categories, position 1 gets two tabs and
        /// position 3 gets none.
        /// </summary>
        public CustomSortedCategory(string category, ushort categoryPos, ushort totalCategories)
            : base(category.PadLeft(category.Length + (totalCategories - categoryPos), NonPrintableChar))
        {
        }
    }

    public class CustomSortedDisplayName : DisplayNameAttribute
    {
        private const char NonPrintableChar = '\t';

        public CustomSortedDisplayName(string displayName, ushort displayNamePos, ushort totalDisplayNames)
            : base(displayName.PadLeft(displayName.Length + (totalDisplayNames - displayNamePos), NonPrintableChar))
        {
        }
    }
}
