// Stand-in for the plug-in's drawing reader class that AutoCAD Civil 3D creates by ProgID: it gives
// back the stored values of the session's drawing, with nothing computed or converted.
using System;
using System.Collections;
using System.Linq;
using TopconToCivil3DPlugin;

namespace TopconToCivil3DPlugin2016
{
    public class CTopconToCivil3DImportExportPluginImpl2016 : ITopconToCivil3DImportExportPlugin
    {
        #region Helper
        /// <summary>
        /// The session's drawing; AutoCAD reads objects only through an open transaction.
        /// </summary>
        private static Drawing ReadDrawing(int hSession)
        {
            Session session = Civil3DHost.GetSession(hSession);
            if (!session.InTransaction)
            {
                throw new InvalidOperationException("No transaction is open");
            }
            return session.Drawing;
        }

        /// <summary>
        /// The object of that handle; a missing handle or one of another kind throws.
        /// </summary>
        private static T Read<T>(int hSession, long handle)
        {
            return (T)ReadDrawing(hSession).Objects[handle];
        }

        /// <summary>
        /// The handles, boxed as long, of the objects of one kind.
        /// </summary>
        private static IEnumerator Handles<T>(int hSession)
        {
            return ReadDrawing(hSession).Objects.Where(pair => pair.Value is T).Select(pair => pair.Key).ToArray().GetEnumerator();
        }
        #endregion

