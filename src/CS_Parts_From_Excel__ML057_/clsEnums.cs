namespace CS_Parts_From_Excel__ML057_
{
    #region Class: clsEnums

    /// <summary>
    /// Represents info about Enums in the entire project
    /// </summary>
    public static class clsEnums
    {
        #region Enums

        #region Enums for messge captions on Message boxes

        /// <summary>
        /// This enum defines number parameters which will be passed for definition of a Message box caption
        /// </summary>
        public enum EMessageCaption
        {
            Info,
            Warning,
            Error
        }
        #endregion

        #region Enums for Part type

        /// <summary>
        /// This enum defines what type a part in a line of Excel table is.
        /// </summary>
        public enum EPartType
        {
            Beam,
            PolyBeam,
            /// <summary>
            /// A PLATE row maps to ContourPlate here, not to a member named Plate.
            /// </summary>
            ContourPlate,
            /// <summary>
            /// None marks a row whose type text matches none of the known names, so it can be
            /// skipped instead of built.
            /// </summary>
            None
        }
        #endregion

        #endregion
    }
    #endregion
}
