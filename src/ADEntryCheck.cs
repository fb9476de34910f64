/*
 * Reports whether an LDAP directory entry exists, treating any failure to query the path as if the
 * entry existed.
 */
using System;
using System.DirectoryServices;

namespace NodeWatch
{
    public static class ADEntryCheck
    {
        public static Boolean Exists(String LDAPpath)
        {
            try
            {
                return DirectoryEntry.Exists(LDAPpath);
            }
            catch
            {
                // Der LDAPPath ist nicht erreichbar
                return true;
            }
        }
    }
}
