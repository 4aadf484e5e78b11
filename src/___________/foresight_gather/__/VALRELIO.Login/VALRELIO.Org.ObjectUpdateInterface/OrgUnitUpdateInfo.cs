/*
 * Defines the serializable record for one organization unit that the IOrgDataSyncDispose methods
 * and TexOrgInfo carry. It holds ids and codes for the unit and its parent, old id and code
 * values, a name, and two key/value detail collections.
 */
using System;
using System.Collections.Generic;
using VALRELIO.Org.ObjectUpdateInterface;

namespace VALRELIO.Org.ObjectUpdateInterface
{
    /// <summary>
    /// 组织信息表
    /// </summary>
    [Serializable]
    public class OrgUnitUpdateInfo
    {
        public long OrgUnitId
        {
            get;
            set;
        }

        public int OrgUnitType
        {
            get;
            set;
        }

        public string OrgUnitCode
        {
            get;
            set;
        }

        public string OrgUnitName
        {
            get;
            set;
        }

        public long ParentId
        {
            get;
            set;
        }

        public long OldParentId
        {
            get;
            set;
        }

        public string OldCode { get; set; }

        public string ParentCode
        {
            get;
            set;
        }

        public string OldParentIdCode
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as SerializableDictionary because XmlSerializer rejects types that implement
        /// IDictionary. This one writes itself as item/key/value elements.
        /// </summary>
        public SerializableDictionary<String, String> OrgDetails
        {
            get;
            set;
        }

        /// <summary>
        /// A second, list-based form of key/value pairs; unlike OrgDetails, it allows repeated
        /// keys.
        /// </summary>
        public List<OrgAttribute> OrgAttributes
        {
            get;
            set;
        }
    }


    /// <summary>
    /// 组织属性
    /// </summary>
    [Serializable]
    public class OrgAttribute
    {
        /// <summary>
        /// 列名
        /// </summary>
        public string Key
        {
            get;
            set;
        }

        /// <summary>
        /// 值
        /// </summary>
        public string Value
        {
            get;
            set;
        }
    }
}
