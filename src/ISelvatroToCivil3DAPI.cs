/*
 * Declares the COM-callable contract through which an outside program drives a drawing host: it
 * queries the application, opens a session on a named document, then creates and reads points,
 * linework, layers, surfaces, meshes, text and blocks. Nearly every document-level call takes the
 * int session handle that Session_Open returns, while the Application_* members and the three
 * Utility_Get*32 members take none. Drawing objects are addressed by Int64 ids, and each object
 * kind exposes a GetObjectIdCollection enumerator alongside Get methods that read one object by
 * id. Results come back through out parameters rather than return values wherever more than one
 * value is produced.
 */
using System;
using System.Runtime.InteropServices;
using SelvatroToCivil3DPlugin;
using System.Collections;

namespace PellaNex
{
    /// <summary>
    /// ComVisible(true) exposes the interface to COM clients, and the fixed Guid is its interface
    /// ID. COM clients that bind early depend on this ID and on the declaration order of the
    /// members below, because that order sets the vtable layout, so reordering or inserting members
    /// breaks them.
    /// </summary>
    [ComVisible(true)]
    [Guid("85CDB4CF-C0EF-4c87-A810-673EFD6BE037")]
    public interface ISelvatroToCivil3DAPI
    {
        bool Application_Initialize();
        void Application_ZoomExtents();
        int Application_GetDrawingsCount();
        /// <summary>
        /// Reports a drawing by index as a pair of outs: its name and whether it is the current
        /// one.
        /// </summary>
        void Application_GetDrawingName(int iDrawing, out string sName, out bool bCurrent);
        bool Application_HasDrawing(string sName);
        void Application_IsAcadApplicationActive(out bool bActive, out bool bAeccSupport);
        void Application_SetTopmost();
        /// <summary>
        /// Returned as Int64 so a 64-bit window handle fits without truncation.
        /// </summary>
        Int64 Application_GetWindowHandle();

        /// <summary>
        /// The int returned here is the hSession value that the session, settings and object
        /// members below take as their first argument.
        /// </summary>
        int Session_Open(string documentName);
        void Session_Close(int hSession);
        /// <summary>
        /// Lock and transaction are declared as open/close pairs keyed by the same session handle,
        /// so a caller holding several sessions keeps each pair on its own handle.
        /// </summary>
        void Session_OpenDocumentLock(int hSession);
        void Session_CloseDocumentLock(int hSession);
        void Session_OpenTransaction(int hSession);
        void Session_CloseTransaction(int hSession);

        /// <summary>
        /// Setters take System.Int32 and getters return out int, which are the same type, so a
        /// value read back can be passed straight to the setter.
        /// </summary>
        void Settings_SetDistanceUnits(int hSession, System.Int32 units);
        void Settings_SetAngleUnits(int hSession, System.Int32 units);
        void GlobalSettings_SetTextSize(int hSession, Double text_size);
        void Settings_GetDistanceUnits(int hSession, out int units);
        void Settings_GetAngleUnits(int hSession, out int units);

        Int64 AeccPoint_Create(int hSession, string point_name, string layer_name, string description, Double n, Double e, Double h);
        /// <summary>
        /// The _2 variant adds color and style to the plain create, and the same pair of members
        /// exists separately as AeccPoint_SetColor and AeccPoint_SetStyle for objects that already
        /// exist.
        /// </summary>
        Int64 AeccPoint_Create_2(int hSession, string point_name, string layer_name, string description, Double n, Double e, Double h, Int32 color, Int32 style);
        void AeccPoint_SetColor(int hSession, Int64 id, Int32 color);
        void AeccPoint_SetStyle(int hSession, Int64 id, Int32 style);
        /// <summary>
        /// The enumerator is the non-generic System.Collections one, so each item arrives as object
        /// and must be cast by the caller.
        /// </summary>
        void AeccPoint_GetObjectIdCollection(int hSession, out IEnumerator array);
        void AeccPoint_Get(int hSession, Int64 handle, out string name, out string layer_name, out Double n, out Double e, out Double h, out string raw_description);
        Int64 Point_Create(int hSession, string layer_name, Double n, Double e, Double h);
        void Point_GetObjectIdCollection(int hSession, out IEnumerator array);
        void Point_Get(int hSession, Int64 handle, out string name, out string layer_name, out Double n, out Double e, out Double h, out Int32 color);
        Int64 CarlsonPointBlock_Create(int hSession, string name, string layer_name, string code_name, double n, double e, double h, string elevation, string code_record);
        void CarlsonPointBlock_CreateDefinitions(int hSession);
        Int64 TopsurvPointBlock_Create(int hSession, string name, string layer_name, double n, double e, double h);
        Int64 PointSymbol_Create(int hSession, string name, string code_name, double n, double e, double h, System.Int32 symbol_color, System.Int32 symbol_type);
        void PointSymbol_CreateDefinitions(int hSession);
        void PointStyle_CreateDefinitions(int hSession);

