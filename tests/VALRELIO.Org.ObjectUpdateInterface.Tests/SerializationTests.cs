/*
 * Checks that the static XML helpers on SerializableDictionary turn a dictionary, a TexOrgInfo and
 * an OrgUser into a string and back without losing data. Every test goes through RoundTrip, which
 * serializes with the compile-time type and then deserializes and casts.
 */
using System.Collections.Generic;
using Xunit;

namespace VALRELIO.Org.ObjectUpdateInterface.Tests
{
    public class SerializationTests
    {
        /// <summary>
        /// Serializes with typeof(T) rather than obj.GetType(), then deserializes the XML with the
        /// same type and casts; the string type arguments on SerializableDictionary do not limit
        /// which type is handled, since TexOrgInfo and OrgUser pass through it too.
        /// </summary>
        private static T RoundTrip<T>(T obj)
        {
            string xml = SerializableDictionary<string, string>.DictionarySerializer(obj, typeof(T));
            return (T)SerializableDictionary<string, string>.DictionaryDeserialize(typeof(T), xml);
        }

        [Fact]
        public void DictionaryComesBackEqualThroughXml()
        {
            SerializableDictionary<string, string> details = new SerializableDictionary<string, string>();
            details.Add("Phone", "123");
            details.Add("Mail", "a@b.c");

            // Compares entries, so both details must come back with the same keys and values; an
            // empty dictionary must come back empty, not null.
            Assert.Equal(details, RoundTrip(details));
            Assert.Empty(RoundTrip(new SerializableDictionary<string, string>()));
        }

        [Fact]
        public void OrgInfoAndUserComeBackEqualThroughXml()
        {
            TexOrgInfo info = new TexOrgInfo
            {
                DeptList = new[]
                {
                    new OrgUnitUpdateInfo
                    {
                        OrgUnitId = 7,
                        OrgUnitCode = "D7",
                        OrgUnitName = "Sales",
                        OrgDetails = new SerializableDictionary<string, string> { { "Manager", "Li" }, { "Floor", "3" } },
                        OrgAttributes = new List<OrgAttribute> { new OrgAttribute { Key = "Region", Value = "North" } }
                    }
                },
                RootDeptIdList = new List<long> { 1, 7 }
            };
            OrgUser user = new OrgUser
            {
                UserID = "9",
                UserCode = "U9",
                UserName = "Wang",
                UserDetails = new SerializableDictionary<string, string> { { "Title", "Clerk" } }
            };

            TexOrgInfo infoBack = RoundTrip(info);
            // The array, the nested details dictionary and the attribute list each have to survive
            // the trip inside one dept.
            OrgUnitUpdateInfo dept = Assert.Single(infoBack.DeptList);
            Assert.Equal("D7", dept.OrgUnitCode);
            Assert.Equal("Sales", dept.OrgUnitName);
            Assert.Equal(info.DeptList[0].OrgDetails, dept.OrgDetails);
            OrgAttribute attribute = Assert.Single(dept.OrgAttributes);
            Assert.Equal("Region", attribute.Key);
            Assert.Equal("North", attribute.Value);
            // RootDeptIdList must keep both ids and their order, 1 then 7.
            Assert.Equal(new List<long> { 1, 7 }, infoBack.RootDeptIdList);

            OrgUser userBack = RoundTrip(user);
            Assert.Equal("U9", userBack.UserCode);
            Assert.Equal("Wang", userBack.UserName);
            // The user's single details entry must come back with the same key and value.
            Assert.Equal(user.UserDetails, userBack.UserDetails);
        }
    }
}
