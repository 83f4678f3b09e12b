// Stand-in for the structural CAD host's Open API, which can't run here: the identifier of a
// model object and the host's version.
namespace Tekla.Structures
{
    public class Identifier
    {
        // 0 until the object is inserted into the model
        public int ID { get; set; }
    }

    public static class TeklaStructuresInfo
    {
        public static string GetCurrentProgramVersion()
        {
            return "stand-in host";
        }
    }
}

namespace Tekla.Structures.Geometry3d
{
    public class Point
    {
        public double X;
        public double Y;
        public double Z;

        public Point()
        {
        }

        public Point(double X, double Y, double Z)
        {
            this.X = X;
            this.Y = Y;
            this.Z = Z;
        }
    }
}
