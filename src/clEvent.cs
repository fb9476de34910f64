/*
 * Pulls up to three short fields out of the message text of a Windows event log entry, choosing
 * the labels by log name and event code. It returns six strings, each cut to at most OutLength
 * characters. For Security entries with codes 4625, 4776, 4768, 4769 and 4771, it first looks up
 * German labels through searchText.getValue. Any field that stays empty is retried with the
 * matching English labels, so messages in either language give values. For the System log only
 * Value3 is filled. Value1, Value2 and Value6 are never filled here and come back empty.
 */
using System;

namespace NodeWatch
{
    public static class clEvent
    {
        public static void prepairEvent(string ProtocolName, string EventCode, string ProtocolMessage, int OutLength, out string Value1, out string Value2, out string Value3, out string Value4, out string Value5, out string Value6)
        {
            // Every out parameter starts as an empty string. A log or code with no matching branch
            // therefore returns six empty strings.
            Value1 = Value2 = Value3 = Value4 = Value5 = Value6 = "";

            // ProtocolName must not be null, because ToUpper is called on it. Upper-casing makes
            // the name comparison ignore case, so "System" and "SYSTEM" both match.
            if ( ProtocolName.ToUpper ( ) == "SYSTEM" )
            {
                string EventText = ProtocolMessage;
                // With the same label as both section and search text, the value is the first word
                // after the first occurrence of "Computer" in the message.
                Value3 = searchText.getValue(EventText, "Computer", "Computer", true);
            }

            if ( EventCode == "4625" && ProtocolName.ToUpper() == "SECURITY" )
            {
                string EventText = ProtocolMessage;
                // Each lookup names a section label and then a field label. The field label is
                // searched only from the section onward, so the same field label under an earlier
                // heading is not picked.
                Value3 = searchText.getValue(EventText, "Anmeldetyp:", "Kontoname:", true);
                // Removing "::ffff:" turns an IPv4-mapped IPv6 address into plain IPv4 text.
                Value4 = searchText.getValue(EventText, "Netzwerkinformationen:", "Quellnetzwerkadresse:", true).Replace("::ffff:","");
                Value5 = searchText.getValue(EventText, "Anmeldetyp:", "Kontodomäne:", true);

                // English fallback: for an English message the German lookups return "", and these
                // lines fill the fields from the English labels instead. A field already found in
                // German is kept.
                Value3 = Value3 == "" ? searchText.getValue(EventText, "Logon Type:", "Account Name:", true):Value3;
                Value4 = Value4 == "" ? searchText.getValue(EventText, "Network Information:", "Source Network Address:", true).Replace("::ffff:", "") : Value4;
                Value5 = Value5 == "" ? searchText.getValue(EventText, "Logon Type:", "Account Domain:", true) : Value5;
            }

            if ( EventCode == "4776" && ProtocolName.ToUpper( ) == "SECURITY" )
            {
                string EventText = ProtocolMessage;
                Value3 = searchText.getValue(EventText, "Authentifizierungspaket:", "Anmeldekonto:", true);
                Value4 = searchText.getValue(EventText, "Authentifizierungspaket:", "Arbeitsstation:", true);
                Value5 = searchText.getValue(EventText, "Netzwerkinformationen:", "Clientport:", true);

                Value3 = Value3 == "" ? searchText.getValue(EventText, "Authentication Package:", "Logon Account:", true) : Value3;
                Value4 = Value4 == "" ? searchText.getValue(EventText, "Authentication Package:", "Workstation:", true) : Value4;
                Value5 = Value5 == "" ? searchText.getValue(EventText, "Network Information:", "Client Port:", true) : Value5;
            }

            if (EventCode == "4768" && ProtocolName.ToUpper() == "SECURITY")
            {
                string EventText = ProtocolMessage;
                Value3 = searchText.getValue(EventText, "Kontoinformationen:", "Kontoname:", true);
                Value4 = searchText.getValue(EventText, "Netzwerkinformationen:", "Clientadresse:", true).Replace ( "::ffff:", "" );
                Value5 = searchText.getValue(EventText, "Netzwerkinformationen:", "Clientport:", true);

                Value3 = Value3 == "" ? searchText.getValue(EventText, "Account Information:", "Account Name:", true):Value3;
                Value4 = Value4 == "" ? searchText.getValue(EventText, "Network Information:", "Client Address:", true).Replace("::ffff:", "") : Value4;
                Value5 = Value5 == "" ? searchText.getValue(EventText, "Network Information:", "Client Port:", true):Value5;
            }
            if (EventCode == "4769" && ProtocolName.ToUpper() == "SECURITY")
            {
                string EventText = ProtocolMessage;
                Value3 = searchText.getValue(EventText, "Kontoinformationen:", "Kontoname:", true);
                Value4 = searchText.getValue(EventText, "Netzwerkinformationen:", "Clientadresse:", true).Replace("::ffff:", "");
                Value5 = searchText.getValue(EventText, "Netzwerkinformationen:", "Clientport:", true);

                Value3 = Value3 == "" ? searchText.getValue(EventText, "Account Information:", "Account Name:", true) : Value3;
                Value4 = Value4 == "" ? searchText.getValue(EventText, "Network Information:", "Client Address:", true).Replace("::ffff:", "") : Value4;
                Value5 = Value5 == "" ? searchText.getValue(EventText, "Network Information:", "Client Port:", true) : Value5;
            }
            if (EventCode == "4771" && ProtocolName.ToUpper() == "SECURITY")
            {
                string EventText = ProtocolMessage;
                Value3 = searchText.getValue(EventText, "Kontoinformationen:", "Kontoname:", true);
                Value4 = searchText.getValue(EventText, "Netzwerkinformationen:", "Clientadresse:", true).Replace("::ffff:", "");

                Value3 = Value3 == "" ? searchText.getValue(EventText, "Account Information:", "Account Name:", true) : Value3 ;
                Value4 = Value4 == "" ? searchText.getValue(EventText, "Network Information:", "Client Address:", true).Replace("::ffff:", "") : Value4;
            }




            // OutLength must be zero or more, or Substring throws. With OutLength 50, a
            // 60-character value keeps its first 50 characters.
            if ( Value1.Length > OutLength ) { Value1 = Value1.Substring(0, OutLength); }
            if ( Value2.Length > OutLength ) { Value2 = Value2.Substring(0, OutLength); }
            if ( Value3.Length > OutLength ) { Value3 = Value3.Substring(0, OutLength); }
            if ( Value4.Length > OutLength ) { Value4 = Value4.Substring(0, OutLength); }
            if ( Value5.Length > OutLength ) { Value5 = Value5.Substring(0, OutLength); }
            if ( Value6.Length > OutLength ) { Value6 = Value6.Substring(0, OutLength); }
        }
    }
}
