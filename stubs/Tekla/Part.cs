// Stand-in for the structural CAD host's Open API, which can't run here: the parts that the
// program creates. Insert refuses a part that the host could not build; a part it takes joins
// the open model with the next ID.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public abstract class Part
    {
        public enum CastUnitTypeEnum
        {
            PRECAST = 0,
            CAST_IN_PLACE = 1
        }

        private readonly Dictionary<string, object> userProperties = new Dictionary<string, object>();

        public string Name { get; set; } = "";
        public string Class { get; set; } = "";
        public string Finish { get; set; } = "";
        public Profile Profile { get; set; } = new Profile();
        public Material Material { get; set; } = new Material();
        public Position Position { get; set; } = new Position();
        public NumberingSeries PartNumber { get; set; } = new NumberingSeries();
        public NumberingSeries AssemblyNumber { get; set; } = new NumberingSeries();
        public CastUnitTypeEnum CastUnitType { get; set; }
        public Identifier Identifier { get; set; } = new Identifier();

        // The points that place the part, in order
        internal abstract List<Point> Points { get; }

        // Whether the host can build the part from its points
        internal abstract bool IsBuildable();

        /// <summary>
        /// Tekla's Insert builds the part in the model, which gives it an ID of its own; this stub
        /// only checks the part's points, appends it to Model.Parts and takes the new count as its
        /// ID, so the first part gets 1.
        /// </summary>
        public bool Insert()
        {
            if (!IsBuildable()) return false;
            Model.Parts.Add(this);
            Identifier.ID = Model.Parts.Count;
            return true;
        }

        /// <summary>
        /// Tekla's Modify writes the changed properties to the model; this stub changes nothing and
        /// only reports whether the part was inserted.
        /// </summary>
        public bool Modify()
        {
            return Identifier.ID != 0;
        }

        public bool SetUserProperty(string name, int value)
        {
            userProperties[name] = value;
            return true;
        }

        public bool SetUserProperty(string name, double value)
        {
            userProperties[name] = value;
            return true;
        }

        public bool SetUserProperty(string name, string value)
        {
            userProperties[name] = value;
            return true;
        }

        /// <summary>
        /// Answers CAST_UNIT for an inserted part: a concrete grade (C and a digit) is a cast unit.
        /// </summary>
        public bool GetReportProperty(string name, ref string value)
        {
            // Tekla answers many report properties; this stub answers only CAST_UNIT, derived from
            // the material string, and returns false for every other name.
            if (Identifier.ID == 0 || name != "CAST_UNIT") return false;
            value = Regex.IsMatch(Material.MaterialString, "^C[0-9]") ? "True" : "False";
            return true;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture,
                "{0} {1} profile={2} material={3} class={4} name={5} position={6} {7} {8} {9} {10} {11} points={12} part={13}/{14} assembly={15}/{16} finish={17} castunit={18} udas={19}",
                GetType().Name, Identifier.ID, Profile.ProfileString, Material.MaterialString, Class, Name,
                Position.Rotation, Position.RotationOffset, Position.Plane, Position.PlaneOffset, Position.Depth, Position.DepthOffset,
                string.Join(" ", Points.Select(p => string.Format(CultureInfo.InvariantCulture, "({0},{1},{2})", p.X, p.Y, p.Z))),
                PartNumber.Prefix, PartNumber.StartNumber, AssemblyNumber.Prefix, AssemblyNumber.StartNumber, Finish, CastUnitType,
                string.Join(";", userProperties.Select(p => string.Format(CultureInfo.InvariantCulture, "{0}={1}:{2}", p.Key, p.Value, p.Value.GetType().Name))));
        }
    }

    public class Beam : Part
    {
        public Point StartPoint { get; set; } = new Point();
        public Point EndPoint { get; set; } = new Point();

        internal override List<Point> Points
        {
            get { return new List<Point> { StartPoint, EndPoint }; }
        }

        internal override bool IsBuildable()
        {
            return StartPoint.X != EndPoint.X || StartPoint.Y != EndPoint.Y || StartPoint.Z != EndPoint.Z;
        }
    }

    // A part placed by its contour points, which the host builds from the points it needs
    public abstract class ContourPart : Part
    {
        private readonly List<Point> contour = new List<Point>();
        private readonly int pointsNeeded;

        internal ContourPart(int pointsNeeded)
        {
            this.pointsNeeded = pointsNeeded;
        }

        internal override List<Point> Points
        {
            get { return contour; }
        }

        public bool AddContourPoint(ContourPoint point)
        {
            contour.Add(point);
            return true;
        }

        internal override bool IsBuildable()
        {
            return contour.Count >= pointsNeeded;
        }
    }

    public class PolyBeam : ContourPart
    {
        public PolyBeam() : base(2)
        {
        }
    }

    public class ContourPlate : ContourPart
    {
        public ContourPlate() : base(3)
        {
        }
    }

    public class ContourPoint : Point
    {
        public Chamfer Chamfer { get; set; }

        public ContourPoint(Point point, Chamfer chamfer) : base(point.X, point.Y, point.Z)
        {
            Chamfer = chamfer;
        }
    }

    // The program gives no chamfer to its contour points
    public class Chamfer
    {
    }

    public class Profile
    {
        public string ProfileString { get; set; } = "";
    }

    public class Material
    {
        public string MaterialString { get; set; } = "";
    }

    public class NumberingSeries
    {
        public string Prefix { get; set; } = "";
        public int StartNumber { get; set; } = 1;
    }

    public class Position
    {
        public enum RotationEnum
        {
            FRONT = 0,
            TOP = 1,
            BACK = 2,
            BELOW = 3
        }

        public enum PlaneEnum
        {
            MIDDLE = 0,
            LEFT = 1,
            RIGHT = 2
        }

        public enum DepthEnum
        {
            MIDDLE = 0,
            FRONT = 1,
            BEHIND = 2
        }

        public RotationEnum Rotation { get; set; }
        public double RotationOffset { get; set; }
        public PlaneEnum Plane { get; set; }
        public double PlaneOffset { get; set; }
        public DepthEnum Depth { get; set; }
        public double DepthOffset { get; set; }
    }
}
