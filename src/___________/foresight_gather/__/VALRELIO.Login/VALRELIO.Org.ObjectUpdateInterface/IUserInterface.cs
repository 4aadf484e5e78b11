/*
 * Declares the user operations a loaded user handler must offer: add one or a list, remove by
 * codes, update.
 */
using System.Collections.Generic;

namespace VALRELIO.Org.ObjectUpdateInterface
{
    public interface IUserInterface
    {
        void AddUser(OrgUser user);

        void AddUserList(List<OrgUser> userList);

        void RemoveUsers(List<string> userCodeList);

        void UpdateUser(OrgUser user);
    }
}
