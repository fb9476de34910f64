/*
 * Returns the Icon associated with a file path through SafeNativeMethods.ExtractAssociatedIcon. A
 * relative path that Uri rejects is expanded to a full path first. A missing file throws
 * FileNotFoundException, and a URI that is not a file returns null.
 */
using System;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;

namespace NodeWatch
{
    public static class scDocument
    {
        public static Icon ExtractAssociatedIcon(string filePath)
        {
            int index = 0;

            if (filePath == null)
            {
                throw new ArgumentException(string.Format("'{0}' is not valid for '{1}'", "null", "filePath"), "filePath");
            }

            Uri uri;
            try
            {
                // A relative path makes Uri throw UriFormatException, which leads to the
                // GetFullPath retry.
                uri = new Uri(filePath);
            }
            catch (System.UriFormatException)
            {
                // Given filePath must not be a fully qualified path so we'll make it one manually
                filePath = System.IO.Path.GetFullPath(filePath);
                uri = new Uri(filePath);
            }

            // Non-file URIs skip the native call and reach the null return.
            if (uri.IsFile)
            {
                if (!System.IO.File.Exists(filePath))
                {
                    throw new System.IO.FileNotFoundException(filePath);
                }

                StringBuilder sb = new StringBuilder(260); // MAX_PATH is the suggested size for iconPath
                sb.Append(filePath);

                IntPtr handle = SafeNativeMethods.ExtractAssociatedIcon(new HandleRef(null, IntPtr.Zero), sb, ref index);
                // A zero handle means no icon was found, and the method returns null.
                if (handle != IntPtr.Zero)
                {
                    return Icon.FromHandle(handle);
                }
            }

            return null;
        }
    }
}
