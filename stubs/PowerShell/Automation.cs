// Replacement of System.Management.Automation for this project (NodeWatch): only the members its files call.
// Scripts do not run in-process: Runspaces.Pipeline.Invoke hands them to a local pwsh process (see Runspaces.cs).
using System;

namespace System.Management.Automation
{
    /// <summary>One object of a pipeline's output. Holds the text that PSObject.ToString() gave for it inside pwsh.</summary>
    public class PSObject
    {
        readonly string text;
        internal PSObject(string text) { this.text = text; }
        public override string ToString() { return text; }
    }

    /// <summary>A terminating error of a script (thrown error, parse error) or a failed pwsh run.</summary>
    public class RuntimeException : SystemException
    {
        public RuntimeException(string message) : base(message) { }
    }

    /// <summary>Named by a using alias in FormADEExeptionList.cs; no member of it is called.</summary>
    public sealed class PowerShell
    {
        PowerShell() { }
    }
}

// Namespaces named by using directives (FormBasisConfig.Appearance.cs, Form1.Events.cs); nothing in them is called.
namespace System.Management.Automation.Internal { internal static class NamespaceMarker { } }
namespace System.Management.Automation.Remoting { internal static class NamespaceMarker { } }
