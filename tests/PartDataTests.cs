/*
 * Tests how PartData turns one spreadsheet row into a part. Row feeds header and value pairs to
 * AssignField in order, the same way a row's cells arrive. The tests check that each header
 * reaches its field, that numbers parse, and that coordinate cells form points. ApplyDefaultType
 * then picks a type from the point count when the row gives none, and a profile that fits the type
 * when the row gives none.
 */
using System;
using System.Linq;
using CS_Parts_From_Excel__ML057_;
using Tekla.Structures.Model;
using Xunit;

/// <summary>
/// How one row's cells become a part's fields, and the type and profile a part gets by default.
/// </summary>
public class PartDataTests
{
    /// <summary>
    /// The tests pick headers by position, so they depend on the order of Constants.HeaderTexts.
    /// </summary>
    private static readonly string[] H = Constants.HeaderTexts;

    /// <summary>
    /// Cells are applied in the order given, so a header may repeat, as the point columns do.
    /// </summary>
    private static PartData Row(params (string Header, string Value)[] cells)
    {
        PartData part = new PartData();
        foreach ((string header, string value) in cells) part.AssignField(header, value);
        return part;
    }

    [Fact]
    public void AssignField_TakesEachHeaderToItsField()
    {
        // Both "1,5" and "2.5" parse, so offsets take a comma or a dot as the decimal mark. The
        // codes 1, 2 and 2 become TOP, RIGHT and BEHIND, and lowercase "polybeam" still maps to
        // PolyBeam.
        PartData part = Row((H[0], "A"), (H[1], "2"), (H[2], "P"), (H[3], "3"), (H[4], "C"), (H[5], "4"), (H[6], "GALV"), (H[8], "1"),
            (H[9], "1"), (H[10], "1,5"), (H[11], "2"), (H[12], "2.5"), (H[13], "2"), (H[14], "-3"),
            (H[15], "polybeam"), (H[16], "IPE200"), (H[17], "S355"), (H[18], "RAFTER"), (H[19], "7"));

        Assert.Equal(("A", 2, "P", 3, "C", 4, "GALV", 1), (part.AssemblyPrefix, part.AssemblyStartNumber, part.PartNumberPrefix, part.PartNumberStartNumber,
            part.CastUnitPrefix, part.CastUnitStartNumber, part.Finish, part.CastUnitType));
        Assert.Equal((Position.RotationEnum.TOP, 1.5, Position.PlaneEnum.RIGHT, 2.5, Position.DepthEnum.BEHIND, -3.0),
            (part.Rotation, part.RotationOffset, part.Plane, part.PlaneOffset, part.Depth, part.DepthOffset));
        Assert.Equal((clsEnums.EPartType.PolyBeam, "IPE200", "S355", "RAFTER", "7"), (part.PartType, part.Profile, part.Material, part.Name, part.Class));
    }

    [Fact]
    public void AssignField_MakesAPointOfEachCompleteTriple_InAnyColumnOrder()
    {
        // A Z cell comes first here. The cells 3, 1 and 2 complete (1,2,3), and 4,5 then 5 and 6
        // complete (4.5,5,6). The trailing 7 and 8 have no Z, so no third point is made.
        PartData part = Row((H[22], "3"), (H[20], "1"), (H[21], "2"), (H[20], "4,5"), (H[21], "5"), (H[22], "6"), (H[20], "7"), (H[21], "8"));

        Assert.Equal(new[] { (1.0, 2.0, 3.0), (4.5, 5.0, 6.0) }, part.Points.Select(p => (p.X, p.Y, p.Z)));
    }

    [Fact]
    public void AssignField_KeepsUserDefinedHeaders_AndSkipsEmptyCellsAndOtherHeaders()
    {
        // The udaConst prefix is stripped from the stored name. The unknown "NOTES" header is
        // dropped, and empty material and profile cells leave the defaults in place.
        PartData part = Row((Constants.udaConst + "WEIGHT", "12"), ("NOTES", "x"), (H[17], ""), (H[16], ""));

        Assert.Equal(new[] { "WEIGHT" }, part.UserPropertyNames);
        Assert.Equal(new[] { "12" }, part.UserPropertyValues);
        Assert.Equal((clsConstants.DEFAULT_MATERIAL, clsConstants.DEFAULT_CLASS, ""), (part.Material, part.Class, part.Profile));
    }

    [Fact]
    public void AssignField_ThrowsOnACellThatIsNoNumber()
    {
        // A bad coordinate throws. H[3] is an integer field, so "1,5" throws even though offsets
        // accept a comma.
        Assert.Throws<FormatException>(() => Row((H[20], "abc")));
        Assert.Throws<FormatException>(() => Row((H[3], "1,5")));
    }

    [Fact]
    public void ApplyDefaultType_TypesByPointCount_KeepsAGivenType_AndGivesTheTypesProfile()
    {
        // Three points with no type make a ContourPlate and one point makes a Beam. A given
        // POLYBEAM type is kept despite three points, and a given profile is kept too.
        PartData plate = Row((H[20], "0"), (H[21], "0"), (H[22], "0"), (H[20], "1"), (H[21], "0"), (H[22], "0"), (H[20], "0"), (H[21], "1"), (H[22], "0"));
        PartData beam = Row((H[20], "0"), (H[21], "0"), (H[22], "0"));
        PartData polybeam = Row((H[15], "POLYBEAM"), (H[20], "0"), (H[21], "0"), (H[22], "0"), (H[20], "1"), (H[21], "0"), (H[22], "0"), (H[20], "0"), (H[21], "1"), (H[22], "0"));
        PartData profiled = Row((H[15], "PLATE"), (H[16], "PL20"));
        foreach (PartData part in new[] { plate, beam, polybeam, profiled }) part.ApplyDefaultType();

        Assert.Equal((clsEnums.EPartType.ContourPlate, clsConstants.DEFAULT_PROFILE_PLATE), (plate.PartType, plate.Profile));
        Assert.Equal((clsEnums.EPartType.Beam, clsConstants.DEFAULT_PROFILE_BEAM), (beam.PartType, beam.Profile));
        Assert.Equal((clsEnums.EPartType.PolyBeam, clsConstants.DEFAULT_PROFILE_BEAM), (polybeam.PartType, polybeam.Profile));
        Assert.Equal((clsEnums.EPartType.ContourPlate, "PL20"), (profiled.PartType, profiled.Profile));
    }
}
