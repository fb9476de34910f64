/*
 * Fills in default values for application settings that are still at their unset value, which is
 * zero for numbers and null for strings, and then saves the whole set once. Each setting is read
 * and written through the shared Properties.Settings.Default instance, so code that reads these
 * settings after this call sees the defaults in place of zero or null. A value that is already set
 * is left as it is. The one method keeps no state of its own, and calling it again only saves the
 * same values again.
 */
using System;

namespace NodeWatch
{
    public static class initSettings
    {
        /// <summary>
        /// Every check reads and writes only its own property, so the checks can be reordered
        /// freely. Save must stay last so that it persists all of the defaults in one call. On a
        /// second call every numeric and string setting already holds a non-zero or non-null value,
        /// so nothing changes before Save runs again.
        /// </summary>
        public static void CheckInit()
        {
            // Any exception from a setter or Save is discarded, and the
            // settings then stay only in memory for this session.
            try
            {
                // Zero is the marker for an unset value. A user who stores 0 deliberately will see
                // it replaced by the default, here 10000, on the next call.
                if (Properties.Settings.Default.WatchIntervallPing == 0)
                {
                    Properties.Settings.Default.WatchIntervallPing = 10000;
                }

                if (Properties.Settings.Default.WatchIntervallPort == 0)
                {
                    Properties.Settings.Default.WatchIntervallPort = 120000;
                }

                if (Properties.Settings.Default.WatchIntervallDisk == 0)
                {
                    // The product is 240 * 60 * 1000 = 14,400,000, which fits easily in an int. It
                    // matches the literal used for the SQL Server interval below, so both checks
                    // default to the same period.
                    Properties.Settings.Default.WatchIntervallDisk = 240 * 60 * 1000;
                }

                if (Properties.Settings.Default.WatchIntervallService == 0)
                {
                    Properties.Settings.Default.WatchIntervallService = 120000;
                }

                if (Properties.Settings.Default.WatchIntervallProcess == 0)
                {
                    Properties.Settings.Default.WatchIntervallProcess = 120000;
                }
                // Unlike the neighbouring interval settings, this value is a count of pings, so
                // its default of 10 is on a different scale from the large interval literals.
                if (Properties.Settings.Default.NumberOfPings == 0)
                {
                    Properties.Settings.Default.NumberOfPings = 10;
                }
                if (Properties.Settings.Default.WatchIntervallADUsersComputers == 0)
                {
                    Properties.Settings.Default.WatchIntervallADUsersComputers = 120000;
                }
                if (Properties.Settings.Default.WatchIntervallADUsersLocked == 0)
                {
                    Properties.Settings.Default.WatchIntervallADUsersLocked = 60000;
                }
                if (Properties.Settings.Default.WatchIntervallADUserWatch == 0)
                {
                    Properties.Settings.Default.WatchIntervallADUserWatch = 300000;
                }
                if (Properties.Settings.Default.WatchIntervallADGroups == 0)
                {
                    Properties.Settings.Default.WatchIntervallADGroups = 3600000;
                }
                if (Properties.Settings.Default.WatchIntervallSQLServer == 0)
                {
                    Properties.Settings.Default.WatchIntervallSQLServer = 14400000;
                }

                if (Properties.Settings.Default.Authentication == 0)
                {
                    Properties.Settings.Default.Authentication = 0;
                }
                if (Properties.Settings.Default.AuthenticationAD == 0)
                {
                    Properties.Settings.Default.AuthenticationAD = 0;
                }

                if (Properties.Settings.Default.ADSelectAccuracy != true)
                {
                    Properties.Settings.Default.ADSelectAccuracy = false;
                }

                // For string settings only null triggers the default. Any other stored value,
                // including one the user typed, is kept unchanged.
                if (Properties.Settings.Default.ErrorProtocol == null)
                {
                    Properties.Settings.Default.ErrorProtocol = "Application";
                }
                if (Properties.Settings.Default.ErrorSource == null)
                {
                    Properties.Settings.Default.ErrorSource = "NodeWatch";
                }
                if (Properties.Settings.Default.AppErrorLog != true)
                {
                    Properties.Settings.Default.AppErrorLog = false;
                }
                if (Properties.Settings.Default.Logging != true)
                {
                    Properties.Settings.Default.Logging = false;
                }

                if (Properties.Settings.Default.AutostartCheck != true)
                {
                    Properties.Settings.Default.AutostartCheck = false;
                }

                // 161 is the standard SNMP agent port. It is written only when no port has been
                // stored yet.
                if (Properties.Settings.Default.SNMPPort == 0)
                {
                    Properties.Settings.Default.SNMPPort = 161;
                }
                // The read and write community strings get the same default but are separate
                // settings, so changing one later does not affect the other.
                if (Properties.Settings.Default.SNMPCommunityRead == null)
                {
                    Properties.Settings.Default.SNMPCommunityRead = "public";
                }
                if (Properties.Settings.Default.SNMPCommunityWrite == null)
                {
                    Properties.Settings.Default.SNMPCommunityWrite = "public";
                }

                // The node layout sizes are independent of each other. Each one falls back to its
                // own constant only when it is still zero.
                if (Properties.Settings.Default.VisuNodeHeigth == 0)
                {
                    Properties.Settings.Default.VisuNodeHeigth = 40;
                }


                if (Properties.Settings.Default.VisuNodeResult == 0)
                {
                    Properties.Settings.Default.VisuNodeResult = 3;
                }

                if (Properties.Settings.Default.VisuNodeResultWidth == 0)
                {
                    Properties.Settings.Default.VisuNodeResultWidth = 34;
                }
                if (Properties.Settings.Default.VisuNodeActivityWidth == 0)
                {
                    Properties.Settings.Default.VisuNodeActivityWidth = 10;
                }

                if (Properties.Settings.Default.VisuNodeDistanceH == 0)
                {
                    Properties.Settings.Default.VisuNodeDistanceH = 18;
                }
                if (Properties.Settings.Default.VisuNodeDistanceV == 0)
                {
                    Properties.Settings.Default.VisuNodeDistanceV = 20;
                }
                if (Properties.Settings.Default.VisuNodeWidth == 0)
                {
                    Properties.Settings.Default.VisuNodeWidth = 120;
                }

                // Each of these day-count thresholds has its own default, so the expiry values (7)
                // and the outdated values (180) can be changed separately.
                if (Properties.Settings.Default.ADUserExpiredDays == 0)
                {
                    Properties.Settings.Default.ADUserExpiredDays = 7;
                }
                if (Properties.Settings.Default.ADUserOutdatedDays == 0)
                {
                    Properties.Settings.Default.ADUserOutdatedDays = 180;
                }
                if (Properties.Settings.Default.ADUserPWDLastSetDays == 0)
                {
                    Properties.Settings.Default.ADUserPWDLastSetDays = 365;
                }
                if (Properties.Settings.Default.ADUsersPWDExpiresDays == 0)
                {
                    Properties.Settings.Default.ADUsersPWDExpiresDays = 7;
                }

                if (Properties.Settings.Default.ADComputerOudatedDays == 0)
                {
                    Properties.Settings.Default.ADComputerOudatedDays = 180;
                }

                if (Properties.Settings.Default.NodeFontSize == 0)
                {
                    Properties.Settings.Default.NodeFontSize = 9;
                }
                if (Properties.Settings.Default.NodeStatFontSize == 0)
                {
                    Properties.Settings.Default.NodeStatFontSize = 9;
                }
                if (Properties.Settings.Default.GroupFontSize == 0)
                {
                    Properties.Settings.Default.GroupFontSize = 12;
                }
                if (Properties.Settings.Default.LocationFontSize == 0)
                {
                    Properties.Settings.Default.LocationFontSize = 16;
                }

                if (Properties.Settings.Default.ADInitialPassword == null)
                {
                    // The initial password is generated from 12 random bytes, followed by "01!!",
                    // so it can't be guessed from the domain name.
                    byte[] random = new byte[12];
                    // The using block disposes the generator as soon as GetBytes has filled all 12
                    // bytes.
                    using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create()) { rng.GetBytes(random); }
                    // Twelve bytes encode to exactly 16 Base64 characters with no '=' padding,
                    // because 12 is a multiple of 3. Appending the 4-character suffix gives a
                    // 20-character string. Once Save stores it, the value is no longer null, so
                    // later runs reuse the same password and do not generate a new one.
                    Properties.Settings.Default.ADInitialPassword = Convert.ToBase64String(random) + "01!!";
                }
            
                if (Properties.Settings.Default.ADObjectRefreshTimeSpan == 0)
                {
                    Properties.Settings.Default.ADObjectRefreshTimeSpan = 2;
                }
                
                // Save is reached only if no setter above threw an exception. A single failure
                // therefore skips persisting every default set earlier in this call.
                Properties.Settings.Default.Save();
            }
            catch { }
        }
    }
}
