/*
 * Shortens names and labels inside a set-file archive, in place, to the lengths an ArcPlus unit
 * accepts for a given firmware version. A table from set-file name to trimming method is built on
 * the first call to Trim. Trim then walks the archive and passes each file whose name is
 * registered to its trimmer; other files are left untouched. The limits are 12 characters for the
 * site name and 4 for meter units. Meter labels get 20 or 8 and command labels 24 or 12, depending
 * on the version. Status labels get 20, and user names get the length User.GetMaxUsernameLength
 * returns.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.Gsc.Configuration;

#endregion

namespace ValreVex.AutoLoadPlus.Gsc
{
    internal static class LabelTrimmer
    {
        /// <summary>
        /// All trimmers share this signature. The unit-name and status trimmers ignore arcVersion.
        /// </summary>
        private delegate void Trimmer(SetFile file, Version arcVersion);

        private static Dictionary<SetFileName, Trimmer> s_trimmers;
        /// <summary>
        /// Builds the table only while it is null; later calls find it set and return without doing
        /// anything.
        /// </summary>
        private static void Initialize()
        {
            if (s_trimmers == null)
            {
                s_trimmers = new Dictionary<SetFileName, Trimmer>();
                s_trimmers.Add(SetFileName.SiteUnitName, TrimUnitName);
                s_trimmers.Add(SetFileName.Meters, TrimMeterLabels);
                s_trimmers.Add(SetFileName.Status, TrimStatusLabels);
                s_trimmers.Add(SetFileName.Commands, TrimCommandLabels);
                s_trimmers.Add(SetFileName.Users, TrimUsers);
            }
        }

        public static void Trim(SetFileCollection archive, Version arcVersion)
        {
            Initialize();

            foreach (SetFile file in archive)
            {
                // Files with no registered trimmer are skipped.
                if (s_trimmers.ContainsKey(file.Name))
                {
                    s_trimmers[file.Name](file, arcVersion);
                }
            }
        }

        private static void TrimUnitName(SetFile file, Version arcVersion)
        {
            // Each trimmer casts the file to the type registered for its set-file name.
            SiteUnitName fileToTrim = file as SiteUnitName;

            fileToTrim.SiteName = Truncate(fileToTrim.SiteName, 12);
        }

        private static void TrimMeterLabels(SetFile file, Version arcVersion)
        {
            Meters fileToTrim = file as Meters;

            foreach (MeterChannelSettings channel in fileToTrim.Channels)
            {
                channel.UnitsLabel = Truncate(channel.UnitsLabel, 4);

                // Versions at or above LongLabelVersion allow 20 characters for the label; older
                // versions allow 8. The units limit is 4 either way.
                if (arcVersion >= ArcPlusUnit.LongLabelVersion)
                {
                    channel.ChannelLabel = Truncate(channel.ChannelLabel, 20);
                }
                else
                {
                    channel.ChannelLabel = Truncate(channel.ChannelLabel, 8);
                }
            }
        }

        private static void TrimStatusLabels(SetFile file, Version arcVersion)
        {
            Status fileToTrim = file as Status;

            foreach (StatusChannelSettings channel in fileToTrim.Channels)
            {
                channel.A.Label = Truncate(channel.A.Label, 20);
                channel.B.Label = Truncate(channel.B.Label, 20);
            }
        }

        private static void TrimCommandLabels(SetFile file, Version arcVersion)
        {
            Commands fileToTrim = file as Commands;

            foreach (CommandChannelSettings channel in fileToTrim.Channels)
            {
                // Both command state labels get 24 characters from LongLabelVersion on, and 12
                // before it.
                if (arcVersion >= ArcPlusUnit.LongLabelVersion)
                {
                    channel.ALabel = Truncate(channel.ALabel, 24);
                    channel.BLabel = Truncate(channel.BLabel, 24);
                }
                else
                {
                    channel.ALabel = Truncate(channel.ALabel, 12);
                    channel.BLabel = Truncate(channel.BLabel, 12);
                }
            }
        }

        private static void TrimUsers(SetFile file, Version arcVersion)
        {
            Users fileToTrim = file as Users;

            // The limit is computed once per file, from the version, and applied to every user.
            int maxUsernameLength = User.GetMaxUsernameLength(arcVersion);
            foreach (GscUser user in fileToTrim.GscUsers)
            {
                user.UserName = Truncate(user.UserName, maxUsernameLength);
            }
        }

        /// <summary>
        /// Keeps the first maxLength characters. For example, "Generator Room" (14 characters) with
        /// a limit of 12 becomes "Generator Ro". Strings at or under the limit are returned as they
        /// are.
        /// </summary>
        private static string Truncate(string value, int maxLength)
        {
            if (value.Length > maxLength)
                value = value.Substring(0, maxLength);
            return value;
        }
    }
}
