// Stand-in for System.DirectoryServices.AccountManagement, which Mono lacks (without it FormStart's
// Load handler fails with FileNotFoundException). Written for this project from its callers
// (FormStart.cs: UserPrincipal.Current.Sid / .Guid). It answers for the user the program runs as.
// As on Windows, a user of a domain is the domain's account: when USERDNSDOMAIN names the user's
// domain and USERNAME names the user (both as Windows sets them), the account of that
// sAMAccountName is looked up in the domain (System.DirectoryServices, serverless as .NET does)
// and its objectSid and objectGUID are the answer. Otherwise (no domain, no such account, or no
// domain controller answers) it is a local user: the SID is S-1-5-21-0-0-0-<uid> from the Linux user id, and the Guid is derived
// from that SID (MD5), so both stay the same from run to run.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;

namespace System.DirectoryServices.AccountManagement
{
    public class UserPrincipal
    {
        private UserPrincipal(SecurityIdentifier sid, Guid? guid = null)
        {
            Sid = sid;
            if (guid == null)
                using (var md5 = MD5.Create())
                    guid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(sid.Value)));
            Guid = guid;
        }

        /// <summary>The user the program runs as.</summary>
        public static UserPrincipal Current
        {
            get { return DomainUser() ?? new UserPrincipal(new SecurityIdentifier("S-1-5-21-0-0-0-" + CurrentUid())); }
        }

        public SecurityIdentifier Sid { get; }
        public Guid? Guid { get; }

        // The domain account named by USERNAME in the domain of USERDNSDOMAIN, or null.
        private static UserPrincipal DomainUser()
        {
            string domain = Environment.GetEnvironmentVariable("USERDNSDOMAIN");
            string user = Environment.GetEnvironmentVariable("USERNAME");
            if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(user)) return null;
            // The name as a value of an LDAP filter (RFC 4515).
            user = user.Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
            try
            {
                using (DirectorySearcher searcher = new DirectorySearcher("(&(objectCategory=person)(objectClass=user)(sAMAccountName=" + user + "))"))
                using (SearchResultCollection results = searcher.FindAll())
                {
                    if (results.Count == 0) return null;
                    using (DirectoryEntry account = results[0].GetDirectoryEntry())
                        return new UserPrincipal(new SecurityIdentifier((byte[])account.Properties["objectSid"].Value, 0), account.Guid);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        // The real user id is the first number of the "Uid:" line of /proc/self/status.
        private static long CurrentUid()
        {
            foreach (string line in File.ReadAllLines("/proc/self/status"))
                if (line.StartsWith("Uid:"))
                    return long.Parse(line.Substring(4).Trim().Split('\t', ' ')[0]);
            throw new PlatformNotSupportedException("/proc/self/status has no Uid line.");
        }
    }
}
