using Tekla.Structures;

namespace cs_net_lib
{
    //CLASS: Constants
    public static class Constants
    {
        #region Members

        /// <summary>
        /// The version of the running host, as the host gives it.
        /// </summary>
        public static string GetTSVersion()
        {
            return TeklaStructuresInfo.GetCurrentProgramVersion();
        }

        /// <summary>
        /// The program's own version text.
        /// </summary>
        public static string GetProtectedVersion()
        {
            return typeof(Constants).Assembly.GetName().Version.ToString();
        }
        #endregion
    }
}
