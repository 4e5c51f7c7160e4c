// Tests of the bridge's jobs: each goes through the three wrapper classes, as a caller does, over a
// small drawing opened in the plug-in stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TopconToCivil3DBridge;
using TopconToCivil3DPlugin;
using TopconToCivil3DPlugin2016;
using Xunit;

namespace TopconToCivil3DBridgeTests
{
    public class BridgeTests : IDisposable
    {
        /// <summary>
        /// Has the same shape as every *_GetObjectIdCollection wrapper method, so Handles can take
        /// any of them as a method group and share one enumeration loop.
        /// </summary>
        private delegate void CollectionCall(int hSession, out IEnumerator array);

        /// <summary>
        /// Used both as the opened drawing's name and as the key that Session_Open looks up. A name
        /// with no open drawing, such as "Missing.dwg" in the failure tests, gets session handle 0.
        /// </summary>
        private const string DrawingName = "Test.dwg";
        /// <summary>
        /// Handles 1 to 19 give each kind of object its own run of consecutive keys, and the
        /// reading tests expect each collection to return exactly that run in order. Adding an
        /// object of a kind changes those expected lists. Several tests read their expected values
        /// back from this dictionary instead of repeating the numbers.
        /// </summary>
        private readonly Drawing drawing = new Drawing
        {
            Name = DrawingName,
            Objects =
            {
                [1] = new Point { Name = "P1", LayerName = "Survey", N = 1.5, E = 2.5, H = 3.5, Color = 4 },
                [2] = new Point { Name = "P2", LayerName = "Roads", N = 11.5, E = 12.5, H = 13.5, Color = 14 },
                [3] = new CogoPoint { Name = "C1", LayerName = "Survey", N = 21.5, E = 22.5, H = 23.5, RawDescription = "TREE" },
                [4] = new CogoPoint { Name = "C2", LayerName = "Roads", N = 31.5, E = 32.5, H = 33.5, RawDescription = "KERB" },
                [5] = new Polyline { Name = "L1", LayerName = "Survey", Color = 1, Style = 2, Width = 3, Is3d = false, IsClosed = true, Vertices = new[] { new PolylineVertex { N = 1, E = 2, H = 0, Bulge = 0.5 }, new PolylineVertex { N = 4, E = 5, H = 0, Bulge = 0 } } },
                [6] = new Polyline { Name = "L2", LayerName = "Roads", Color = 4, Style = 5, Width = 6, Is3d = true, IsClosed = false, Vertices = new[] { new PolylineVertex { N = 7, E = 8, H = 9, Bulge = 0.25 }, new PolylineVertex { N = 10, E = 11, H = 12, Bulge = 0.75 } } },
                [7] = new Layer { Name = "Survey", Color = 1, LineStyle = 2, LineWidth = 3, PointSymbol = 4, AreaFillStyle = 5, AreaTransparency = 6, IsHidden = false },
                [8] = new Layer { Name = "Roads", Color = 11, LineStyle = 12, LineWidth = 13, PointSymbol = 14, AreaFillStyle = 15, AreaTransparency = 16, IsHidden = true },
                [9] = new PolyFaceMesh { Name = "M1", LayerName = "Ground", Color = 7, Vertices = new[] { new Vertex { N = 1, E = 2, H = 3 }, new Vertex { N = 4, E = 5, H = 6 }, new Vertex { N = 7, E = 8, H = 9 } }, Faces = new[] { new short[] { 0, 1, 2, -1 }, new short[] { 2, 1, 0, 1 } } },
                [10] = new Face3D { Name = "F1", LayerName = "Ground", Color = 8, Vertices = new[] { new Vertex { N = 1, E = 2, H = 3 }, new Vertex { N = 4, E = 5, H = 6 }, new Vertex { N = 7, E = 8, H = 9 }, new Vertex { N = 10, E = 11, H = 12 } } },
                [11] = new Arc { Name = "A1", LayerName = "Survey", CenterN = 1, CenterE = 2, CenterH = 3, StartAngle = 0.5, EndAngle = 1.5, Radius = 4, Color = 5, Style = 6, Width = 7 },
                [12] = new Arc { Name = "A2", LayerName = "Roads", CenterN = 11, CenterE = 12, CenterH = 13, StartAngle = 1.25, EndAngle = 2.5, Radius = 14, Color = 15, Style = 16, Width = 17 },
                [13] = new Circle { Name = "O1", LayerName = "Survey", CenterN = 1, CenterE = 2, CenterH = 3, Radius = 4, Color = 5, Style = 6, Width = 7 },
                [14] = new Circle { Name = "O2", LayerName = "Roads", CenterN = 11, CenterE = 12, CenterH = 13, Radius = 14, Color = 15, Style = 16, Width = 17 },
                [15] = new Line { Name = "N1", LayerName = "Survey", Start = new Vertex { N = 1, E = 2, H = 3 }, End = new Vertex { N = 4, E = 5, H = 6 }, Color = 7, Style = 8, Width = 9 },
                [16] = new Line { Name = "N2", LayerName = "Roads", Start = new Vertex { N = 11, E = 12, H = 13 }, End = new Vertex { N = 14, E = 15, H = 16 }, Color = 17, Style = 18, Width = 19 },
                [17] = new TinSurface { Name = "EG", LayerName = "Ground", Vertices = new[] { new TinSurfaceVertex { N = 1, E = 2, H = 3 }, new TinSurfaceVertex { N = 4, E = 5, H = 6 }, new TinSurfaceVertex { N = 7, E = 8, H = 9 } } },
                [18] = new Text { Content = "North", LayerName = "Survey", N = 1, E = 2, H = 3, TextHeight = 4, RotationAngle = 0.5, InsertionStyle = 6, Color = 7 },
                [19] = new Text { Content = "South", LayerName = "Roads", N = 11, E = 12, H = 13, TextHeight = 14, RotationAngle = 1.5, InsertionStyle = 16, Color = 17 },
            },
        };
        /// <summary>
        /// Collects every Trace write made while this instance's listener is attached. The failure
        /// tests split it into lines and read the method name at the start of each line.
        /// </summary>
        private readonly StringWriter trace = new StringWriter();
        /// <summary>
        /// Kept in a field so Dispose can remove this exact listener from the static
        /// Trace.Listeners collection.
        /// </summary>
        private readonly System.Diagnostics.TextWriterTraceListener listener;

