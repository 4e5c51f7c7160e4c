// Stand-in for the drawing database of AutoCAD Civil 3D that the plug-in classes read: a drawing
// in memory, with one small class for each kind of object that the plug-in gives back.
using System.Collections.Generic;
using TopconToCivil3DPlugin;

namespace TopconToCivil3DPlugin2016
{
    /// <summary>
    /// A drawing open in AutoCAD: its name and its objects by handle.
    /// </summary>
    public class Drawing
    {
        public string Name { get; set; }
        public Dictionary<long, object> Objects { get; } = new Dictionary<long, object>();
    }

    /// <summary>
    /// A name and the layer it lies on, as most kinds give back (a text gives its content instead).
    /// </summary>
    public abstract class Entity
    {
        public string Name { get; set; }
        public string LayerName { get; set; }
    }

    public class Vertex
    {
        public double N { get; set; }
        public double E { get; set; }
        public double H { get; set; }
    }

    public class PolylineVertex : Vertex
    {
        public double Bulge { get; set; }
    }

    public class Point : Entity
    {
        public double N { get; set; }
        public double E { get; set; }
        public double H { get; set; }
        public int Color { get; set; }
    }

    /// <summary>
    /// A Civil 3D COGO point.
    /// </summary>
    public class CogoPoint : Entity
    {
        public double N { get; set; }
        public double E { get; set; }
        public double H { get; set; }
        public string RawDescription { get; set; }
    }

    public class Polyline : Entity
    {
        public int Color { get; set; }
        public int Style { get; set; }
        public int Width { get; set; }
        public bool Is3d { get; set; }
        public bool IsClosed { get; set; }
        public PolylineVertex[] Vertices { get; set; }
    }

    public class Layer
    {
        public string Name { get; set; }
        public int Color { get; set; }
        public int LineStyle { get; set; }
        public int LineWidth { get; set; }
        public int PointSymbol { get; set; }
        public int AreaFillStyle { get; set; }
        public int AreaTransparency { get; set; }
        public bool IsHidden { get; set; }
    }

    public class PolyFaceMesh : Entity
    {
        public int Color { get; set; }
        public Vertex[] Vertices { get; set; }
        /// <summary>
        /// Each face is four corner indexes into Vertices.
        /// </summary>
        public short[][] Faces { get; set; }
    }

    public class Face3D : Entity
    {
        public int Color { get; set; }
        public Vertex[] Vertices { get; set; }
    }

    public class Arc : Entity
    {
        public double CenterN { get; set; }
        public double CenterE { get; set; }
        public double CenterH { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public double Radius { get; set; }
        public int Color { get; set; }
        public int Style { get; set; }
        public int Width { get; set; }
    }

    public class Circle : Entity
    {
        public double CenterN { get; set; }
        public double CenterE { get; set; }
        public double CenterH { get; set; }
        public double Radius { get; set; }
        public int Color { get; set; }
        public int Style { get; set; }
        public int Width { get; set; }
    }

    public class Line : Entity
    {
        public Vertex Start { get; set; }
        public Vertex End { get; set; }
        public int Color { get; set; }
        public int Style { get; set; }
        public int Width { get; set; }
    }

    public class TinSurface : Entity
    {
        public TinSurfaceVertex[] Vertices { get; set; }
    }

    public class Text
    {
        public string Content { get; set; }
        public string LayerName { get; set; }
        public double N { get; set; }
        public double E { get; set; }
        public double H { get; set; }
        public double TextHeight { get; set; }
        public double RotationAngle { get; set; }
        public int InsertionStyle { get; set; }
        public int Color { get; set; }
    }
}
