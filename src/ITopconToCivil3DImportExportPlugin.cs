// The plug-in's drawing reader interface, as CTopconCivil3DImportWrapper calls it by name.
using System.Collections;

namespace TopconToCivil3DPlugin
{
    /// <summary>
    /// Reads the objects of a session's drawing. Each *_GetObjectIdCollection gives an enumerator
    /// over the handles of one kind; the other calls give back one object's values by handle.
    /// </summary>
    public interface ITopconToCivil3DImportExportPlugin
    {
        #region PointMethods
        /// <summary>
        /// Gives one plain point's values by a handle from Point_GetObjectIdCollection; the caller
        /// reads that enumerator first, then calls this once per handle.
        /// </summary>
        void Point_Get(int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out int color);
        /// <summary>
        /// The enumerator is non-generic, so each Current is an object that the caller casts to
        /// long before passing it as handle, as Program does.
        /// </summary>
        void Point_GetObjectIdCollection(int hSession, out IEnumerator array);
        /// <summary>
        /// Same shape as Point_Get, for the handles of AeccPoint_GetObjectIdCollection, but with
        /// raw_description where Point_Get has color.
        /// </summary>
        void AeccPoint_Get(int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out string raw_description);
        void AeccPoint_GetObjectIdCollection(int hSession, out IEnumerator array);
        #endregion
        #region PolylineMethods
        void Polyline_GetObjectIdCollection(int hSession, out IEnumerator array);
        /// <summary>
        /// point_count bounds the point_id of Polyline_GetPoint: valid values run from 0 to
        /// point_count - 1.
        /// </summary>
        void Polyline_Get(int hSession, long handle, out string name, out string layer_name, out int color, out int style, out int width, out bool is3d, out bool is_closed, out int point_count);
        /// <summary>
        /// is3d is passed back in by the caller; Program gives the value that Polyline_Get returned
        /// for the same handle.
        /// </summary>
        void Polyline_GetPoint(int hSession, long handle, int point_id, bool is3d, out double n, out double e, out double h, out double bulge);
        #endregion
        #region LayerMethods
        void Layer_GetObjectIdCollection(int hSession, out IEnumerator array);
        /// <summary>
        /// Unlike the entity getters, this one has no layer_name out value; layer_id is a handle
        /// from Layer_GetObjectIdCollection.
        /// </summary>
        void Layer_Get(int hSession, long layer_id, out string name, out int color, out int line_style, out int line_width, out int point_symbol, out int area_fill_style, out int area_transparency, out bool is_hidden);
        #endregion
        #region PolyMeshMethods
        void PolyFaceMesh_GetObjectIdCollection(int hSession, out IEnumerator array);
        /// <summary>
        /// vertex_count and face_count are the counts to loop over with PolyFaceMesh_GetVertex and
        /// PolyFaceMesh_GetFace.
        /// </summary>
        void PolyFaceMesh_Get(int hSession, long mesh_id, out string name, out string layer_name, out int vertex_count, out int face_count, out int color);
        void PolyFaceMesh_GetVertex(int hSession, long mesh_id, int vertex_id, out double n, out double e, out double h);
        /// <summary>
        /// Each face comes back as four short values, v0 to v3, while the vertex index that
        /// PolyFaceMesh_GetVertex takes is an int.
        /// </summary>
        void PolyFaceMesh_GetFace(int hSession, long mesh_id, int face_id, out short v0, out short v1, out short v2, out short v3);
        #endregion
        #region Face3DMethods
        void Face3D_GetObjectIdCollection(int hSession, out IEnumerator array);
        void Face3D_Get(int hSession, long face_id, out string name, out string layer_name, out int color);
        /// <summary>
        /// vertex_id is a short here, unlike the int indexes of the other vertex getters, and
        /// Face3D_Get gives no vertex count.
        /// </summary>
        void Face3D_GetVertex(int hSession, long face_id, short vertex_id, out double n, out double e, out double h);
        #endregion
        #region ArcMethods
        void Arc_GetObjectIdCollection(int hSession, out IEnumerator array);
        void Arc_Get(int hSession, long id, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double start_angle, out double end_angle, out double radius, out int color, out int style, out int width);
        #endregion
        #region CircleMethods
        void Circle_GetObjectIdCollection(int hSession, out IEnumerator array);
        void Circle_Get(int hSession, long id, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double radius, out int color, out int style, out int width);
        #endregion
        #region LineMethods
        void Line_GetObjectIdCollection(int hSession, out IEnumerator array);
        void Line_Get(int hSession, long id, out string name, out string layer_name, out double start_n, out double start_e, out double start_h, out double end_n, out double end_e, out double end_h, out int color, out int style, out int width);
        #endregion
        #region SurfaceMethods
        void Surface_GetObjectIdCollection(int hSession, out IEnumerator array);
        void Surface_Get(int hSession, long id, out string name, out string layer_name, out int vertex_count);
        void Surface_GetVertex(int hSession, long id, int vertex_id, out double n, out double e, out double h);
        /// <summary>
        /// Gives every vertex of the surface in one call, with the same N, E and H values that
        /// Surface_GetVertex gives one index at a time.
        /// </summary>
        TinSurfaceVertex[] Surface_GetVertices(int hSession, long id);
        #endregion
        #region TextMethods
        void Text_GetObjectIdCollection(int hSession, out IEnumerator array);
        /// <summary>
        /// text carries the text's content where the other getters give a name; there is no name
        /// out value.
        /// </summary>
        void Text_Get(int hSession, long id, out string text, out string layer_name, out double n, out double e, out double h, out double text_height, out double rotation_angle, out int insertion_style, out int color);
        #endregion
    }
}