        public BridgeTests()
        {
            // The drawing must be open in the host before any test calls Session_Open with
            // DrawingName. xUnit builds a new instance for each test, so each test opens this
            // drawing again and gets a fresh trace writer.
            Civil3DHost.OpenDrawing(drawing);
            // The listener wraps this instance's StringWriter, so only trace output written during
            // this test lands in trace.
            listener = new System.Diagnostics.TextWriterTraceListener(trace);
            System.Diagnostics.Trace.Listeners.Add(listener);
        }

        public void Dispose()
        {
            // Trace.Listeners is process-wide. Without this removal, listeners from earlier tests
            // would stay attached and keep writing into their old writers.
            System.Diagnostics.Trace.Listeners.Remove(listener);
        }

        #region Helper
        /// <summary>
        /// A session on the test drawing with the lock and a transaction open, as reads need.
        /// </summary>
        private static int OpenReading()
        {
            // Session_Open returns 0 when the drawing is not open, and the later steps are not
            // checked here.
            int hSession = CTopconCivil3DSessionWrapper.Session_Open(DrawingName);
            // The lock comes before the transaction. ReadsNeedTheLockAndATransaction shows that
            // reads fail with a transaction but no lock, and fail again once the lock is closed.
            CTopconCivil3DSessionWrapper.Session_OpenDocumentLock(hSession);
            CTopconCivil3DSessionWrapper.Session_OpenTransaction(hSession);
            return hSession;
        }

