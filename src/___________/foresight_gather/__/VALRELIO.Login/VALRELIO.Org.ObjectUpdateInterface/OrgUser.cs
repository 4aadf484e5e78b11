/*
 * Holds a user's id, code, name, old code and extra details, as passed to IUserInterface methods.
 */
using System;
using System.Xml.Serialization;

namespace VALRELIO.Org.ObjectUpdateInterface
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class OrgUser
    {
        public string UserID { get; set; }

        public string UserCode { get; set; }

        public string UserName { get; set; }
        public string OldUserCode { get; set; }
        public SerializableDictionary<String, String> UserDetails
        {
            get;
            set;
        }

    }
}
