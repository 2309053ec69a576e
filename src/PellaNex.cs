/*
 * Exposes static entry points that forward calls into a Civil 3D plugin hosted by a running
 * AutoCAD instance. Every session, settings and import call goes through
 * Wrapper.WrapperMethodCall. That method fetches the AutoCAD application from Services, asks it
 * for the object registered under a ProgID and invokes a method on it by name through reflection.
 * Out values come back through the object array passed to that call, because reflection writes
 * by-reference results into the array slots. The application wrapper works on the AutoCAD object
 * model directly through its own Call helper. Failures are logged through Trace.Message and reach
 * callers as null, default values or preset sentinels, not as exceptions.
 */
using System;
using System.Reflection;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using SelvatroToCivil3DPlugin;
using SelvatroCivil3DUtils;
using SelvatroToCivil3DIEPlugin;
using System.Collections;

namespace PellaNex
{
    /// <summary>
    /// Session handles are plain Int32 values produced by the plugin's OpenSession. The settings
    /// and import wrappers take the same handle as their first argument, and none of these methods
    /// checks it before forwarding.
    /// </summary>
    public static class CSelvatroCivil3DSessionWrapper
    {
        /// <summary>
        /// ProgID of the session object; it is handed to GetInterfaceObject again on each call, so
        /// nothing is cached between calls.
        /// </summary>
        private const string ProgID = "SelvatroToCivil3DPlugin2019.CSelvatroToCivil3dConnectSessionImpl2019";

        public static Int32 Session_Open(string documentName)
        {
            // WrapperMethodCall returns null on any failure, and Cast turns null or any non-Int32
            // result into 0, so a caller sees 0 when no session could be opened.
            return Wrapper.Cast<Int32>(Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>(ProgID, "OpenSession", documentName));
        }

        public static void Session_Close(int hSession)
        {
            // The result is discarded, so a failed close shows up only in the trace log.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>(ProgID, "CloseSession", hSession);
        }
        /// <summary>
        /// The lock and transaction calls forward the same handle unchanged; like Session_Close
        /// they return nothing and report failures only through the trace log.
        /// </summary>
        public static void Session_OpenDocumentLock(int hSession)
        {
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>(ProgID, "OpenDocumentLock", hSession);
        }
        public static void Session_CloseDocumentLock(int hSession)
        {
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>(ProgID, "CloseDocumentLock", hSession);
        }
        public static void Session_OpenTransaction(int hSession)
        {
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>(ProgID, "OpenTransaction", hSession);
        }
        public static void Session_CloseTransaction(int hSession)
        {
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>(ProgID, "CloseTransaction", hSession);
        }
    }

    // Exposed CSelvatroCivil3DApplication API
    public static class CSelvatroCivil3DApplicationWrapper
    {
        /// <summary>
        /// The lambda does no work, so the result only shows whether Services returned an AutoCAD
        /// instance without throwing: true when one was found, the default false otherwise.
        /// </summary>
        public static bool Application_Initialize()
        {
            return Call("Application_Initialize", acad => true);
        }

        public static void Application_ZoomExtents()
        {
            // The lambda returns true only because Call needs a result type; the value is ignored.
            Call("Application_ZoomExtents", acad => { acad.ZoomExtents(); return true; });
        }

        public static int Application_GetDrawingsCount()
        {
            // Gives 0 both when no drawing is open and when AutoCAD cannot be reached.
            return Call("Application_GetDrawingsCount", acad => acad.Documents.Count);
        }

        public static void Application_GetDrawingName(int iDrawing, out string sName, out bool bCurrent)
        {
            // Captured by the lambda so the active-document check can travel out alongside the
            // document; it stays false if Call fails before the assignment.
            bool current = false;
            AcadDocument document = Call("Application_GetDrawingName", acad =>
            {
                // Item is indexed the same way Application_HasDrawing walks the collection, from 0
                // to Count-1.
                AcadDocument drawing = acad.Documents.Item(iDrawing);
                current = drawing == acad.ActiveDocument;
                return drawing;
            });
            // Call returns null on any failure, which maps to an empty name; e.g. when Item
            // throws, the exception is logged, sName ends empty and bCurrent false.
            sName = null != document ? document.Name : string.Empty;
            bCurrent = current;
        }