        private static List<long> Handles(CollectionCall call, int hSession)
        {
            // The wrapper hands back a non-generic enumerator through an out parameter. The loop
            // below calls MoveNext on it directly, so this helper is only used where the call is
            // expected to succeed; a failed call leaves it null.
            call(hSession, out IEnumerator array);
            List<long> handles = new List<long>();
            while (array.MoveNext())
            {
                // Current is an object holding a boxed handle, and unboxing straight to long works
                // only if the boxed value really is a long. For example, a boxed int here would
                // throw InvalidCastException.
                handles.Add((long)array.Current);
            }
            return handles;
        }

        /// <summary>
        /// Packs the six out values into one tuple so a test can compare a whole point with a
        /// single Assert.Equal. Tuple equality uses each element's Equals, and
        /// double.NaN.Equals(double.NaN) is true, so NaN sentinels compare equal.
        /// </summary>
        private (string, string, double, double, double, int) ReadPoint(int hSession, long handle)
        {
            CTopconCivil3DImportWrapper.Point_Get(hSession, handle, out string name, out string layer_name, out double n, out double e, out double h, out int color);
            return (name, layer_name, n, e, h, color);
        }
        #endregion

        #region Sessions
        /// <summary>
        /// After Session_Close, reads on the same handle no longer find the session and return the
        /// sentinels: empty name and layer, NaN coordinates and color -1.
        /// </summary>
        [Fact]
        public void SessionOpenGivesAHandleThatCloseEnds()
        {
            int hSession = OpenReading();
            // A session handle of 0 means the open failed, as
            // SessionOpenOnADrawingThatIsNotOpenGivesZeroAndTraces checks, so a real session must
            // be nonzero.
            Assert.NotEqual(0, hSession);
            Assert.Equal(("P1", "Survey", 1.5, 2.5, 3.5, 4), ReadPoint(hSession, 1));
            CTopconCivil3DSessionWrapper.Session_Close(hSession);
            Assert.Equal((string.Empty, string.Empty, double.NaN, double.NaN, double.NaN, -1), ReadPoint(hSession, 1));
        }

        /// <summary>
        /// Shows the order the wrapper needs: both the document lock and an open transaction must
        /// be in place for a read to succeed. Closing either one makes later reads fail again.
        /// </summary>
        [Fact]
        public void ReadsNeedTheLockAndATransaction()
        {
            int hSession = CTopconCivil3DSessionWrapper.Session_Open(DrawingName);
            CTopconCivil3DSessionWrapper.Session_OpenTransaction(hSession);
            // Item6 is the color; -1 is the failure sentinel from ReadPoint, so this read failed
            // with only a transaction open.
            Assert.Equal(-1, ReadPoint(hSession, 2).Item6);
            CTopconCivil3DSessionWrapper.Session_OpenDocumentLock(hSession);
            // The transaction is opened again after the lock, matching the order OpenReading uses;
            // after that the read returns P2's real values.
            CTopconCivil3DSessionWrapper.Session_OpenTransaction(hSession);
            Assert.Equal(("P2", "Roads", 11.5, 12.5, 13.5, 14), ReadPoint(hSession, 2));
            // The lock is still held here, yet closing the transaction alone makes the next read
            // fail.
            CTopconCivil3DSessionWrapper.Session_CloseTransaction(hSession);
            Assert.Equal(-1, ReadPoint(hSession, 2).Item6);
            CTopconCivil3DSessionWrapper.Session_CloseDocumentLock(hSession);
            // With the lock closed, even a freshly opened transaction does not allow reads.
            CTopconCivil3DSessionWrapper.Session_OpenTransaction(hSession);
            Assert.Equal(-1, ReadPoint(hSession, 2).Item6);
        }

