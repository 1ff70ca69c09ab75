/*
 * Covers small helpers from the Revit extensions part: ToString on two record-like classes, the
 * factory methods that build the calculated parameter entries, the string extensions that
 * recognise their Uids, and the file name check. Captions are compared with text read from this
 * part's own translation table, which is found through the assembly of TranslationUtilities.
 */
using System.Globalization;
using Autodesk.Revit.DB;
using TalveFen.BimCore.Enums;
using TalveFen.Revit.Extentions.Calculate.Heating;
using TalveFen.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;
using TalveFen.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using TalveFen.Revit.Extentions.Utilities;
using Xunit;

namespace TalveFen.Tests.Parts
{
    public class RevitExtentionsTests
    {
        [Fact]
        public void RecordsDescribeThemselvesInText()
        {
            var document = new Document();
            var symbol = new FamilySymbol(document);
            // The invariant culture fixes the decimal point, so 1.5 prints as "1.5" rather than
            // with a comma.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

            Assert.Equal($"symbolId={symbol.Id};Power=1.5;Length=2", new RadiatorSymbolInfo(symbol, 1.5, 2).ToString());
            // Properties that were not set print as empty text after their labels, and the "3" set
            // as CalculatedSortMarkId appears under "Calculated Index".
            Assert.Equal("CurrentMark : A, New Mark : B, Sort Mark Id : , Last Sort Mark Id : , Calculated Index : 3, Last Calculated Index : ",
                new SortMarkViewItem { CurrentMark = "A", NewMark = "B", CalculatedSortMarkId = "3" }.ToString());
        }

        [Fact]
        public void CalculatedEntriesTakeTheirCaptionsFromThisPartsTable()
        {
            var byConfiguration = AdditionalCalculatedParamInfoUtils.ConstructByConfigurationParamInfo();
            var shared = AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParamInfo();
            var sortMark = AdditionalCalculatedParamInfoUtils.ConstructSortMarkNumberParameterData();
            // Reads a caption by its code from the table in TranslationUtilities' assembly, so the
            // assertions hold for whatever text that table returns.
            string TableText(string code) => Ac.Mui.Localization.GetString(typeof(TranslationUtilities).Assembly, code, null, null, false, false);

            Assert.Equal(TableText("globalCaptionParameterByConfiguration"), byConfiguration.Name);
            Assert.Equal(TableText("globalCaptionCreateNewSharedParameterItem"), shared.Name);
            Assert.Equal("Sort Mark Number", sortMark.Name);
            Assert.True(byConfiguration.Uid.IsByConfigParam());
            Assert.True(shared.Uid.IsCreateSharedParamGuid());
            Assert.Equal((ParameterSource.Calculated, StorageType.Integer, true), (sortMark.Source, sortMark.ParamStorageType, sortMark.IsReadOnly));
        }

        [Fact]
        public void UidChecksAreExactCaseSensitiveAndFalseForNull()
        {
            // The Uid check compares exactly, so the same text in lower case fails.
            Assert.True("954C61B0-1066-4FE2-89EE-4832D32C8857".IsCalculatedSortMarkParamGuid());
            Assert.False("954c61b0-1066-4fe2-89ee-4832d32c8857".IsCalculatedSortMarkParamGuid());
            Assert.False(((string)null).IsByConfigParam());
        }

        [Fact]
        public void FileNameIsValidUnlessEmptyOrHoldingAnInvalidCharacter()
        {
            // Spaces are allowed, while an empty name and a name holding a slash are rejected.
            Assert.True("Wall settings".IsFileNameValid(false));
            Assert.False("".IsFileNameValid(false));
            Assert.False("a/b".IsFileNameValid(false));
        }
    }
}