        public static bool Application_HasDrawing(string sName)
        {
            return Call("Application_HasDrawing", acad =>
            {
                // Linear scan with exact, case-sensitive string equality on each document Name;
                // the first match ends the search, and no match or a failed lookup gives false.
                for (int i = 0; i < acad.Documents.Count; i++)
                {
                    if (acad.Documents.Item(i).Name == sName)
                        return true;
                }
                return false;
            });
        }

        public static void Application_IsAcadApplicationActive(out bool bActive, out bool bAeccSupport)
        {
            // The && keeps the plugin probe from running at all when no AutoCAD instance exists,
            // leaving bAeccSupport false.
            bActive = Application_Initialize();
            // Support means an object can be obtained under the import/export ProgID; any
            // exception there is caught by Call and reported as false.
            bAeccSupport = bActive && Call("Application_IsAcadApplicationActive", acad => null != acad.GetInterfaceObject(CSelvatroCivil3DExportWrapper.ProgID));
        }

        public static void Application_SetTopmost()
        {
            Call("Application_SetTopmost", acad =>
            {
                // The window is made visible first; a minimized window is then restored to normal,
                // while a normal or maximized window keeps its state.
                acad.Visible = true;
                if (AcWindowState.acMin == acad.WindowState)
                    acad.WindowState = AcWindowState.acNorm;
                return true;
            });
        }

        public static Int64 Application_GetWindowHandle()
        {
            // Returns 0 when AutoCAD cannot be reached.
            return Call("Application_GetWindowHandle", acad => acad.HWND);
        }

        /// <summary>
        /// Shared guard for every application method. It fetches the AutoCAD instance, runs the
        /// delegate against it and turns both a missing instance and any exception into default(T),
        /// e.g. false for bool, 0 for int and null for AcadDocument.
        /// </summary>
        private static T Call<T>(string method_name, Func<AcadApplication, T> call)
        {
            try
            {
                AcadApplication acad = Services.GetAcadInstance();
                if (null != acad)
                    return call(acad);
            }
            catch (Exception e)
            {
                // The method name leads the log line so failures from different entry points can
                // be told apart.
                Trace.Message(method_name + " failed: " + e.Message);
            }

            return default(T);
        }
    }

    // Exposed CSelvatroCivil3DSettings API
    public static class CSelvatroCivil3DSettingsWrapper
    {
        /// <summary>
        /// ProgID of the settings object, passed to WrapperMethodCall on every settings call.
        /// </summary>
        private const string ProgID = "SelvatroToCivil3DPlugin2019.CSelvatroToCivil3DSettingsImpl2019";

        public static void Settings_SetDistanceUnits(Int32 hSession, Int32 units)
        {
            // Units are plain integers forwarded without checks; their meaning is defined by the
            // plugin.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>(ProgID, "Settings_SetDistanceUnits", hSession, units);
        }

        public static void Settings_SetAngleUnits(Int32 hSession, Int32 units)
        {
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>(ProgID, "Settings_SetAngleUnits", hSession, units);
        }

        public static void GlobalSettings_SetTextSize(Int32 hSession, double text_size)
        {
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>(ProgID, "GlobalSettings_SetTextSize", hSession, text_size);
        }

        public static void Settings_GetDistanceUnits(Int32 hSession, out Int32 units)
        {
            // The out value must be assigned before it can be boxed into args; 0 is also what the
            // caller gets if the call fails.
            units = 0;

            object[] args = new object[] { hSession, units };
            // args is passed as the params array itself, not wrapped in another array, so
            // InvokeMember treats slot 1 as the by-reference units argument and writes the
            // plugin's value back into it.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>(ProgID, "Settings_GetDistanceUnits", args);
            // Unboxing needs the slot to still hold an Int32, and this cast runs outside
            // WrapperMethodCall's catch.
            units = (Int32)args[1];
        }

        public static void Settings_GetAngleUnits(Int32 hSession, out Int32 units)
        {
            units = 0;

            object[] args = new object[] { hSession, units };
            // Same round trip as Settings_GetDistanceUnits, with slot 1 carrying the angle units
            // back.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>(ProgID, "Settings_GetAngleUnits", args);
            units = (Int32)args[1];
        }
    }

