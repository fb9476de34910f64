/*
 * Lists group members through the ADSI members method and records each one as "class(type): name"
 * in a static list, printing nested groups with a depth number to the console.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;

namespace NodeWatch
{
    internal static class LocalUserInGroup
    {
        private static List<string> listGroup = new List<string>();
        private static List<string> listGroupName = new List<string>();

        /// <summary>
        /// Lists the members of the entry if it is a group, else of every group below it, through
        /// the ADSI members call. Global and universal groups among them are expanded recursively.
        /// Domain local groups are only written to the console. listGroupName is static and keeps
        /// growing over all calls.
        /// </summary>
        public static List<string> getGroup(DirectoryEntry de, int Ebene = 0)
        {
            // A group entry is processed itself; for any other entry, such as a container, its
            // child groups are processed instead.
            foreach (DirectoryEntry rootEntry in (de.SchemaClassName.ToUpper() == "Group".ToUpper() ? (System.Collections.IEnumerable)new[] { de } : de.Children))
                if (rootEntry.SchemaClassName.ToUpper() == "Group".ToUpper())
                {
                    string Mitglieder = string.Empty;
                    // members returns an enumerable of ADSI objects, and each is wrapped in a
                    // DirectoryEntry to read its class, name and GroupType.
                    foreach (object adGroupMembers in (System.Collections.IEnumerable)rootEntry.Invoke("members", null))
                    {
                        DirectoryEntry childEntry = new DirectoryEntry(adGroupMembers);
                        Mitglieder += childEntry.Name + ";";

                        string GT = "";

                        string t = childEntry.SchemaClassName;


                        if (childEntry.SchemaClassName.ToUpper() == "Group".ToUpper())
                        {
                            // GroupType is compared for equality with single constants, so a value
                            // that carries any other flag matches no branch: the group is not
                            // expanded and is listed with an empty type.
                            if ((ActiveDs.ADS_GROUP_TYPE_ENUM)childEntry.Properties["GroupType"].Value == (ActiveDs.ADS_GROUP_TYPE_ENUM.ADS_GROUP_TYPE_GLOBAL_GROUP))
                            {
                                GT = "GLobal";
                                Console.WriteLine(Ebene.ToString() + "\tGRUPPE-----------------------------" + childEntry.Name);
                                Ebene += 1;
                                getGroup(childEntry, Ebene);
                            }
                            else if ((ActiveDs.ADS_GROUP_TYPE_ENUM)childEntry.Properties["GroupType"].Value == (ActiveDs.ADS_GROUP_TYPE_ENUM.ADS_GROUP_TYPE_UNIVERSAL_GROUP))
                            {
                                GT = "Universell";
                                Console.WriteLine(Ebene.ToString() + "\tGRUPPE-----------------------------" + childEntry.Name);
                                Ebene += 1;
                                getGroup(childEntry, Ebene);
                            }
                            if ((ActiveDs.ADS_GROUP_TYPE_ENUM)childEntry.Properties["GroupType"].Value == (ActiveDs.ADS_GROUP_TYPE_ENUM.ADS_GROUP_TYPE_DOMAIN_LOCAL_GROUP))
                            {
                                Console.WriteLine(Ebene.ToString() + "\tGRUPPE-----------------------------" + childEntry.Name);
                            }
                        }
                        // Added after the recursive call, so a nested group's own members appear
                        // in the list before the group's entry.
                        listGroupName.Add(t + "(" + GT + "): " + childEntry.Name);
                        // Close and Dispose release the wrapped ADSI object before the next member
                        // is read.
                        childEntry.Close();
                        childEntry.Dispose();
                        childEntry = null;
                    }
                }
            // Callers receive the static list itself, not a copy.
            return listGroupName;
        }
    }
}