        /// <summary>
        /// Settings calls work on a bare session, with no lock or transaction. Text size is checked
        /// on the host's session object from Civil3DHost.GetSession rather than through a wrapper
        /// getter.
        /// </summary>
        [Fact]
        public void SettingsReachTheSession()
        {
            int hSession = CTopconCivil3DSessionWrapper.Session_Open(DrawingName);
            CTopconCivil3DSettingsWrapper.Settings_SetDistanceUnits(hSession, 3);
            CTopconCivil3DSettingsWrapper.Settings_SetAngleUnits(hSession, 5);
            CTopconCivil3DSettingsWrapper.GlobalSettings_SetTextSize(hSession, 2.5);
            CTopconCivil3DSettingsWrapper.Settings_GetDistanceUnits(hSession, out int distance_units);
            CTopconCivil3DSettingsWrapper.Settings_GetAngleUnits(hSession, out int angle_units);
            Assert.Equal((3, 5, 2.5), (distance_units, angle_units, Civil3DHost.GetSession(hSession).TextSize));
        }
        #endregion

        #region Reading
        [Fact]
        public void Points()
        {
            int hSession = OpenReading();
            // Only plain Point objects are listed; the CogoPoints at handles 3 and 4 belong to the
            // separate AeccPoint collection.
            Assert.Equal(new long[] { 1, 2 }, Handles(CTopconCivil3DImportWrapper.Point_GetObjectIdCollection, hSession));
            Assert.Equal(("P1", "Survey", 1.5, 2.5, 3.5, 4), ReadPoint(hSession, 1));
            Assert.Equal(("P2", "Roads", 11.5, 12.5, 13.5, 14), ReadPoint(hSession, 2));
        }

        [Fact]
        public void CogoPoints()
        {
            int hSession = OpenReading();
            // The AeccPoint collection returns only the CogoPoint handles, leaving out the plain
            // Points at 1 and 2.
            Assert.Equal(new long[] { 3, 4 }, Handles(CTopconCivil3DImportWrapper.AeccPoint_GetObjectIdCollection, hSession));
            foreach (long handle in new long[] { 3, 4 })
            {
                CogoPoint point = (CogoPoint)drawing.Objects[handle];
                CTopconCivil3DImportWrapper.AeccPoint_Get(hSession, handle, out string name, out string layer_name, out double n, out double e, out double h, out string raw_description);
                // Expected values come from the drawing object, so this checks that each field
                // passes through unchanged, the raw description included.
                Assert.Equal((point.Name, point.LayerName, point.N, point.E, point.H, point.RawDescription), (name, layer_name, n, e, h, raw_description));
            }
        }

        [Fact]
        public void PolylinesWithTheirVertices()
        {
            int hSession = OpenReading();
            Assert.Equal(new long[] { 5, 6 }, Handles(CTopconCivil3DImportWrapper.Polyline_GetObjectIdCollection, hSession));
            foreach (long handle in new long[] { 5, 6 })
            {
                Polyline polyline = (Polyline)drawing.Objects[handle];
                // Both test polylines have two vertices, so point_count must be 2. The is3d value
                // returned here is passed on to Polyline_GetPoint below.
                CTopconCivil3DImportWrapper.Polyline_Get(hSession, handle, out string name, out string layer_name, out int color, out int style, out int width, out bool is3d, out bool is_closed, out int point_count);
                Assert.Equal((polyline.Name, polyline.LayerName, polyline.Color, polyline.Style, polyline.Width, polyline.Is3d, polyline.IsClosed, 2), (name, layer_name, color, style, width, is3d, is_closed, point_count));
                for (int point_id = 0; point_id < point_count; point_id++)
                {
                    PolylineVertex vertex = polyline.Vertices[point_id];
                    // Vertex indices run from 0 to point_count - 1. L1 is 2D and its vertices have
                    // H 0 in the drawing, so for L1 this check passes whether or not H is read.
                    CTopconCivil3DImportWrapper.Polyline_GetPoint(hSession, handle, point_id, is3d, out double n, out double e, out double h, out double bulge);
                    Assert.Equal((vertex.N, vertex.E, vertex.H, vertex.Bulge), (n, e, h, bulge));
                }
            }
        }