    // Exposed CSelvatroCivil3DImport API
    public static class CSelvatroCivil3DImportWrapper
    {
        // POINT

        public static void Point_Get(int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out int color)
        {
            // A failed WrapperMethodCall leaves every slot of args as it is filled here, so an
            // unreachable plugin yields empty strings, NaN coordinates and color -1.
            name = string.Empty;
            layer_name = string.Empty;
            n = double.NaN;
            e = double.NaN;
            h = double.NaN;
            color = -1;

            // Slot order must match the plugin method's parameter order exactly: session and
            // handle in 0 and 1, then name, layer, n, e, h and color at indexes 2 to 7.
            object[] args = new object[] { hSession, handle, name, layer_name, n, e, h, color };
            // All import calls use CSelvatroCivil3DExportWrapper.ProgID, the same ProgID that
            // Application_IsAcadApplicationActive probes for support.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Point_Get", args);
            // Each read-back is an unboxing cast, so the plugin must return exactly the boxed type
            // seeded here, e.g. a double for n rather than a float.
            name = (string)args[2];
            layer_name = (string)args[3];
            n = (double)args[4];
            e = (double)args[5];
            h = (double)args[6];
            color = (int)args[7];
        }

        public static void Point_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            // Stays null when the plugin cannot be reached; otherwise slot 1 holds whatever
            // enumerator the plugin wrote back.
            array = null;
            object[] args = new object[] { hSession, array };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Point_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }

        // AECC_POINT

