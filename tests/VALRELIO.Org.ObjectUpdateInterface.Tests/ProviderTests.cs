/*
 * Tests that OrgDataSyncProvider and UserProvider build a handler from a type name and that the
 * handler then receives exactly the objects passed to it. RecordingHandler is the handler under
 * test: it keeps every unit and user it receives in public lists so the assertions can check that
 * the same instances came through. The last test pins what each provider does for an empty, null
 * or unknown name and for a type that is not a handler.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace VALRELIO.Org.ObjectUpdateInterface.Tests
{
    /// <summary>
    /// A business system's handler, as a caller of the library writes it.
    /// </summary>
    public class RecordingHandler : IOrgDataSyncDispose, IUserInterface
    {
        /// <summary>
        /// Filled by UpdateOrgUnit and by BatchUpdateOrgUnits, which appends depts before users and
        /// ignores role groups and roles.
        /// </summary>
        public List<OrgUnitUpdateInfo> Units = new List<OrgUnitUpdateInfo>();
        public List<OrgUser> Users = new List<OrgUser>();

        public bool UpdateOrgUnit(OrgUnitUpdateInfo orgUnitUpdateInfo, OperationType operationType)
        {
            Units.Add(orgUnitUpdateInfo);
            return true;
        }

        public bool BatchUpdateOrgUnits(OrgUnitUpdateInfo[] depts, OrgUnitUpdateInfo[] users, OrgUnitUpdateInfo[] roleGroups, OrgUnitUpdateInfo[] roles)
        {
            Units.AddRange(depts);
            Units.AddRange(users);
            return true;
        }

        public void AddUser(OrgUser user)
        {
            Users.Add(user);
        }

        public void AddUserList(List<OrgUser> userList)
        {
            Users.AddRange(userList);
        }

        /// <summary>
        /// Left empty; no test here calls RemoveUsers or UpdateUser.
        /// </summary>
        public void RemoveUsers(List<string> userCodeList)
        {
        }

        public void UpdateUser(OrgUser user)
        {
        }
    }

    public class ProviderTests
    {
        private const string HandlerName = "VALRELIO.Org.ObjectUpdateInterface.Tests.RecordingHandler, VALRELIO.Org.ObjectUpdateInterface.Tests";

        [Fact]
        public void OrgDataSyncProviderLoadsHandlerByNameAndHandsItChanges()
        {
            OrgDataSyncProvider provider = new OrgDataSyncProvider(HandlerName);
            IOrgDataSyncDispose handler = provider.OrgDataSyncLoader();
            OrgUnitUpdateInfo dept = new OrgUnitUpdateInfo { OrgUnitCode = "D1" };

            Assert.True(handler.BatchUpdateOrgUnits(new[] { dept }, new OrgUnitUpdateInfo[0], new OrgUnitUpdateInfo[0], new OrgUnitUpdateInfo[0]));

            // Casting back proves the provider built a RecordingHandler, and Assert.Single
            // requires the one dept to be the only unit recorded.
            Assert.Same(dept, Assert.Single(((RecordingHandler)handler).Units));
            // A second loader call on the same provider must return the same handler instance, not
            // a new one.
            Assert.Same(handler, provider.OrgDataSyncLoader());
        }

        [Fact]
        public void UserProviderLoadsHandlerByNameAndHandsItUsers()
        {
            IUserInterface handler = new UserProvider(HandlerName).OrgUserLoader();
            OrgUser user = new OrgUser { UserCode = "U1" };

            handler.AddUser(user);

            Assert.Same(user, Assert.Single(((RecordingHandler)handler).Users));
        }

        [Fact]
        public void ProvidersGiveNullForNoTypeAndThrowForTypeThatIsNoHandler()
        {
            // An empty name, a null name and a name of a type that cannot be found each give null
            // rather than an exception.
            Assert.Null(new OrgDataSyncProvider("").OrgDataSyncLoader());
            Assert.Null(new OrgDataSyncProvider("No.Such.Handler, No.Such.Assembly").OrgDataSyncLoader());
            // System.String resolves to a type that is not a handler, so the loader throws a plain
            // Exception whose inner exception message contains "not typeof".
            Exception orgError = Assert.Throws<Exception>(() => new OrgDataSyncProvider("System.String").OrgDataSyncLoader());
            Assert.Contains("not typeof", orgError.InnerException.Message);

            Assert.Null(new UserProvider(null).OrgUserLoader());
            Assert.Null(new UserProvider("No.Such.Handler").OrgUserLoader());
            Exception userError = Assert.Throws<Exception>(() => new UserProvider("System.String").OrgUserLoader());
            Assert.Contains("not typeof", userError.InnerException.Message);
        }
    }
}
