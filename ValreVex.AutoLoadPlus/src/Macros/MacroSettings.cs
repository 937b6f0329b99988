using System.ComponentModel;

using ValreVex.AutoLoadPlus.Dialogs.GridPopups;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Macros
{
	/// <summary>
	/// Changeable macro settings
	/// </summary>
	internal class MacroSettings
	{
		#region Private data members
		private ArcPlusMacro m_macro;
		private string m_name;
		#endregion

		#region Properties
		/// <summary>
		/// The macro name (12 characters maximum).
		/// </summary>
		public string Name 
		{ 
			get { return m_name; }
			set 
			{ 
				m_name = value; 
				// Names longer than 12 characters are cut to their first 12; null is stored
				// unchanged.
				if (m_name != null && m_name.Length > 12) 
					m_name = m_name.Substring(0, 12); 
			}
		}

		/// <summary>
		/// The macro Run command label
		/// </summary>
		[DisplayName("Run Label")]
		public CommandLabel RunLabel { get; set; }

		/// <summary>
		/// The macro Stop command label
		/// </summary>
		[DisplayName("Stop Label")]
		public CommandLabel StopLabel { get; set; }

		/// <summary>
		/// The macro speech label.
		/// </summary>
		[DisplayName("Speech Label")]
		public MacroEsiPhrase SpeechLabel { get; set; }

		/// <summary>
		/// The macro <see cref="MacroSchedule"/>.
		/// </summary>
		public MacroSchedule Schedule { get; set; }
		#endregion

		#region Constructors
		/// <summary>
		/// Copies the macro's values into editable wrappers; nothing reaches the macro until Save
		/// is called.
		/// </summary>
		public MacroSettings(ArcPlusMacro macro)
		{
			m_macro = macro;
			// Assigned through the property so the 12-character limit also applies to the loaded
			// name.
			Name = macro.Name;
			RunLabel = new CommandLabel(macro.RunLabel);
			StopLabel = new CommandLabel(macro.StopLabel);
			SpeechLabel = new MacroEsiPhrase(macro.EsiLabel);
			Schedule = new MacroSchedule(macro);
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Move settings back into the macro.
		/// </summary>
		public void Save()
		{
			m_macro.Name = Name;
			m_macro.RunLabel = RunLabel.Label;
			m_macro.StopLabel = StopLabel.Label;
			m_macro.EsiLabel = SpeechLabel.Value;
			// The schedule is written as a whole, keeping its three values set together from one
			// MacroSchedule.
			Schedule.WriteToMacro(m_macro);
		}
		#endregion
	}
}
