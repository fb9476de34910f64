/*
 * Collects every group an entry belongs to, directly or through nesting, by following memberOf
 * recursively into the static UserTab, and returns a copy of it. UserTab is never cleared here, so
 * each call's result also holds groups found by earlier calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices;

namespace NodeWatch
{
    internal static class ADUserInGroup
    {
        private static GroupUserTable UserTab = new GroupUserTable();
        private static List<string> listGroup = new List<string>();

        public static DataTable getGroup(DirectoryEntry de, int Ebene = 0)
        {
            //Pfad der AD-Basis
            string path = @"LDAP://" + de.Parent.Path.Substring(de.Parent.Path.IndexOf("DC=") + 3).Replace(",DC=", ".") + "/";
            foreach (var rUser in de.Properties["MemberOf"])
            {
                string strMemberOf = rUser as string;
                if (strMemberOf != null)
                {
                    DirectoryEntry deNext = new DirectoryEntry(path + strMemberOf);
                    // A group already in UserTab is neither added again nor expanded, which ends
                    // the recursion on cyclic nesting.
                    if (deNext.SchemaClassName.ToString().ToUpper() == "GROUP" && UserTab.FindObjectGUID(deNext.NativeGuid.ToString()) == 0)
                    {
                        Ebene += 1;
                        GroupType gt = (GroupType)deNext.Properties["GroupType"].Value;
                        bool isSecGroup = gt.HasFlag(GroupType.SECURITY_ENABLED);
                        UserTab.AddRow(deNext.SchemaClassName.ToString(), deNext.Properties["Name"].Value.ToString(), deNext.NativeGuid.ToString(), "", de.Properties["Name"].Value.ToString(), "", (DateTime)deNext.Properties["whenCreated"].Value, isSecGroup, "", true);
                        getGroup(deNext, Ebene);
                    }
                    deNext.Dispose();
                    deNext = null;
                }
            }
            return UserTab.tblADObject.Copy();
        }
    }
}
