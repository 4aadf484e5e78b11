/*
 * Reads organisation data from the XML file whose path is the first argument, loads a handler type
 * by name through the two providers and passes it the departments and users from that file.
 * PrintingHandler is the default handler and writes each change it receives to the console, with
 * one indented line per detail entry. Main first hands departments and user units to
 * BatchUpdateOrgUnits, then turns the same user units into OrgUser objects for AddUserList.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VALRELIO.Org.ObjectUpdateInterface;

namespace OrgSyncExample
{
    /// <summary>
    /// The business system's handler: prints what the platform hands it.
    /// </summary>
    public class PrintingHandler : IOrgDataSyncDispose, IUserInterface
    {
        public bool UpdateOrgUnit(OrgUnitUpdateInfo orgUnitUpdateInfo, OperationType operationType)
        {
            Print(operationType.ToString(), orgUnitUpdateInfo.OrgUnitCode, orgUnitUpdateInfo.OrgUnitName, orgUnitUpdateInfo.OrgDetails);
            return true;
        }

        /// <summary>
        /// Only depts and users are printed; roleGroups and roles are accepted but not read.
        /// </summary>
        public bool BatchUpdateOrgUnits(OrgUnitUpdateInfo[] depts, OrgUnitUpdateInfo[] users, OrgUnitUpdateInfo[] roleGroups, OrgUnitUpdateInfo[] roles)
        {
            foreach (OrgUnitUpdateInfo dept in depts)
            {
                Print("Dept", dept.OrgUnitCode, dept.OrgUnitName, dept.OrgDetails);
            }
            foreach (OrgUnitUpdateInfo user in users)
            {
                Print("User unit", user.OrgUnitCode, user.OrgUnitName, user.OrgDetails);
            }
            return true;
        }

        public void AddUser(OrgUser user)
        {
            Print("Add user", user.UserCode, user.UserName, user.UserDetails);
        }

        public void AddUserList(List<OrgUser> userList)
        {
            userList.ForEach(AddUser);
        }

        public void RemoveUsers(List<string> userCodeList)
        {
            Console.WriteLine("Remove users " + string.Join(", ", userCodeList));
        }

        public void UpdateUser(OrgUser user)
        {
            Print("Update user", user.UserCode, user.UserName, user.UserDetails);
        }

        /// <summary>
        /// Writes a header of what, code and name joined by spaces, then one line per detail entry
        /// indented by four spaces; with null details only the header is written, so ("Dept", "D7",
        /// "Sales", {Floor: 3}) gives "Dept D7 Sales" then "    Floor = 3".
        /// </summary>
        private static void Print(string what, string code, string name, Dictionary<string, string> details)
        {
            Console.WriteLine(what + " " + code + " " + name);
            if (details != null)
            {
                foreach (KeyValuePair<string, string> entry in details)
                {
                    Console.WriteLine("    " + entry.Key + " = " + entry.Value);
                }
            }
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            TexOrgInfo info = (TexOrgInfo)SerializableDictionary<string, string>.DictionaryDeserialize(typeof(TexOrgInfo), File.ReadAllText(args[0]));
            // A second argument can name another handler type; without one the handler in this
            // assembly is used.
            string handlerName = args.Length > 1 ? args[1] : "OrgSyncExample.PrintingHandler, OrgSyncExample";

            IOrgDataSyncDispose orgHandler;
            IUserInterface userHandler;
            try
            {
                // A type that is found but does not implement the interface makes the loader
                // throw; the catch prints the outer message with the inner one in parentheses and
                // exits with 1.
                orgHandler = new OrgDataSyncProvider(handlerName).OrgDataSyncLoader();
                userHandler = new UserProvider(handlerName).OrgUserLoader();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + " (" + ex.InnerException?.Message + ")");
                return 1;
            }
            // A name that resolves to no type gives null instead of an exception.
            if (orgHandler == null || userHandler == null)
            {
                Console.WriteLine("Handler type not found: " + handlerName);
                return 1;
            }

            bool result = orgHandler.BatchUpdateOrgUnits(info.DeptList, info.UserList, new OrgUnitUpdateInfo[0], new OrgUnitUpdateInfo[0]);
            Console.WriteLine("BatchUpdateOrgUnits: " + result);

            List<OrgUser> users = new List<OrgUser>();
            foreach (OrgUnitUpdateInfo unit in info.UserList)
            {
                // Each user unit maps field by field onto an OrgUser, and the numeric id becomes
                // its string form, so an OrgUnitId of 9 gives UserID "9".
                users.Add(new OrgUser { UserID = unit.OrgUnitId.ToString(), UserCode = unit.OrgUnitCode, UserName = unit.OrgUnitName, OldUserCode = unit.OldCode, UserDetails = unit.OrgDetails });
            }
            userHandler.AddUserList(users);
            return 0;
        }
    }
}