        Int64 Polyline_Create(int hSession, string name, string layer_name, string code_name, bool use3d, bool closed);
        Int64 Polyline_Create_2(int hSession, string name, string layer_name, string code_name, Int32 color, Int32 style, Int32 width, bool use3d, bool closed);
        /// <summary>
        /// Adds one vertex to the polyline id from Polyline_Create and returns an Int64, with a
        /// bulge value carried per vertex.
        /// </summary>
        Int64 Polyline_AddPoint(int hSession, Int64 id, Double n, Double e, Double h, Double bulge);
        void Polyline_SetColor(int hSession, Int64 id, Int32 color);
        void Polyline_SetStyle(int hSession, Int64 id, Int32 style);
        void Polyline_SetWidth(int hSession, Int64 id, Int32 width);
        void Polyline_GetObjectIdCollection(int hSession, out IEnumerator array);
        void Polyline_Get(int hSession, Int64 handle, out string name, out string layer_name, out Int32 color, out Int32 style, out Int32 width, out bool is3d, out bool is_closed, out int point_count);
        /// <summary>
        /// Takes the same is3d flag that Polyline_Get reports, so a reader calls Polyline_Get first
        /// to learn point_count and is3d before fetching points.
        /// </summary>
        void Polyline_GetPoint(int hSession, Int64 id, int point_id, bool is3d, out Double n, out Double e, out Double h, out Double bulge);
        void Line_GetObjectIdCollection(int hSession, out IEnumerator array);
        void Line_Get(int hSession, Int64 id, out string name, out string layer_name, out Double start_n, out Double start_e, out Double start_h, out Double end_n, out Double end_e, out Double end_h, out Int32 color, out Int32 style, out Int32 width);
        Int64 Arc_Create(int hSession, string name, string layer_name, string code_name, Double n, Double e, Double h, Double radius, Double startAngle, Double endAngle);
        /// <summary>
        /// COM type libraries have no overloading, so the exporter gives this second Arc_Create a
        /// decorated name for COM clients; Circle_Create below is overloaded the same way.
        /// </summary>
        Int64 Arc_Create(int hSession, string name, string layer_name, string code_name, Double n, Double e, Double h, Double radius, Double startAngle, Double endAngle, Int32 color, Int32 style, Int32 width);
        void Arc_GetObjectIdCollection(int hSession, out IEnumerator array);
        void Arc_Get(int hSession, Int64 id, out string name, out string layer_name, out Double center_n, out Double center_e, out Double center_h, out Double start_angle, out Double end_angle, out Double radius, out Int32 color, out Int32 style, out Int32 width);
        Int64 Circle_Create(int hSession, string name, string layer_name, string code_name, Double n, Double e, Double h, Double radius);
        Int64 Circle_Create(int hSession, string name, string layer_name, string code_name, Double n, Double e, Double h, Double radius, Int32 color, Int32 style, Int32 width);
        void Circle_GetObjectIdCollection(int hSession, out IEnumerator array);
        void Circle_Get(int hSession, Int64 id, out string name, out string layer_name, out Double center_n, out Double center_e, out Double center_h, out Double radius, out Int32 color, out Int32 style, out Int32 width);

        /// <summary>
        /// Returns one Int64 and hands back a second id through hLine, so the caller receives two
        /// objects from one call. The arc and circle variants follow the same pattern.
        /// </summary>
        Int64 TopsurvPolylineBlock_Create(int hSession, string name, string layer_name, double n, double e, double h, Int32 color, Int32 style, Int32 width, bool use3d, bool closed, out Int64 hLine);
        Int64 TopsurvArcBlock_Create(int hSession, string name, string layer_name, double n, double e, double h, double radius, double startAngle, double endAngle, Int32 color, Int32 style, Int32 width, out Int64 hLine);
        Int64 TopsurvCircleBlock_Create(int hSession, string name, string layer_name, double n, double e, double h, double radius, Int32 color, Int32 style, Int32 width, out Int64 hLine);

        Int64 Layer_Create(int hSession, string name);
        Int64 Layer_Create_2(int hSession, string name, Int32 color, Int32 line_style, Int32 line_width, Int32 point_symbol, Int32 area_fill_style, Int32 area_transparency);
        void Layer_GetObjectIdCollection(int hSession, out IEnumerator array);
        void Layer_Get(int hSession, Int64 layer_id, out string name, out Int32 color, out Int32 line_style, out Int32 line_width, out Int32 point_symbol, out Int32 area_fill_style, out Int32 area_transparency, out bool is_hidden);
        
