using TalveFen.Revit.FramingExtensions4D.Forms.RP;

namespace TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// The rule parameters of one nogging row; Index counts the rows from 0.
    /// </summary>
    public class NoggingInfoVM : RuleParameterExtendedProvider
    {
        public int Index { get; set; }

        /// <summary>
        /// The row's number in Roman numerals after a space, e.g. " II" for index 1; the first
        /// row, index 0, gets none.
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index < 1)
            {
                return "";
            }
            int number = index + 1;
            string roman = "";
            int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            for (int i = 0; i < values.Length; i++)
            {
                for (; number >= values[i]; number -= values[i])
                {
                    roman += numerals[i];
                }
            }
            return " " + roman;
        }
    }

    /// <summary>
    /// The rule parameters of one nogging block; Index counts the blocks from 0.
    /// </summary>
    public class NoggingBlockVm : RuleParameterExtendedProvider
    {
        public int Index { get; set; }

        /// <summary>
        /// The block's number after a space, e.g. " 2" for index 1; the first block gets none.
        /// </summary>
        public string GetIndexString() => Index < 1 ? "" : " " + (Index + 1);
    }
}