        public static void AeccPoint_Get(int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out string raw_description)
        {
            // Same layout as Point_Get, except that the last slot carries the raw description
            // string instead of a color.
            name = string.Empty;
            layer_name = string.Empty;
            n = double.NaN;
            e = double.NaN;
            h = double.NaN;
            raw_description = string.Empty;

            object[] args = new object[] { hSession, handle, name, layer_name, n, e, h, raw_description };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "AeccPoint_Get", args);
            name = (string)args[2];
            layer_name = (string)args[3];
            n = (double)args[4];
            e = (double)args[5];
            h = (double)args[6];
            raw_description = (string)args[7];
        }

        public static void AeccPoint_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            // Same round trip as Point_GetObjectIdCollection, for the plugin's AECC point list.
            array = null;
            object[] args = new object[] { hSession, array };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "AeccPoint_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }

        // POLYLINE

        public static void Polyline_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            // Null on failure, as with the other collection getters.
            array = null;
            object[] args = new object[] { hSession, array };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Polyline_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }

        public static void Polyline_Get(int hSession, long handle, out string name, out string layer_name, out int color, out int style, out int width, out bool is3d, out bool is_closed, out int point_count)
        {
            // style, width and point_count start at 0 and both flags at false, so a failed read
            // looks like an empty, open, 2D polyline with color -1.
            name = string.Empty;
            layer_name = string.Empty;
            color = -1;
            style = 0;
            width = 0;
            is3d = false;
            is_closed = false;
            point_count = 0;

            // Ten slots: session and handle in 0 and 1, outputs in 2 to 9 in the same order as the
            // out parameters.
            object[] args = new object[] { hSession, handle, name, layer_name, color, style, width, is3d, is_closed, point_count };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Polyline_Get", args);
            name = (string)args[2];
            layer_name = (string)args[3];
            color = (int)args[4];
            style = (int)args[5];
            width = (int)args[6];
            // The two flags are unboxed as bool, so the plugin must write real booleans into slots
            // 7 and 8.
            is3d = (bool)args[7];
            is_closed = (bool)args[8];
            point_count = (int)args[9];
        }

        public static void Polyline_GetPoint(int hSession, long handle, int point_id, bool is3d, out double n, out double e, out double h, out double bulge)
        {
            // bulge starts as NaN like the coordinates, so an unreachable plugin yields four NaNs.
            n = double.NaN;
            e = double.NaN;
            h = double.NaN;
            bulge = double.NaN;

            // point_id and is3d are inputs in slots 2 and 3; only slots 4 to 7 are read back.
            object[] args = new object[] { hSession, handle, point_id, is3d, n, e, h, bulge };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Polyline_GetPoint", args);
            n = (double)args[4];
            e = (double)args[5];
            h = (double)args[6];
            bulge = (double)args[7];
        }

        // LAYER

        public static void Layer_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = new object[] { hSession, array };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Layer_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }

        public static void Layer_Get(int hSession, long layer_id, out string name, out Int32 color, out Int32 line_style, out Int32 line_width, out Int32 point_symbol, out Int32 area_fill_style, out Int32 area_transparency, out Boolean is_hidden)
        {
            // On failure the caller gets an empty name, color -1, zero for every style value and
            // is_hidden false.
            name = string.Empty;
            color = -1;
            line_style = 0;
            line_width = 0;
            point_symbol = 0;
            area_fill_style = 0;
            area_transparency = 0;
            is_hidden = false;

            // Only one string leads the outputs, so color sits at slot 3 rather than slot 4 as in
            // Polyline_Get, and is_hidden ends at slot 9.
            object[] args = new object[] { hSession, layer_id, name, color, line_style, line_width, point_symbol, area_fill_style, area_transparency, is_hidden };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Layer_Get", args);
            name = (string)args[2];
            color = (int)args[3];
            line_style = (int)args[4];
            line_width = (int)args[5];
            point_symbol = (int)args[6];
            area_fill_style = (int)args[7];
            area_transparency = (int)args[8];
            is_hidden = (bool)args[9];
        }

        // POLYFACE MESH

        public static void PolyFaceMesh_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = new object[] { hSession, array };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "PolyFaceMesh_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }

        public static void PolyFaceMesh_Get(int hSession, long mesh_id, out string name, out string layer_name, out int vertex_count, out int face_count, out int color)
        {
            // vertex_count and face_count start at 0, so a failed read reports an empty mesh with
            // color -1.
            name = string.Empty;
            layer_name = string.Empty;
            vertex_count = 0;
            face_count = 0;
            color = -1;

            object[] args = new object[] { hSession, mesh_id, name, layer_name, vertex_count, face_count, color };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "PolyFaceMesh_Get", args);
            name = (string)args[2];
            layer_name = (string)args[3];
            vertex_count = (int)args[4];
            face_count = (int)args[5];
            color = (int)args[6];
        }

        public static void PolyFaceMesh_GetVertex(int hSession, long mesh_id, Int32 vertex_id, out double n, out double e, out double h)
        {
            n = double.NaN;
            e = double.NaN;
            h = double.NaN;

            // vertex_id is the input in slot 2; the coordinates come back in slots 3 to 5.
            object[] args = new object[] { hSession, mesh_id, vertex_id, n, e, h };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "PolyFaceMesh_GetVertex", args);
            n = (double)args[3];
            e = (double)args[4];
            h = (double)args[5];
        }

        public static void PolyFaceMesh_GetFace(int hSession, long mesh_id, Int32 face_id, out Int16 v0, out Int16 v1, out Int16 v2, out Int16 v3)
        {
            // Each index defaults to -1 and is typed Int16, so slots 3 to 6 must come back boxed
            // as Int16; a boxed int would fail to unbox.
            v0 = -1;
            v1 = -1;
            v2 = -1;
            v3 = -1;

            object[] args = new object[] { hSession, mesh_id, face_id, v0, v1, v2, v3 };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "PolyFaceMesh_GetFace", args);
            v0 = (Int16)args[3];
            v1 = (Int16)args[4];
            v2 = (Int16)args[5];
            v3 = (Int16)args[6];
        }

        // FACE3D

        public static void Face3D_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = new object[] { hSession, array };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Face3D_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }

        public static void Face3D_Get(int hSession, long face_id, out string name, out string layer_name, out int color)
        {
            // Geometry is not part of this call; Face3D_GetVertex returns coordinates one vertex
            // at a time.
            name = string.Empty;
            layer_name = string.Empty;
            color = -1;

            object[] args = new object[] { hSession, face_id, name, layer_name, color };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Face3D_Get", args);
            name = (string)args[2];
            layer_name = (string)args[3];
            color = (int)args[4];
        }

        public static void Face3D_GetVertex(int hSession, long face_id, Int16 vertex_id, out double n, out double e, out double h)
        {
            n = double.NaN;
            e = double.NaN;
            h = double.NaN;

            // vertex_id is boxed as Int16 here, whereas the mesh and surface vertex getters pass
            // an Int32.
            object[] args = new object[] { hSession, face_id, vertex_id, n, e, h };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Face3D_GetVertex", args);
            n = (double)args[3];
            e = (double)args[4];
            h = (double)args[5];
        }

        // ARC

        public static void Arc_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = new object[] { hSession, array };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Arc_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }

        public static void Arc_Get(int hSession, long id, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double start_angle, out double end_angle, out double radius, out int color, out int style, out int width)
        {
            // color, style and width start at 0 here, while Point_Get and Polyline_Get start color
            // at -1, so a failed arc read reports color 0.
            name = string.Empty;
            layer_name = string.Empty;
            center_n = double.NaN;
            center_e = double.NaN;
            center_h = double.NaN;
            start_angle = double.NaN;
            end_angle = double.NaN;
            radius = double.NaN;
            color = 0;
            style = 0;
            width = 0;

            // Thirteen slots: outputs run from index 2 to 12, with the angles in 7 and 8 and the
            // radius in 9.
            object[] args = new object[] { hSession, id, name, layer_name, center_n, center_e, center_h, start_angle, end_angle, radius, color, style, width };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Arc_Get", args);
            name = (string)args[2];
            layer_name = (string)args[3];
            center_n = (double)args[4];
            center_e = (double)args[5];
            center_h = (double)args[6];
            start_angle = (double)args[7];
            end_angle = (double)args[8];
            radius = (double)args[9];
            color = (int)args[10];
            style = (int)args[11];
            width = (int)args[12];
        }

        // CIRCLE

        public static void Circle_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = new object[] { hSession, array };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Circle_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }

        public static void Circle_Get(int hSession, long id, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double radius, out int color, out int style, out int width)
        {
            // Same layout as Arc_Get without the two angles, which moves radius to slot 7 and
            // color, style and width to slots 8 to 10.
            name = string.Empty;
            layer_name = string.Empty;
            center_n = double.NaN;
            center_e = double.NaN;
            center_h = double.NaN;
            radius = double.NaN;
            color = 0;
            style = 0;
            width = 0;

            object[] args = new object[] { hSession, id, name, layer_name, center_n, center_e, center_h, radius, color, style, width };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Circle_Get", args);
            name = (string)args[2];
            layer_name = (string)args[3];
            center_n = (double)args[4];
            center_e = (double)args[5];
            center_h = (double)args[6];
            radius = (double)args[7];
            color = (int)args[8];
            style = (int)args[9];
            width = (int)args[10];
        }

        // LINE

        public static void Line_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = new object[] { hSession, array };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Line_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }

        public static void Line_Get(int hSession, long id, out string name, out string layer_name, out double start_n, out double start_e, out double start_h, out double end_n, out double end_e, out double end_h, out int color, out int style, out int width)
        {
            // Coordinates default to NaN and color, style and width to 0, matching Arc_Get and
            // Circle_Get.
            name = string.Empty;
            layer_name = string.Empty;
            start_n = double.NaN;
            start_e = double.NaN;
            start_h = double.NaN;
            end_n = double.NaN;
            end_e = double.NaN;
            end_h = double.NaN;
            color = 0;
            style = 0;
            width = 0;

            // The start point fills slots 4 to 6 and the end point slots 7 to 9, leaving color,
            // style and width at 10 to 12 as in Arc_Get.
            object[] args = new object[] { hSession, id, name, layer_name, start_n, start_e, start_h, end_n, end_e, end_h, color, style, width };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Line_Get", args);
            name = (string)args[2];
            layer_name = (string)args[3];
            start_n = (double)args[4];
            start_e = (double)args[5];
            start_h = (double)args[6];
            end_n = (double)args[7];
            end_e = (double)args[8];
            end_h = (double)args[9];
            color = (int)args[10];
            style = (int)args[11];
            width = (int)args[12];
        }

        // SURFACE

        public static void Surface_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = new object[] { hSession, array };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Surface_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }

        public static void Surface_Get(int hSession, long id, out string name, out string layer_name, out int vertex_count)
        {
            // vertex_count defaults to 0; vertices can then be read one at a time with
            // Surface_GetVertex or all at once with Surface_GetVertices.
            name = string.Empty;
            layer_name = string.Empty;
            vertex_count = 0;

            object[] args = new object[] { hSession, id, name, layer_name, vertex_count };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Surface_Get", args);
            name = (string)args[2];
            layer_name = (string)args[3];
            vertex_count = (int)args[4];
        }

        public static void Surface_GetVertex(int hSession, long id, Int32 vertex_id, out double n, out double e, out double h)
        {
            n = double.NaN;
            e = double.NaN;
            h = double.NaN;

            // vertex_id is an Int32 input in slot 2, like the mesh vertex getter; coordinates
            // return in slots 3 to 5.
            object[] args = new object[] { hSession, id, vertex_id, n, e, h };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Surface_GetVertex", args);
            n = (double)args[3];
            e = (double)args[4];
            h = (double)args[5];
        }

        public static TinSurfaceVertex[] Surface_GetVertices(int hSession, long id)
        {
            // The array is the method's return value rather than an out slot; a failed call yields
            // null, and casting null to the array type keeps it null.
            return (TinSurfaceVertex[])Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Surface_GetVertices", hSession, id);
        }

        // TEXT

        public static void Text_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = new object[] { hSession, array };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Text_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }

        public static void Text_Get(int hSession, long id, out string text, out string layer_name, out double n, out double e, out double h, out double text_height, out double rotation_angle, out int insertion_style, out int color)
        {
            // The first output is the text content rather than an entity name; height and rotation
            // default to NaN, insertion_style to 0 and color to -1.
            text = string.Empty;
            layer_name = string.Empty;
            n = double.NaN;
            e = double.NaN;
            h = double.NaN;
            text_height = double.NaN;
            rotation_angle = double.NaN;
            insertion_style = 0;
            color = -1;

            // Eleven slots with outputs at 2 to 10; insertion_style and color are the only
            // integers.
            object[] args = new object[] { hSession, id, text, layer_name, n, e, h, text_height, rotation_angle, insertion_style, color };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>(CSelvatroCivil3DExportWrapper.ProgID, "Text_Get", args);
            text = (string)args[2];
            layer_name = (string)args[3];
            n = (double)args[4];
            e = (double)args[5];
            h = (double)args[6];
            text_height = (double)args[7];
            rotation_angle = (double)args[8];
            insertion_style = (int)args[9];
            color = (int)args[10];
        }
    }

    // Wrapper
    public static class Wrapper
    { 
        /// <summary>
        /// Asks AutoCAD for the object registered under prog_id on every call and checks it against
        /// PluginInterface with a cast. It then invokes method_name through reflection on the
        /// object's runtime type, passing args so that by-reference results land back in that
        /// array. A missing AutoCAD instance or plugin object gives null, and so does any
        /// exception, which is logged with the method name first.
        /// </summary>
        public static object WrapperMethodCall<PluginInterface>(string prog_id, string method_name, params object[] args) where PluginInterface : class
        {
            try
            {
                // get top level interface...
                AcadApplication acad = Services.GetAcadInstance();
                if (null != acad)
                {
                    // start to get inner object...
                    object plugin = acad.GetInterfaceObject(prog_id);
                    if (null != plugin)
                    {
                        // The cast throws when the object does not implement the interface, and
                        // the catch turns that into a null result; the invocation itself goes
                        // through the object's runtime type, not the interface.
                        PluginInterface pluginInterface = (PluginInterface)plugin;
                        // InvokeMember copies by-reference results back into args after the call,
                        // which is why callers hand in their own array and read the slots
                        // afterwards.
                        return pluginInterface.GetType().InvokeMember(method_name, BindingFlags.InvokeMethod, null, pluginInterface, args);
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                Trace.Message(method_name + " failed: " + e.Message);
            }

            return null;
        }

        /// <summary>
        /// Returns value only when it already is a T; null or a value of another type, e.g. a boxed
        /// long where Int32 is wanted, gives default(T) instead of throwing.
        /// </summary>
        public static T Cast<T>(Object value)
        {
            if (value is T)
                return (T)value;

            return default(T);
        }
    }
}
