using System.Linq;
using System.Text;

namespace CS_Parts_From_Excel__ML057_
{
    /// <summary>
    /// Holds only shared static settings. The arrays are public and writable, so a change made
    /// through any caller is seen by every other user of this class.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Separator used when joining or splitting text. A value that itself contains "#" cannot
        /// be told apart from two values.
        /// </summary>
        public const string charSeparator = "#";
        /// <summary>
        /// Public consts are copied into code that uses them when that code is compiled. Other
        /// assemblies must be rebuilt after changing any of these values.
        /// </summary>
        public const int staticItemStartIndex = 16;
        /// <summary>
        /// The trailing space is part of the prefix, so a name beginning with "UDA" but with no
        /// space after it does not match.
        /// </summary>
        public const string udaConst = "UDA ";
        public const int udaIndex = 7;

        /// <summary>
        /// This array is to get the property names from Excel
        /// </summary>
        public static string[] ListBoxItems = { StringResources.GetString(27309), StringResources.GetString(27312), StringResources.GetString(27293), StringResources.GetString(27372), StringResources.GetString(27382),
                                                StringResources.GetString(27352), StringResources.GetString(26916), StringResources.GetString(26941), StringResources.GetString(26932), StringResources.GetString(26885),
                                                StringResources.GetString(26908), StringResources.GetString(26988), StringResources.GetString(27003), StringResources.GetString(26955), StringResources.GetString(26957)};


        /// <summary>
        /// Seven fixed items, kept apart from ListBoxItems. Resource lookups for every array here
        /// run once, when the class is first used, so the text follows the language loaded at that
        /// moment.
        /// </summary>
        public static string[] StaticListBoxItems ={ StringResources.GetString(26968), StringResources.GetString(26960), StringResources.GetString(27055), StringResources.GetString(27042),
                                                     StringResources.GetString(27044), StringResources.GetString(27068), StringResources.GetString(27060)
                                                   };

        /// <summary>
        /// This array is to show the names of TEKLA PROPERTIES in the text box of UI.
        /// It is associated with the array "ListBoxItems" when reading the values
        /// </summary>
        public static string[] HeaderTexts = { StringResources.GetString(27020), StringResources.GetString(27031), StringResources.GetString(27132), StringResources.GetString(27075), StringResources.GetString(27092),
                                                StringResources.GetString(26686), StringResources.GetString(26650), StringResources.GetString(26643), StringResources.GetString(26730), StringResources.GetString(26747),
                                                StringResources.GetString(26738), StringResources.GetString(26690), StringResources.GetString(26713), StringResources.GetString(26793), StringResources.GetString(26787),
                                                StringResources.GetString(26814), StringResources.GetString(26804), StringResources.GetString(26764), StringResources.GetString(26779), StringResources.GetString(26782),
                                                StringResources.GetString(26768), StringResources.GetString(26856), StringResources.GetString(26848)};


        /// <summary>
        /// This array is to show the names of OLD TEKLA PROPERTIES in the text box of UI.
        /// </summary>
        public static string[] OldHeaderTexts = { StringResources.GetString(26872), StringResources.GetString(26864), StringResources.GetString(26824), StringResources.GetString(26816), StringResources.GetString(26842),
                                                StringResources.GetString(26844), StringResources.GetString(26838), StringResources.GetString(28462), StringResources.GetString(28454), StringResources.GetString(28478),
                                                StringResources.GetString(28470), StringResources.GetString(28430), StringResources.GetString(28422), StringResources.GetString(28440), StringResources.GetString(28434)};
        /// <summary>
        /// This array stores the indexes of the old tekla properties in the structure excel
        /// </summary>
        public static int[] OldHeaderPosition = { clsConstants.POINT_X, clsConstants.POINT_Y, clsConstants.POINT_Z };

        /// <summary>
        /// Report property of a part that tells whether it belongs to a cast unit, and the value
        /// it gives, upper-cased, when it does.
        /// </summary>
        public const string CONST_CAST_UNIT_REPORT_PROPERTY = "CAST_UNIT";
        public const string CONST_TRUE_String = "TRUE";

        /// <summary>
        /// Localization keys of the errors for a beam, polybeam or contour plate that was not created.
        /// </summary>
        public const string CONST_ERROR_CODE_20 = "ms_BeamNotCreated";
        public const string CONST_ERROR_CODE_10 = "ms_PolyBeamNotCreated";
        public const string CONST_ERROR_CODE_01 = "ms_ContourPlateNotCreated";

        /// <summary>
        /// Localization keys of the words for the sheet row and for the part type in a failed row.
        /// </summary>
        public const string CONST_TEXT_110 = "ms_TableRow";
        public const string CONST_TEXT_112 = "ms_PartType";

        /// <summary>
        /// Formats of a failed row: the row word and the sheet row, then the type word and the type.
        /// The second one ends in a comma that the caller trims.
        /// </summary>
        public const string CONST_ERROR_MESSAGE01 = "{0} {1}, ";
        public const string CONST_ERROR_MESSAGE02 = "{0} {1},";
    }
}
