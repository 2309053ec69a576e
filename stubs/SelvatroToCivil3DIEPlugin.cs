// Stand-in for Selvatro's Civil 3D plugin classes (SelvatroToCivil3DIEPlugin), which the running AutoCAD hands out by ProgID.
// They keep sessions on the drawings open in the stand-in AutoCAD and store what they create in the drawing's objects.
// Blocks made by the definition calls: CarlsonPointBlock_CreateDefinitions makes the Carlson "PNEZD" block;
// a Carlson point block is a block named after its code; Topsurv blocks are TOPSURV_POINT, _POLYLINE, _ARC and _CIRCLE.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using SelvatroCivil3DUtils;
using SelvatroToCivil3DPlugin;

namespace SelvatroToCivil3DIEPlugin
{
    public class CSelvatroToCivil3DImportExportPluginImpl2019 : ISelvatroToCivil3DImportExportPlugin
    {
        public const int ByLayerFlag32 = 0x100;
        public const int ByCodeFlag32 = 0x200;
        public const int ByMask32 = 0x300;

        private static readonly string[] PointSymbols = { "DOT", "PLUS", "SQUARE", "X" };
        private static readonly string[] PointStyles = { "OPENDOT", "PLUS", "SOLIDDOT" };
        private static readonly XNamespace LandXML = "http://www.landxml.org/schema/LandXML-1.2";

        // POINT

        public long AeccPoint_Create(int hSession, string point_name, string layer_name, string description, double n, double e, double h)
        {
            return AeccPoint_Create(hSession, point_name, layer_name, description, n, e, h, ByLayerFlag32, 0);
        }

        public long AeccPoint_Create(int hSession, string point_name, string layer_name, string description, double n, double e, double h, int color, int style)
        {
            AcadEntity point = Create(hSession, "AeccDbCogoPoint", point_name, layer_name, Point(n, e, h));
            point.TextString = description;
            return Styled(point, color, style, 0);
        }

        public void AeccPoint_SetColor(int hSession, long id, int color)
        {
            Entity(hSession, id, "AeccDbCogoPoint").Color = color;
        }

        public void AeccPoint_SetStyle(int hSession, long id, int style)
        {
            Entity(hSession, id, "AeccDbCogoPoint").Style = style;
        }

        public void AeccPoint_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Collection(hSession, "AeccDbCogoPoint");
        }

        public void AeccPoint_Get(int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out string raw_description)
        {
            AcadEntity point = Entity(hSession, handle, "AeccDbCogoPoint");
            name = point.Name;
            layer_name = point.Layer;
            raw_description = point.TextString;
            Read(point.Coordinates[0], out n, out e, out h);
        }

        public long Point_Create(int hSession, string layer_name, double n, double e, double h)
        {
            return Create(hSession, "AcDbPoint", string.Empty, layer_name, Point(n, e, h)).ObjectID;
        }

