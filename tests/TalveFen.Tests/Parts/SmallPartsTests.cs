/*
 * Three small checks. The empty cuts precollector returns the cuts preset on it, whatever it is
 * given, here null and an empty face list. The smart browser translation fills the control texts
 * of a WinForms form and falls back to a default for an unknown key. LineComparer treats lines
 * with the same start and end points as equal, and a reversed line as unequal.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using TalveFen.Geometry;
using TalveFen.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TalveFen.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using TalveFen.GeometryAnalyzer.Models;
using TalveFen.SmartBrowser.Mui;
using TalveFen.Tests.Utilities;
using Xunit;

namespace TalveFen.Tests.Parts
{
    public class SmallPartsTests
    {
        [Fact]
        public void EmptyPrecollectorReturnsItsPresetCuts()
        {
            var cut = new CutInfo();
            // Cuts is filled by a collection initializer, so the precollector returns exactly the
            // one preset CutInfo.
            ICutsPrecollector precollector = new CutsPrecollectorEmpty { Cuts = { cut } };

            Assert.Equal(new[] { cut }, precollector.CollectPossibleCuts(null, new List<FaceInfo>()));
        }

        [Fact]
        public void SmartBrowserTranslatesFormsAndLooksInItsOwnAssembly()
        {
            using var form = new SettingsForm();

            // SetControlsText reaches nested controls, so the first child of the first control
            // gets the caption "Apply".
            SmartBrowserMui.SetControlsText(form);

            Assert.Equal("Apply", form.Controls[0].Controls[0].Text);
            Assert.Equal("default", SmartBrowserMui.GetString("testFormCaption", "default"));
        }

        [Fact]
        public void LinesWithTheSameEndPointsAreEqualAndHashAlike()
        {
            var comparer = new LineComparer();
            Line line = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(3, 4, 0));
            Line same = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(3, 4, 0));
            Line reversed = Line.CreateBound(new XYZ(3, 4, 0), new XYZ(0, 0, 0));

            Assert.True(comparer.Equals(line, same));
            Assert.Equal(comparer.GetHashCode(line), comparer.GetHashCode(same));
            // Direction matters: the same points in reverse order compare unequal, and null
            // compares unequal without an exception.
            Assert.False(comparer.Equals(line, reversed));
            Assert.False(comparer.Equals(line, null));
            // Equal lines hash alike, so the set keeps a single entry.
            Assert.Single(new HashSet<Line>(new[] { line, same }, comparer));
        }
    }
}
