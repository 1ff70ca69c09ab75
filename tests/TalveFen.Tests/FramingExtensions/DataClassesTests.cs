/*
 * Unit tests of framing data classes and helpers, each pinning behaviour through plain assertions.
 * They cover copying base settings into joined settings, building and comparing original type
 * info, the empty curve validator, the name prompt's OK command and the truss member labels.
 */
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using TalveFen.Revit.Extentions.Common.Controls.Modify2MenuCommands;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using TalveFen.Revit.FramingExtensions4D.Classes.Framing.Update;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;
using TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.MessageViewModels;
using TalveFen.Revit.FramingExtensions4D.TrussRT.TrussMemberMark;
using Xunit;

namespace TalveFen.Tests.FramingExtensions
{
    public class DataClassesTests
    {
        [Fact]
        public void JoinedCrippleSettingsCopiesTheBaseSettingsOnly()
        {
            var joined = new JoinedCrippleSettings(new TopCrippleSettings { IsEnabled = true, Spacing = 0.4, TypeName = "2x4" });

            Assert.Equal((true, 0.4, "2x4"), (joined.IsEnabled, joined.Spacing, joined.TypeName));
            // StartOffset and TopCripplesPlacingByVirtualHeader belong only to the joined type, so
            // they stay at their defaults, 0 and false.
            Assert.Equal((0d, false), (joined.StartOffset, joined.TopCripplesPlacingByVirtualHeader));
        }

        [Fact]
        public void OriginalTypeInfoIsBuiltFromEachSourceAndComparedOnNamesAndUid()
        {
            var common = new CommonTypeInfoBase { TypeFamilyName = "Stud", TypeName = "2x4", TypeUID = "u1", Width = 1, Depth = 2 };
            // Matches common in names and UID but differs in Width and Depth (5 and 6 against 1
            // and 2), so the comparisons below show that size is ignored.
            var serialized = new SerializedType { TypeFamilyName = "Stud", TypeName = "2x4", TypeUID = "u1", Width = 5, Depth = 6 };
            var info = new OriginalTypeInfoNotFoundInCurrentProject(common);

            Assert.Equal(("Stud", "2x4", "u1", 1d, 2d), (info.TypeFamilyName, info.TypeName, info.TypeUID, info.Width, info.Depth));
            Assert.Equal(5, new OriginalTypeInfoNotFoundInCurrentProject(serialized).Width);
            // True although the widths differ (1 against 5), because only family name, type name
            // and UID are compared.
            Assert.True(info.IsEqaulTo(serialized));
            Assert.True(new OriginalTypeInfoNotFoundInCurrentProject("Stud", "2x4", "u1", 9, 9).IsEqaulTo(common));
            // Only the UID differs here (u2 against u1), which is enough to make them unequal.
            Assert.False(info.IsEqaulTo(new SerializedType { TypeFamilyName = "Stud", TypeName = "2x4", TypeUID = "u2" }));
            // The cast picks the CommonTypeInfoBase overload, and a null argument gives false
            // rather than an exception.
            Assert.False(info.IsEqaulTo((CommonTypeInfoBase)null));
        }

        [Fact]
        public void EmptyValidatorAcceptsEveryCurve()
        {
            IOpeningCurveValidator validator = new EmptyValidator();

            Assert.True(validator.IsCurveValidForFrame(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0))));
            // Even a null curve is accepted.
            Assert.True(validator.IsCurveValidForFrame(null));
        }

        [Fact]
        public void GetValueAllowsOkOnlyForANewFreeValidName()
        {
            var viewModel = new GetValueViewModel("Default");
            viewModel.SetReservedValues(new[] { "Reserved" });
            int changes = 0;
            bool? closed = null;
            viewModel.OkCommand.CanExecuteChanged += (s, e) => changes++;
            viewModel.Close += result => closed = result;

            // The initial value "Default" does not enable OK, so only a value the user enters can.
            Assert.False(viewModel.OkCommand.CanExecute(null));
            viewModel.Value = "Reserved";
            Assert.False(viewModel.OkCommand.CanExecute(null));
            // The slash makes the name invalid even though it is not reserved.
            viewModel.Value = "a/b";
            Assert.False(viewModel.OkCommand.CanExecute(null));
            viewModel.Value = "Mine";
            Assert.True(viewModel.OkCommand.CanExecute(null));
            // CanExecuteChanged was raised once per Value assignment, three in all.
            Assert.Equal(3, changes);

            viewModel.OkCommand.Execute(null);
            // Executing OK raises Close with true.
            Assert.True(closed);
        }

        [Fact]
        public void TrussMemberTypesCarryLabelsThatThisPartsTableHolds()
        {
            var label = typeof(TrussMemberType).GetField(nameof(TrussMemberType.TopChord)).GetCustomAttribute<OrientationForm.LocalizedAttribute>();

            Assert.Equal(("labelTopChord", "Top Chord"), (label.MlCode, label.DefaultValue));
            Assert.Equal("Top Chord", FramingLocalizationUtils.GetString(label.MlCode));
            // GetFields on an enum also returns its instance field value__, which has no
            // attribute, so the count is exactly the five labelled members.
            Assert.Equal(5, typeof(TrussMemberType).GetFields().Count(f => f.GetCustomAttribute<OrientationForm.LocalizedAttribute>() != null));
        }
    }
}