        public void Point_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Collection(hSession, "AcDbPoint");
        }

        public void Point_Get(int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out int color)
        {
            AcadEntity point = Entity(hSession, handle, "AcDbPoint");
            name = point.Name;
            layer_name = point.Layer;
            color = point.Color;
            Read(point.Coordinates[0], out n, out e, out h);
        }

        // POINT BLOCKS

        public long TopsurvPointBlock_Create(int hSession, string name, string layer_name, double n, double e, double h)
        {
            return Insert(hSession, "TOPSURV_POINT", name, layer_name, n, e, h).ObjectID;
        }

        public long CarlsonPointBlock_Create(int hSession, string name, string layer_name, string code_name, double n, double e, double h, string elevation_string, string code_record)
        {
            AcadEntity reference = Insert(hSession, code_name, name, layer_name, n, e, h);
            reference.TagString = elevation_string;
            reference.TextString = code_record;
            return reference.ObjectID;
        }

        public void CarlsonPointBlock_CreateDefinitions(int hSession)
        {
            Definition(hSession, "AcDbBlockTableRecord", "PNEZD");
        }

        public long PointSymbol_Create(int hSession, string name, string code_name, double n, double e, double h, int symbol_color, int symbol_type)
        {
            AcadEntity reference = Insert(hSession, PointSymbols[symbol_type], name, "0", n, e, h);
            reference.TextString = code_name;
            reference.Color = symbol_color;
            return reference.ObjectID;
        }

        public void PointSymbol_CreateDefinitions(int hSession)
        {
            foreach (string symbol in PointSymbols)
                Definition(hSession, "AcDbBlockTableRecord", symbol);
        }

        public void PointStyle_CreateDefinitions(int hSession)
        {
            foreach (string style in PointStyles)
                Definition(hSession, "AeccDbPointStyle", style);
        }

        public long Attributes_CreateAttributeDefinition(int hSession, long hBlock, string attr_name, string tag_name, string attr_value, double n, double e, double h, string layer_name, int nAttr, bool bVisible)
        {
            Entity(hSession, hBlock, "AcDbBlockTableRecord");
            AcadEntity definition = Create(hSession, "AcDbAttributeDefinition", attr_name, layer_name, Point(n, e, h));
            definition.OwnerID = hBlock;
            definition.TagString = tag_name;
            definition.TextString = attr_value;
            definition.Style = nAttr;
            definition.Hidden = !bVisible;
            return definition.ObjectID;
        }

        public long Attributes_CreateAttribute(int hSession, long hBlockReference, long hAttributeDefinition, string attr_tag, string attr_value, double n, double e, double h)
        {
            AcadEntity reference = Entity(hSession, hBlockReference, "AcDbBlockReference");
            Entity(hSession, hAttributeDefinition, "AcDbAttributeDefinition");
            AcadEntity attribute = Create(hSession, "AcDbAttribute", string.Empty, reference.Layer, Point(n, e, h));
            attribute.OwnerID = hBlockReference;
            attribute.DefinitionID = hAttributeDefinition;
            attribute.TagString = attr_tag;
            attribute.TextString = attr_value;
            return attribute.ObjectID;
        }

        public long Utility_GetBlockIdFromBlockReference(int hSession, long hBlockReference)
        {
            return Entity(hSession, hBlockReference, "AcDbBlockReference").DefinitionID;
        }

        // POLYLINE

        public long Polyline_Create(int hSession, string name, string layer_name, string code_name, bool use3d, bool closed)
        {
            return Polyline_Create(hSession, name, layer_name, code_name, ByLayerFlag32, 0, 0, use3d, closed);
        }

        public long Polyline_Create(int hSession, string name, string layer_name, string code_name, int color, int style, int width, bool use3d, bool closed)
        {
            AcadEntity polyline = Create(hSession, "AcDbPolyline", name, layer_name);
            polyline.TextString = code_name;
            polyline.Is3D = use3d;
            polyline.Closed = closed;
            return Styled(polyline, color, style, width);
        }

        public long Polyline_AddPoint(int hSession, long id, double n, double e, double h, double bulge)
        {
            List<double[]> points = Entity(hSession, id, "AcDbPolyline").Coordinates;
            points.Add(new double[] { e, n, h, bulge });
            return points.Count - 1;
        }

        public void Polyline_SetColor(int hSession, long id, int color)
        {
            Entity(hSession, id, "AcDbPolyline").Color = color;
        }

        public void Polyline_SetStyle(int hSession, long id, int style)
        {
            Entity(hSession, id, "AcDbPolyline").Style = style;
        }

        public void Polyline_SetWidth(int hSession, long id, int width)
        {
            Entity(hSession, id, "AcDbPolyline").Width = width;
        }

        public void Polyline_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Collection(hSession, "AcDbPolyline");
        }

        public void Polyline_Get(int hSession, long handle, out string name, out string layer_name, out int color, out int style, out int width, out bool is3d, out bool is_closed, out int point_count)
        {
            AcadEntity polyline = Entity(hSession, handle, "AcDbPolyline");
            name = polyline.Name;
            layer_name = polyline.Layer;
            color = polyline.Color;
            style = polyline.Style;
            width = polyline.Width;
            is3d = polyline.Is3D;
            is_closed = polyline.Closed;
            point_count = polyline.Coordinates.Count;
        }

        public void Polyline_GetPoint(int hSession, long handle, int point_id, bool is3d, out double n, out double e, out double h, out double bulge)
        {
            double[] point = Entity(hSession, handle, "AcDbPolyline").Coordinates[point_id];
            Read(point, out n, out e, out h);
            bulge = point[3];
        }

        public long TopsurvPolylineBlock_Create(int hSession, string name, string layer_name, double n, double e, double h, bool use3d, bool closed, out long hLine)
        {
            return TopsurvPolylineBlock_Create(hSession, name, layer_name, n, e, h, ByLayerFlag32, 0, 0, use3d, closed, out hLine);
        }

        public long TopsurvPolylineBlock_Create(int hSession, string name, string layer_name, double n, double e, double h, int color, int style, int width, bool use3d, bool closed, out long hLine)
        {
            hLine = Polyline_Create(hSession, name, layer_name, string.Empty, color, style, width, use3d, closed);
            return Insert(hSession, "TOPSURV_POLYLINE", name, layer_name, n, e, h).ObjectID;
        }

        // ARC AND CIRCLE

        public long Arc_Create(int hSession, string name, string layer_name, string code_name, double n, double e, double h, double radius, double startAngle, double endAngle)
        {
            return Arc_Create(hSession, name, layer_name, code_name, n, e, h, radius, startAngle, endAngle, ByLayerFlag32, 0, 0);
        }

        public long Arc_Create(int hSession, string name, string layer_name, string code_name, double n, double e, double h, double radius, double startAngle, double endAngle, int color, int style, int width)
        {
            AcadEntity arc = Create(hSession, "AcDbArc", name, layer_name, Point(n, e, h));
            arc.TextString = code_name;
            arc.Radius = radius;
            arc.StartAngle = startAngle;
            arc.EndAngle = endAngle;
            return Styled(arc, color, style, width);
        }

        public void Arc_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Collection(hSession, "AcDbArc");
        }

        public void Arc_Get(int hSession, long id, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double start_angle, out double end_angle, out double radius, out int color, out int style, out int width)
        {
            AcadEntity arc = Entity(hSession, id, "AcDbArc");
            name = arc.Name;
            layer_name = arc.Layer;
            Read(arc.Coordinates[0], out center_n, out center_e, out center_h);
            start_angle = arc.StartAngle;
            end_angle = arc.EndAngle;
            radius = arc.Radius;
            color = arc.Color;
            style = arc.Style;
            width = arc.Width;
        }

        public long TopsurvArcBlock_Create(int hSession, string name, string layer_name, double n, double e, double h, double radius, double startAngle, double endAngle, int color, int style, int width, out long hLine)
        {
            hLine = Arc_Create(hSession, name, layer_name, string.Empty, n, e, h, radius, startAngle, endAngle, color, style, width);
            return Insert(hSession, "TOPSURV_ARC", name, layer_name, n, e, h).ObjectID;
        }

        public long Circle_Create(int hSession, string name, string layer_name, string code_name, double n, double e, double h, double radius)
        {
            return Circle_Create(hSession, name, layer_name, code_name, n, e, h, radius, ByLayerFlag32, 0, 0);
        }

        public long Circle_Create(int hSession, string name, string layer_name, string code_name, double n, double e, double h, double radius, int color, int style, int width)
        {
            AcadEntity circle = Create(hSession, "AcDbCircle", name, layer_name, Point(n, e, h));
            circle.TextString = code_name;
            circle.Radius = radius;
            return Styled(circle, color, style, width);
        }

        public void Circle_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Collection(hSession, "AcDbCircle");
        }

        public void Circle_Get(int hSession, long id, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double radius, out int color, out int style, out int width)
        {
            AcadEntity circle = Entity(hSession, id, "AcDbCircle");
            name = circle.Name;
            layer_name = circle.Layer;
            Read(circle.Coordinates[0], out center_n, out center_e, out center_h);
            radius = circle.Radius;
            color = circle.Color;
            style = circle.Style;
            width = circle.Width;
        }

        public long TopsurvCircleBlock_Create(int hSession, string name, string layer_name, double n, double e, double h, double radius, int color, int style, int width, out long hLine)
        {
            hLine = Circle_Create(hSession, name, layer_name, string.Empty, n, e, h, radius, color, style, width);
            return Insert(hSession, "TOPSURV_CIRCLE", name, layer_name, n, e, h).ObjectID;
        }

        // LINE

        public void Line_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Collection(hSession, "AcDbLine");
        }

        public void Line_Get(int hSession, long id, out string name, out string layer_name, out double start_n, out double start_e, out double start_h, out double end_n, out double end_e, out double end_h, out int color, out int style, out int width)
        {
            AcadEntity line = Entity(hSession, id, "AcDbLine");
            name = line.Name;
            layer_name = line.Layer;
            Read(line.Coordinates[0], out start_n, out start_e, out start_h);
            Read(line.Coordinates[1], out end_n, out end_e, out end_h);
            color = line.Color;
            style = line.Style;
            width = line.Width;
        }

        // LAYER

        public long Layer_Create(int hSession, string name)
        {
            return Layer_Create(hSession, name, ByLayerFlag32, 0, 0, 0, 0, 0);
        }

        public long Layer_Create(int hSession, string name, int color, int line_style, int line_width, int point_symbol, int area_fill_style, int area_transparency)
        {
            AcadEntity layer = Find(hSession, "AcDbLayerTableRecord", name);
            if (null != layer)
                return layer.ObjectID;

            layer = Create(hSession, "AcDbLayerTableRecord", name, "0");
            layer.PointSymbol = point_symbol;
            layer.FillStyle = area_fill_style;
            layer.Transparency = area_transparency;
            return Styled(layer, color, line_style, line_width);
        }

        public void Layer_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Collection(hSession, "AcDbLayerTableRecord");
        }

        public void Layer_Get(int hSession, long layer_id, out string name, out int color, out int line_style, out int line_width, out int point_symbol, out int area_fill_style, out int area_transparency, out bool is_hidden)
        {
            AcadEntity layer = Entity(hSession, layer_id, "AcDbLayerTableRecord");
            name = layer.Name;
            color = layer.Color;
            line_style = layer.Style;
            line_width = layer.Width;
            point_symbol = layer.PointSymbol;
            area_fill_style = layer.FillStyle;
            area_transparency = layer.Transparency;
            is_hidden = layer.Hidden;
        }

        // SURFACE

        public long Surface_Create(int hSession, string name, string layer_name)
        {
            return Create(hSession, "AeccDbSurfaceTin", name, layer_name).ObjectID;
        }

        public void Surface_AddVertices(int hSession, long id, double[] vertices)
        {
            Entity(hSession, id, "AeccDbSurfaceTin").Coordinates.AddRange(Points(vertices));
        }

        public void Surface_AddBreakline(int hSession, long id, double[] coords, int type)
        {
            AcadEntity breakline = Create(hSession, "AeccDbSurfaceBreakline", string.Empty, Entity(hSession, id, "AeccDbSurfaceTin").Layer, Points(coords));
            breakline.OwnerID = id;
            breakline.Style = type;
        }

        public void Surface_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Collection(hSession, "AeccDbSurfaceTin");
        }

        public void Surface_Get(int hSession, long id, out string name, out string layer_name, out int vertex_count)
        {
            AcadEntity surface = Entity(hSession, id, "AeccDbSurfaceTin");
            name = surface.Name;
            layer_name = surface.Layer;
            vertex_count = surface.Coordinates.Count;
        }

        public void Surface_GetVertex(int hSession, long id, int vertex_id, out double n, out double e, out double h)
        {
            Read(Entity(hSession, id, "AeccDbSurfaceTin").Coordinates[vertex_id], out n, out e, out h);
        }

        public TinSurfaceVertex[] Surface_GetVertices(int hSession, long id)
        {
            return Entity(hSession, id, "AeccDbSurfaceTin").Coordinates.Select(p => new TinSurfaceVertex { N = p[1], E = p[0], H = p[2] }).ToArray();
        }

        // POLYFACE MESH AND FACE3D

        public long PolyFaceMesh_Create(int hSession, string layer_name)
        {
            return Create(hSession, "AcDbPolyFaceMesh", string.Empty, layer_name).ObjectID;
        }

        public long PolyFaceMesh_AddVertex(int hSession, long mesh_id, double n, double e, double h)
        {
            List<double[]> vertices = Entity(hSession, mesh_id, "AcDbPolyFaceMesh").Coordinates;
            vertices.Add(Point(n, e, h));
            return vertices.Count - 1;
        }

        public void PolyFaceMesh_AddVertices(int hSession, long mesh_id, double[] vertices)
        {
            Entity(hSession, mesh_id, "AcDbPolyFaceMesh").Coordinates.AddRange(Points(vertices));
        }

        public long PolyFaceMesh_AddTriangle(int hSession, long mesh_id, short v0, short v1, short v2, short v3)
        {
            List<short[]> faces = Entity(hSession, mesh_id, "AcDbPolyFaceMesh").Faces;
            faces.Add(new short[] { v0, v1, v2, v3 });
            return faces.Count - 1;
        }

        public void PolyFaceMesh_AddTriangles(int hSession, long mesh_id, short[] triangles)
        {
            for (int i = 0; i + 3 < triangles.Length; i += 4)
                PolyFaceMesh_AddTriangle(hSession, mesh_id, triangles[i], triangles[i + 1], triangles[i + 2], triangles[i + 3]);
        }

        public void PolyFaceMesh_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Collection(hSession, "AcDbPolyFaceMesh");
        }

        public void PolyFaceMesh_Get(int hSession, long mesh_id, out string name, out string layer_name, out int vertex_count, out int face_count, out int color)
        {
            AcadEntity mesh = Entity(hSession, mesh_id, "AcDbPolyFaceMesh");
            name = mesh.Name;
            layer_name = mesh.Layer;
            vertex_count = mesh.Coordinates.Count;
            face_count = mesh.Faces.Count;
            color = mesh.Color;
        }

        public void PolyFaceMesh_GetVertex(int hSession, long mesh_id, int vertex_id, out double n, out double e, out double h)
        {
            Read(Entity(hSession, mesh_id, "AcDbPolyFaceMesh").Coordinates[vertex_id], out n, out e, out h);
        }

        public void PolyFaceMesh_GetFace(int hSession, long mesh_id, int face_id, out short v0, out short v1, out short v2, out short v3)
        {
            short[] face = Entity(hSession, mesh_id, "AcDbPolyFaceMesh").Faces[face_id];
            v0 = face[0];
            v1 = face[1];
            v2 = face[2];
            v3 = face[3];
        }

        public void Face3D_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Collection(hSession, "AcDbFace");
        }

        public void Face3D_Get(int hSession, long face_id, out string name, out string layer_name, out int color)
        {
            AcadEntity face = Entity(hSession, face_id, "AcDbFace");
            name = face.Name;
            layer_name = face.Layer;
            color = face.Color;
        }

        public void Face3D_GetVertex(int hSession, long face_id, short vertex_id, out double n, out double e, out double h)
        {
            Read(Entity(hSession, face_id, "AcDbFace").Coordinates[vertex_id], out n, out e, out h);
        }

        // TEXT

        public long Text_Write(int hSession, string layer_name, string text, double n, double e, double h, int nPos, int color)
        {
            AcadEntity entity = Create(hSession, "AcDbText", string.Empty, layer_name, Point(n, e, h));
            entity.TextString = text;
            entity.Height = (double)Document(hSession).GetVariable("TEXTSIZE");
            entity.Style = nPos;
            entity.Color = color;
            return entity.ObjectID;
        }

        public void Text_WriteInfoText(int hSession, string name, string elevation, string codestyle, string attributes, double n, double e, double h)
        {
            Text_Write(hSession, "0", string.Join("\n", name, elevation, codestyle, attributes), n, e, h, 1, ByLayerFlag32);
        }

        public void Text_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Collection(hSession, "AcDbText");
        }

        public void Text_Get(int hSession, long id, out string text, out string layer_name, out double n, out double e, out double h, out double text_height, out double rotation_angle, out int insertion_style, out int color)
        {
            AcadEntity entity = Entity(hSession, id, "AcDbText");
            text = entity.TextString;
            layer_name = entity.Layer;
            Read(entity.Coordinates[0], out n, out e, out h);
            text_height = entity.Height;
            rotation_angle = 0;
            insertion_style = entity.Style;
            color = entity.Color;
        }

        // EXCHANGE

        public void Exchange_ExportLandXML(int hSession, string sFileName)
        {
            XElement points = new XElement(LandXML + "CgPoints");
            foreach (AcadEntity point in Document(hSession).Objects.Where(o => o.EntityName == "AeccDbCogoPoint"))
            {
                double[] p = point.Coordinates[0];
                string neh = string.Join(" ", new double[] { p[1], p[0], p[2] }.Select(v => v.ToString("R", CultureInfo.InvariantCulture)));
                points.Add(new XElement(LandXML + "CgPoint", new XAttribute("name", point.Name), new XAttribute("desc", point.TextString), neh));
            }
            new XElement(LandXML + "LandXML", new XAttribute("version", "1.2"), points).Save(sFileName);
        }

        public void Exchange_ImportLandXML(int hSession, string sFileName)
        {
            foreach (XElement point in XElement.Load(sFileName).Descendants(LandXML + "CgPoint"))
            {
                double[] neh = point.Value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                AeccPoint_Create(hSession, (string)point.Attribute("name"), "0", (string)point.Attribute("desc") ?? string.Empty, neh[0], neh[1], neh[2]);
            }
        }

        // UTILITY

        public void Utility_Regen(int hSession)
        {
            Document(hSession).Regenerations++;
        }

        public int Utility_GetByLayerFlag32()
        {
            return ByLayerFlag32;
        }

        public int Utility_GetByCodeFlag32()
        {
            return ByCodeFlag32;
        }

        public int Utility_GetByMask32()
        {
            return ByMask32;
        }

        private static AcadDocument Document(int hSession)
        {
            return CSelvatroToCivil3dConnectSessionImpl2019.Session(hSession).Document;
        }

        private static AcadEntity Create(int hSession, string entity_name, string name, string layer_name, params double[][] coordinates)
        {
            AcadEntity entity = Document(hSession).AddObject(entity_name);
            entity.Name = name;
            entity.Layer = layer_name;
            entity.Color = ByLayerFlag32;
            entity.Coordinates.AddRange(coordinates);
            return entity;
        }

        private static long Styled(AcadEntity entity, int color, int style, int width)
        {
            entity.Color = color;
            entity.Style = style;
            entity.Width = width;
            return entity.ObjectID;
        }

        private static AcadEntity Entity(int hSession, long id, string entity_name)
        {
            AcadEntity entity = Document(hSession).ObjectIdToObject(id);
            if (entity.EntityName != entity_name)
                throw new ArgumentException("Object " + id + " is a " + entity.EntityName + ", not a " + entity_name);
            return entity;
        }

        private static AcadEntity Find(int hSession, string entity_name, string name)
        {
            return Document(hSession).Objects.Find(o => o.EntityName == entity_name && o.Name == name);
        }

        private static long Definition(int hSession, string entity_name, string name)
        {
            return (Find(hSession, entity_name, name) ?? Create(hSession, entity_name, name, "0")).ObjectID;
        }

        private static AcadEntity Insert(int hSession, string block_name, string name, string layer_name, double n, double e, double h)
        {
            AcadEntity reference = Create(hSession, "AcDbBlockReference", name, layer_name, Point(n, e, h));
            reference.DefinitionID = Definition(hSession, "AcDbBlockTableRecord", block_name);
            return reference;
        }

        private static IEnumerator Collection(int hSession, string entity_name)
        {
            return Document(hSession).Objects.Where(o => o.EntityName == entity_name).Select(o => o.ObjectID).ToList().GetEnumerator();
        }

        private static double[] Point(double n, double e, double h)
        {
            return new double[] { e, n, h };
        }

        private static double[][] Points(double[] neh)
        {
            double[][] points = new double[neh.Length / 3][];
            for (int i = 0; i < points.Length; i++)
                points[i] = Point(neh[3 * i], neh[3 * i + 1], neh[3 * i + 2]);
            return points;
        }

        private static void Read(double[] point, out double n, out double e, out double h)
        {
            n = point[1];
            e = point[0];
            h = point[2];
        }
    }

    public class CSelvatroToCivil3DSettingsImpl2019 : ISelvatroToCivil3DSettings
    {
        public void Settings_SetDistanceUnits(int hSession, int units)
        {
            Document(hSession).SetVariable("LUNITS", units);
        }

        public void Settings_SetAngleUnits(int hSession, int units)
        {
            Document(hSession).SetVariable("AUNITS", units);
        }

        public void GlobalSettings_SetTextSize(int hSession, double text_size)
        {
            Document(hSession).SetVariable("TEXTSIZE", text_size);
        }

        public void Settings_GetDistanceUnits(int hSession, out int units)
        {
            units = (int)Document(hSession).GetVariable("LUNITS");
        }

        public void Settings_GetAngleUnits(int hSession, out int units)
        {
            units = (int)Document(hSession).GetVariable("AUNITS");
        }

        private static AcadDocument Document(int hSession)
        {
            return CSelvatroToCivil3dConnectSessionImpl2019.Session(hSession).Document;
        }
    }

    public class CSelvatroToCivil3dConnectSessionImpl2019 : ISelvatroToCivil3DConnectSession
    {
        public class CSession
        {
            public AcadDocument Document;
            public bool DocumentLocked;
            public bool TransactionOpen;
        }

        private static readonly Dictionary<int, CSession> sessions = new Dictionary<int, CSession>();
        private static int lastSession;

        public static CSession Session(int hSession)
        {
            CSession session;
            if (!sessions.TryGetValue(hSession, out session))
                throw new ArgumentException("Session " + hSession + " is not open");
            return session;
        }

        public int OpenSession(string documentName)
        {
            AcadDocuments documents = Services.GetAcadInstance().Documents;
            for (int i = 0; i < documents.Count; i++)
            {
                if (documents.Item(i).Name == documentName)
                {
                    sessions.Add(++lastSession, new CSession { Document = documents.Item(i) });
                    return lastSession;
                }
            }
            return 0;
        }

        public void CloseSession(int hSession)
        {
            Session(hSession);
            sessions.Remove(hSession);
        }

        public void OpenDocumentLock(int hSession)
        {
            Session(hSession).DocumentLocked = true;
        }

        public void CloseDocumentLock(int hSession)
        {
            Session(hSession).DocumentLocked = false;
        }

        public void OpenTransaction(int hSession)
        {
            Session(hSession).TransactionOpen = true;
        }

        public void CloseTransaction(int hSession)
        {
            Session(hSession).TransactionOpen = false;
        }
    }
}