        Int64 Surface_Create(int hSession, string name, string layer_name);
        /// <summary>
        /// Vertices are passed as one flat Double array rather than per-point calls, so a whole
        /// batch crosses the COM boundary at once.
        /// </summary>
        void Surface_AddVertices(int hSession, Int64 id, Double[] vertices);       
        void Surface_AddBreakline(int hSession, Int64 id, Double[] coords, Int32 type);
        void Surface_GetObjectIdCollection(int hSession, out IEnumerator array);
        void Surface_Get(int hSession, Int64 id, out string name, out string layer_name, out Int32 vertex_count);
        void Surface_GetVertex(int hSession, Int64 id, Int32 vertex_id, out Double n, out Double e, out Double h);
        /// <summary>
        /// Unlike Surface_GetVertex, which reads one vertex per call, this returns the whole set as
        /// TinSurfaceVertex values in a single call.
        /// </summary>
        TinSurfaceVertex[] Surface_GetVertices(int hSession, Int64 id);

        Int64 PolyFaceMesh_Create(int hSession, string layer_name);
        Int64 PolyFaceMesh_AddVertex(int hSession, Int64 mesh_id, double n, double e, double h);
        void PolyFaceMesh_AddVertices(int hSession, Int64 mesh_id, Double[] vertices);
        /// <summary>
        /// Despite the name, four Int16 vertex indices are taken, and the same four come back from
        /// PolyFaceMesh_GetFace. Int16 caps any index at 32767, so meshes that need higher vertex
        /// indices cannot address them through these members.
        /// </summary>
        Int64 PolyFaceMesh_AddTriangle(int hSession, Int64 mesh_id, Int16 v0, Int16 v1, Int16 v2, Int16 v3);
        void PolyFaceMesh_AddTriangles(int hSession, Int64 mesh_id, Int16[] triangles);
        void PolyFaceMesh_GetObjectIdCollection(int hSession, out IEnumerator array);
        void PolyFaceMesh_Get(int hSession, Int64 mesh_id, out string name, out string layer_name, out Int32 vertex_count, out Int32 face_count, out Int32 color);
        void PolyFaceMesh_GetVertex(int hSession, Int64 mesh_id, Int32 vertex_id, out Double n, out Double e, out Double h);       
        void PolyFaceMesh_GetFace(int hSession, Int64 mesh_id, Int32 face_id, out Int16 v0, out Int16 v1, out Int16 v2, out Int16 v3);

        void Face3D_GetObjectIdCollection(int hSession, out IEnumerator array);
        void Face3D_Get(int hSession, Int64 face_id, out string name, out string layer_name, out Int32 color);
        /// <summary>
        /// The vertex index here is Int16, while PolyFaceMesh_GetVertex uses Int32.
        /// </summary>
        void Face3D_GetVertex(int hSession, Int64 face_id, Int16 vertex_id, out Double n, out Double e, out Double h);

        Int64 Alignment_Create(int hSession, string name, string layer_name);
        Int64 Corridor_Create(int hSession, string name, string layer_name);

        /// <summary>
        /// The Int64 returned here matches the hAttributeDefinition parameter of
        /// Attributes_CreateAttribute, which also takes the id of a block reference rather than of
        /// the block itself.
        /// </summary>
        Int64 Attributes_CreateAttributeDefinition(int hSession, Int64 hBlock, string attr_name, string tag_name, string attr_value, double n, double e, double h, string layer_name, int nAttr, bool bVisible);
        Int64 Attributes_CreateAttribute(int hSession, Int64 hBlockReference, Int64 hAttributeDefinition, string attr_tag, string attr_value, Double n, Double e, Double h);

        Int64 Text_Write(int hSession, string layer_name, string text, Double n, Double e, Double h, Int32 nPos, Int32 color);
        void Text_WriteInfoText(int hSession, string name, string elevation, string codestyle, string attributes, Double n, Double e, Double h);
        void Text_GetObjectIdCollection(int hSession, out IEnumerator array);
        void Text_Get(int hSession, Int64 id, out string text, out string layer_name, out Double n, out Double e, out Double h, out Double text_height, out Double rotation_angle, out Int32 insertion_style, out Int32 color);

        void Exchange_ExportLandXML(int hSession, string sFileName);
        void Exchange_ImportLandXML(int hSession, string sFileName);
        /// <summary>
        /// Converts a block reference id into its block id, the form that hBlock in
        /// Attributes_CreateAttributeDefinition takes.
        /// </summary>
        Int64 Utility_GetBlockIdFromBlockReference(int hSession, Int64 hBlockReference);
        void Utility_Regen(int hSession);
        /// <summary>
        /// These three take no session handle and return plain int values, so they can be read
        /// before any session is opened.
        /// </summary>
        int Utility_GetByLayerFlag32();
        int Utility_GetByCodeFlag32();
        int Utility_GetByMask32();
    }
}