        [Fact]
        public void Layers()
        {
            int hSession = OpenReading();
            // Handle 8 is the Roads layer, whose IsHidden is true, so the collection includes
            // hidden layers.
            Assert.Equal(new long[] { 7, 8 }, Handles(CTopconCivil3DImportWrapper.Layer_GetObjectIdCollection, hSession));
            foreach (long handle in new long[] { 7, 8 })
            {
                Layer layer = (Layer)drawing.Objects[handle];
                CTopconCivil3DImportWrapper.Layer_Get(hSession, handle, out string name, out int color, out int line_style, out int line_width, out int point_symbol, out int area_fill_style, out int area_transparency, out bool is_hidden);
                Assert.Equal((layer.Name, layer.Color, layer.LineStyle, layer.LineWidth, layer.PointSymbol, layer.AreaFillStyle, layer.AreaTransparency, layer.IsHidden), (name, color, line_style, line_width, point_symbol, area_fill_style, area_transparency, is_hidden));
            }
        }

        [Fact]
        public void PolyFaceMeshes()
        {
            int hSession = OpenReading();
            Assert.Equal(new long[] { 9 }, Handles(CTopconCivil3DImportWrapper.PolyFaceMesh_GetObjectIdCollection, hSession));
            CTopconCivil3DImportWrapper.PolyFaceMesh_Get(hSession, 9, out string name, out string layer_name, out int vertex_count, out int face_count, out int color);
            // The counts come from the mesh's arrays: 3 vertices and 2 faces.
            Assert.Equal(("M1", "Ground", 3, 2, 7), (name, layer_name, vertex_count, face_count, color));
            // Vertex indices are 0-based: index 0 gives (1, 2, 3) and index 2 gives the last
            // vertex, (7, 8, 9).
            CTopconCivil3DImportWrapper.PolyFaceMesh_GetVertex(hSession, 9, 0, out double n, out double e, out double h);
            Assert.Equal((1.0, 2.0, 3.0), (n, e, h));
            CTopconCivil3DImportWrapper.PolyFaceMesh_GetVertex(hSession, 9, 2, out n, out e, out h);
            Assert.Equal((7.0, 8.0, 9.0), (n, e, h));
            // Each face comes back as four vertex indices exactly as stored. Face 0 ends with -1,
            // and face 1's fourth index is 1, which is returned unchanged.
            CTopconCivil3DImportWrapper.PolyFaceMesh_GetFace(hSession, 9, 0, out short v0, out short v1, out short v2, out short v3);
            Assert.Equal(((short)0, (short)1, (short)2, (short)-1), (v0, v1, v2, v3));
            CTopconCivil3DImportWrapper.PolyFaceMesh_GetFace(hSession, 9, 1, out v0, out v1, out v2, out v3);
            Assert.Equal(((short)2, (short)1, (short)0, (short)1), (v0, v1, v2, v3));
        }

        [Fact]
        public void Faces3D()
        {
            int hSession = OpenReading();
            Assert.Equal(new long[] { 10 }, Handles(CTopconCivil3DImportWrapper.Face3D_GetObjectIdCollection, hSession));
            CTopconCivil3DImportWrapper.Face3D_Get(hSession, 10, out string name, out string layer_name, out int color);
            Assert.Equal(("F1", "Ground", 8), (name, layer_name, color));
            // F1 has four vertices, and vertex k holds (3k + 1, 3k + 2, 3k + 3). For example, k =
            // 3 gives (10, 11, 12), the last vertex in the drawing.
            for (short vertex_id = 0; vertex_id < 4; vertex_id++)
            {
                CTopconCivil3DImportWrapper.Face3D_GetVertex(hSession, 10, vertex_id, out double n, out double e, out double h);
                Assert.Equal((3.0 * vertex_id + 1, 3.0 * vertex_id + 2, 3.0 * vertex_id + 3), (n, e, h));
            }
        }

