/*
 * Prints WMI diagnostics to the console and maps WMI property types to .NET types. startQuery
 * first lists the namespaces directly under the root scope. It then prints each property of the
 * Win32_LogicalDisk class with its CIM type, the .NET type from ConvertCimType and its array flag.
 * A ManagementException in either part ends only that part, so the second listing still runs if
 * the first fails.
 */
using System;
using System.Management;

namespace NodeWatch
{
    public class clWMI
    {
        public clWMI() { }

        public string managementScope { get; set; }
        public string address { get; set; }

        public void startQuery()
        {
            Console.WriteLine("\n-------------------------------------------------------\nNamespace:\n-------------------------------------------------------\n");
            int count = 0;
            try
            {
                // Enumerates instances of the __namespace system class in the root scope; each
                // instance's Name is one namespace.
                ManagementClass tc = new ManagementClass(new ManagementScope("root"), new ManagementPath("__namespace"), null);
                // list all the namespaces in this root scope
                // Find all the instances of the __namespace system class
                foreach (ManagementObject obj in tc.GetInstances())
                {
                    // Print the names of the namespaces.
                    Console.WriteLine(@"root\" + obj["Name"].ToString());
                    count++;
                }
            }
            catch (ManagementException)
            {
            }

            int count2 = 0;
            Console.WriteLine("\n-------------------------------------------------------\nProperties:\n-------------------------------------------------------\n");
            try
            {
                // No context, the maximum timeout and amended qualifiers enabled, so localized
                // qualifier data is included in the class definition.
                ObjectGetOptions objectGetOptions = new ObjectGetOptions(null, System.TimeSpan.MaxValue, true);
                ManagementClass newClass = new ManagementClass(@"\root\CIMV2", @"Win32_LogicalDisk", objectGetOptions);
                newClass.Options.UseAmendedQualifiers = true;
                foreach (PropertyData pd in newClass.Properties)
                {
                    Console.WriteLine(pd.Name + "\t\t" + pd.Type + "\t\t==>\t" + pd.ConvertCimType() + "\t\tArray: " + pd.IsArray);
                    count2++;
                }
                Console.WriteLine(count2 + " properties found.");
            }
            catch (ManagementException)
            {
            }
        }
    }

    public static class clWMIExtension
    {
        /// <summary>
        /// Maps each listed CIM type to a .NET type; any type not listed leaves itemType null.
        /// Real32 and Real64 both map to decimal, Char16 maps to String, and Object and Reference
        /// map to object.
        /// </summary>
        public static Type ConvertCimType(this PropertyData property)
        {
            Type itemType = null;
            switch (property.Type)
            {
                case CimType.Boolean: itemType = typeof(bool); break;
                case CimType.Char16: itemType = typeof(String); break;
                case CimType.DateTime: itemType = typeof(DateTime); break;
                case CimType.Object: itemType = typeof(object); break;
                case CimType.Real32: itemType = typeof(decimal); break;
                case CimType.Real64: itemType = typeof(decimal); break;
                case CimType.Reference: itemType = typeof(object); break;
                case CimType.SInt16: itemType = typeof(Int16); break;
                case CimType.SInt32: itemType = typeof(Int32); break;
                case CimType.SInt64: itemType = typeof(Int64); break;
                case CimType.SInt8: itemType = typeof(SByte); break;
                case CimType.String: itemType = typeof(string); break;
                case CimType.UInt16: itemType = typeof(UInt16); break;
                case CimType.UInt32: itemType = typeof(UInt32); break;
                case CimType.UInt64: itemType = typeof(UInt64); break;
                case CimType.UInt8: itemType = typeof(Byte); break;
            }
            itemType = CheckType(property, itemType);
            return itemType;
        }
        private static Type CheckType(PropertyData property, Type itemType)
        {
            // Array properties get their array type by name through Type.GetType, so System.Int32
            // becomes System.Int32[].
            if (property.IsArray == true)
            {
                return Type.GetType(itemType.ToString() + "[]");
            }
            return itemType;
        }
    }
}
