// The library's example: opens a small drawing in the plug-in stand-in, then reads it through the
// bridge as a caller program does.
using System;
using System.Collections;
using System.Diagnostics;
using TopconToCivil3DBridge;
using TopconToCivil3DPlugin2016;

namespace TopconToCivil3DBridgeExample
{
    public static class Program
    {
        public static void Main()
        {
            // Trace.Message writes through System.Diagnostics.Trace, so this console listener must
            // be added before any bridge call for the failure line of the last Session_Open to
            // reach the console.
            System.Diagnostics.Trace.Listeners.Add(new ConsoleTraceListener());

            // The host's part: the drawing that is open in AutoCAD.
            Civil3DHost.OpenDrawing(new Drawing
            {
                Name = "Site.dwg",
                Objects =
                {
                    [1] = new Point { Name = "P1", LayerName = "Survey", N = 1000.0, E = 2000.0, H = 50.5, Color = 1 },
                    [2] = new Point { Name = "P2", LayerName = "Survey", N = 1010.0, E = 2005.0, H = 51.25, Color = 1 },
                    [3] = new Point { Name = "P3", LayerName = "Survey", N = 1020.0, E = 1995.0, H = 49.75, Color = 2 },
                    [4] = new Polyline
                    {
                        Name = "Kerb", LayerName = "Roads", Color = 3, Style = 1, Width = 2, Is3d = true, IsClosed = false,
                        Vertices = new[]
                        {
                            new PolylineVertex { N = 1000.0, E = 2000.0, H = 50.0, Bulge = 0.0 },
                            new PolylineVertex { N = 1050.0, E = 2010.0, H = 52.0, Bulge = 0.5 },
                            new PolylineVertex { N = 1100.0, E = 2000.0, H = 53.0, Bulge = 0.0 },
                        },
                    },
                    [5] = new Layer { Name = "Survey", Color = 1, LineStyle = 0, LineWidth = 1 },
                    [6] = new Layer { Name = "Roads", Color = 3, LineStyle = 2, LineWidth = 2 },
                },
            });

            int hSession = CTopconCivil3DSessionWrapper.Session_Open("Site.dwg");
            CTopconCivil3DSessionWrapper.Session_OpenDocumentLock(hSession);
            CTopconCivil3DSessionWrapper.Session_OpenTransaction(hSession);
            Console.WriteLine("Session " + hSession);

            CTopconCivil3DSettingsWrapper.Settings_SetDistanceUnits(hSession, 2);
            CTopconCivil3DSettingsWrapper.Settings_GetDistanceUnits(hSession, out int units);
            Console.WriteLine("Distance units " + units);

            CTopconCivil3DImportWrapper.Point_GetObjectIdCollection(hSession, out IEnumerator points);
            while (points.MoveNext())
            {
                // The handles come boxed as long, so the cast unboxes them. The point handles here
                // are 1, 2 and 3; the polyline and the layers are left out by type.
                CTopconCivil3DImportWrapper.Point_Get(hSession, (long)points.Current, out string name, out string layer_name, out double n, out double e, out double h, out int color);
                Console.WriteLine($"Point {name} on {layer_name}: N {n} E {e} H {h}, color {color}");
            }

            CTopconCivil3DImportWrapper.Polyline_GetObjectIdCollection(hSession, out IEnumerator polylines);
            while (polylines.MoveNext())
            {
                long handle = (long)polylines.Current;
                CTopconCivil3DImportWrapper.Polyline_Get(hSession, handle, out string name, out string layer_name, out int color, out int style, out int width, out bool is3d, out bool is_closed, out int point_count);
                Console.WriteLine($"Polyline {name} on {layer_name}: color {color}, style {style}, width {width}, 3D {is3d}, closed {is_closed}, {point_count} vertices");
                for (int point_id = 0; point_id < point_count; point_id++)
                {
                    CTopconCivil3DImportWrapper.Polyline_GetPoint(hSession, handle, point_id, is3d, out double n, out double e, out double h, out double bulge);
                    Console.WriteLine($"  Vertex {point_id}: N {n} E {e} H {h}, bulge {bulge}");
                }
            }

            CTopconCivil3DImportWrapper.Layer_GetObjectIdCollection(hSession, out IEnumerator layers);
            while (layers.MoveNext())
            {
                // point_symbol, area_fill_style, area_transparency and is_hidden are read but not
                // printed; for these two layers they come back as 0 and false, because the drawing
                // set none of them.
                CTopconCivil3DImportWrapper.Layer_Get(hSession, (long)layers.Current, out string name, out int color, out int line_style, out int line_width, out int point_symbol, out int area_fill_style, out int area_transparency, out bool is_hidden);
                Console.WriteLine($"Layer {name}: color {color}, line style {line_style}, line width {line_width}, hidden {is_hidden}");
            }

            CTopconCivil3DSessionWrapper.Session_CloseTransaction(hSession);
            CTopconCivil3DSessionWrapper.Session_CloseDocumentLock(hSession);
            CTopconCivil3DSessionWrapper.Session_Close(hSession);

            // A harmless mistake: the plug-in refuses it, the trace log shows why, and the handle is 0.
            Console.WriteLine("Session_Open on a drawing that is not open: " + CTopconCivil3DSessionWrapper.Session_Open("Missing.dwg"));
        }
    }
}
