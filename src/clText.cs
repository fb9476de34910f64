/*
 * Returns the first word that follows a label, where the label is searched only at or after a
 * section heading, and reads only to the end of that line. getValue finds AbschnittText, then
 * SuchText from that position. It takes the rest of the line, keeps the part before the first
 * space, and strips tabs, line breaks and double quotes. Any label that isn't found gives an empty
 * string.
 */
using System;

namespace NodeWatch
{
    public static class searchText
    {
        public static string getValue(string Text, string AbschnittText, string SuchText, bool caseSensitiv = true)
        {
            string text = Text;
            string value1 = "";
            if ( ! caseSensitiv ) { 
                text = Text.ToUpper();
                AbschnittText = AbschnittText.ToUpper();
                SuchText = SuchText.ToUpper();
            }
            int Abschnittpos = text.IndexOf(AbschnittText);
            if( Abschnittpos > -1 )
            {
                int Textlaenge = text.Length - Abschnittpos;
                string findSearchText = SuchText;
                int SucheTextpos = text.IndexOf( findSearchText, Abschnittpos, Textlaenge);
                if ( SucheTextpos > -1 )
                {
                    SucheTextpos += findSearchText.Length;
                    int pos2 = text.IndexOf("\n", SucheTextpos);
                    if (pos2 == -1) { pos2 = text.Length; }
                    if (pos2 > 0)
                    {
                        // The value is cut from the original Text, so it keeps its case even when
                        // matching used upper-cased copies. For the line "Kontoname:   admin x",
                        // the result is "admin".
                        value1 = Text.Substring(SucheTextpos, pos2 - SucheTextpos).TrimStart();

                        pos2 = value1.IndexOf(" ");
                        if (pos2 > 1)
                        {
                            value1 = value1.Substring(0, pos2).TrimStart();
                        }
                        value1 = value1.Replace("\t", "").Replace("\n", "").Replace("\r", "").Replace("\"", "").TrimEnd().TrimStart();
                    }
                }
            }
            return value1;
        }
    }
}
