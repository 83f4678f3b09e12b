/*
 * Turns rows of header/value cells into Tekla Structures parts. PartData collects one row's cells,
 * and PartImporter creates a model part for each collected row. For every cell, AssignField finds
 * the target property by looking up the cell's header. It also gathers X/Y/Z coordinates into
 * points and keeps unknown headers that carry the user-property prefix as name/value pairs.
 * ApplyDefaultType fills in a part type and profile when a row left them blank, and ModifyParts
 * builds, inserts and modifies each part while reporting progress, cancellation and row-numbered
 * errors through the main form.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

using cs_net_lib;
using CS_Parts_From_Excel__ML057_;
using Constants = CS_Parts_From_Excel__ML057_.Constants;

/// <summary>
/// Holds one row's part settings, filled cell by cell through AssignField; every property starts
/// from the values set in the constructor.
/// </summary>
internal class PartData
{
    #region private
    private clsEnums.EPartType m_PartType = clsEnums.EPartType.None;

    public clsEnums.EPartType PartType
    {
        get { return m_PartType; }
        set { m_PartType = value; }
    }

    private string m_Profile = "";

    public string Profile
    {
        get { return m_Profile; }
        set { m_Profile = value; }
    }

    private string m_Material = "";

    public string Material
    {
        get { return m_Material; }
        set { m_Material = value; }
    }

    private string m_Class = "";

    public string Class
    {
        get { return m_Class; }
        set { m_Class = value; }
    }

    private string m_Name = "";

    public string Name
    {
        get { return m_Name; }
        set { m_Name = value; }
    }

    /// <summary>
    /// Rotation, plane and depth, with their offsets, are copied unchanged into the created part's
    /// Position.
    /// </summary>
    private Position.RotationEnum m_Rotation = Position.RotationEnum.FRONT;

    public Position.RotationEnum Rotation
    {
        get { return m_Rotation; }
        set { m_Rotation = value; }
    }

    private double m_Rotation_Offset = 0;

    public double RotationOffset
    {
        get { return m_Rotation_Offset; }
        set { m_Rotation_Offset = value; }
    }

    private Position.PlaneEnum m_Plane = Position.PlaneEnum.MIDDLE;

    public Position.PlaneEnum Plane
    {
        get { return m_Plane; }
        set { m_Plane = value; }
    }

    private double m_Plane_Offset = 0;

    public double PlaneOffset
    {
        get { return m_Plane_Offset; }
        set { m_Plane_Offset = value; }
    }

    private Position.DepthEnum m_Depth = Position.DepthEnum.MIDDLE;

    public Position.DepthEnum Depth
    {
        get { return m_Depth; }
        set { m_Depth = value; }
    }

    private double m_Depth_Offset = 0;

    public double DepthOffset
    {
        get { return m_Depth_Offset; }
        set { m_Depth_Offset = value; }
    }

    /// <summary>
    /// double.MinValue marks a coordinate not yet read in the current X/Y/Z triple; AddPendingPoint
    /// resets all three to it after each completed point.
    /// </summary>
    private double m_Coordinate_X = double.MinValue;

    public double CoordX
    {
        get { return m_Coordinate_X; }
        set { m_Coordinate_X = value; }
    }

    private double m_Coordinate_Y = double.MinValue;

    public double CoordY
    {
        get { return m_Coordinate_Y; }
        set { m_Coordinate_Y = value; }
    }

    private double m_Coordinate_Z = double.MinValue;

    public double CoordZ
    {
        get { return m_Coordinate_Z; }
        set { m_Coordinate_Z = value; }
    }

    /// <summary>
    /// Points in the order their triples completed; the first two are a beam's start and end, and
    /// all of them form a polybeam's or plate's contour.
    /// </summary>
    private List<Point> m_Contour_Points = new List<Point> { };

    public List<Point> Points
    {
        get { return m_Contour_Points; }
        set { m_Contour_Points = value; }
    }

    private string m_Part_Prefix = "";

    public string PartNumberPrefix
    {
        get { return m_Part_Prefix; }
        set { m_Part_Prefix = value; }
    }

    /// <summary>
    /// Zero or less means keep the part's own start number, because the importer copies only
    /// positive values; the same holds for the assembly and cast unit start numbers.
    /// </summary>
    private int m_Part_StartNumber = 0;

    public int PartNumberStartNumber
    {
        get { return m_Part_StartNumber; }
        set { m_Part_StartNumber = value; }
    }

    private string m_Assembly_Prefix = "";

    public string AssemblyPrefix
    {
        get { return m_Assembly_Prefix; }
        set { m_Assembly_Prefix = value; }
    }

    private int m_Assembly_StartNumber = 0;

    public int AssemblyStartNumber
    {
        get { return m_Assembly_StartNumber; }
        set { m_Assembly_StartNumber = value; }
    }

    private string m_Cast_Part_Prefix = "";

    public string CastUnitPrefix
    {
        get { return m_Cast_Part_Prefix; }
        set { m_Cast_Part_Prefix = value; }
    }

    private int m_Cast_Start_Number = 0;

    public int CastUnitStartNumber
    {
        get { return m_Cast_Start_Number; }
        set { m_Cast_Start_Number = value; }
    }

    private string m_Finish = "";

    public string Finish
    {
        get { return m_Finish; }
        set { m_Finish = value; }
    }

    /// <summary>
    /// Kept in step with UserPropertyValues: the same index in both lists belongs to one
    /// user-defined property.
    /// </summary>
    private List<string> m_User_Name = new List<string> { };

    public List<string> UserPropertyNames
    {
        get { return m_User_Name; }
        set { m_User_Name = value; }
    }

    private List<string> m_User_Value = new List<string> { };

    public List<string> UserPropertyValues
    {
        get { return m_User_Value; }
        set { m_User_Value = value; }
    }

    /// <summary>
    /// -1 leaves the cast unit type as created, 0 selects precast and 1 cast-in-place; any other
    /// value also leaves it unchanged.
    /// </summary>
    private int m_Cast_Unit_Type = -1;

    public int CastUnitType
    {
        get { return m_Cast_Unit_Type; }
        set { m_Cast_Unit_Type = value; }
    }
    #endregion

    /// <summary>
    /// Resets every setting to empty or default, taking material and class from the configured
    /// defaults and marking all coordinates unset.
    /// </summary>
    public PartData()
    {
        PartType = clsEnums.EPartType.None;
        Profile = string.Empty;
        Material = clsConstants.DEFAULT_MATERIAL;
        Class = clsConstants.DEFAULT_CLASS;
        Name = string.Empty;
        Rotation = Position.RotationEnum.FRONT;
        RotationOffset = 0;
        Plane = Position.PlaneEnum.MIDDLE;
        PlaneOffset = 0;
        Depth = Position.DepthEnum.MIDDLE;
        CoordX = double.MinValue;
        CoordY = double.MinValue;
        CoordZ = double.MinValue;
        Points = new List<Point> { };
        PartNumberPrefix = string.Empty;
        PartNumberStartNumber = 0;
        AssemblyPrefix = string.Empty;
        AssemblyStartNumber = 0;
        CastUnitPrefix = string.Empty;
        CastUnitStartNumber = 0;
        Finish = string.Empty;
        CastUnitType = -1;
        UserPropertyNames = new List<string> { };
        UserPropertyValues = new List<string> { };
    }

    /// <summary>
    /// Accepts a comma or a dot as decimal mark by turning commas into dots and parsing with the
    /// invariant culture, so "12,5" and "12.5" both give 12.5; text that still does not parse
    /// throws FormatException out of AssignField.
    /// </summary>
    private double m_Convert_String_To_double(string pString)
    {
        return Convert.ToDouble(pString.Replace(',', '.'), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Uses the same comma replacement as the double parser, but the result must be a whole number,
    /// so "7" gives 7.
    /// </summary>
    private int m_Convert_String_To_Int(string pString)
    {
        return Convert.ToInt32(pString.Replace(',', '.'), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Matches the three part type keywords ignoring case; any other text yields None, which
    /// ApplyDefaultType later resolves from the point count.
    /// </summary>
    private clsEnums.EPartType m_Get_Type_From_String(string pString)
    {
        switch (pString.ToUpper())
        {
            case clsConstants.PART_TYPE_BEAM: return clsEnums.EPartType.Beam;
            case clsConstants.PART_TYPE_POLYBEAM: return clsEnums.EPartType.PolyBeam;
            case clsConstants.PART_TYPE_PLATE: return clsEnums.EPartType.ContourPlate;
            default: return clsEnums.EPartType.None;
        }
    }

    /// <summary>
    /// Empty cells are ignored, so they never overwrite a default or a value set by an earlier
    /// cell.
    /// </summary>
    public void AssignField(string pString_Header, string pString_Value)
    {
        if (pString_Value == string.Empty) { return; }

        // The header is lowercased and its position in HeaderTexts picks the case, so the case
        // constants are indexes into that list; a header not in it gives -1 and falls through to
        // the default branch.
        switch (Constants.HeaderTexts.ToList().IndexOf(pString_Header.ToLower()))
        {
            case clsConstants.PROFILE_HEAD_STR: Profile = pString_Value; break;
            case clsConstants.CLASS_HEAD_STR: Class = pString_Value; break;
            case clsConstants.MATERIAL_HEAD_STR: Material = pString_Value; break;
            case clsConstants.NAME_HEAD_STR: Name = pString_Value; break;
            // Rotation, plane and depth cells hold the numeric value of the enumeration and are
            // cast directly after an integer parse.
            case clsConstants.ROTATION_HEAD_STR: Rotation = (Position.RotationEnum)Convert.ToInt32(pString_Value); break;
            case clsConstants.ROTATION_OFFSET_HEAD_STR: RotationOffset = m_Convert_String_To_double(pString_Value); break;
            case clsConstants.IN_PLANE_HEAD_STR: Plane = (Position.PlaneEnum)Convert.ToInt32(pString_Value); break;
            case clsConstants.IN_PLANE_OFFSET_HEAD_STR: PlaneOffset = m_Convert_String_To_double(pString_Value); break;
            case clsConstants.DEPTH_HEAD_STR: Depth = (Position.DepthEnum)Convert.ToInt32(pString_Value); break;
            case clsConstants.DEPTH_OFFSET_HEAD_STR: DepthOffset = m_Convert_String_To_double(pString_Value); break;
            case clsConstants.PART_TYPE: PartType = m_Get_Type_From_String(pString_Value); break;
            case clsConstants.POINT_X: CoordX = m_Convert_String_To_double(pString_Value); break;
            case clsConstants.POINT_Y: CoordY = m_Convert_String_To_double(pString_Value); break;
            case clsConstants.POINT_Z: CoordZ = m_Convert_String_To_double(pString_Value); break;
            case clsConstants.PART_POS_PREF_HEAD_STR: PartNumberPrefix = pString_Value; break;
            case clsConstants.PART_POS_NUM_HEAD_STR: PartNumberStartNumber = m_Convert_String_To_Int(pString_Value); break;
            case clsConstants.ASSM_POS_PREF_HEAD_STR: AssemblyPrefix = pString_Value; break;
            case clsConstants.ASSM_POS_NUM_HEAD_STR: AssemblyStartNumber = m_Convert_String_To_Int(pString_Value); break;
            case clsConstants.CAST_POS_PREF_HEAD_STR: CastUnitPrefix = pString_Value; break;
            case clsConstants.CAST_POS_NUM_HEAD_STR: CastUnitStartNumber = m_Convert_String_To_Int(pString_Value); break;
            case clsConstants.FINISH_HEAD_STR: Finish = pString_Value; break;
            case clsConstants.CAST_UNIT_HEAD_STR: CastUnitType = m_Convert_String_To_Int(pString_Value); break;
            default:
                {
                    // UDA Name, Check if it has an UDA header
                    if (pString_Header.Length >= 3 && Constants.udaConst.Substring(0, 3) == pString_Header.Substring(0, 3).ToUpper())
                    {
                        // The header's first three characters are compared with the prefix
                        // ignoring case, and the stored name is the header with as many leading
                        // characters removed as udaConst has.
                        UserPropertyNames.Add(pString_Header.Substring(Constants.udaConst.Length));
                        UserPropertyValues.Add(pString_Value);
                    }
                }
                break;
        }
        // Runs after every cell, so a point is added as soon as its third coordinate arrives, in
        // whatever order X, Y and Z appear.
        AddPendingPoint();
    }

    /// <summary>
    /// Adds a point only when X, Y and Z are all set, then clears them for the next triple; a row
    /// ending with an incomplete triple keeps those coordinates pending, and they never become a
    /// point.
    /// </summary>
    public void AddPendingPoint()
    {
        if (CoordX != double.MinValue)
        {
            if (CoordY != double.MinValue)
            {
                if (CoordZ != double.MinValue)
                {
                    Points.Add(new Point(CoordX, CoordY, CoordZ)); //Point(double dX, double dY, double dZ)
                    CoordX = double.MinValue;
                    CoordY = double.MinValue;
                    CoordZ = double.MinValue;
                }
            }
        }
    }

    /// <summary>
    /// A type left None becomes a ContourPlate when there are more than two points, e.g. three
    /// corners, and a Beam otherwise, including with zero or two points.
    /// </summary>
    public void ApplyDefaultType()
    {
        switch (PartType)
        {
            case clsEnums.EPartType.None:
                {
                    if (Points.Count > 2) PartType = clsEnums.EPartType.ContourPlate;
                    else PartType = clsEnums.EPartType.Beam;
                }
                break;
        }

        // Only an empty profile is replaced; Beam and PolyBeam both get the beam default, and only
        // ContourPlate gets the plate default.
        if (Profile == string.Empty)
        {
            if (PartType == clsEnums.EPartType.ContourPlate) { Profile = clsConstants.DEFAULT_PROFILE_PLATE; }
            else { Profile = clsConstants.DEFAULT_PROFILE_BEAM; }
        }
    }
}

/// <summary>
/// Creates model parts from a list of PartData, using the main form for progress, cancellation and
/// the error list, and the localization for error texts.
/// </summary>
internal class PartImporter(List<PartData> pListBeamData, CS_Parts_From_Excel__ML057_.frmMain pForm_Main, CSLocalization pLocalization)
{
    #region private
    private List<PartData> m_List_BeamData = pListBeamData;
    private CS_Parts_From_Excel__ML057_.frmMain m_Form_Main = pForm_Main;
    private CSLocalization m_Localization = pLocalization;
    #endregion

    /// <summary>
    /// Builds a straight beam from the row's settings and inserts it, then sets user properties and
    /// cast unit data on the inserted part; the caller still has to call Modify for these
    /// post-insert changes to reach the model.
    /// </summary>
    private Beam m_StraightBeam(PartData pBeamData)
    {
        Beam xBeam = new Beam
        {
            Profile =
            {
                ProfileString = pBeamData.Profile
            },
            Name = pBeamData.Name,
            Position =
            {
                Rotation = pBeamData.Rotation,
                RotationOffset = pBeamData.RotationOffset,
                Plane = pBeamData.Plane,
                PlaneOffset = pBeamData.PlaneOffset,
                Depth = pBeamData.Depth,
                DepthOffset = pBeamData.DepthOffset
            },
            Material =
            {
                MaterialString = pBeamData.Material
            },
            Class = pBeamData.Class
        };

        // Only the first two points are used; with fewer than two, start and end keep the Beam's
        // default points.
        if (pBeamData.Points.Count >= 2)
        {
            xBeam.StartPoint.X = pBeamData.Points[0].X;
            xBeam.StartPoint.Y = pBeamData.Points[0].Y;
            xBeam.StartPoint.Z = pBeamData.Points[0].Z;
            xBeam.EndPoint.X = pBeamData.Points[1].X;
            xBeam.EndPoint.Y = pBeamData.Points[1].Y;
            xBeam.EndPoint.Z = pBeamData.Points[1].Z;
        }
        // Numbering fields are copied only when given, so blank prefixes and non-positive start
        // numbers leave the part's own values.
        if (pBeamData.PartNumberPrefix != string.Empty) xBeam.PartNumber.Prefix = pBeamData.PartNumberPrefix;
        if (pBeamData.PartNumberStartNumber > 0) xBeam.PartNumber.StartNumber = pBeamData.PartNumberStartNumber;
        if (pBeamData.AssemblyPrefix != string.Empty) xBeam.AssemblyNumber.Prefix = pBeamData.AssemblyPrefix;
        if (pBeamData.AssemblyStartNumber > 0) xBeam.AssemblyNumber.StartNumber = pBeamData.AssemblyStartNumber;
        if (pBeamData.Finish != string.Empty) xBeam.Finish = pBeamData.Finish;
        // Insert comes before the user-property loop and the report-property query so both act on
        // a part that is in the model.
        xBeam.Insert();
        // Indexes UserPropertyValues with the same i as the names, relying on AssignField adding
        // to both lists together.
        for (int i = 0; i < pBeamData.UserPropertyNames.Count; i++)
        {
            // Blank values are skipped. Others are stored as an int if they parse as one, else as
            // a double read with a comma or dot decimal mark, else as text: "4" gives 4, "2,5"
            // gives 2.5 and "S355" stays a string.
            if (pBeamData.UserPropertyValues[i] != string.Empty)
            {
                //Check if it is int, double or String
                if (int.TryParse(pBeamData.UserPropertyValues[i].Replace(',', '.'), out int xValue))
                {
                    xBeam.SetUserProperty(pBeamData.UserPropertyNames[i], xValue);
                }
                else if (double.TryParse(pBeamData.UserPropertyValues[i].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double xValueDouble))
                {
                    xBeam.SetUserProperty(pBeamData.UserPropertyNames[i], xValueDouble);
                }
                else
                {
                    xBeam.SetUserProperty(pBeamData.UserPropertyNames[i], pBeamData.UserPropertyValues[i]);
                }
            }
        }
        //Set Cast Unit
        string xIsCastString = "";
        // Cast unit settings apply only when the part's cast unit report property reads as true
        // after insert; the cast unit prefix and start number then replace the part number values
        // set before Insert.
        if (xBeam.GetReportProperty(Constants.CONST_CAST_UNIT_REPORT_PROPERTY, ref xIsCastString) && xIsCastString.ToUpper() == Constants.CONST_TRUE_String)
        {
            if (pBeamData.CastUnitPrefix != string.Empty) xBeam.PartNumber.Prefix = pBeamData.CastUnitPrefix;
            if (pBeamData.CastUnitStartNumber > 0) xBeam.PartNumber.StartNumber = pBeamData.CastUnitStartNumber;
            // Codes -1 and any value other than 0 or 1 leave the cast unit type as it is.
            switch (pBeamData.CastUnitType)
            {
                case -1:
                    //Dont change
                    break;
                case 0:
                    xBeam.CastUnitType = Part.CastUnitTypeEnum.PRECAST;
                    break;
                case 1:
                    xBeam.CastUnitType = Part.CastUnitTypeEnum.CAST_IN_PLACE;
                    break;
            }
        }

        return xBeam;
    }

    /// <summary>
    /// Builds a polybeam with the same steps as the straight beam, except that every point becomes
    /// a contour point, in list order, with no chamfer.
    /// </summary>
    private PolyBeam m_PolyBeam(PartData pBeamData)
    {
        PolyBeam xBeam = new PolyBeam
        {
            Profile =
            {
                ProfileString = pBeamData.Profile
            },
            Name = pBeamData.Name,
            Position =
            {
                Rotation = pBeamData.Rotation,
                RotationOffset = pBeamData.RotationOffset,
                Plane = pBeamData.Plane,
                PlaneOffset = pBeamData.PlaneOffset,
                Depth = pBeamData.Depth,
                DepthOffset = pBeamData.DepthOffset
            },
            Material =
            {
                MaterialString = pBeamData.Material
            },
            Class = pBeamData.Class
        };

        foreach (Point pPoint in pBeamData.Points) { xBeam.AddContourPoint(new ContourPoint(pPoint, null)); }
        if (pBeamData.PartNumberPrefix != string.Empty) xBeam.PartNumber.Prefix = pBeamData.PartNumberPrefix;
        if (pBeamData.PartNumberStartNumber > 0) xBeam.PartNumber.StartNumber = pBeamData.PartNumberStartNumber;
        if (pBeamData.AssemblyPrefix != string.Empty) xBeam.AssemblyNumber.Prefix = pBeamData.AssemblyPrefix;
        if (pBeamData.AssemblyStartNumber > 0) xBeam.AssemblyNumber.StartNumber = pBeamData.AssemblyStartNumber;
        if (pBeamData.Finish != string.Empty) xBeam.Finish = pBeamData.Finish;
        // As with straight beams, Insert comes before the property writes, and the Modify call in
        // ModifyParts stores the changes made afterwards.
        xBeam.Insert();
        for (int i = 0; i < pBeamData.UserPropertyNames.Count; i++)
        {
            if (pBeamData.UserPropertyValues[i] != string.Empty)
            {
                //Check if it is int, double or String
                if (int.TryParse(pBeamData.UserPropertyValues[i].Replace(',', '.'), out int xValue))
                {
                    xBeam.SetUserProperty(pBeamData.UserPropertyNames[i], xValue);
                }
                else if (double.TryParse(pBeamData.UserPropertyValues[i].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double xValueDouble))
                {
                    xBeam.SetUserProperty(pBeamData.UserPropertyNames[i], xValueDouble);
                }
                else
                {
                    xBeam.SetUserProperty(pBeamData.UserPropertyNames[i], pBeamData.UserPropertyValues[i]);
                }
            }
        }
        //Set Cast Unit
        string xIsCastString = "";
        // Cast unit handling matches the straight beam: the prefix and start number replace the
        // part numbering, and code -1 or an unknown code changes nothing.
        if (xBeam.GetReportProperty(Constants.CONST_CAST_UNIT_REPORT_PROPERTY, ref xIsCastString) && xIsCastString.ToUpper() == Constants.CONST_TRUE_String)
        {
            if (pBeamData.CastUnitPrefix != string.Empty) xBeam.PartNumber.Prefix = pBeamData.CastUnitPrefix;
            if (pBeamData.CastUnitStartNumber > 0) xBeam.PartNumber.StartNumber = pBeamData.CastUnitStartNumber;
            switch (pBeamData.CastUnitType)
            {
                case -1:
                    //Dont change
                    break;
                case 0:
                    xBeam.CastUnitType = Part.CastUnitTypeEnum.PRECAST;
                    break;
                case 1:
                    xBeam.CastUnitType = Part.CastUnitTypeEnum.CAST_IN_PLACE;
                    break;
            }
        }
        return xBeam;
    }

    /// <summary>
    /// Builds a contour plate the same way, with the listed points, in order, forming its outline.
    /// </summary>
    private ContourPlate m_Plate(PartData pBeamData)
    {
        ContourPlate xPlate = new ContourPlate
        {
            Profile =
            {
                ProfileString = pBeamData.Profile
            },
            Name = pBeamData.Name,
            Position =
            {
                Rotation = pBeamData.Rotation,
                RotationOffset = pBeamData.RotationOffset,
                Plane = pBeamData.Plane,
                PlaneOffset = pBeamData.PlaneOffset,
                Depth = pBeamData.Depth,
                DepthOffset = pBeamData.DepthOffset
            },
            Material =
            {
                MaterialString = pBeamData.Material
            },
            Class = pBeamData.Class
        };

        foreach (Point pPoint in pBeamData.Points) { xPlate.AddContourPoint(new ContourPoint(pPoint, null)); }
        if (pBeamData.PartNumberPrefix != string.Empty) xPlate.PartNumber.Prefix = pBeamData.PartNumberPrefix;
        if (pBeamData.PartNumberStartNumber > 0) xPlate.PartNumber.StartNumber = pBeamData.PartNumberStartNumber;
        if (pBeamData.AssemblyPrefix != string.Empty) xPlate.AssemblyNumber.Prefix = pBeamData.AssemblyPrefix;
        if (pBeamData.AssemblyStartNumber > 0) xPlate.AssemblyNumber.StartNumber = pBeamData.AssemblyStartNumber;
        if (pBeamData.Finish != string.Empty) xPlate.Finish = pBeamData.Finish;
        // Inserted before user and report properties are touched, for the same reason as the beam
        // builders.
        xPlate.Insert();
        for (int i = 0; i < pBeamData.UserPropertyNames.Count; i++)
        {
            if (pBeamData.UserPropertyValues[i] != string.Empty)
            {
                //Check if it is int, double or String
                if (int.TryParse(pBeamData.UserPropertyValues[i].Replace(',', '.'), out int xValue))
                {
                    xPlate.SetUserProperty(pBeamData.UserPropertyNames[i], xValue);
                }
                else if (double.TryParse(pBeamData.UserPropertyValues[i].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double xValueDouble))
                {
                    xPlate.SetUserProperty(pBeamData.UserPropertyNames[i], xValueDouble);
                }
                else
                {
                    xPlate.SetUserProperty(pBeamData.UserPropertyNames[i], pBeamData.UserPropertyValues[i]);
                }
            }
        }
        //Set Cast Unit
        string xIsCastString = "";
        // Cast unit numbering and type follow the same rules as for beams and polybeams.
        if (xPlate.GetReportProperty(Constants.CONST_CAST_UNIT_REPORT_PROPERTY, ref xIsCastString) && xIsCastString.ToUpper() == Constants.CONST_TRUE_String)
        {
            if (pBeamData.CastUnitPrefix != string.Empty) xPlate.PartNumber.Prefix = pBeamData.CastUnitPrefix;
            if (pBeamData.CastUnitStartNumber > 0) xPlate.PartNumber.StartNumber = pBeamData.CastUnitStartNumber;
            switch (pBeamData.CastUnitType)
            {
                case -1:
                    //Dont change
                    break;
                case 0:
                    xPlate.CastUnitType = Part.CastUnitTypeEnum.PRECAST;
                    break;
                case 1:
                    xPlate.CastUnitType = Part.CastUnitTypeEnum.CAST_IN_PLACE;
                    break;
            }
        }
        return xPlate;
    }

    /// <summary>
    /// Creates each part in list order and always returns true; a failing entry is recorded in the
    /// form's error list instead of stopping the run.
    /// </summary>
    public bool ModifyParts()
    {
        int xCounter = 0;
        foreach (PartData xBeamData in m_List_BeamData)
        {
            // The form's Processing flag is checked before each part, so clearing it stops the
            // loop after the current part, and SetComplete still runs.
            if (!m_Form_Main.Processing) break;
            // Incremented before the try so the catch sees the 1-based position of the failing
            // entry.
            xCounter++;
            try
            {
                // A type still None has no case, so nothing is created for it, yet it still
                // advances progress.
                switch (xBeamData.PartType)
                {
                    case clsEnums.EPartType.Beam:
                        {
                            Beam xBeam = m_StraightBeam(xBeamData);
                            // Modify writes the changes made after Insert, such as cast unit
                            // numbering and type.
                            xBeam.Modify();
                            // An ID of zero means the part did not get into the model; the thrown
                            // localized message only reaches the catch, which builds its own text.
                            if (xBeam.Identifier.ID == 0) { throw new Exception(m_Localization.GetText(Constants.CONST_ERROR_CODE_20)); } //ERROR
                        }
                        break;
                    case clsEnums.EPartType.PolyBeam:
                        {
                            PolyBeam xBeam = m_PolyBeam(xBeamData);
                            xBeam.Modify();
                            if (xBeam.Identifier.ID == 0) { throw new Exception(m_Localization.GetText(Constants.CONST_ERROR_CODE_10)); } //ERROR
                        }
                        break;
                    case clsEnums.EPartType.ContourPlate:
                        {
                            ContourPlate xPlate = m_Plate(xBeamData);
                            xPlate.Modify();
                            if (xPlate.Identifier.ID == 0) { throw new Exception(m_Localization.GetText(Constants.CONST_ERROR_CODE_01)); } //ERROR
                        }
                        break;
                }
                // Progress advances only for entries that did not throw.
                m_Form_Main.MakeSubStep(m_List_BeamData.Count);
            }
            catch
            {
                // Maps the entry to its source row: with StartRow 1 or 2 the first entry is row 2
                // (counter 1 + 1), and with StartRow 5 the third entry is row 7 (5 + 3 - 1).
                int xPosition = m_Form_Main.DialogData.StartRow <= 2 ? xCounter + 1 : m_Form_Main.DialogData.StartRow + xCounter - 1;
                string xText = string.Format(Constants.CONST_ERROR_MESSAGE01, m_Localization.GetText(Constants.CONST_TEXT_110), xPosition);
                xText += string.Format(Constants.CONST_ERROR_MESSAGE02, m_Localization.GetText(Constants.CONST_TEXT_112), xBeamData.PartType.ToString());
                // Trailing commas left by the message formats are trimmed before the text goes
                // into the form's error list.
                m_Form_Main.SaveToErrorList(xText.TrimEnd([',']));
            }
        }
        // Called whether the loop finished or was stopped through Processing.
        m_Form_Main.SetComplete();
        return true;
    }
}
