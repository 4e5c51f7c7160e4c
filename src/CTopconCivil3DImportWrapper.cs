/*
 * Exposes read-only accessors for drawing entities (points, polylines, layers, poly-face meshes,
 * 3D faces, arcs, circles, lines, surfaces and text). Each accessor forwards one call, by method
 * name, to a plugin COM object that it gets from the running AutoCAD application through
 * Wrapper.WrapperMethodCall. The out-parameter readers put the session handle, the entity id and
 * one placeholder per output into an object array, make the call, and then unbox the outputs from
 * that same array, because reflection writes by-reference results back into it. The collection
 * methods return an enumerator, and the per-entity methods take a long id plus, for compound
 * entities, a vertex, point or face index. When the call cannot be made or throws, the failure is
 * traced and the placeholders remain, so callers receive NaN coordinates, empty strings, -1 or 0
 * codes and null enumerators.
 */
using System;
using System.Collections;
using System.Reflection;
using Autodesk.AutoCAD.Interop;
using TopconCivil3DUtils;
using TopconToCivil3DPlugin;

//--------------------------------------------------------------------------------
//  CTopconCivil3DImportWrapper public methods
//--------------------------------------------------------------------------------
namespace TopconToCivil3DBridge
{
    /// <summary>
    /// Holds no state of its own: every method builds a fresh argument array and names the same
    /// plugin ProgID, differing only in the member name and the slot layout.
    /// </summary>
    public static class CTopconCivil3DImportWrapper
    {
        #region PointMethods
        /// <summary>
        /// Reads one point's name, layer, n, e, h and color through the plugin's Point_Get member.
        /// </summary>
        public static void Point_Get(int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out int color)
        {
            name = string.Empty;
            layer_name = string.Empty;
            n = double.NaN;
            e = double.NaN;
            h = double.NaN;
            color = -1;
            // Order must match the plugin method's parameters because InvokeMember binds them by
            // position; slots 2 to 7 carry the outputs, and their boxed types (string, double,
            // int) must match what the plugin writes back or the unboxing casts below throw
            // InvalidCastException.
            object[] args = { hSession, handle, name, layer_name, n, e, h, color };

            // If this call fails, args still holds the placeholders, so the casts below succeed
            // and the caller gets empty strings, NaN coordinates and color -1.
            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Point_Get", args);
            // Outputs are read from the array, not from the locals, because reflection copies
            // by-reference results only into args.
            name = (string)args[2];
            layer_name = (string)args[3];
            n = (double)args[4];
            e = (double)args[5];
            h = (double)args[6];
            color = (int)args[7];
        }
        /// <summary>
        /// Returns an enumerator over the plugin's point ids; because slot 1 starts as null, a
        /// failed call leaves array null.
        /// </summary>
        public static void Point_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = { hSession, array };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Point_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }
        /// <summary>
        /// Same slot layout as Point_Get except that slot 7 is a raw description string instead of
        /// a color, so a failed call yields an empty description rather than -1.
        /// </summary>
        public static void AeccPoint_Get(int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out string raw_description)
        {
            name = string.Empty;
            layer_name = string.Empty;
            n = double.NaN;
            e = double.NaN;
            h = double.NaN;
            raw_description = string.Empty;
            object[] args = { hSession, handle, name, layer_name, n, e, h, raw_description };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "AeccPoint_Get", args);
            name = (string)args[2];
            layer_name = (string)args[3];
            n = (double)args[4];
            e = (double)args[5];
            h = (double)args[6];
            raw_description = (string)args[7];
        }
        /// <summary>
        /// Enumerator counterpart of AeccPoint_Get, with null as the result when the call fails.
        /// </summary>
        public static void AeccPoint_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = { hSession, array };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "AeccPoint_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }
        #endregion
        #region PolylineMethods
        /// <summary>
        /// Returns an enumerator over polyline ids, or null if the plugin call fails.
        /// </summary>
        public static void Polyline_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = { hSession, array };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Polyline_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }
        /// <summary>
        /// Reads a polyline's header; its is3d and point_count outputs line up with the is3d flag
        /// and point_id index that Polyline_GetPoint takes.
        /// </summary>
        public static void Polyline_Get(int hSession, long handle, out string name, out string layer_name, out int color, out int style, out int width, out bool is3d, out bool is_closed, out int point_count)
        {
            name = string.Empty;
            layer_name = string.Empty;
            color = -1;
            style = 0;
            width = 0;
            is3d = false;
            is_closed = false;
            point_count = 0;
            // Bools and ints are boxed at their own types; on failure color stays -1, style, width
            // and point_count stay 0, and both flags stay false.
            object[] args = { hSession, handle, name, layer_name, color, style, width, is3d, is_closed, point_count };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Polyline_Get", args);
            name = (string)args[2];
            layer_name = (string)args[3];
            color = (int)args[4];
            style = (int)args[5];
            width = (int)args[6];
            is3d = (bool)args[7];
            is_closed = (bool)args[8];
            point_count = (int)args[9];
        }
        /// <summary>
        /// Reads one polyline vertex by index, together with its bulge; the caller's is3d flag is
        /// passed in as an input, not returned.
        /// </summary>
        public static void Polyline_GetPoint(int hSession, long handle, int point_id, bool is3d, out double n, out double e, out double h, out double bulge)
        {
            n = double.NaN;
            e = double.NaN;
            h = double.NaN;
            bulge = double.NaN;
            // Slots 0 to 3 are inputs and 4 to 7 outputs; all four outputs stay NaN when the call
            // fails, which gives callers a testable signal.
            object[] args = { hSession, handle, point_id, is3d, n, e, h, bulge };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Polyline_GetPoint", args);
            n = (double)args[4];
            e = (double)args[5];
            h = (double)args[6];
            bulge = (double)args[7];
        }
        #endregion
        #region LayerMethods
        /// <summary>
        /// Returns an enumerator over layer ids, or null if the plugin call fails.
        /// </summary>
        public static void Layer_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = { hSession, array };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Layer_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }
        /// <summary>
        /// Takes a layer id rather than a name; on failure name is empty, color -1, every other
        /// numeric field 0 and is_hidden false.
        /// </summary>
        public static void Layer_Get(int hSession, long layer_id, out string name, out int color, out int line_style, out int line_width, out int point_symbol, out int area_fill_style, out int area_transparency, out bool is_hidden)
        {
            name = string.Empty;
            color = -1;
            line_style = 0;
            line_width = 0;
            point_symbol = 0;
            area_fill_style = 0;
            area_transparency = 0;
            is_hidden = false;
            object[] args = { hSession, layer_id, name, color, line_style, line_width, point_symbol, area_fill_style, area_transparency, is_hidden };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Layer_Get", args);
            name = (string)args[2];
            color = (int)args[3];
            line_style = (int)args[4];
            line_width = (int)args[5];
            point_symbol = (int)args[6];
            area_fill_style = (int)args[7];
            area_transparency = (int)args[8];
            is_hidden = (bool)args[9];
        }
        #endregion
        #region PolyMeshMethods
        /// <summary>
        /// Returns an enumerator over poly-face mesh ids, or null if the plugin call fails.
        /// </summary>
        public static void PolyFaceMesh_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = { hSession, array };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "PolyFaceMesh_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }
        /// <summary>
        /// Reads mesh header data; vertex_count and face_count stay 0 on failure, so a loop over
        /// them runs zero times.
        /// </summary>
        public static void PolyFaceMesh_Get(int hSession, long mesh_id, out string name, out string layer_name, out int vertex_count, out int face_count, out int color)
        {
            name = string.Empty;
            layer_name = string.Empty;
            vertex_count = 0;
            face_count = 0;
            color = -1;
            object[] args = { hSession, mesh_id, name, layer_name, vertex_count, face_count, color };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "PolyFaceMesh_Get", args);
            name = (string)args[2];
            layer_name = (string)args[3];
            vertex_count = (int)args[4];
            face_count = (int)args[5];
            color = (int)args[6];
        }
        /// <summary>
        /// Reads one mesh vertex by int index; the outputs start in slot 3 because three inputs
        /// precede them.
        /// </summary>
        public static void PolyFaceMesh_GetVertex(int hSession, long mesh_id, int vertex_id, out double n, out double e, out double h)
        {
            n = double.NaN;
            e = double.NaN;
            h = double.NaN;
            object[] args = { hSession, mesh_id, vertex_id, n, e, h };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "PolyFaceMesh_GetVertex", args);
            n = (double)args[3];
            e = (double)args[4];
            h = (double)args[5];
        }
        /// <summary>
        /// Returns the vertex indices of one mesh face as four shorts, with -1 in every slot as the
        /// fallback when the call fails.
        /// </summary>
        public static void PolyFaceMesh_GetFace(int hSession, long mesh_id, int face_id, out short v0, out short v1, out short v2, out short v3)
        {
            v0 = -1;
            v1 = -1;
            v2 = -1;
            v3 = -1;
            // The outputs are boxed shorts, so the plugin must write back shorts; a boxed int in
            // any slot would make the (short) unboxing below throw.
            object[] args = { hSession, mesh_id, face_id, v0, v1, v2, v3 };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "PolyFaceMesh_GetFace", args);
            v0 = (short)args[3];
            v1 = (short)args[4];
            v2 = (short)args[5];
            v3 = (short)args[6];
        }
        #endregion
        #region Face3DMethods
        /// <summary>
        /// Returns an enumerator over 3D face ids, or null if the plugin call fails.
        /// </summary>
        public static void Face3D_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = { hSession, array };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Face3D_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }
        /// <summary>
        /// Reads a 3D face's name, layer and color; there is no vertex count here, and the corners
        /// are fetched one at a time with Face3D_GetVertex.
        /// </summary>
        public static void Face3D_Get(int hSession, long face_id, out string name, out string layer_name, out int color)
        {
            name = string.Empty;
            layer_name = string.Empty;
            color = -1;
            object[] args = { hSession, face_id, name, layer_name, color };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Face3D_Get", args);
            name = (string)args[2];
            layer_name = (string)args[3];
            color = (int)args[4];
        }
        /// <summary>
        /// Unlike PolyFaceMesh_GetVertex, vertex_id is a short and is boxed as a short in args.
        /// </summary>
        public static void Face3D_GetVertex(int hSession, long face_id, short vertex_id, out double n, out double e, out double h)
        {
            n = double.NaN;
            e = double.NaN;
            h = double.NaN;
            object[] args = { hSession, face_id, vertex_id, n, e, h };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Face3D_GetVertex", args);
            n = (double)args[3];
            e = (double)args[4];
            h = (double)args[5];
        }
        #endregion
        #region ArcMethods
        /// <summary>
        /// Returns an enumerator over arc ids, or null if the plugin call fails.
        /// </summary>
        public static void Arc_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = { hSession, array };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Arc_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }

        /// <summary>
        /// Reads an arc's center, start and end angles and radius; color, style and width fall back
        /// to 0 here, not -1, so a NaN center or radius is what marks a failed call.
        /// </summary>
        public static void Arc_Get(int hSession, long id, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double start_angle, out double end_angle, out double radius, out int color, out int style, out int width)
        {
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
            // Thirteen slots, with the outputs in slots 2 to 12 in the same order as the out
            // parameters.
            object[] args = { hSession, id, name, layer_name, center_n, center_e, center_h, start_angle, end_angle, radius, color, style, width };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Arc_Get", args);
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
        #endregion
        #region CircleMethods
        /// <summary>
        /// Returns an enumerator over circle ids, or null if the plugin call fails.
        /// </summary>
        public static void Circle_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = { hSession, array };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Circle_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }
        /// <summary>
        /// Same layout as Arc_Get without the two angles, so radius moves to slot 7 and the int
        /// codes move to slots 8 to 10.
        /// </summary>
        public static void Circle_Get(int hSession, long id, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double radius, out int color, out int style, out int width)
        {
            name = string.Empty;
            layer_name = string.Empty;
            center_n = double.NaN;
            center_e = double.NaN;
            center_h = double.NaN;
            radius = double.NaN;
            color = 0;
            style = 0;
            width = 0;
            object[] args = { hSession, id, name, layer_name, center_n, center_e, center_h, radius, color, style, width };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Circle_Get", args);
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
        #endregion
        #region LineMethods
        /// <summary>
        /// Returns an enumerator over line ids, or null if the plugin call fails.
        /// </summary>
        public static void Line_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = { hSession, array };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Line_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }
        /// <summary>
        /// Reads both endpoints of a line as n, e, h triples, with color, style and width falling
        /// back to 0.
        /// </summary>
        public static void Line_Get(int hSession, long id, out string name, out string layer_name, out double start_n, out double start_e, out double start_h, out double end_n, out double end_e, out double end_h, out int color, out int style, out int width)
        {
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
            // Start coordinates fill slots 4 to 6 and end coordinates slots 7 to 9; if any pair is
            // swapped, the returned endpoints are swapped too.
            object[] args = { hSession, id, name, layer_name, start_n, start_e, start_h, end_n, end_e, end_h, color, style, width };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Line_Get", args);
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
        #endregion
        #region SurfaceMethods
        /// <summary>
        /// Returns an enumerator over surface ids, or null if the plugin call fails.
        /// </summary>
        public static void Surface_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = { hSession, array };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Surface_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }
        /// <summary>
        /// Reads a surface's name, layer and vertex count; vertex_count stays 0 on failure.
        /// </summary>
        public static void Surface_Get(int hSession, long id, out string name, out string layer_name, out int vertex_count)
        {
            name = string.Empty;
            layer_name = string.Empty;
            vertex_count = 0;
            object[] args = { hSession, id, name, layer_name, vertex_count };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Surface_Get", args);
            name = (string)args[2];
            layer_name = (string)args[3];
            vertex_count = (int)args[4];
        }
        /// <summary>
        /// Reads one surface vertex by int index, returning NaN for all three coordinates if the
        /// call fails.
        /// </summary>
        public static void Surface_GetVertex(int hSession, long id, int vertex_id, out double n, out double e, out double h)
        {
            n = double.NaN;
            e = double.NaN;
            h = double.NaN;
            object[] args = { hSession, id, vertex_id, n, e, h };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Surface_GetVertex", args);
            n = (double)args[3];
            e = (double)args[4];
            h = (double)args[5];
        }
        /// <summary>
        /// Fetches every vertex in one call instead of calling Surface_GetVertex once per index.
        /// </summary>
        public static TinSurfaceVertex[] Surface_GetVertices(int hSession, long id)
        {
            object[] args = { hSession, id };

            // Takes its result from the invoked method's return value, not from args; a failed
            // call returns null, which the cast passes through as null, while a non-null value of
            // another type would throw InvalidCastException.
            return (TinSurfaceVertex[])Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Surface_GetVertices", args);
        }
        #endregion
        #region TextMethods
        /// <summary>
        /// Returns an enumerator over text ids, or null if the plugin call fails.
        /// </summary>
        public static void Text_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = null;
            object[] args = { hSession, array };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Text_GetObjectIdCollection", args);
            array = (IEnumerator)args[1];
        }

        /// <summary>
        /// Reads one text item; the text content takes the slot that holds the name in the other
        /// readers.
        /// </summary>
        public static void Text_Get(int hSession, long id, out string text, out string layer_name, out double n, out double e, out double h, out double text_height, out double rotation_angle, out int insertion_style, out int color)
        {
            text = string.Empty;
            layer_name = string.Empty;
            n = double.NaN;
            e = double.NaN;
            h = double.NaN;
            text_height = double.NaN;
            rotation_angle = double.NaN;
            insertion_style = 0;
            color = -1;
            // On failure text and layer_name stay empty, the five doubles NaN, insertion_style 0
            // and color -1.
            object[] args = { hSession, id, text, layer_name, n, e, h, text_height, rotation_angle, insertion_style, color };

            Wrapper.WrapperMethodCall<ITopconToCivil3DImportExportPlugin>("TopconToCivil3DPlugin2016.CTopconToCivil3DImportExportPluginImpl2016", "Text_Get", args);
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
        #endregion
    }

    #region Helper
    /// <summary>
    /// Shared late-binding helper that holds no state, so each call looks up the AutoCAD
    /// application and requests the interface object again.
    /// </summary>
    public static class Wrapper
    {
        /// <summary>
        /// Returns the invoked member's return value, which is null for a void member, or null when
        /// the application or interface object is unavailable or any step throws. PluginInterface
        /// is used only in the cast: if the COM object does not implement it, the cast throws and
        /// the call is traced as failed.
        /// </summary>
        public static object WrapperMethodCall<PluginInterface>(string prog_id, string method_name, object[] args) where PluginInterface : class
        {
            //This function Wraps the Topcon Plugin
            try
            {
                AcadApplication pAcadApp = Services.GetAcadInstance();
                if (pAcadApp != null)
                {
                    // The object is requested by prog_id each time, so the ProgID strings passed
                    // in decide which plugin class receives the call.
                    object pInterfaceObject = pAcadApp.GetInterfaceObject(prog_id);
                    if (pInterfaceObject != null)
                    {
                        PluginInterface pPluginInterface = (PluginInterface)pInterfaceObject;
                        // The member is found by name on the object's runtime type; InvokeMember
                        // uses args as the parameter array and writes by-reference results back
                        // into it, which the out-parameter readers depend on.
                        return pPluginInterface.GetType().InvokeMember(method_name, BindingFlags.InvokeMethod, null, pPluginInterface, args);
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is traced with the member name and swallowed, so callers see only
                // a null return and an args array that still holds their placeholders.
                TopconToCivil3DIEPlugin.Trace.Message(method_name + " failed: " + e.Message);
            }
            return null;
        }

        //This function Casts the return value to the correct type
        public static T Cast<T>(object value)
        {
            // Uses a type test rather than a direct cast, so a null input, or a boxed value of
            // another type such as a boxed long when T is int, yields default(T), for example 0
            // for int, instead of throwing.
            if (value is T)
            {
                return (T)value;
            }
            return default(T);
        }
    }
    #endregion
}
