/*
 * Queries the directory's configuration partition for every nTDSDSA object and collects the DNS
 * host name of each one's parent entry into a string array. The configuration naming context must
 * already be set on environmentInfo before getAll is called.
 */
using System;
using System.DirectoryServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Timers;

namespace NodeWatch
{
    static class ADDomainController
    {
        public static string[] getAll()
        {
            string[] adDomainControllers = new string[0];

            DirectoryEntry domainDirectoryEntry = new DirectoryEntry("LDAP://" + environmentInfo.configurationNamingContext);
            DirectorySearcher searcher = new DirectorySearcher(domainDirectoryEntry);
            searcher.Filter = "(objectClass=nTDSDSA)";
            SearchResultCollection results = searcher.FindAll();

            for (int i = 0; i < results.Count; i++)
            {
                DirectoryEntry current = results[i].GetDirectoryEntry();
                if (current != null)
                {
                    // The array grows by one per result: GetUpperBound of an empty array is -1, so
                    // the first resize gives length 1 and the new last slot is filled next.
                    Array.Resize(ref adDomainControllers, adDomainControllers.GetUpperBound(0) + 2);
                    // The host name is read from the parent of the nTDSDSA entry, not from the
                    // entry itself.
                    adDomainControllers.SetValue(current.Parent.Properties["DNSHostName"].Value.ToString(), adDomainControllers.GetUpperBound(0));
                }
                current.Dispose();
            }
            results.Dispose();
            searcher.Dispose();
            domainDirectoryEntry.Dispose();

            return adDomainControllers;
        }
    }
}
