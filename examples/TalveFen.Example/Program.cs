/*
 * Runs three demonstrations in turn and prints each result to the console. It lists the visible
 * nodes of the floor framing tree, saves a small settings object as XML under application data and
 * reads it back, and dimensions a line element in a stub document.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TalveFen.Common.BusinessLogic;
using TalveFen.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using TalveFen.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using TalveFen.Revit.FramingDimensioning.DataAccess.Repositories;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using TalveFen.Revit.FramingExtensions4D.Forms;
using TalveFen.Utilities.AppDomainUtils;

/// <summary>
/// Kept public, with a parameterless constructor and a read-write property, because XmlSerializer
/// needs these to write and read it.
/// </summary>
public class StudSettings
{
    public double Spacing { get; set; }
}

public static class Program
{
    public static void Main()
    {
        // The framing tree of a floor: the captions of the nodes it shows.
        GLOBAL_STATE.FrameHost = FrameHostType.FloorFrame;
        var tree = new TreeNodesInfoVM(FrameHostType.FloorFrame);
        // Reads every public property of the tree view model by reflection and prints only those
        // whose value is a visible TreeNodeInfoVM.
        foreach (var node in typeof(TreeNodesInfoVM).GetProperties().Select(p => p.GetValue(tree)).OfType<TreeNodeInfoVM>().Where(n => n.IsVisible))
            Console.WriteLine("Floor tree: " + node.DisplayName);

        // A small settings object saved and loaded as XML under application data.
        ApplicationData.SerializeXml(new StudSettings { Spacing = 0.6 }, "example\\studs.xml");
        // Uses the same relative path as the save, so it reads back the file just written.
        var loaded = (StudSettings)ApplicationData.DeserializeXml(typeof(StudSettings), "example\\studs.xml");
        Console.WriteLine($"Saved {ApplicationData.GetFilePath("example\\studs.xml")}, spacing {loaded.Spacing}");

        // A stud dimensioned on the host stand-in, in the active view.
        var document = new Document();
        // The detail curve below is made in this active view.
        var uiDocument = new UIDocument(document) { ActiveView = new View(document) };
        var dimensionType = new DimensionType(document) { Name = "Linear 2mm" };
        // A line from (0,0,0) to (0,8,0), so its length is sqrt(0 + 64 + 0) = 8, along Y.
        Element stud = document.Create.NewDetailCurve(uiDocument.ActiveView, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(0, 8, 0)));
        var measurer = new SingleElementMeasurerGeneric(new DocumentContainer(uiDocument),
            new ElementMeasureRule { DimensionType = dimensionType }, new DimensionTypesRepository(document), null);
        // Each dimension's end points print through the stub's XYZ.ToString, with nine decimals
        // per coordinate.
        foreach (Dimension dimension in measurer.Measure(stud))
            Console.WriteLine($"Dimension {dimension.Id} of type {dimension.DimensionType.Name}: {dimension.Value} from {dimension.Curve.GetEndPoint(0)} to {dimension.Curve.GetEndPoint(1)}");
    }
}
