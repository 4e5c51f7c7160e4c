// One vertex of a TIN surface, as the plug-in's Surface_GetVertices gives it back.
namespace TopconToCivil3DPlugin
{
    /// <summary>
    /// The north, east and height values that Surface_GetVertex gives for the same vertex.
    /// </summary>
    public class TinSurfaceVertex
    {
        public double N { get; set; }
        public double E { get; set; }
        public double H { get; set; }
    }
}