        [Fact]
        public void Arcs()
        {
            int hSession = OpenReading();
            Assert.Equal(new long[] { 11, 12 }, Handles(CTopconCivil3DImportWrapper.Arc_GetObjectIdCollection, hSession));
            foreach (long handle in new long[] { 11, 12 })
            {
                Arc arc = (Arc)drawing.Objects[handle];
                // Each output is compared with the drawing's own Arc, so the start and end angles
                // are checked as stored, with no conversion.
                CTopconCivil3DImportWrapper.Arc_Get(hSession, handle, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double start_angle, out double end_angle, out double radius, out int color, out int style, out int width);
                Assert.Equal((arc.Name, arc.LayerName, arc.CenterN, arc.CenterE, arc.CenterH, arc.StartAngle, arc.EndAngle, arc.Radius, arc.Color, arc.Style, arc.Width), (name, layer_name, center_n, center_e, center_h, start_angle, end_angle, radius, color, style, width));
            }
        }

        [Fact]
        public void Circles()
        {
            int hSession = OpenReading();
            Assert.Equal(new long[] { 13, 14 }, Handles(CTopconCivil3DImportWrapper.Circle_GetObjectIdCollection, hSession));
            foreach (long handle in new long[] { 13, 14 })
            {
                Circle circle = (Circle)drawing.Objects[handle];
                CTopconCivil3DImportWrapper.Circle_Get(hSession, handle, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double radius, out int color, out int style, out int width);
                Assert.Equal((circle.Name, circle.LayerName, circle.CenterN, circle.CenterE, circle.CenterH, circle.Radius, circle.Color, circle.Style, circle.Width), (name, layer_name, center_n, center_e, center_h, radius, color, style, width));
            }
        }

        [Fact]
        public void Lines()
        {
            int hSession = OpenReading();
            Assert.Equal(new long[] { 15, 16 }, Handles(CTopconCivil3DImportWrapper.Line_GetObjectIdCollection, hSession));
            foreach (long handle in new long[] { 15, 16 })
            {
                Line line = (Line)drawing.Objects[handle];
                // Start and end points come back as six separate doubles in the order start N, E,
                // H, then end N, E, H.
                CTopconCivil3DImportWrapper.Line_Get(hSession, handle, out string name, out string layer_name, out double start_n, out double start_e, out double start_h, out double end_n, out double end_e, out double end_h, out int color, out int style, out int width);
                Assert.Equal((line.Name, line.LayerName, line.Start.N, line.Start.E, line.Start.H, line.End.N, line.End.E, line.End.H, line.Color, line.Style, line.Width), (name, layer_name, start_n, start_e, start_h, end_n, end_e, end_h, color, style, width));
            }
        }

        [Fact]
        public void TinSurfaces()
        {
            int hSession = OpenReading();
            Assert.Equal(new long[] { 17 }, Handles(CTopconCivil3DImportWrapper.Surface_GetObjectIdCollection, hSession));
            // vertex_count is the length of the surface's vertex array, 3 for EG.
            CTopconCivil3DImportWrapper.Surface_Get(hSession, 17, out string name, out string layer_name, out int vertex_count);
            Assert.Equal(("EG", "Ground", 3), (name, layer_name, vertex_count));
            TinSurfaceVertex[] vertices = CTopconCivil3DImportWrapper.Surface_GetVertices(hSession, 17);
            // Assert.Same shows the wrapper returns the drawing's own vertex array, not a copy, so
            // changing the returned array changes the surface in the drawing.
            Assert.Same(((TinSurface)drawing.Objects[17]).Vertices, vertices);
            for (int vertex_id = 0; vertex_id < vertex_count; vertex_id++)
            {
                // The per-vertex reads must match the array returned above, index by index.
                CTopconCivil3DImportWrapper.Surface_GetVertex(hSession, 17, vertex_id, out double n, out double e, out double h);
                Assert.Equal((vertices[vertex_id].N, vertices[vertex_id].E, vertices[vertex_id].H), (n, e, h));
            }
        }

