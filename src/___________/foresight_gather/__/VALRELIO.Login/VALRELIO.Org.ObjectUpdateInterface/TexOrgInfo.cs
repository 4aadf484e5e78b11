/*
 * Groups department and user OrgUnitUpdateInfo arrays with an operation code, a last change id,
 * further ids, a root department id list and an int flag.
 */
using System;
using System.Collections.Generic;

namespace VALRELIO.Org.ObjectUpdateInterface
{
    [Serializable]
    public class TexOrgInfo
    {
        public OrgUnitUpdateInfo[] DeptList { get; set; }
        public OrgUnitUpdateInfo[] UserList { get; set; }
        public int OptType { get; set; }
        public long LastChangeId { get; set; }
        public long PlantformId { get; set; }
        public long TrustId { get; set; }

        public List<long> RootDeptIdList { get; set; }


        public int isdelAll { get; set; }
    }
}
