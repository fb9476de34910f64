using System.Diagnostics;
using Xunit;

namespace NodeWatch.Tests
{
    /// <summary>The test domain NODEWATCH.TEST that tests/run.sh starts (tests/samba/start.sh).</summary>
    internal static class TestDomain
    {
        public const string AdminPassword = "Admin-Pass1";

        /// <summary>Runs samba-tool against the domain controller as its Administrator; returns what it printed.</summary>
        public static string Tool(params string[] args)
        {
            ProcessStartInfo start = new ProcessStartInfo("samba-tool", string.Join(" ", args) + " -H ldap://127.0.0.1 -U Administrator@NODEWATCH.TEST%" + AdminPassword)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(start))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, "samba-tool " + string.Join(" ", args) + ": " + output);
                return output;
            }
        }
    }
}
