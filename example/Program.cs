/*
 * Drives the COM API end to end: it starts AutoCAD and opens Survey.dwg, then initializes the API
 * and opens a session on that document. It creates a layer, two points and a two-vertex polyline,
 * reads them back and prints them. It then exports LandXML to the first command-line argument,
 * closes the session and quits AutoCAD. Every call after Session_Open takes the int session
 * handle, and the Int64 ids from the create calls feed the read calls.
 */
using System;
using System.Collections;
using Autodesk.AutoCAD.Interop;
using PellaNex;

namespace PellaNexExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // AutoCAD's part: it runs, and the user has a drawing open in it.
            AcadApplication acad = new AcadApplication();
            acad.Documents.Open("Survey.dwg");

            // The caller's part, through the COM class alone.
            ISelvatroToCivil3DAPI api = new CSelvatroToCivil3DAPI();
            // If initialization reports false, Main returns at once, before any session exists and
            // without quitting AutoCAD.
            if (!api.Application_Initialize())
                return;

            int hSession = api.Session_Open("Survey.dwg");
            long layer_id = api.Layer_Create(hSession, "SURVEY");
            api.AeccPoint_Create(hSession, "1", "SURVEY", "TREE", 5000.0, 1000.0, 100.5);
            api.AeccPoint_Create(hSession, "2", "SURVEY", "FENCE", 5010.0, 1020.0, 101.25);
            long polyline_id = api.Polyline_Create(hSession, "BOUNDARY", "SURVEY", "FENCE", false, false);
            api.Polyline_AddPoint(hSession, polyline_id, 5000.0, 1000.0, 100.5, 0.0);
            api.Polyline_AddPoint(hSession, polyline_id, 5010.0, 1020.0, 101.25, 0.0);

            // name is the out target of Layer_Get, AeccPoint_Get and Polyline_Get in turn, so each
            // call overwrites the previous value.
            string name;
            int color, line_style, line_width, point_symbol, area_fill_style, area_transparency;
            bool is_hidden;
            api.Layer_Get(hSession, layer_id, out name, out color, out line_style, out line_width, out point_symbol, out area_fill_style, out area_transparency, out is_hidden);
            Console.WriteLine("Layer " + name);

            IEnumerator points;
            api.AeccPoint_GetObjectIdCollection(hSession, out points);
            while (points.MoveNext())
            {
                string layer_name, description;
                double n, e, h;
                // Current is an object, so this unboxing cast needs each element to be a boxed
                // Int64; any other element type throws InvalidCastException.
                api.AeccPoint_Get(hSession, (long)points.Current, out name, out layer_name, out n, out e, out h, out description);
                Console.WriteLine("Point " + name + " (" + description + ") on " + layer_name + ": N " + n + " E " + e + " H " + h);
            }

            string polyline_layer;
            int style, width, point_count;
            bool is3d, is_closed;
            api.Polyline_Get(hSession, polyline_id, out name, out polyline_layer, out color, out style, out width, out is3d, out is_closed, out point_count);
            Console.WriteLine("Polyline " + name + " on " + polyline_layer + ": " + point_count + " points");
            for (int i = 0; i < point_count; i++)
            {
                double n, e, h, bulge;
                api.Polyline_GetPoint(hSession, polyline_id, i, is3d, out n, out e, out h, out bulge);
                Console.WriteLine("  N " + n + " E " + e + " H " + h);
            }

            // args[0] is the export path; run with no argument, this throws
            // IndexOutOfRangeException after the drawing has already been changed above.
            api.Exchange_ExportLandXML(hSession, args[0]);
            Console.WriteLine("Exported " + args[0]);
            api.Session_Close(hSession);
            acad.Quit();
        }
    }
}
