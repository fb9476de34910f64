using System.Linq;
using System.Data;
using System.Net.NetworkInformation;
using MailKit;
using System.Data.SqlTypes;

namespace NodeWatch
{
    /// <summary>
    /// Static class that supports some manipulation of the SNMP fields between templates and rows, 
    /// stored here so that we dont have to duplicate code in multiple modules (here it can be unit tested)
    /// </summary>
    public static class scSNMPTools
    {

        /// <summary>
        /// Moves the template dataRow values over to the SNMP dataRow. support method that makes it possibel to move groups using linq and foreach
        /// </summary>
        /// <param name="TEMProw"></param>
        /// <param name="SNMProw"></param>
        public static void moveTemplateToSNMP(DataRow TEMProw, ref DataRow SNMProw)
        {
            // this is a straight mapping from one table to another, there are less fields in the template than the actual table, assign proper NULLs
            SNMProw.BeginEdit();
            // DataRow indexers return DBNull for missing values, never null, so these lines never
            // substitute 0.
            SNMProw["NodeID"] = SNMProw["NodeID"] ?? 0;
            SNMProw["TEMPID"] = SNMProw["TEMPID"] ?? 0;
            // Columns are copied by name; a template column missing from either table throws
            // ArgumentException.
            SNMProw["AREA"] = TEMProw["AREA"];
            SNMProw["OID"] = TEMProw["OID"];
            // The template's DBNull values are copied as they are, which gives the NULLs for
            // fields the template leaves empty.
            SNMProw["Dynamic"] = TEMProw["Dynamic"];
            SNMProw["LFROM"] = TEMProw["LFROM"];
            SNMProw["LTO"] = TEMProw["LTO"];
            SNMProw["OID2"] = TEMProw["OID2"];
            SNMProw["STATE"] = TEMProw["STATE"];
            SNMProw["OPERATION"] = TEMProw["OPERATION"];
            SNMProw["OIDMATH"] = TEMProw["OIDMATH"];
            SNMProw["OPERATION2"] = TEMProw["OPERATION2"];
            SNMProw["VALUE2"] = TEMProw["VALUE2"];
            SNMProw["UNIT"] = TEMProw["UNIT"];
            SNMProw["TypeVal"] = TEMProw["TypeVal"];
            SNMProw["TypeName"] = TEMProw["TypeName"];
            SNMProw["ConvertRule"] = TEMProw["ConvertRule"];
            SNMProw["Active"] = TEMProw["Active"];
            SNMProw["SINFO"] = TEMProw["SINFO"];
            SNMProw["DSORT"] = TEMProw["DSORT"];
            SNMProw["QGROUP"] = TEMProw["QGROUP"];
            // This overwrites the SNMP row's TEMPLATE, so callers that need another value must set
            // it again after the call.
            SNMProw["TEMPLATE"] = TEMProw["TEMPLATE"];
            SNMProw["DISPGROUP"] = TEMProw["DISPGROUP"];
            SNMProw["ASCOLUMN"] = TEMProw["ASCOLUMN"];
            SNMProw["UpdateField"] = TEMProw["UpdateField"];
            // EndEdit here closes the edit, so a caller's own BeginEdit that wraps this call has
            // already ended by the time the caller sets more fields.
            SNMProw.EndEdit();
        }
    }
}
