/*
 * Holds the project's fixed values: progress and error-display limits, the Excel row range,
 * default profile, material and class text, the header positions of the sheet's columns, and the
 * part type names. Everything is compile-time const, so referencing code gets the values copied in
 * at build time and must be rebuilt after a change here.
 */
namespace CS_Parts_From_Excel__ML057_
{
    #region Class: clsConstants

    /// <summary>
    /// Represents info about Constants in the entire project
    /// </summary>
    public static class clsConstants
    {
        #region Constants

        //Progress bar units of one record
        public const int PROGRESS_CONST = 10000;

        //shows errors from 1 to this value at a time
        public const int SHOWERRORS_CONST = 5;

        #region Constants for Excel table

        /// <summary>
        /// Together with the end row this gives an inclusive span of 65536 rows, from 1 to 65536.
        /// </summary>
        public const int FIRST_EXCEL_ROW_NO = 1;

        public const int END_EXCEL_ROW_NO = 65536;

        //Default parameters
        public const string DEFAULT_PROFILE_BEAM = "HEA300";

        public const string DEFAULT_PROFILE_PLATE = "PL10";

        public const string DEFAULT_MATERIAL = "S235JR";

        /// <summary>
        /// The class default is kept as text, not as a number, like the profile and material
        /// defaults.
        /// </summary>
        public const string DEFAULT_CLASS = "10";

        #region Excel headlines positions

        #region 1st group

        #region 1st row

        /// <summary>
        /// The header positions in both groups use each value from 0 to 22 exactly once, so a new
        /// or moved column must take a free number to avoid two headers sharing one position.
        /// </summary>
        public const int PART_TYPE = 15;

        public const int POINT_X = 20;

        public const int POINT_Y = 21;

        public const int POINT_Z = 22;
        #endregion

        #region 2nd row

        public const int ROTATION_HEAD_STR = 9;

        public const int ROTATION_OFFSET_HEAD_STR = 10;

        public const int IN_PLANE_HEAD_STR = 11;

        public const int IN_PLANE_OFFSET_HEAD_STR = 12;

        public const int DEPTH_HEAD_STR = 13;

        public const int DEPTH_OFFSET_HEAD_STR = 14;

        public const int PROFILE_HEAD_STR = 16;

        public const int CLASS_HEAD_STR = 19;

        public const int MATERIAL_HEAD_STR = 17;

        public const int NAME_HEAD_STR = 18;
        #endregion

        #endregion

        #region 2nd group

        /// <summary>
        /// The second group holds the lowest positions, 0 to 8, below the first group's 9 to 22.
        /// </summary>
        public const int ASSM_POS_PREF_HEAD_STR = 0;

        public const int ASSM_POS_NUM_HEAD_STR = 1;

        public const int PART_POS_PREF_HEAD_STR = 2;

        public const int PART_POS_NUM_HEAD_STR = 3;

        public const int FINISH_HEAD_STR = 6;

        public const int PART_UDA_HEAD_STR = 7;

        public const int CAST_UNIT_HEAD_STR = 8;

        public const int CAST_POS_PREF_HEAD_STR = 4;

        public const int CAST_POS_NUM_HEAD_STR = 5;
        #endregion

        #region Part Types names

        public const string PART_TYPE_BEAM = "BEAM";

        public const string PART_TYPE_POLYBEAM = "POLYBEAM";

        public const string PART_TYPE_PLATE = "PLATE";
        #endregion

        #endregion

        #endregion

        #endregion
    }
    #endregion
}
