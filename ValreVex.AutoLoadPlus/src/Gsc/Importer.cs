/*
 * Holds parsed GSC data and writes it into an ArcUnit: the site name, the three channel lists,
 * groups of phone numbers, and users. The caller fills the collections, then calls ImportTo once.
 * ImportTo sets the name, imports meter, status and command channels, and places each non-empty
 * phone group in the next empty dialout list. It then places each user in the next empty user slot
 * with permissions that match the GSC security level.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.Gsc.Configuration;
using ValreVex.RemoteControls.Gsc.Protocol;

#endregion

namespace ValreVex.AutoLoadPlus.Gsc
{
    internal class Importer
    {
        /// <summary>
        /// Passed as a ushort to GscSecurity.Decrypt for every user password. The value fits within
        /// the ushort range.
        /// </summary>
        public const int EncryptionKey = 27917;

        public string SiteName { get; set; }
        public ICollection<ImportableMeterChannel> MeterChannels { get; private set; }
        public ICollection<ImportableStatusChannel> StatusChannels { get; private set; }
        public ICollection<ImportableCommandChannel> CommandChannels { get; private set; }
        /// <summary>
        /// Each inner collection holds the numbers for one dialout list, in order.
        /// </summary>
        public IList<ICollection<String>> PhoneNumbers { get; private set; }
        public ICollection<GscUser> Users { get; private set; }

        public Importer()
        {
            MeterChannels = new List<ImportableMeterChannel>();
            StatusChannels = new List<ImportableStatusChannel>();
            CommandChannels = new List<ImportableCommandChannel>();
            PhoneNumbers = new List<ICollection<string>>();
            Users = new List<GscUser>();
        }

        public void ImportTo(ArcUnit target, int startingChannel)
        {
            // A null or empty site name leaves the unit's existing name in place.
            if (!String.IsNullOrEmpty(SiteName))
                target.UnitName = SiteName;

            // Import all the channels
            foreach (ImportableMeterChannel meterChannel in MeterChannels)
            {
                // Every channel receives the same startingChannel. Each channel also carries its
                // own channel number from construction.
                meterChannel.ImportTo(target, startingChannel);
            }

            foreach (ImportableStatusChannel statusChannel in StatusChannels)
            {
                statusChannel.ImportTo(target, startingChannel);
            }

            foreach (ImportableCommandChannel commandChannel in CommandChannels)
            {
                commandChannel.ImportTo(target, startingChannel);
            }

            // Import the phone numbers
            int alarmListNumber = 0;
            foreach (var digitalAlarmList in PhoneNumbers)
            {
                if (digitalAlarmList.Count > 0)
                {
                    EsiDialoutList alarmList = GetDialoutList(target.MySite.ArcPlus, alarmListNumber++);
                    int numberIndex = 0;
                    foreach (var phoneNumber in digitalAlarmList)
                    {
                        // Numbers fill the list's PhoneNumbers from index 0 in collection order.
                        alarmList.PhoneNumbers[numberIndex++].Value = phoneNumber;
                    }
                }
            }

            // Import the users
            foreach (GscUser user in Users)
            {
                // Users fill empty slots in UserList order. Once no empty slot remains, the rest
                // of the GSC users are not imported.
                User arcUser = GetNextAvailableUser(target.MySite.ArcPlus);
                if (arcUser == null)
                {
                    break;
                }

                arcUser.UserName = user.UserName;
                arcUser.Password = GscSecurity.Decrypt(user.EncryptedPassword, (ushort)EncryptionKey);
                // Security levels other than System, Operator and Observer leave the slot's
                // Permissions unchanged.
                switch (user.SecurityLevel)
                {
                    case SecurityLevel.System:
                        arcUser.Permissions = ArcPermissions.CreateSystemPermissions().ByteValue;
                        break;
                    case SecurityLevel.Operator:
                        arcUser.Permissions = ArcPermissions.CreateOperatorPermissions().ByteValue;
                        break;
                    case SecurityLevel.Observer:
                        arcUser.Permissions = ArcPermissions.CreateObserverPermissions().ByteValue;
                        break;
                }
            }
        }

        /// <summary>
        /// A slot counts as free when its UserName is null or empty. Returns the first such slot,
        /// or null if every slot is taken.
        /// </summary>
        private static User GetNextAvailableUser(ArcPlusUnit unit)
        {
            User user = null;
            foreach (var arcUser in unit.UserList)
            {
                if (String.IsNullOrEmpty(arcUser.UserName))
                {
                    user = arcUser;
                    break;
                }
            }

            return user;
        }

        /// <summary>
        /// Takes the first dialout list whose IsEmpty is true and renames it with index + 1, so
        /// index 0 gives "Imported Phone Numbers (1)". Returns null when no list is empty.
        /// </summary>
        private static EsiDialoutList GetDialoutList(ArcPlusUnit unit, Int32 index)
        {
            EsiDialoutList myList = null;
            foreach (var alarmList in unit.EsiSettings.DialoutLists)
            {
                if (alarmList.IsEmpty)
                {
                    myList = alarmList;
                    myList.ListName = String.Format("Imported Phone Numbers ({0})", index + 1);
                    break;
                }
            }

            return myList;
        }
    }
}
