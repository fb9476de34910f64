/*
 * Declares the enumerations used by the Active Directory code: codes for user and computer
 * conditions, a two-way choice between AlleDCs and AktuellerDC, and flag bits for a group's type
 * value.
 */
using System;
using System.DirectoryServices;
using System.Management.Automation;
using System.DirectoryServices.AccountManagement;
using System.Windows.Forms;

namespace NodeWatch
{
    #region Enums
    public enum ADException
    {
        Users,
        UserAccountLocked,
        UserAccountExpired,
        UserAccountOutdated,
        UserPasswordExpired,
        UserAccountDisabled,
        UserWatchAccountChanged,
        Computers,
        ComputerDisabled,
        ComputerOutdated
    }

    public enum Abrufgenauigkeit
    {
        AlleDCs,
        AktuellerDC
    }

    [Flags]
    public enum GroupType
    {
        BUILTIN_LOCAL_GROUP = 0x00000001,
        ACCOUNT_GROUP = 0x00000002,
        RESOURCE_GROUP = 0x00000004,
        UNIVERSAL_GROUP = 0x00000008,
        APP_BASIC_GROUP = 0x00000010,
        APP_QUERY_GROUP = 0x00000020,
        /// <summary>
        /// 0x80000000 does not fit in int, so the unchecked cast wraps it to int.MinValue; a
        /// security-enabled ACCOUNT_GROUP then reads as 0x80000002, which is -2147483646 as an int.
        /// </summary>
        SECURITY_ENABLED = unchecked((int)0x80000000)
    }
    #endregion
}
