namespace cs_net_lib
{
    //CLASS: Connection
    public static class Connection
    {
        /// <summary>
        /// Named only by IConnectionWeld; no part of this program fills it.
        /// </summary>
        public class weldStructureData
        {
        }
    }
}
