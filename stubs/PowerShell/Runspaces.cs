// Replacement of System.Management.Automation.Runspaces for this project (NodeWatch): only the members its files call.
// A pipeline runs in a local pwsh process (PowerShell 7, the .NET tool "PowerShell"), found through the environment
// variable PWSH (path), else "pwsh" on PATH, else ~/.dotnet/tools/pwsh. Each Invoke starts one pwsh that runs the
// commands as one pipeline and writes every output object (its PSObject.ToString() text) or the terminating error
// into a result file, which is read back here. A host that a caller names stands in as this machine.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace System.Management.Automation.Runspaces
{
    public static class RunspaceFactory
    {
        public static Runspace CreateRunspace() { return new Runspace(); }
    }

    public class Runspace
    {
        internal string PwshPath;
        internal Runspace() { }
        public void Open() { PwshPath = FindPwsh(); }
        public void Close() { }
        public Pipeline CreatePipeline() { return new Pipeline(this); }

        internal static string FindPwsh()
        {
            string p = Environment.GetEnvironmentVariable("PWSH");
            if (!string.IsNullOrEmpty(p) && File.Exists(p)) return p;
            foreach (string dir in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator))
                foreach (string name in new[] { "pwsh", "pwsh.exe" })
                {
                    try { string f = Path.Combine(dir.Trim('"'), name); if (dir != "" && File.Exists(f)) return f; }
                    catch (ArgumentException) { }
                }
            string t = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".dotnet", "tools", "pwsh");
            if (File.Exists(t)) return t;
            if (File.Exists(t + ".exe")) return t + ".exe";
            throw new RuntimeException("PowerShell (pwsh) wurde nicht gefunden: Umgebungsvariable PWSH, PATH oder ~/.dotnet/tools/pwsh.");
        }
    }

    public class CommandCollection
    {
        // (text, isScript): a script block text or a command name, in pipeline order.
        internal readonly List<KeyValuePair<string, bool>> Items = new List<KeyValuePair<string, bool>>();
        public void AddScript(string scriptContents) { Items.Add(new KeyValuePair<string, bool>(scriptContents ?? "", true)); }
        public void Add(string command) { Items.Add(new KeyValuePair<string, bool>(command, false)); }
    }

    public class Pipeline
    {
        readonly Runspace runspace;
        internal Pipeline(Runspace runspace) { this.runspace = runspace; }
        public CommandCollection Commands { get; } = new CommandCollection();

        static string B64(string s) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(s)); }

        /// <summary>Runs the commands as one pipeline in pwsh. A terminating error throws RuntimeException with its message.</summary>
        public Collection<PSObject> Invoke()
        {
            string pwsh = runspace.PwshPath ?? Runspace.FindPwsh();
            string id = Path.Combine(Path.GetTempPath(), "nwps_" + Guid.NewGuid().ToString("N"));
            string ps1 = id + ".ps1", res = id + ".out";
            var cmds = new StringBuilder();
            var pipe = new StringBuilder();
            for (int i = 0; i < Commands.Items.Count; i++)
            {
                cmds.Append(i > 0 ? ", " : "").Append("@{s=$").Append(Commands.Items[i].Value ? "true" : "false").Append(";t='").Append(B64(Commands.Items[i].Key)).Append("'}");
                pipe.Append("& $__nwC[").Append(i).Append("] | ");
            }
            string wrapper =
                "$__nwW = [IO.StreamWriter]::new('" + res.Replace("'", "''") + "', $false, [Text.UTF8Encoding]::new($false)); $__nwW.AutoFlush = $true\n" +
                "function __nwPut($k, $t) { $__nwW.WriteLine($k + [Convert]::ToBase64String([Text.Encoding]::UTF8.GetBytes([string]$t))) }\n" +
                "try { $PSStyle.OutputRendering = 'PlainText' } catch { }\n" +
                "$PSDefaultParameterValues['Out-String:Width'] = 120\n" +
                "try {\n" +
                "  $__nwC = @(foreach ($__nwS in @(" + cmds + ")) {\n" +
                "    $__nwT = [Text.Encoding]::UTF8.GetString([Convert]::FromBase64String($__nwS.t))\n" +
                "    if ($__nwS.s) { $__nwE = $null\n" +
                "      $__nwA = [System.Management.Automation.Language.Parser]::ParseInput($__nwT, [ref]$null, [ref]$__nwE)\n" +
                "      if ($__nwE.Count -gt 0) { throw [System.Management.Automation.ParseException]::new($__nwE) }\n" +
                "      $__nwA.GetScriptBlock() } else { $__nwT } })\n" +
                "  " + pipe + "ForEach-Object { if ($null -eq $_) { $__nwW.WriteLine('N') } else { __nwPut 'O' $_.psobject.ToString() } }\n" +
                "  $__nwW.WriteLine('D')\n" +
                "} catch { __nwPut 'E' $_.Exception.Message } finally { $__nwW.Close() }\n";
            File.WriteAllText(ps1, wrapper, new UTF8Encoding(true));
            try
            {
                var psi = new ProcessStartInfo(pwsh, "-NoProfile -NonInteractive -ExecutionPolicy Bypass -File \"" + ps1 + "\"")
                {
                    UseShellExecute = false, CreateNoWindow = true,
                    RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
                };
                psi.EnvironmentVariables["POWERSHELL_TELEMETRY_OPTOUT"] = "1";
                psi.EnvironmentVariables["POWERSHELL_UPDATECHECK"] = "Off";
                string stderr;
                int exitCode;
                using (Process p = Process.Start(psi))
                {
                    p.StandardInput.Close();
                    var err = p.StandardError.ReadToEndAsync();
                    p.StandardOutput.ReadToEnd(); // host output (Write-Host etc.) is not part of the result
                    p.WaitForExit();
                    stderr = err.Result;
                    exitCode = p.ExitCode;
                }
                var results = new Collection<PSObject>();
                bool done = false;
                foreach (string line in File.Exists(res) ? File.ReadAllLines(res) : new string[0])
                {
                    if (line == "D") done = true;
                    else if (line == "N") results.Add(null);
                    else if (line.StartsWith("O")) results.Add(new PSObject(Encoding.UTF8.GetString(Convert.FromBase64String(line.Substring(1)))));
                    else if (line.StartsWith("E")) throw new RuntimeException(Encoding.UTF8.GetString(Convert.FromBase64String(line.Substring(1))));
                }
                if (!done && exitCode != 0)
                    throw new RuntimeException(stderr.Trim() != "" ? stderr.Trim() : "pwsh beendet mit Exitcode " + exitCode);
                return results;
            }
            finally
            {
                try { File.Delete(ps1); File.Delete(res); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            }
        }
    }
}
