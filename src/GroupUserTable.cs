using System;
using System.Data;

namespace NodeWatch
{
    /// <summary>
    /// Sammeltabelle für AD-Objekte (Benutzer bzw. Gruppen), die ADGroup und ADUserInGroup beim
    /// Durchlaufen von Gruppenmitgliedschaften füllen. Spalte 0 ist eine laufende Nummer, so dass
    /// ADGroupMonitor über r[2] (Name), r[5] (Gruppe) und r[7] (whenCreated) liest.
    /// </summary>
    internal class GroupUserTable
    {
        public DataTable tblADObject = new DataTable("tblADObject");

        public GroupUserTable()
        {
            DataColumn id = tblADObject.Columns.Add("ID", typeof(int));
            id.AutoIncrement = true;
            id.AutoIncrementSeed = 1;
            tblADObject.Columns.Add("SchemaClassName", typeof(string));
            tblADObject.Columns.Add("Name", typeof(string));
            tblADObject.Columns.Add("objectGUID", typeof(string));
            tblADObject.Columns.Add("objectSID", typeof(string));
            tblADObject.Columns.Add("MemberOf", typeof(string));            // Gruppe, in der das Objekt gefunden wurde
            tblADObject.Columns.Add("distinguishedName", typeof(string));
            tblADObject.Columns.Add("whenCreated", typeof(DateTime));
            tblADObject.Columns.Add("SecurityGroup", typeof(bool));
            tblADObject.Columns.Add("Description", typeof(string));
            tblADObject.Columns.Add("IsActive", typeof(bool));
        }

        public void ClearADTable()
        {
            tblADObject.Clear();
        }

        /// <summary>
        /// Anzahl der Zeilen mit dieser objectGUID; 0 = noch nicht in der Tabelle.
        /// </summary>
        public int FindObjectGUID(string objectGUID)
        {
            int count = 0;
            foreach (DataRow r in tblADObject.Rows)
                if (r.RowState != DataRowState.Deleted && string.Equals(r["objectGUID"].ToString(), objectGUID, StringComparison.OrdinalIgnoreCase))
                    count++;
            return count;
        }

        public void AddRow(string SchemaClassName, string Name, string objectGUID, string objectSID, string MemberOf, string distinguishedName,
                           DateTime whenCreated, bool SecurityGroup, string Description, bool IsActive)
        {
            tblADObject.Rows.Add(null, SchemaClassName, Name, objectGUID, objectSID, MemberOf, distinguishedName, whenCreated, SecurityGroup, Description, IsActive);
        }
    }
}
