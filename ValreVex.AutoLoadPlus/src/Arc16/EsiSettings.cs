/*
 * Reads the ESI settings from an ArC-16 EEPROM image and copies them into an ArC Plus unit. The
 * constructor reads every value from the image at once. CopyTo later writes those values into the
 * unit's EsiSettings and its ESI site label. Nothing is copied unless the user has set Import and
 * both the image and the unit have ESI installed.
 */
using System;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Esi;

namespace ValreVex.AutoLoadPlus.Arc16
{
    internal class EsiSettings : Arc16Setting
    {
        public bool EsiInstalled { get; private set; }
        public bool UseDtmf { get; private set; }
        public bool DialOnAlarm { get; private set; }
        public bool AnswerCalls { get; private set; }
        public Int32 NumberOfRings { get; private set; }
        public EsiPhrase SignOnMessage { get; private set; }
        public string MasterPassword { get; private set; }
        public string UserPassword { get; private set; }
        public EsiPhrase SiteLabel { get; private set; }

        public EsiSettings(EepromReader reader)
        {
            this.EsiInstalled = reader.GetBoolean(2, 6);
            this.UseDtmf = reader.GetBoolean(2, 7);
            this.DialOnAlarm = reader.GetBoolean(118, 7);
            this.AnswerCalls = reader.GetBoolean(119, 0);
            this.NumberOfRings = reader.GetByte(4, 1);
            this.SignOnMessage = reader.GetEsiPhrase(121, 2, 16);
            // Both passwords are read as 4 characters from the same row, at columns 0 and 6.
            // Unlike the channel labels, they are not trimmed.
            this.MasterPassword = reader.GetString(120, 0, 4);
            this.UserPassword = reader.GetString(120, 6, 4);
            this.SiteLabel = reader.GetEsiPhrase(245, 6, 9);
        }

        public void CopyTo(ArcPlusUnit unit)
        {
            if (!this.Import)
                return;

            // A null unit is skipped, and a unit or image without ESI leaves every ESI value on
            // the unit unchanged.
            if (unit != null && unit.EsiInstalled && this.EsiInstalled)
            {
                unit.EsiSettings.ToneDial = this.UseDtmf;
                unit.EsiSettings.CallOnAlarms = this.DialOnAlarm;
                unit.EsiSettings.Answer = this.AnswerCalls;
                unit.EsiSettings.RingCount = (byte)this.NumberOfRings;
                unit.EsiSettings.MasterPin = this.MasterPassword;
                unit.EsiSettings.UserPin = this.UserPassword;
                unit.EsiSettings.WelcomeMessage = this.SignOnMessage;
                ((ArcUnit)unit).EsiSiteLabel = this.SiteLabel;
            }
        }
    }
}
