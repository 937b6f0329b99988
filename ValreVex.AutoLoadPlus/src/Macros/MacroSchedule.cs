/*
 * Holds a macro's schedule type, run-at-startup flag and interval, copied from a macro or given
 * directly. The setters are private, so a changed schedule means a new instance. WriteToMacro
 * copies the three values back to a macro. ToString builds the property grid text: first the
 * validity check, then the startup flag, then the schedule type.
 */
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Macros;
using ValreVex.RemoteControls.ArcPlus.Protocol;
using ValreVex.RemoteControls.ObjectModel;

using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace ValreVex.AutoLoadPlus.Macros
{
	/// <summary>
	/// Immutable class that encapsulates the Schedule property of a macro.
	/// </summary>
	[TypeConverter(typeof(MacroScheduleTypeConverter))]
	[Editor(typeof(MacroScheduleUITypeEditor), typeof(UITypeEditor))]
	internal class MacroSchedule
	{
		#region Properties
		/// <summary>
		/// The <see cref="MacroScheduleType"/> for the <see cref="MacroSchedule"/>.
		/// </summary>
		public MacroScheduleType Schedule { get; private set; }

		/// <summary>
		/// The RunAtStartup value.
		/// </summary>
		public bool RunAtStartup { get; private set; }

		/// <summary>
		/// The Interval value.
		/// </summary>
		public uint Interval { get; private set; }
		#endregion

		#region Constructors
		/// <summary>
		/// Standard constructor.
		/// </summary>
		public MacroSchedule(ArcPlusMacro macro)
			: this(macro.ScheduleType, macro.RunAtStartup, macro.Interval)
		{

		}

		/// <summary>
		/// Standard constructor.
		/// </summary>
		public MacroSchedule(MacroScheduleType scheduleType, bool runAtStartup, uint interval)
		{
			Schedule = scheduleType;
			RunAtStartup = runAtStartup;
			Interval = interval;
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Write these values to a macro.
		/// </summary>
		public void WriteToMacro(ArcPlusMacro macro)
		{
			if (macro == null)
				throw new ArgumentNullException("macro");
			macro.ScheduleType = Schedule;
			macro.RunAtStartup = RunAtStartup;
			macro.Interval = Interval;
		}

		/// <inheritdoc/>
		public override string ToString()
		{
			string fmt="(none)";
			// An invalid combination returns here, before any formatting runs.
			if (!ArcPlusMacro.IsValid(Schedule, RunAtStartup, Interval))
				return "Invalid settings";
			// The startup flag overrides the schedule type, so a startup macro never shows its
			// interval.
			if (RunAtStartup)
				fmt="Run at startup";
			else switch (Schedule)
			{
				case MacroScheduleType.OnDemand:
					fmt = "On demand";
					break;
				case MacroScheduleType.TimeOfDay:
					// For TimeOfDay, Interval is converted to a clock time through ArcTime.
					fmt = string.Format("Run at {0}", ArcTime.GetDateTime(Interval).ToLongTimeString());
					break;
				case MacroScheduleType.Interval:
					uint count = Interval;
					string units = "";
					// Interval is in milliseconds, and the largest unit that divides it exactly is
					// chosen. 7,200,000 gives "Run every 2 hours". 90,000 is not a whole number of
					// minutes, so it gives "Run every 90 seconds".
					if (Interval % (60 * 60 * 1000) == 0)
					{
						count = Interval / (60 * 60 * 1000);
						units = count > 1 ? "hours" : "hour";
					}
					else if (Interval % (60 * 1000) == 0)
					{
						count = Interval / (60 * 1000);
						units = count > 1 ? "minutes" : "minute";
					}
					else
					{
						// Integer division drops any leftover milliseconds below one second.
						count = Interval / (1000);
						units = count > 1 ? "seconds" : "second";
					}
					fmt = "Run every ";
					// A count of 1 is left out, giving text such as "Run every minute".
					if (count > 1)
						fmt += count.ToString() + " ";
					fmt += units;
					break;
				case MacroScheduleType.Daily:
					// For Daily, Interval is used as an index into the Time enumeration strings,
					// not as milliseconds.
					fmt = string.Format("Run at {0}", EnumerationStrings.Strings[ParameterType.Time][(int)Interval]);
					break;
			}
			return fmt;
		}
		#endregion
	}
}
