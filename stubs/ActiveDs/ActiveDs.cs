// Stand-in for the COM interop assembly of ActiveDs (Interop.ActiveDs, namespace ActiveDs), written
// for this project from its callers (DCADEntries.cs, UserSecurity.cs, LocalUserInGroup.cs,
// FormADObjectInfo.Init.cs). COM is not available here: the interfaces carry only the members the
// callers use, and the plain class LargeInteger implements IADsLargeInteger so that tests can build
// AD-shaped dates.
// Enum values are those of the ADSI headers (iads.h).
using System.Collections;

namespace ActiveDs
{
    public enum ADS_ACETYPE_ENUM
    {
        ADS_ACETYPE_ACCESS_ALLOWED_OBJECT = 0x5,
        ADS_ACETYPE_ACCESS_DENIED_OBJECT = 0x6
    }

    /// <summary>The same constants under the name DCADEntries.cs uses.</summary>
    public enum ADS_ACETYPE
    {
        ADS_ACETYPE_ACCESS_ALLOWED_OBJECT = 0x5,
        ADS_ACETYPE_ACCESS_DENIED_OBJECT = 0x6
    }

    public enum ADS_GROUP_TYPE_ENUM
    {
        ADS_GROUP_TYPE_GLOBAL_GROUP = 0x2,
        ADS_GROUP_TYPE_DOMAIN_LOCAL_GROUP = 0x4,
        ADS_GROUP_TYPE_UNIVERSAL_GROUP = 0x8
    }

    /// <summary>A 64-bit AD value (e.g. pwdLastSet, lastLogon) split into two 32-bit halves.</summary>
    public interface IADsLargeInteger
    {
        int HighPart { get; set; }
        int LowPart { get; set; }
    }

    public interface IADsAccessControlEntry
    {
        int AceType { get; set; }
        string ObjectType { get; set; }
        string Trustee { get; set; }
    }

    public interface IADsAccessControlList : IEnumerable
    {
        void AddAce(object pAccessControlEntry);
        void RemoveAce(object pAccessControlEntry);
    }

    public interface IADsSecurityDescriptor
    {
        /// <summary>An IADsAccessControlList, typed object as in the type library.</summary>
        object DiscretionaryAcl { get; set; }
    }

    public class LargeInteger : IADsLargeInteger
    {
        public int HighPart { get; set; }
        public int LowPart { get; set; }
    }
}