        [Fact]
        public void Texts()
        {
            int hSession = OpenReading();
            Assert.Equal(new long[] { 18, 19 }, Handles(CTopconCivil3DImportWrapper.Text_GetObjectIdCollection, hSession));
            foreach (long handle in new long[] { 18, 19 })
            {
                Text item = (Text)drawing.Objects[handle];
                // The text's content comes back in the first out value, called text here.
                CTopconCivil3DImportWrapper.Text_Get(hSession, handle, out string text, out string layer_name, out double n, out double e, out double h, out double text_height, out double rotation_angle, out int insertion_style, out int color);
                Assert.Equal((item.Content, item.LayerName, item.N, item.E, item.H, item.TextHeight, item.RotationAngle, item.InsertionStyle, item.Color), (text, layer_name, n, e, h, text_height, rotation_angle, insertion_style, color));
            }
        }
        #endregion

        #region Failures
        [Fact]
        public void SessionOpenOnADrawingThatIsNotOpenGivesZeroAndTraces()
        {
            // Session_Open does not throw for a drawing that is not open; it returns 0.
            Assert.Equal(0, CTopconCivil3DSessionWrapper.Session_Open("Missing.dwg"));
            // The trace line names OpenSession, not the wrapper method's name, and is the first
            // thing traced in this test.
            Assert.StartsWith("OpenSession failed: ", trace.ToString());
        }

        /// <summary>
        /// Each failed call leaves sentinel values in its outputs and writes one trace line. The
        /// sentinels differ by call and by field, so each case is checked in full.
        /// </summary>
        [Fact]
        public void AFailedReadLeavesTheSentinelsAndTraces()
        {
            int hSession = OpenReading();
            // Handle 99 is not in the drawing. Polyline_Get gives color -1 but style, width and
            // point_count 0, and false for both flags.
            CTopconCivil3DImportWrapper.Polyline_Get(hSession, 99, out string name, out string layer_name, out int color, out int style, out int width, out bool is3d, out bool is_closed, out int point_count);
            Assert.Equal((string.Empty, string.Empty, -1, 0, 0, false, false, 0), (name, layer_name, color, style, width, is3d, is_closed, point_count));
            // Handle 1 exists but is a Point, so asking for an arc there fails. Every double
            // becomes NaN and every int 0, unlike the -1 color from Polyline_Get.
            CTopconCivil3DImportWrapper.Arc_Get(hSession, 1, out name, out layer_name, out double center_n, out double center_e, out double center_h, out double start_angle, out double end_angle, out double radius, out color, out style, out width);
            Assert.Equal((string.Empty, string.Empty, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, 0, 0, 0), (name, layer_name, center_n, center_e, center_h, start_angle, end_angle, radius, color, style, width));
            // M1 has only two faces, so face index 5 fails and all four indices are -1.
            CTopconCivil3DImportWrapper.PolyFaceMesh_GetFace(hSession, 9, 5, out short v0, out short v1, out short v2, out short v3);
            Assert.Equal(((short)-1, (short)-1, (short)-1, (short)-1), (v0, v1, v2, v3));
            // A surface read on an unknown handle returns null instead of an array.
            Assert.Null(CTopconCivil3DImportWrapper.Surface_GetVertices(hSession, 99));
            // -5 is not a session handle, so the collection call leaves the enumerator null
            // instead of giving an empty one.
            CTopconCivil3DImportWrapper.Text_GetObjectIdCollection(-5, out IEnumerator array);
            Assert.Null(array);
            // For angle units the failure value is 0.
            CTopconCivil3DSettingsWrapper.Settings_GetAngleUnits(-5, out int units);
            Assert.Equal(0, units);
            // Splits the trace into non-empty lines and keeps the text before " failed: " in each.
            // The exact list shows that each failed call above wrote exactly one line, in call
            // order, and that OpenReading's successful setup wrote none.
            Assert.Equal(new[] { "Polyline_Get", "Arc_Get", "PolyFaceMesh_GetFace", "Surface_GetVertices", "Text_GetObjectIdCollection", "Settings_GetAngleUnits" }, Array.ConvertAll(trace.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries), line => line.Split(" failed: ")[0]));
        }
        #endregion
    }
}
