// Stand-in for System.DirectoryServices.AccountManagement, which Mono lacks (without it FormStart's
// Load handler fails with FileNotFoundException). Written for this project from its callers
// (FormStart.cs: UserPrincipal.Current.Sid / .Guid). It answers for the user the program runs as,
// without a domain controller: the SID is S-1-5-21-0-0-0-<uid> from the Linux user id, and the Guid
// is derived from that SID (MD5), so both stay the same from run to run.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;

namespace System.DirectoryServices.AccountManagement
{
    public class UserPrincipal
    {
        private UserPrincipal(SecurityIdentifier sid)
        {
            Sid = sid;
            using (var md5 = MD5.Create())
                Guid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(sid.Value)));
        }

        /// <summary>The user the program runs as.</summary>
        public static UserPrincipal Current
        {
            get { return new UserPrincipal(new SecurityIdentifier("S-1-5-21-0-0-0-" + CurrentUid())); }
        }

        public SecurityIdentifier Sid { get; }
        public Guid? Guid { get; }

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
