/*
 * Pairs a UTC offset with US standard and daylight abbreviations, set only for whole-hour offsets
 * from -8 to -5, and formats the offset as a label such as "UTC -5:00 (EST)".
 */
namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    using System;

    internal class TimeZoneDefinition
    {
        public TimeSpan Offset { get; private set; }

        public string StandardAbbreviation { get; private set; }

        public string DstAbbreviation { get; private set; }

        public TimeZoneDefinition( TimeSpan offset )
        {
            Offset = offset;

            // Offsets with a minutes part, and whole hours outside -8 to -5, leave both
            // abbreviations null, so ToString adds no suffix.
            if (offset.Minutes == 0)
            {
                switch (offset.Hours)
                {
                    case -8:
                        StandardAbbreviation = "PST";
                        DstAbbreviation = "PDT";
                        break;
                    case -7:
                        StandardAbbreviation = "MST";
                        DstAbbreviation = "MDT";
                        break;
                    case -6:
                        StandardAbbreviation = "CST";
                        DstAbbreviation = "CDT";
                        break;
                    case -5:
                        StandardAbbreviation = "EST";
                        DstAbbreviation = "EDT";
                        break;
                }
            }
        }

		/// <returns>
		/// A string that represents the current timezone offset.
		/// </returns>
		public override string ToString()
		{
			string standardAbbreviation = string.IsNullOrEmpty( StandardAbbreviation ) ? "" : string.Format( " ({0})", StandardAbbreviation);

            // Negative offsets get no sign here because Offset.Hours already prints its minus;
            // zero gets "+", giving "UTC +0:00".
            string sign = Offset.TotalMinutes < 0 ? "" : "+";
            // For -3:30, Hours is -3 and Minutes is -30, so Math.Abs yields "UTC -3:30".
            return string.Format( "UTC {0}{1}:{2:00}{3}", sign, Offset.Hours, Math.Abs( Offset.Minutes ), standardAbbreviation);
        }
    }
}