        #region PointMethods
        public void Point_Get(int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out int color)
        {
            Point point = Read<Point>(hSession, handle);
            name = point.Name;
            layer_name = point.LayerName;
            n = point.N;
            e = point.E;
            h = point.H;
            color = point.Color;
        }
        public void Point_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Handles<Point>(hSession);
        }
        public void AeccPoint_Get(int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out string raw_description)
        {
            CogoPoint point = Read<CogoPoint>(hSession, handle);
            name = point.Name;
            layer_name = point.LayerName;
            n = point.N;
            e = point.E;
            h = point.H;
            raw_description = point.RawDescription;
        }
        public void AeccPoint_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Handles<CogoPoint>(hSession);
        }
        #endregion
        #region PolylineMethods
        public void Polyline_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Handles<Polyline>(hSession);
        }
        public void Polyline_Get(int hSession, long handle, out string name, out string layer_name, out int color, out int style, out int width, out bool is3d, out bool is_closed, out int point_count)
        {
            Polyline polyline = Read<Polyline>(hSession, handle);
            name = polyline.Name;
            layer_name = polyline.LayerName;
            color = polyline.Color;
            style = polyline.Style;
            width = polyline.Width;
            is3d = polyline.Is3d;
            is_closed = polyline.IsClosed;
            point_count = polyline.Vertices.Length;
        }
        /// <summary>
        /// is3d must be the polyline's own.
        /// </summary>
        public void Polyline_GetPoint(int hSession, long handle, int point_id, bool is3d, out double n, out double e, out double h, out double bulge)
        {
            Polyline polyline = Read<Polyline>(hSession, handle);
            if (is3d != polyline.Is3d)
            {
                throw new ArgumentException("is3d is not the polyline's");
            }
            PolylineVertex vertex = polyline.Vertices[point_id];
            n = vertex.N;
            e = vertex.E;
            h = vertex.H;
            bulge = vertex.Bulge;
        }
        #endregion
        #region LayerMethods
        public void Layer_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Handles<Layer>(hSession);
        }
        public void Layer_Get(int hSession, long layer_id, out string name, out int color, out int line_style, out int line_width, out int point_symbol, out int area_fill_style, out int area_transparency, out bool is_hidden)
        {
            Layer layer = Read<Layer>(hSession, layer_id);
            name = layer.Name;
            color = layer.Color;
            line_style = layer.LineStyle;
            line_width = layer.LineWidth;
            point_symbol = layer.PointSymbol;
            area_fill_style = layer.AreaFillStyle;
            area_transparency = layer.AreaTransparency;
            is_hidden = layer.IsHidden;
        }
        #endregion
        #region PolyMeshMethods
        public void PolyFaceMesh_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Handles<PolyFaceMesh>(hSession);
        }
        public void PolyFaceMesh_Get(int hSession, long mesh_id, out string name, out string layer_name, out int vertex_count, out int face_count, out int color)
        {
            PolyFaceMesh mesh = Read<PolyFaceMesh>(hSession, mesh_id);
            name = mesh.Name;
            layer_name = mesh.LayerName;
            vertex_count = mesh.Vertices.Length;
            face_count = mesh.Faces.Length;
            color = mesh.Color;
        }
        public void PolyFaceMesh_GetVertex(int hSession, long mesh_id, int vertex_id, out double n, out double e, out double h)
        {
            Vertex vertex = Read<PolyFaceMesh>(hSession, mesh_id).Vertices[vertex_id];
            n = vertex.N;
            e = vertex.E;
            h = vertex.H;
        }
        public void PolyFaceMesh_GetFace(int hSession, long mesh_id, int face_id, out short v0, out short v1, out short v2, out short v3)
        {
            short[] face = Read<PolyFaceMesh>(hSession, mesh_id).Faces[face_id];
            v0 = face[0];
            v1 = face[1];
            v2 = face[2];
            v3 = face[3];
        }
        #endregion
        #region Face3DMethods
        public void Face3D_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Handles<Face3D>(hSession);
        }
        public void Face3D_Get(int hSession, long face_id, out string name, out string layer_name, out int color)
        {
            Face3D face = Read<Face3D>(hSession, face_id);
            name = face.Name;
            layer_name = face.LayerName;
            color = face.Color;
        }
        public void Face3D_GetVertex(int hSession, long face_id, short vertex_id, out double n, out double e, out double h)
        {
            Vertex vertex = Read<Face3D>(hSession, face_id).Vertices[vertex_id];
            n = vertex.N;
            e = vertex.E;
            h = vertex.H;
        }
        #endregion
        #region ArcMethods
        public void Arc_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Handles<Arc>(hSession);
        }
        public void Arc_Get(int hSession, long id, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double start_angle, out double end_angle, out double radius, out int color, out int style, out int width)
        {
            Arc arc = Read<Arc>(hSession, id);
            name = arc.Name;
            layer_name = arc.LayerName;
            center_n = arc.CenterN;
            center_e = arc.CenterE;
            center_h = arc.CenterH;
            start_angle = arc.StartAngle;
            end_angle = arc.EndAngle;
            radius = arc.Radius;
            color = arc.Color;
            style = arc.Style;
            width = arc.Width;
        }
        #endregion
        #region CircleMethods
        public void Circle_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Handles<Circle>(hSession);
        }
        public void Circle_Get(int hSession, long id, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double radius, out int color, out int style, out int width)
        {
            Circle circle = Read<Circle>(hSession, id);
            name = circle.Name;
            layer_name = circle.LayerName;
            center_n = circle.CenterN;
            center_e = circle.CenterE;
            center_h = circle.CenterH;
            radius = circle.Radius;
            color = circle.Color;
            style = circle.Style;
            width = circle.Width;
        }
        #endregion
        #region LineMethods
        public void Line_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Handles<Line>(hSession);
        }
        public void Line_Get(int hSession, long id, out string name, out string layer_name, out double start_n, out double start_e, out double start_h, out double end_n, out double end_e, out double end_h, out int color, out int style, out int width)
        {
            Line line = Read<Line>(hSession, id);
            name = line.Name;
            layer_name = line.LayerName;
            start_n = line.Start.N;
            start_e = line.Start.E;
            start_h = line.Start.H;
            end_n = line.End.N;
            end_e = line.End.E;
            end_h = line.End.H;
            color = line.Color;
            style = line.Style;
            width = line.Width;
        }
        #endregion
        #region SurfaceMethods
        public void Surface_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Handles<TinSurface>(hSession);
        }
        public void Surface_Get(int hSession, long id, out string name, out string layer_name, out int vertex_count)
        {
            TinSurface surface = Read<TinSurface>(hSession, id);
            name = surface.Name;
            layer_name = surface.LayerName;
            vertex_count = surface.Vertices.Length;
        }
        public void Surface_GetVertex(int hSession, long id, int vertex_id, out double n, out double e, out double h)
        {
            TinSurfaceVertex vertex = Read<TinSurface>(hSession, id).Vertices[vertex_id];
            n = vertex.N;
            e = vertex.E;
            h = vertex.H;
        }
        public TinSurfaceVertex[] Surface_GetVertices(int hSession, long id)
        {
            return Read<TinSurface>(hSession, id).Vertices;
        }
        #endregion
        #region TextMethods
        public void Text_GetObjectIdCollection(int hSession, out IEnumerator array)
        {
            array = Handles<Text>(hSession);
        }
        public void Text_Get(int hSession, long id, out string text, out string layer_name, out double n, out double e, out double h, out double text_height, out double rotation_angle, out int insertion_style, out int color)
        {
            Text item = Read<Text>(hSession, id);
            text = item.Content;
            layer_name = item.LayerName;
            n = item.N;
            e = item.E;
            h = item.H;
            text_height = item.TextHeight;
            rotation_angle = item.RotationAngle;
            insertion_style = item.InsertionStyle;
            color = item.Color;
        }
        #endregion
    }
}
