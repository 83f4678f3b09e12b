using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace cs_net_lib
{
    //INTERFACE: IConnectionWeld;
    public interface IConnectionWeld
    {
        #region MembersList

        //CREATOR OF LIST
        List<Connection.weldStructureData> GetWeldStructureList();
        #endregion;
    }
}
