/*
 * Runs the api's normal paths against the fixture's open drawing. Each test creates or edits
 * objects through the api with hSession, then reads them back through the api's getters and, where
 * it can, checks the same objects directly on drawing. Lines and 3D faces are drawn straight into
 * ModelSpace to show that the getters also find entities the api did not create. Several tests end
 * by asserting trace is empty, showing that no call reported a failure.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Interop.Common;
using SelvatroToCivil3DIEPlugin;
using SelvatroToCivil3DPlugin;
using Xunit;

namespace PellaNex.Tests
{
    public class JobTests : DrawingTest
    {
        /// <summary>
        /// Shared receivers for out-parameters. xUnit builds a new instance for each test, so no
        /// values carry over between tests.
        /// </summary>
        private IEnumerator array;
        private string name, layer_name;
        private double n, e, h;
        private int color, style, width;

        [Fact]
        public void FindsAutoCADAndItsDrawings()
        {
            // Opening Road.dwg second makes it drawing index 1 and the active one, which is why
            // only it reports current as true below.
            acad.Documents.Open("Road.dwg");
            bool active, aecc_support, current;

            api.Application_IsAcadApplicationActive(out active, out aecc_support);
            Assert.True(api.Application_Initialize() && active && aecc_support);
            Assert.Equal(2, api.Application_GetDrawingsCount());
            api.Application_GetDrawingName(0, out name, out current);
            Assert.Equal(("Survey.dwg", false), (name, current));
            api.Application_GetDrawingName(1, out name, out current);
            Assert.Equal(("Road.dwg", true), (name, current));
            Assert.True(api.Application_HasDrawing("Road.dwg"));
            Assert.False(api.Application_HasDrawing("Bridge.dwg"));
            Assert.Empty(trace.ToString());
        }

        [Fact]
        public void DrivesAutoCADsWindow()
        {
            // Minimised first so that SetTopmost can be seen restoring the window to acNorm. The
            // later maximised case shows it leaves a window that is not minimised alone.
            acad.WindowState = AcWindowState.acMin;

            api.Application_ZoomExtents();
            api.Application_SetTopmost();
            api.Utility_Regen(hSession);

            Assert.True(acad.ZoomedExtents && acad.Visible);
            Assert.Equal(AcWindowState.acNorm, acad.WindowState);
            Assert.Equal(acad.HWND, api.Application_GetWindowHandle());
            // One Utility_Regen call gives exactly one regeneration of the drawing.
            Assert.Equal(1, drawing.Regenerations);
            acad.WindowState = AcWindowState.acMax;
            api.Application_SetTopmost();
            Assert.Equal(AcWindowState.acMax, acad.WindowState);
            Assert.Empty(trace.ToString());
        }

        [Fact]
        public void LocksTheDocumentAndOpensATransaction()
        {
            // Reaches the plugin's session object behind the handle so the lock and transaction
            // flags can be read directly.
            CSelvatroToCivil3dConnectSessionImpl2019.CSession session = CSelvatroToCivil3dConnectSessionImpl2019.Session(hSession);

            // The transaction is opened inside the document lock and closed before it, so the two
            // are released in reverse order.
            api.Session_OpenDocumentLock(hSession);
            api.Session_OpenTransaction(hSession);
            Assert.True(session.DocumentLocked && session.TransactionOpen);
            api.Session_CloseTransaction(hSession);
            api.Session_CloseDocumentLock(hSession);
            Assert.False(session.DocumentLocked || session.TransactionOpen);
            Assert.True(hSession > 0);
            Assert.Empty(trace.ToString());
        }

        [Fact]
        public void KeepsTheDrawingSettings()
        {
            int distance_units, angle_units;

            api.Settings_SetDistanceUnits(hSession, 4);
            api.Settings_SetAngleUnits(hSession, 3);
            api.GlobalSettings_SetTextSize(hSession, 1.8);
            api.Settings_GetDistanceUnits(hSession, out distance_units);
            api.Settings_GetAngleUnits(hSession, out angle_units);

            // Text size is checked on the drawing's TEXTSIZE system variable rather than through
            // an api getter.
            Assert.Equal((4, 3, 1.8), (distance_units, angle_units, (double)drawing.GetVariable("TEXTSIZE")));
        }

        [Fact]
        public void CreatesAndReadsPoints()
        {
            string description;
            long tree = api.AeccPoint_Create(hSession, "1", "SURVEY", "TREE", 5000, 1000, 100);
            // AeccPoint_Create_2 takes colour and style as its last two arguments, and the fence
            // reads back 3 and 1 without any setter call.
            long fence = api.AeccPoint_Create_2(hSession, "2", "SURVEY", "FENCE", 5010, 1020, 101, 3, 1);
            // Plain points are kept apart from Aecc points: each collection call below lists only
            // its own kind.
            long point = api.Point_Create(hSession, "SURVEY", 1, 2, 3);

            api.AeccPoint_SetColor(hSession, tree, 5);
            api.AeccPoint_SetStyle(hSession, tree, 2);
            Assert.Equal((5, 2), (drawing.ObjectIdToObject(tree).Color, drawing.ObjectIdToObject(tree).Style));
            Assert.Equal((3, 1), (drawing.ObjectIdToObject(fence).Color, drawing.ObjectIdToObject(fence).Style));
            api.AeccPoint_GetObjectIdCollection(hSession, out array);
            Assert.Equal(new[] { tree, fence }, Ids(array));
            api.AeccPoint_Get(hSession, fence, out name, out layer_name, out n, out e, out h, out description);
            // Creation arguments run number, layer, description, then north, east and height. Get
            // hands them back as name, layer, n, e, h and description.
            Assert.Equal(("2", "SURVEY", 5010.0, 1020.0, 101.0, "FENCE"), (name, layer_name, n, e, h, description));

            api.Point_GetObjectIdCollection(hSession, out array);
            Assert.Equal(new[] { point }, Ids(array));
            api.Point_Get(hSession, point, out name, out layer_name, out n, out e, out h, out color);
            // The plain point was given no colour, so it reads back as the ByLayer flag.
            Assert.Equal(("SURVEY", 1.0, 2.0, 3.0, api.Utility_GetByLayerFlag32()), (layer_name, n, e, h, color));
        }

        [Fact]
        public void InsertsPointBlocksSymbolsAndAttributes()
        {
            api.CarlsonPointBlock_CreateDefinitions(hSession);
            api.PointSymbol_CreateDefinitions(hSession);
            // Runs a second time so that the definition counts asserted below cover a repeated
            // call.
            api.PointSymbol_CreateDefinitions(hSession);
            api.PointStyle_CreateDefinitions(hSession);
            // Both trees carry the code TREE and end up referencing one block definition named
            // TREE, as the next asserts check.
            long tree = api.CarlsonPointBlock_Create(hSession, "1", "SURVEY", "TREE", 1, 2, 3, "3.00", "TREE OAK");
            long other_tree = api.CarlsonPointBlock_Create(hSession, "2", "SURVEY", "TREE", 4, 5, 6, "6.00", "TREE ASH");
            long symbol = api.PointSymbol_Create(hSession, "3", "FENCE", 7, 8, 9, 1, 1);
            long topsurv = api.TopsurvPointBlock_Create(hSession, "4", "SURVEY", 1, 1, 1);

            long block = api.Utility_GetBlockIdFromBlockReference(hSession, tree);
            Assert.Equal(block, api.Utility_GetBlockIdFromBlockReference(hSession, other_tree));
            Assert.Equal("TREE", drawing.ObjectIdToObject(block).Name);
            Assert.Equal("PLUS", drawing.ObjectIdToObject(api.Utility_GetBlockIdFromBlockReference(hSession, symbol)).Name);
            Assert.Equal("TOPSURV_POINT", drawing.ObjectIdToObject(api.Utility_GetBlockIdFromBlockReference(hSession, topsurv)).Name);
            Assert.Equal(7, drawing.Objects.Count(o => o.EntityName == "AcDbBlockTableRecord"));
            Assert.Equal(3, drawing.Objects.Count(o => o.EntityName == "AeccDbPointStyle"));

            // The definition goes into the TREE block and the attribute into the tree's block
            // reference. The assert checks both owners and the attribute's link to its definition.
            long definition = api.Attributes_CreateAttributeDefinition(hSession, block, "Elevation", "ELEV", "0.00", 0, 0, 0, "SURVEY", 0, true);
            long attribute = api.Attributes_CreateAttribute(hSession, tree, definition, "ELEV", "3.00", 1, 2, 3);
            Assert.Equal((block, tree, definition), (drawing.ObjectIdToObject(definition).OwnerID, drawing.ObjectIdToObject(attribute).OwnerID, drawing.ObjectIdToObject(attribute).DefinitionID));
            Assert.Empty(trace.ToString());
        }

        [Fact]
        public void DrawsAndReadsPolylines()
        {
            bool is3d, is_closed;
            int point_count;
            double bulge;
            long hLine;
            // After name, layer and code come is3d and is_closed, so this fence is 3D and open.
            // The kerb overload adds colour, style and width 1, 2 and 3, and is 2D and closed.
            long fence = api.Polyline_Create(hSession, "FENCE", "SURVEY", "FE", true, false);
            long kerb = api.Polyline_Create_2(hSession, "KERB", "SURVEY", "KB", 1, 2, 3, false, true);
            // Returns the block reference and passes the polyline it draws out through hLine. That
            // polyline, not the block, is what the polyline collection lists, with name WALL and
            // colour, style and width 4, 5 and 6.
            long block = api.TopsurvPolylineBlock_Create(hSession, "WALL", "SURVEY", 7, 8, 9, 4, 5, 6, false, false, out hLine);

            api.Polyline_AddPoint(hSession, fence, 1, 2, 3, 0);
            // AddPoint returns the new vertex's zero-based index, so the second vertex gives 1 and
            // point_count ends at 2.
            Assert.Equal(1, api.Polyline_AddPoint(hSession, fence, 4, 5, 6, 0.5));
            api.Polyline_SetColor(hSession, fence, 7);
            api.Polyline_SetStyle(hSession, fence, 8);
            api.Polyline_SetWidth(hSession, fence, 9);
            api.Polyline_GetObjectIdCollection(hSession, out array);
            Assert.Equal(new[] { fence, kerb, hLine }, Ids(array));
            api.Polyline_Get(hSession, fence, out name, out layer_name, out color, out style, out width, out is3d, out is_closed, out point_count);
            Assert.Equal(("FENCE", "SURVEY", 7, 8, 9, true, false, 2), (name, layer_name, color, style, width, is3d, is_closed, point_count));
            // Reads vertex 1, the second one added, including the bulge of 0.5 it was given.
            api.Polyline_GetPoint(hSession, fence, 1, true, out n, out e, out h, out bulge);
            Assert.Equal((4.0, 5.0, 6.0, 0.5), (n, e, h, bulge));
            api.Polyline_Get(hSession, kerb, out name, out layer_name, out color, out style, out width, out is3d, out is_closed, out point_count);
            Assert.Equal(("KERB", 1, 2, 3, false, true), (name, color, style, width, is3d, is_closed));
            api.Polyline_Get(hSession, hLine, out name, out layer_name, out color, out style, out width, out is3d, out is_closed, out point_count);
            Assert.Equal(("WALL", 4, 5, 6), (name, color, style, width));
            Assert.Equal("TOPSURV_POLYLINE", drawing.ObjectIdToObject(api.Utility_GetBlockIdFromBlockReference(hSession, block)).Name);
        }

        [Fact]
        public void DrawsAndReadsArcsCirclesAndLines()
        {
            double start_angle, end_angle, radius, end_n, end_e, end_h;
            long hArc, hCircle;
            int by_layer = api.Utility_GetByLayerFlag32();
            // This overload takes no colour, style or width, so the arc reads back the ByLayer
            // flag with style and width 0. The angles run from 0 to pi and the radius is 10.
            long arc = api.Arc_Create(hSession, "A1", "SURVEY", "AR", 1, 2, 3, 10, 0, Math.PI);
            long styled_arc = api.Arc_Create(hSession, "A2", "SURVEY", "AR", 4, 5, 6, 20, 1, 2, 7, 8, 9);
            // Like the polyline block, the arc and circle blocks pass out the entity they draw,
            // and those entities appear in the arc and circle collections.
            api.TopsurvArcBlock_Create(hSession, "A3", "SURVEY", 1, 1, 1, 5, 0, 1, 1, 2, 3, out hArc);
            long circle = api.Circle_Create(hSession, "C1", "SURVEY", "CI", 1, 2, 3, 10);
            long styled_circle = api.Circle_Create(hSession, "C2", "SURVEY", "CI", 4, 5, 6, 20, 7, 8, 9);
            api.TopsurvCircleBlock_Create(hSession, "C3", "SURVEY", 1, 1, 1, 5, 1, 2, 3, out hCircle);
            // Drawn with x, y, z coordinates straight into ModelSpace. Line_Get reports y as n and
            // x as e, so the start {2, 1, 3} reads n 1, e 2, h 3 and the end {5, 4, 6} reads 4, 5,
            // 6.
            AcadEntity line = drawing.ModelSpace.AddLine(new double[] { 2, 1, 3 }, new double[] { 5, 4, 6 });
            line.Layer = "SURVEY";

            api.Arc_GetObjectIdCollection(hSession, out array);
            Assert.Equal(new[] { arc, styled_arc, hArc }, Ids(array));
            api.Arc_Get(hSession, styled_arc, out name, out layer_name, out n, out e, out h, out start_angle, out end_angle, out radius, out color, out style, out width);
            Assert.Equal(("A2", "SURVEY", 4.0, 5.0, 6.0, 1.0, 2.0, 20.0, 7, 8, 9), (name, layer_name, n, e, h, start_angle, end_angle, radius, color, style, width));
            api.Arc_Get(hSession, arc, out name, out layer_name, out n, out e, out h, out start_angle, out end_angle, out radius, out color, out style, out width);
            Assert.Equal((Math.PI, by_layer, 0, 0), (end_angle, color, style, width));

            api.Circle_GetObjectIdCollection(hSession, out array);
            Assert.Equal(new[] { circle, styled_circle, hCircle }, Ids(array));
            api.Circle_Get(hSession, styled_circle, out name, out layer_name, out n, out e, out h, out radius, out color, out style, out width);
            Assert.Equal(("C2", "SURVEY", 4.0, 5.0, 6.0, 20.0, 7, 8, 9), (name, layer_name, n, e, h, radius, color, style, width));
            api.Circle_Get(hSession, hCircle, out name, out layer_name, out n, out e, out h, out radius, out color, out style, out width);
            // The circle block's last three arguments become the circle's colour, style and width
            // 1, 2 and 3, with radius 5.
            Assert.Equal(("C3", 5.0, 1, 2, 3), (name, radius, color, style, width));

            api.Line_GetObjectIdCollection(hSession, out array);
            Assert.Equal(new[] { line.ObjectID }, Ids(array));
            api.Line_Get(hSession, line.ObjectID, out name, out layer_name, out n, out e, out h, out end_n, out end_e, out end_h, out color, out style, out width);
            Assert.Equal(("SURVEY", 1.0, 2.0, 3.0, 4.0, 5.0, 6.0, by_layer), (layer_name, n, e, h, end_n, end_e, end_h, color));
        }

        [Fact]
        public void CreatesAndReadsLayers()
        {
            int line_style, line_width, point_symbol, area_fill_style, area_transparency;
            bool is_hidden;
            long survey = api.Layer_Create(hSession, "SURVEY");
            // The six numbers set colour, line style, line width, point symbol, area fill style
            // and transparency, in that order.
            long road = api.Layer_Create_2(hSession, "ROAD", 1, 2, 3, 4, 5, 6);

            // Creating a layer whose name already exists returns the existing layer's id instead
            // of adding another.
            Assert.Equal(survey, api.Layer_Create(hSession, "SURVEY"));
            api.Layer_GetObjectIdCollection(hSession, out array);
            // The collection starts with a layer that already existed in the drawing, which
            // Skip(1) drops before comparing.
            Assert.Equal(new[] { survey, road }, Ids(array).Skip(1));
            api.Layer_Get(hSession, road, out name, out color, out line_style, out line_width, out point_symbol, out area_fill_style, out area_transparency, out is_hidden);
            Assert.Equal(("ROAD", 1, 2, 3, 4, 5, 6, false), (name, color, line_style, line_width, point_symbol, area_fill_style, area_transparency, is_hidden));
        }

        [Fact]
        public void BuildsAndReadsSurfaces()
        {
            int vertex_count;
            long surface = api.Surface_Create(hSession, "EG", "SURFACE");

            // Vertices come as a flat array of north, east and height triples, so nine values give
            // the three vertices counted below.
            api.Surface_AddVertices(hSession, surface, new double[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            // The six values form two coordinate triples, and the last argument, 2, is read back
            // as the breakline's style.
            api.Surface_AddBreakline(hSession, surface, new double[] { 1, 2, 3, 4, 5, 6 }, 2);
            api.Surface_GetObjectIdCollection(hSession, out array);
            Assert.Equal(new[] { surface }, Ids(array));
            api.Surface_Get(hSession, surface, out name, out layer_name, out vertex_count);
            Assert.Equal(("EG", "SURFACE", 3), (name, layer_name, vertex_count));
            // Vertex indices are zero-based, so index 1 is the second triple, 4, 5, 6.
            api.Surface_GetVertex(hSession, surface, 1, out n, out e, out h);
            Assert.Equal((4.0, 5.0, 6.0), (n, e, h));
            TinSurfaceVertex last = api.Surface_GetVertices(hSession, surface)[2];
            Assert.Equal((7.0, 8.0, 9.0), (last.N, last.E, last.H));
            // Single throws unless exactly one object is owned by the surface, so this also checks
            // that exactly one breakline was added.
            AcadEntity breakline = drawing.Objects.Single(o => o.OwnerID == surface);
            Assert.Equal((2, 2), (breakline.Style, breakline.Coordinates.Count));
        }

        [Fact]
        public void BuildsAndReadsMeshesAndFaces()
        {
            int vertex_count, face_count;
            short v0, v1, v2, v3;
            long mesh = api.PolyFaceMesh_Create(hSession, "MESH");

            // AddVertex returns the new vertex's index, 0 for the first. AddVertices then adds two
            // more from six values.
            Assert.Equal(0, api.PolyFaceMesh_AddVertex(hSession, mesh, 1, 2, 3));
            api.PolyFaceMesh_AddVertices(hSession, mesh, new double[] { 4, 5, 6, 7, 8, 9 });
            Assert.Equal(0, api.PolyFaceMesh_AddTriangle(hSession, mesh, 0, 1, 2, 0));
            // Faces are passed as groups of four indices, so these eight shorts add (2, 1, 0, 0)
            // and (1, 2, 0, 0). Together with the triangle added before, face_count becomes 3.
            api.PolyFaceMesh_AddTriangles(hSession, mesh, new short[] { 2, 1, 0, 0, 1, 2, 0, 0 });
            api.PolyFaceMesh_GetObjectIdCollection(hSession, out array);
            Assert.Equal(new[] { mesh }, Ids(array));
            api.PolyFaceMesh_Get(hSession, mesh, out name, out layer_name, out vertex_count, out face_count, out color);
            Assert.Equal(("MESH", 3, 3), (layer_name, vertex_count, face_count));
            api.PolyFaceMesh_GetVertex(hSession, mesh, 2, out n, out e, out h);
            Assert.Equal((7.0, 8.0, 9.0), (n, e, h));
            api.PolyFaceMesh_GetFace(hSession, mesh, 1, out v0, out v1, out v2, out v3);
            Assert.Equal(((short)2, (short)1, (short)0, (short)0), (v0, v1, v2, v3));

            // The fourth vertex {2, 1, 5} reads back as n 1, e 2, h 5: as with lines, y maps to n
            // and x to e.
            AcadEntity face = drawing.ModelSpace.Add3DFace(new double[] { 0, 0, 0 }, new double[] { 1, 0, 0 }, new double[] { 1, 1, 0 }, new double[] { 2, 1, 5 });
            face.Layer = "FACES";
            api.Face3D_GetObjectIdCollection(hSession, out array);
            Assert.Equal(new[] { face.ObjectID }, Ids(array));
            api.Face3D_Get(hSession, face.ObjectID, out name, out layer_name, out color);
            Assert.Equal("FACES", layer_name);
            api.Face3D_GetVertex(hSession, face.ObjectID, 3, out n, out e, out h);
            Assert.Equal((1.0, 2.0, 5.0), (n, e, h));
        }

        [Fact]
        public void WritesAndReadsTexts()
        {
            double text_height, rotation_angle;
            int insertion_style;
            // The text height comes from this global size, 2.5, and not from Text_Write's
            // arguments.
            api.GlobalSettings_SetTextSize(hSession, 2.5);
            // After layer and text come the position 1, 2, 3, insertion style 2 and colour 4, as
            // the assertion below reads them.
            long text = api.Text_Write(hSession, "NOTES", "Gate", 1, 2, 3, 2, 4);
            // The four strings are joined with newlines into one text placed at north 4.
            api.Text_WriteInfoText(hSession, "17", "102.50", "TREE", "OAK", 4, 5, 6);

            api.Text_GetObjectIdCollection(hSession, out array);
            long[] ids = Ids(array).ToArray();
            // Texts are listed in creation order, so index 1 is the info text.
            Assert.Equal(text, ids[0]);
            api.Text_Get(hSession, text, out name, out layer_name, out n, out e, out h, out text_height, out rotation_angle, out insertion_style, out color);
            Assert.Equal(("Gate", "NOTES", 1.0, 2.0, 3.0, 2.5, 0.0, 2, 4), (name, layer_name, n, e, h, text_height, rotation_angle, insertion_style, color));
            api.Text_Get(hSession, ids[1], out name, out layer_name, out n, out e, out h, out text_height, out rotation_angle, out insertion_style, out color);
            Assert.Equal(("17\n102.50\nTREE\nOAK", 4.0), (name, n));
        }

        [Fact]
        public void ExportsLandXMLFromOneDrawingAndImportsItIntoAnother()
        {
            // A fresh GUID name in the temp folder keeps this run from meeting a file that already
            // exists.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            string description;
            acad.Documents.Open("Road.dwg");
            int hRoad = api.Session_Open("Road.dwg");
            // The fractions .25, .5 and .125 are exact in binary, so the values read back can be
            // compared with plain equality.
            api.AeccPoint_Create(hSession, "1", "SURVEY", "TREE", 5000.25, 1000.5, 100.125);
            api.AeccPoint_Create(hSession, "2", "SURVEY", "FENCE", 5010, 1020, 101);

            api.Exchange_ExportLandXML(hSession, file);
            // The import goes to the second drawing's session, so the points read back below can
            // only have arrived through the file.
            api.Exchange_ImportLandXML(hRoad, file);
            File.Delete(file);

            api.AeccPoint_GetObjectIdCollection(hRoad, out array);
            long[] ids = Ids(array).ToArray();
            Assert.Equal(2, ids.Length);
            api.AeccPoint_Get(hRoad, ids[0], out name, out layer_name, out n, out e, out h, out description);
            Assert.Equal(("1", "TREE", 5000.25, 1000.5, 100.125), (name, description, n, e, h));
            Assert.Empty(trace.ToString());
        }

        [Fact]
        public void GivesThePluginsFlags()
        {
            // Each of the api's three flags must equal the matching constant on the import/export
            // plugin class.
            int[] flags = { api.Utility_GetByLayerFlag32(), api.Utility_GetByCodeFlag32(), api.Utility_GetByMask32() };

            Assert.Equal(new[] { CSelvatroToCivil3DImportExportPluginImpl2019.ByLayerFlag32, CSelvatroToCivil3DImportExportPluginImpl2019.ByCodeFlag32, CSelvatroToCivil3DImportExportPluginImpl2019.ByMask32 }, flags);
        }

        [Fact]
        public void AlignmentsAndCorridorsAreVirtual()
        {
            // Both creators return 0 rather than an object id.
            Assert.Equal(0, api.Alignment_Create(hSession, "CL", "ROAD"));
            Assert.Equal(0, api.Corridor_Create(hSession, "CL", "ROAD"));
        }
    }
}
