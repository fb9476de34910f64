/*
 * Plain data holder for one directory object's DN, name, type and last logon value.
 */
namespace NodeWatch
{
    class adObjENtry
    {
        public string DN;
        public long LastLogon;
        public string Name;
        public string ObjType;
    }
}
