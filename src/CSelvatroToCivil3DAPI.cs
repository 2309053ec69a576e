/*
 * Exposes one COM-creatable class in which every method makes a single call to a static method of
 * one of five wrapper classes, passing its arguments unchanged and returning that result. The
 * class adds no checks, no state and no error handling of its own. Application_ calls go to the
 * application wrapper, Session_ calls to the session wrapper, and the settings calls to the
 * settings wrapper. The other calls go either to the export wrapper (creating and changing
 * objects, both LandXML calls, utilities) or to the import wrapper (id collections and reads).
 * Most object calls take the int handle from Session_Open plus an Int64 object id returned by a
 * create call or yielded by a GetObjectIdCollection enumerator.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using SelvatroToCivil3DPlugin;

namespace PellaNex
{
    /// <summary>
    /// ComVisible exposes the class to COM, and the fixed Guid keeps its CLSID the same across
    /// builds. ClassInterfaceType.None generates no class interface, so COM clients reach these
    /// methods only through ISelvatroToCivil3DAPI. A public method added here but not to that
    /// interface is therefore invisible to them.
    /// </summary>
    [ComVisible(true)]
    [Guid("23CF7123-FE02-4CDA-8F4B-D4F83B9EDBBA")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CSelvatroToCivil3DAPI : ISelvatroToCivil3DAPI
    {
        /// <summary>
        /// The result comes straight from the wrapper; the example calls nothing else on the API
        /// unless this returned true.
        /// </summary>
        public bool Application_Initialize()
        {
            return CSelvatroCivil3DApplicationWrapper.Application_Initialize();
        }

        public void Application_ZoomExtents()
        {
            CSelvatroCivil3DApplicationWrapper.Application_ZoomExtents();
        }

        /// <summary>
        /// Gives the count to use as the bound for the iDrawing index of
        /// Application_GetDrawingName.
        /// </summary>
        public int Application_GetDrawingsCount()
        {
            return CSelvatroCivil3DApplicationWrapper.Application_GetDrawingsCount();
        }

        /// <summary>
        /// iDrawing is passed on with no range check here; bCurrent and sName are filled only by
        /// the wrapper.
        /// </summary>
        public void Application_GetDrawingName(int iDrawing, out string sName, out bool bCurrent)
        {
            CSelvatroCivil3DApplicationWrapper.Application_GetDrawingName(iDrawing, out sName, out bCurrent);
        }

        public bool Application_HasDrawing(string sName)
        {
            return CSelvatroCivil3DApplicationWrapper.Application_HasDrawing(sName);
        }

        /// <summary>
        /// Both flags come back through out parameters from one wrapper call.
        /// </summary>
        public void Application_IsAcadApplicationActive(out bool bActive, out bool bAeccSupport)
        {
            CSelvatroCivil3DApplicationWrapper.Application_IsAcadApplicationActive(out bActive, out bAeccSupport);
        }

        public void Application_SetTopmost()
        {
            CSelvatroCivil3DApplicationWrapper.Application_SetTopmost();
        }

        /// <summary>
        /// The handle is returned as Int64, which is wide enough for a window handle in a 64-bit
        /// process.
        /// </summary>
        public Int64 Application_GetWindowHandle()
        {
            return CSelvatroCivil3DApplicationWrapper.Application_GetWindowHandle();
        }

        /// <summary>
        /// The returned int is the hSession that every session-bound call in this class takes. The
        /// example passes the same document name it opened in AutoCAD.
        /// </summary>
        public int Session_Open(string documentName)
        {
            return CSelvatroCivil3DSessionWrapper.Session_Open(documentName);
        }

        /// <summary>
        /// The example calls this last, after the LandXML export and before quitting AutoCAD.
        /// </summary>
        public void Session_Close(int hSession)
        {
            CSelvatroCivil3DSessionWrapper.Session_Close(hSession);
        }

        /// <summary>
        /// Document lock and transaction calls come as separate open and close methods. This class
        /// does not track whether each close matches an open, so the caller must pair them.
        /// </summary>
        public void Session_OpenDocumentLock(int hSession)
        {
            CSelvatroCivil3DSessionWrapper.Session_OpenDocumentLock(hSession);
        }

        public void Session_CloseDocumentLock(int hSession)
        {
            CSelvatroCivil3DSessionWrapper.Session_CloseDocumentLock(hSession);
        }

        public void Session_OpenTransaction(int hSession)
        {
            CSelvatroCivil3DSessionWrapper.Session_OpenTransaction(hSession);
        }

        public void Session_CloseTransaction(int hSession)
        {
            CSelvatroCivil3DSessionWrapper.Session_CloseTransaction(hSession);
        }

        /// <summary>
        /// units is a raw Int32 code forwarded without validation; Settings_GetDistanceUnits reads
        /// the value back through an out parameter.
        /// </summary>
        public void Settings_SetDistanceUnits(int hSession, System.Int32 units)
        {
            CSelvatroCivil3DSettingsWrapper.Settings_SetDistanceUnits(hSession, units);
        }

        public void Settings_SetAngleUnits(int hSession, System.Int32 units)
        {
            CSelvatroCivil3DSettingsWrapper.Settings_SetAngleUnits(hSession, units);
        }

        /// <summary>
        /// Goes to the settings wrapper like the Settings_ calls, despite its different prefix.
        /// </summary>
        public void GlobalSettings_SetTextSize(int hSession, Double text_size)
        {
            CSelvatroCivil3DSettingsWrapper.GlobalSettings_SetTextSize(hSession, text_size);
        }

        public void Settings_GetDistanceUnits(int hSession, out int units)
        {
            CSelvatroCivil3DSettingsWrapper.Settings_GetDistanceUnits(hSession, out units);
        }

        public void Settings_GetAngleUnits(int hSession, out int units)
        {
            CSelvatroCivil3DSettingsWrapper.Settings_GetAngleUnits(hSession, out units);
        }

        /// <summary>
        /// Coordinates run north, east, height, as in the example's (5000.0, 1000.0, 100.5). The
        /// Int64 id comes back unchanged from the wrapper.
        /// </summary>
        public Int64 AeccPoint_Create(int hSession, string point_name, string layer_name, string description, Double n, Double e, Double h)
        {
            return CSelvatroCivil3DExportWrapper.AeccPoint_Create(hSession, point_name, layer_name, description, n, e, h);
        }

        /// <summary>
        /// The _2 suffix keeps this name distinct from AeccPoint_Create, while both reach the same
        /// overloaded wrapper method; this one also passes color and style.
        /// </summary>
        public Int64 AeccPoint_Create_2(int hSession, string point_name, string layer_name, string description, Double n, Double e, Double h, Int32 color, Int32 style)
        {
            return CSelvatroCivil3DExportWrapper.AeccPoint_Create(hSession, point_name, layer_name, description, n, e, h, color, style);
        }

        public void AeccPoint_SetColor(int hSession, Int64 id, Int32 color)
        {
            CSelvatroCivil3DExportWrapper.AeccPoint_SetColor(hSession, id, color);
        }

        public void AeccPoint_SetStyle(int hSession, Int64 id, Int32 style)
        {
            CSelvatroCivil3DExportWrapper.AeccPoint_SetStyle(hSession, id, style);
        }

        /// <summary>
        /// The enumerator yields object ids. The example unboxes each Current as long and passes it
        /// as handle to AeccPoint_Get.
        /// </summary>
        public void AeccPoint_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            CSelvatroCivil3DImportWrapper.AeccPoint_GetObjectIdCollection(hSession, out array);
        }

        /// <summary>
        /// raw_description is filled by the import wrapper; the example prints it next to the name.
        /// </summary>
        public void AeccPoint_Get(int hSession, Int64 handle, out string name, out string layer_name, out Double n, out Double e, out Double h, out string raw_description)
        {
            CSelvatroCivil3DImportWrapper.AeccPoint_Get(hSession, handle, out name, out layer_name, out n, out e, out h, out raw_description);
        }

        /// <summary>
        /// Takes no point name, unlike AeccPoint_Create, although Point_Get returns a name.
        /// </summary>
        public Int64 Point_Create(int hSession, string layer_name, Double n, Double e, Double h)
        {
            return CSelvatroCivil3DExportWrapper.Point_Create(hSession, layer_name, n, e, h);
        }

        public void Point_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            CSelvatroCivil3DImportWrapper.Point_GetObjectIdCollection(hSession, out array);
        }

        /// <summary>
        /// Returns a color where AeccPoint_Get returns a description.
        /// </summary>
        public void Point_Get(int hSession, Int64 handle, out string name, out string layer_name, out Double n, out Double e, out Double h, out Int32 color)
        {
            CSelvatroCivil3DImportWrapper.Point_Get(hSession, handle, out name, out layer_name, out n, out e, out h, out color);
        }

        /// <summary>
        /// elevation and code_record arrive as strings and are forwarded unparsed.
        /// </summary>
        public Int64 CarlsonPointBlock_Create(int hSession, string name, string layer_name, string code_name, double n, double e, double h, string elevation, string code_record)
        {
            return CSelvatroCivil3DExportWrapper.CarlsonPointBlock_Create(hSession, name, layer_name, code_name, n, e, h, elevation, code_record);
        }

        /// <summary>
        /// Takes only the session handle and returns nothing.
        /// </summary>
        public void CarlsonPointBlock_CreateDefinitions(int hSession)
        {
            CSelvatroCivil3DExportWrapper.CarlsonPointBlock_CreateDefinitions(hSession);
        }

        /// <summary>
        /// Unlike CarlsonPointBlock_Create, this takes no code name, elevation string or code
        /// record.
        /// </summary>
        public Int64 TopsurvPointBlock_Create(int hSession, string name, string layer_name, double n, double e, double h)
        {
            return CSelvatroCivil3DExportWrapper.TopsurvPointBlock_Create(hSession, name, layer_name, n, e, h);
        }

        /// <summary>
        /// There is no layer_name parameter. symbol_color and symbol_type are raw Int32 values
        /// forwarded as given.
        /// </summary>
        public Int64 PointSymbol_Create(int hSession, string name, string code_name, double n, double e, double h, System.Int32 symbol_color, System.Int32 symbol_type)
        {
            return CSelvatroCivil3DExportWrapper.PointSymbol_Create(hSession, name, code_name, n, e, h, symbol_color, symbol_type);
        }

        public void PointSymbol_CreateDefinitions(int hSession)
        {
            CSelvatroCivil3DExportWrapper.PointSymbol_CreateDefinitions(hSession);
        }

        public void PointStyle_CreateDefinitions(int hSession)
        {
            CSelvatroCivil3DExportWrapper.PointStyle_CreateDefinitions(hSession);
        }

        /// <summary>
        /// The returned id is what Polyline_AddPoint, the Polyline_Set calls and Polyline_Get take.
        /// use3d and closed are passed in at creation.
        /// </summary>
        public Int64 Polyline_Create(int hSession, string name, string layer_name, string code_name, bool use3d, bool closed)
        {
            return CSelvatroCivil3DExportWrapper.Polyline_Create(hSession, name, layer_name, code_name, use3d, closed);
        }

        /// <summary>
        /// The argument order differs from Polyline_Create: color, style and width come before
        /// use3d and closed. Callers that switch between the two must reorder their arguments.
        /// </summary>
        public Int64 Polyline_Create_2(int hSession, string name, string layer_name, string code_name, Int32 color, Int32 style, Int32 width, bool use3d, bool closed)
        {
            return CSelvatroCivil3DExportWrapper.Polyline_Create(hSession, name, layer_name, code_name, color, style, width, use3d, closed);
        }

        /// <summary>
        /// One call per vertex, all with the same id. The example adds (5000.0, 1000.0, 100.5) and
        /// then (5010.0, 1020.0, 101.25), both with bulge 0.0.
        /// </summary>
        public Int64 Polyline_AddPoint(int hSession, Int64 id, Double n, Double e, Double h, Double bulge)
        {
            return CSelvatroCivil3DExportWrapper.Polyline_AddPoint(hSession, id, n, e, h, bulge);
        }

        /// <summary>
        /// Each of the three setters forwards one Int32 for the polyline id, with no range check
        /// here.
        /// </summary>
        public void Polyline_SetColor(int hSession, Int64 id, Int32 color)
        {
            CSelvatroCivil3DExportWrapper.Polyline_SetColor(hSession, id, color);
        }

        public void Polyline_SetStyle(int hSession, Int64 id, Int32 style)
        {
            CSelvatroCivil3DExportWrapper.Polyline_SetStyle(hSession, id, style);
        }

        public void Polyline_SetWidth(int hSession, Int64 id, Int32 width)
        {
            CSelvatroCivil3DExportWrapper.Polyline_SetWidth(hSession, id, width);
        }

        public void Polyline_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            CSelvatroCivil3DImportWrapper.Polyline_GetObjectIdCollection(hSession, out array);
        }

        /// <summary>
        /// point_count bounds the vertex index of Polyline_GetPoint. The example loops i from 0 to
        /// point_count - 1.
        /// </summary>
        public void Polyline_Get(int hSession, Int64 handle, out string name, out string layer_name, out Int32 color, out Int32 style, out Int32 width, out bool is3d, out bool is_closed, out int point_count)
        {
            CSelvatroCivil3DImportWrapper.Polyline_Get(hSession, handle, out name, out layer_name, out color, out style, out width, out is3d, out is_closed, out point_count);
        }

        /// <summary>
        /// The caller supplies is3d; the example passes the value Polyline_Get returned for this
        /// polyline.
        /// </summary>
        public void Polyline_GetPoint(int hSession, Int64 id, int point_id, bool is3d, out Double n, out Double e, out Double h, out Double bulge)
        {
            CSelvatroCivil3DImportWrapper.Polyline_GetPoint(hSession, id, point_id, is3d, out n, out e, out h, out bulge);
        }

        /// <summary>
        /// Lines are only read through this class: an id collection and Line_Get.
        /// </summary>
        public void Line_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            CSelvatroCivil3DImportWrapper.Line_GetObjectIdCollection(hSession, out array);
        }

        /// <summary>
        /// The start and end points each come back as north, east, height, followed by color, style
        /// and width.
        /// </summary>
        public void Line_Get(int hSession, Int64 id, out string name, out string layer_name, out Double start_n, out Double start_e, out Double start_h, out Double end_n, out Double end_e, out Double end_h, out Int32 color, out Int32 style, out Int32 width)
        {
            CSelvatroCivil3DImportWrapper.Line_Get(hSession, id, out name, out layer_name, out start_n, out start_e, out start_h, out end_n, out end_e, out end_h, out color, out style, out width);
        }

        /// <summary>
        /// The colored form is an overload named Arc_Create as well, not a _2 method as for points
        /// and polylines.
        /// </summary>
        public Int64 Arc_Create(int hSession, string name, string layer_name, string code_name, Double n, Double e, Double h, Double radius, Double startAngle, Double endAngle)
        {
            return CSelvatroCivil3DExportWrapper.Arc_Create(hSession, name, layer_name, code_name, n, e, h, radius, startAngle, endAngle);
        }

        public Int64 Arc_Create(int hSession, string name, string layer_name, string code_name, Double n, Double e, Double h, Double radius, Double startAngle, Double endAngle, Int32 color, Int32 style, Int32 width)
        {
            return CSelvatroCivil3DExportWrapper.Arc_Create(hSession, name, layer_name, code_name, n, e, h, radius, startAngle, endAngle, color, style, width);
        }

        public void Arc_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            CSelvatroCivil3DImportWrapper.Arc_GetObjectIdCollection(hSession, out array);
        }

        /// <summary>
        /// The out order puts radius after the two angles, whereas Arc_Create takes radius before
        /// them.
        /// </summary>
        public void Arc_Get(int hSession, Int64 id, out string name, out string layer_name, out Double center_n, out Double center_e, out Double center_h, out Double start_angle, out Double end_angle, out Double radius, out Int32 color, out Int32 style, out Int32 width)
        {
            CSelvatroCivil3DImportWrapper.Arc_Get(hSession, id, out name, out layer_name, out center_n, out center_e, out center_h, out start_angle, out end_angle, out radius, out color, out style, out width);
        }

        public Int64 Circle_Create(int hSession, string name, string layer_name, string code_name, Double n, Double e, Double h, Double radius)
        {
            return CSelvatroCivil3DExportWrapper.Circle_Create(hSession, name, layer_name, code_name, n, e, h, radius);
        }

        /// <summary>
        /// As with Arc_Create, the colored form is an overload of the same name.
        /// </summary>
        public Int64 Circle_Create(int hSession, string name, string layer_name, string code_name, Double n, Double e, Double h, Double radius, Int32 color, Int32 style, Int32 width)
        {
            return CSelvatroCivil3DExportWrapper.Circle_Create(hSession, name, layer_name, code_name, n, e, h, radius, color, style, width);
        }

        public void Circle_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            CSelvatroCivil3DImportWrapper.Circle_GetObjectIdCollection(hSession, out array);
        }

        public void Circle_Get(int hSession, Int64 id, out string name, out string layer_name, out Double center_n, out Double center_e, out Double center_h, out Double radius, out Int32 color, out Int32 style, out Int32 width)
        {
            CSelvatroCivil3DImportWrapper.Circle_Get(hSession, id, out name, out layer_name, out center_n, out center_e, out center_h, out radius, out color, out style, out width);
        }

        /// <summary>
        /// Returns one Int64 id and hands a second one back through hLine. The Topsurv arc and
        /// circle block calls below do the same.
        /// </summary>
        public Int64 TopsurvPolylineBlock_Create(int hSession, string name, string layer_name, double n, double e, double h, Int32 color, Int32 style, Int32 width, bool use3d, bool closed, out Int64 hLine)
        {
            return CSelvatroCivil3DExportWrapper.TopsurvPolylineBlock_Create(hSession, name, layer_name, n, e, h, color, style, width, use3d, closed, out hLine);
        }

        public Int64 TopsurvArcBlock_Create(int hSession, string name, string layer_name, double n, double e, double h, double radius, double startAngle, double endAngle, Int32 color, Int32 style, Int32 width, out Int64 hLine)
        {
            return CSelvatroCivil3DExportWrapper.TopsurvArcBlock_Create(hSession, name, layer_name, n, e, h, radius, startAngle, endAngle, color, style, width, out hLine);
        }

        public Int64 TopsurvCircleBlock_Create(int hSession, string name, string layer_name, double n, double e, double h, double radius, Int32 color, Int32 style, Int32 width, out Int64 hLine)
        {
            return CSelvatroCivil3DExportWrapper.TopsurvCircleBlock_Create(hSession, name, layer_name, n, e, h, radius, color, style, width, out hLine);
        }

        public Int64 Layer_Create(int hSession, string name)
        {
            return CSelvatroCivil3DExportWrapper.Layer_Create(hSession, name);
        }

        /// <summary>
        /// Goes to the Layer_Create overload that also takes the six Int32 display values in this
        /// order.
        /// </summary>
        public Int64 Layer_Create_2(int hSession, string name, Int32 color, Int32 line_style, Int32 line_width, Int32 point_symbol, Int32 area_fill_style, Int32 area_transparency)
        {
            return CSelvatroCivil3DExportWrapper.Layer_Create(hSession, name, color, line_style, line_width, point_symbol, area_fill_style, area_transparency);
        }

        public void Layer_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            CSelvatroCivil3DImportWrapper.Layer_GetObjectIdCollection(hSession, out array);
        }

        /// <summary>
        /// The example passes the id returned by Layer_Create and prints only the name.
        /// </summary>
        public void Layer_Get(int hSession, Int64 layer_id, out string name, out Int32 color, out Int32 line_style, out Int32 line_width, out Int32 point_symbol, out Int32 area_fill_style, out Int32 area_transparency, out bool is_hidden)
        {
            CSelvatroCivil3DImportWrapper.Layer_Get(hSession, layer_id, out name, out color, out line_style, out line_width, out point_symbol, out area_fill_style, out area_transparency, out is_hidden);
        }

        public Int64 Surface_Create(int hSession, string name, string layer_name)
        {
            return CSelvatroCivil3DExportWrapper.Surface_Create(hSession, name, layer_name);
        }

        /// <summary>
        /// The flat array goes to the wrapper untouched. This class checks neither its length nor
        /// its layout.
        /// </summary>
        public void Surface_AddVertices(int hSession, Int64 id, Double[] vertices)
        {
            CSelvatroCivil3DExportWrapper.Surface_AddVertices(hSession, id, vertices);
        }

        /// <summary>
        /// coords is forwarded as given, and type is a raw Int32.
        /// </summary>
        public void Surface_AddBreakline(int hSession, Int64 id, Double[] coords, Int32 type)
        {
            CSelvatroCivil3DExportWrapper.Surface_AddBreakline(hSession, id, coords, type);
        }

        public void Surface_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            CSelvatroCivil3DImportWrapper.Surface_GetObjectIdCollection(hSession, out array);
        }

        public void Surface_Get(int hSession, Int64 id, out string name, out string layer_name, out Int32 vertex_count)
        {
            CSelvatroCivil3DImportWrapper.Surface_Get(hSession, id, out name, out layer_name, out vertex_count);
        }

        /// <summary>
        /// Reads one vertex by index; Surface_Get returns vertex_count, which gives the bound.
        /// </summary>
        public void Surface_GetVertex(int hSession, Int64 id, Int32 vertex_id, out Double n, out Double e, out Double h)
        {
            CSelvatroCivil3DImportWrapper.Surface_GetVertex(hSession, id, vertex_id, out n, out e, out h);
        }

        /// <summary>
        /// Returns the vertices as a single array, where Surface_GetVertex needs one call per
        /// index.
        /// </summary>
        public TinSurfaceVertex[] Surface_GetVertices(int hSession, Int64 id)
        {
            return CSelvatroCivil3DImportWrapper.Surface_GetVertices(hSession, id);
        }

        public Int64 PolyFaceMesh_Create(int hSession, string layer_name)
        {
            return CSelvatroCivil3DExportWrapper.PolyFaceMesh_Create(hSession, layer_name);
        }

        /// <summary>
        /// Returns an Int64 from the wrapper for each added vertex.
        /// </summary>
        public Int64 PolyFaceMesh_AddVertex(int hSession, Int64 mesh_id, double n, double e, double h)
        {
            return CSelvatroCivil3DExportWrapper.PolyFaceMesh_AddVertex(hSession, mesh_id, n, e, h);
        }

        public void PolyFaceMesh_AddVertices(int hSession, Int64 mesh_id, Double[] vertices)
        {
            CSelvatroCivil3DExportWrapper.PolyFaceMesh_AddVertices(hSession, mesh_id, vertices);
        }

        /// <summary>
        /// Despite the name, this takes four vertex indices, v0 to v3. As Int16 values they cannot
        /// exceed 32767.
        /// </summary>
        public Int64 PolyFaceMesh_AddTriangle(int hSession, Int64 mesh_id, Int16 v0, Int16 v1, Int16 v2, Int16 v3)
        {
            return CSelvatroCivil3DExportWrapper.PolyFaceMesh_AddTriangle(hSession, mesh_id, v0, v1, v2, v3);
        }

        /// <summary>
        /// triangles is a flat Int16[] forwarded unchanged.
        /// </summary>
        public void PolyFaceMesh_AddTriangles(int hSession, Int64 mesh_id, Int16[] triangles)
        {
            CSelvatroCivil3DExportWrapper.PolyFaceMesh_AddTriangles(hSession, mesh_id, triangles);
        }

        public void PolyFaceMesh_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            CSelvatroCivil3DImportWrapper.PolyFaceMesh_GetObjectIdCollection(hSession, out array);
        }

        /// <summary>
        /// vertex_count and face_count give the bounds for PolyFaceMesh_GetVertex and
        /// PolyFaceMesh_GetFace.
        /// </summary>
        public void PolyFaceMesh_Get(int hSession, Int64 mesh_id, out string name, out string layer_name, out Int32 vertex_count, out Int32 face_count, out Int32 color)
        {
            CSelvatroCivil3DImportWrapper.PolyFaceMesh_Get(hSession, mesh_id, out name, out layer_name, out vertex_count, out face_count, out color);
        }

        public void PolyFaceMesh_GetVertex(int hSession, Int64 mesh_id, Int32 vertex_id, out Double n, out Double e, out Double h)
        {
            CSelvatroCivil3DImportWrapper.PolyFaceMesh_GetVertex(hSession, mesh_id, vertex_id, out n, out e, out h);
        }

        /// <summary>
        /// Returns the same four Int16 indices that PolyFaceMesh_AddTriangle takes.
        /// </summary>
        public void PolyFaceMesh_GetFace(int hSession, Int64 mesh_id, Int32 face_id, out Int16 v0, out Int16 v1, out Int16 v2, out Int16 v3)
        {
            CSelvatroCivil3DImportWrapper.PolyFaceMesh_GetFace(hSession, mesh_id, face_id, out v0, out v1, out v2, out v3);
        }

        public void Face3D_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            CSelvatroCivil3DImportWrapper.Face3D_GetObjectIdCollection(hSession, out array);
        }

        public void Face3D_Get(int hSession, Int64 face_id, out string name, out string layer_name, out Int32 color)
        {
            CSelvatroCivil3DImportWrapper.Face3D_Get(hSession, face_id, out name, out layer_name, out color);
        }

        /// <summary>
        /// vertex_id is Int16 here, while the surface and mesh vertex reads take Int32.
        /// </summary>
        public void Face3D_GetVertex(int hSession, Int64 face_id, Int16 vertex_id, out Double n, out Double e, out Double h)
        {
            CSelvatroCivil3DImportWrapper.Face3D_GetVertex(hSession, face_id, vertex_id, out n, out e, out h);
        }

        /// <summary>
        /// Alignment_Create and Corridor_Create take only a name and a layer.
        /// </summary>
        public Int64 Alignment_Create(int hSession, string name, string layer_name)
        {
            return CSelvatroCivil3DExportWrapper.Alignment_Create(hSession, name, layer_name);
        }

        public Int64 Corridor_Create(int hSession, string name, string layer_name)
        {
            return CSelvatroCivil3DExportWrapper.Corridor_Create(hSession, name, layer_name);
        }

        /// <summary>
        /// hBlock, nAttr and bVisible are forwarded unchanged along with the position and layer.
        /// </summary>
        public Int64 Attributes_CreateAttributeDefinition(int hSession, Int64 hBlock, string attr_name, string tag_name, string attr_value, double n, double e, double h, string layer_name, int nAttr, bool bVisible)
        {
            return CSelvatroCivil3DExportWrapper.Attributes_CreateAttributeDefinition(hSession, hBlock, attr_name, tag_name, attr_value, n, e, h, layer_name, nAttr, bVisible);
        }

        /// <summary>
        /// Takes both a block reference id and an attribute definition id.
        /// </summary>
        public Int64 Attributes_CreateAttribute(int hSession, Int64 hBlockReference, Int64 hAttributeDefinition, string attr_tag, string attr_value, Double n, Double e, Double h)
        {
            return CSelvatroCivil3DExportWrapper.Attributes_CreateAttribute(hSession, hBlockReference, hAttributeDefinition, attr_tag, attr_value, n, e, h);
        }

        /// <summary>
        /// nPos and color are raw Int32 values forwarded as given.
        /// </summary>
        public Int64 Text_Write(int hSession, string layer_name, string text, Double n, Double e, Double h, Int32 nPos, Int32 color)
        {
            return CSelvatroCivil3DExportWrapper.Text_Write(hSession, layer_name, text, n, e, h, nPos, color);
        }

        /// <summary>
        /// Returns nothing, unlike Text_Write, which returns an id.
        /// </summary>
        public void Text_WriteInfoText(int hSession, string name, string elevation, string codestyle, string attributes, Double n, Double e, Double h)
        {
            CSelvatroCivil3DExportWrapper.Text_WriteInfoText(hSession, name, elevation, codestyle, attributes, n, e, h);
        }

        public void Text_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            CSelvatroCivil3DImportWrapper.Text_GetObjectIdCollection(hSession, out array);
        }

        public void Text_Get(int hSession, Int64 id, out string text, out string layer_name, out Double n, out Double e, out Double h, out Double text_height, out Double rotation_angle, out Int32 insertion_style, out Int32 color)
        {
            CSelvatroCivil3DImportWrapper.Text_Get(hSession, id, out text, out layer_name, out n, out e, out h, out text_height, out rotation_angle, out insertion_style, out color);
        }

        /// <summary>
        /// sFileName goes to the wrapper as given; the example passes its first command-line
        /// argument.
        /// </summary>
        public void Exchange_ExportLandXML(int hSession, string sFileName)
        {
            CSelvatroCivil3DExportWrapper.Exchange_ExportLandXML(hSession, sFileName);
        }

        /// <summary>
        /// Forwards to the export wrapper, as Exchange_ExportLandXML does, not to the import
        /// wrapper.
        /// </summary>
        public void Exchange_ImportLandXML(int hSession, string sFileName)
        {
            CSelvatroCivil3DExportWrapper.Exchange_ImportLandXML(hSession, sFileName);
        }

        public Int64 Utility_GetBlockIdFromBlockReference(int hSession, Int64 hBlockReference)
        {
            return CSelvatroCivil3DExportWrapper.Utility_GetBlockIdFromBlockReference(hSession, hBlockReference);
        }

        public void Utility_Regen(int hSession)
        {
            CSelvatroCivil3DExportWrapper.Utility_Regen(hSession);
        }

        /// <summary>
        /// These three take no session handle and no arguments; each returns the wrapper's int as
        /// is.
        /// </summary>
        public int Utility_GetByLayerFlag32()
        {
            return CSelvatroCivil3DExportWrapper.Utility_GetByLayerFlag32();
        }

        public int Utility_GetByCodeFlag32()
        {
            return CSelvatroCivil3DExportWrapper.Utility_GetByCodeFlag32();
        }

        public int Utility_GetByMask32()
        {
            return CSelvatroCivil3DExportWrapper.Utility_GetByMask32();
        }
    }
}
