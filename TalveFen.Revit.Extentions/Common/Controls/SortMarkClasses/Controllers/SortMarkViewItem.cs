/*
 * Holds one item's marks as plain strings: the current and new mark, and the current, last,
 * calculated and last calculated sort mark ids, with a labelled one-line text form.
 */
namespace TalveFen.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers
{
    using System;

    public class SortMarkViewItem
    {
        public string CurrentMark { get; set; }
        public string NewMark { get; set; }
        public string SortMarkId { get; set; }
        public string LastSortMarkId { get; set; }
        public string CalculatedSortMarkId { get; set; }
        public string LastCalculatedSortMarkId { get; set; }


       
        /// <summary>
        /// Labels the calculated ids as indexes; null properties print as empty text.
        /// </summary>
        public override string ToString()
        {
            return $"CurrentMark : {CurrentMark}, New Mark : {NewMark}, Sort Mark Id : {SortMarkId}, Last Sort Mark Id : {LastSortMarkId}, Calculated Index : {CalculatedSortMarkId}, Last Calculated Index : {LastCalculatedSortMarkId}";
        }
    }
}
