/*
 * Describes one database object for a DBOperation step: its name, object type, operation and,
 * where used, a column name, with defaults of Table and Create.
 */
namespace NodeWatch
{
    //Class for definining the Objects for Database Operation
    public class DBobjectKey
    {
        public string ObjectName = "";
        public DBOperation.SQLObjectType ObjectType = DBOperation.SQLObjectType.Table;
        public DBOperation.SQLOperation Operation = DBOperation.SQLOperation.Create;
        public string ColumnName = "";

        /// <summary>
        /// Every parameter is optional, so new DBobjectKey() gives an empty name and column with
        /// Table and Create.
        /// </summary>
        public DBobjectKey(string objName = "", DBOperation.SQLObjectType objType = DBOperation.SQLObjectType.Table, DBOperation.SQLOperation op = DBOperation.SQLOperation.Create, string columnName = "")
        {
            ObjectName = objName;
            ObjectType = objType;
            Operation = op;
            ColumnName = columnName;
        }
    }
}
