// Replacement of System.DirectoryServices, written for this project from its callers in src/: the
// nTSecurityDescriptor value as ADSI hands it over, an IADsSecurityDescriptor whose DiscretionaryAcl is an
// IADsAccessControlList of IADsAccessControlEntry (the stubs/ActiveDs interfaces), read from and written back
// to the binary (self-relative) descriptor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;

namespace System.DirectoryServices
{
    internal sealed class SecurityDescriptor : ActiveDs.IADsSecurityDescriptor
    {
        private readonly RawSecurityDescriptor raw;

        public SecurityDescriptor(byte[] binary)
        {
            raw = new RawSecurityDescriptor(binary, 0);
            DiscretionaryAcl = new AccessControlList(raw.DiscretionaryAcl);
        }

        public object DiscretionaryAcl { get; set; }

        /// <summary>The descriptor with its (possibly changed) DACL, in canonical order, as binary.</summary>
        public static byte[] Encode(ActiveDs.IADsSecurityDescriptor sd)
        {
            SecurityDescriptor own = (SecurityDescriptor)sd;
            AccessControlList acl = (AccessControlList)own.DiscretionaryAcl;
            RawAcl dacl = new RawAcl(own.raw.DiscretionaryAcl == null ? GenericAcl.AclRevisionDS : own.raw.DiscretionaryAcl.Revision, acl.Entries.Count);
            // explicit denies, explicit allows, then the inherited ones
            var ordered = acl.Entries.Select(e => e.Ace)
                .OrderBy(a => a.IsInherited ? 2 : (a.AceType == AceType.AccessDenied || a.AceType == AceType.AccessDeniedObject ? 0 : 1));
            int i = 0;
            foreach (GenericAce ace in ordered) dacl.InsertAce(i++, ace);
            RawSecurityDescriptor result = new RawSecurityDescriptor(own.raw.ControlFlags | ControlFlags.DiscretionaryAclPresent,
                own.raw.Owner, own.raw.Group, null, dacl);
            byte[] binary = new byte[result.BinaryLength];
            result.GetBinaryForm(binary, 0);
            return binary;
        }
    }

    internal sealed class AccessControlList : ActiveDs.IADsAccessControlList
    {
        public readonly List<AccessControlEntry> Entries = new List<AccessControlEntry>();

        public AccessControlList(RawAcl acl)
        {
            if (acl != null) foreach (GenericAce ace in acl) Entries.Add(new AccessControlEntry(ace));
        }

        public void AddAce(object pAccessControlEntry) { Entries.Add((AccessControlEntry)pAccessControlEntry); }

        public void RemoveAce(object pAccessControlEntry) { Entries.Remove((AccessControlEntry)pAccessControlEntry); }

        // ADSI enumerates a copy: the callers add and remove entries while they walk the list
        public IEnumerator GetEnumerator() { return Entries.ToList().GetEnumerator(); }
    }

    internal sealed class AccessControlEntry : ActiveDs.IADsAccessControlEntry
    {
        public GenericAce Ace;

        public AccessControlEntry(GenericAce ace) { Ace = ace; }

        public int AceType
        {
            get { return (int)Ace.AceType; }
            set
            {
                // the type of an ACE is its qualifier: the ACE is made again with the new one
                AceQualifier q = value == 6 || value == 1 ? AceQualifier.AccessDenied : AceQualifier.AccessAllowed;
                if (Ace is ObjectAce o)
                    Ace = new ObjectAce(o.AceFlags, q, o.AccessMask, o.SecurityIdentifier, o.ObjectAceFlags, o.ObjectAceType, o.InheritedObjectAceType, false, null);
                else if (Ace is CommonAce c)
                    Ace = new CommonAce(c.AceFlags, q, c.AccessMask, c.SecurityIdentifier, false, null);
            }
        }

        public string ObjectType
        {
            get { return Ace is ObjectAce o && (o.ObjectAceFlags & ObjectAceFlags.ObjectAceTypePresent) != 0 ? o.ObjectAceType.ToString("B") : null; }
            set { }
        }

        /// <summary>The trustee's account name as ADSI gives it ("Everyone", "NT AUTHORITY\SELF", …), else the SID.</summary>
        public string Trustee
        {
            get
            {
                SecurityIdentifier sid = (Ace as KnownAce)?.SecurityIdentifier;
                if (sid == null) return null;
                switch (sid.Value)
                {
                    case "S-1-1-0": return "Everyone";
                    case "S-1-5-10": return "NT AUTHORITY\\SELF";
                    case "S-1-5-11": return "NT AUTHORITY\\Authenticated Users";
                    case "S-1-5-18": return "NT AUTHORITY\\SYSTEM";
                    case "S-1-5-7": return "NT AUTHORITY\\ANONYMOUS LOGON";
                    default: return sid.Value;
                }
            }
            set { }
        }
    }
}
