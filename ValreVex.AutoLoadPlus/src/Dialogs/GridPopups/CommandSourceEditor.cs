using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.GridPopups
{
    /// <summary>
    /// Pop-up choosing what drives a command channel: the unit, a manual override or a command
    /// channel of a Plus-X device.
    /// </summary>
    internal class CommandSourceEditor : SourceEditorBase
    {
        private CommandChannelBinder m_binder;

        /// <summary>
        /// Shows the source a binder holds (the binder itself is left unchanged).
        /// </summary>
        public void LoadSettings(CommandChannelBinder binder)
        {
            m_binder = (CommandChannelBinder)binder.Clone();
            LoadSource(m_binder.Unit, new[] { "Automatic", "Manual", "Plus-X device" }, (int)m_binder.Mode, (int)CommandOverrideMode.PlusX,
                m_binder.PlusXDeviceID, m_binder.PlusXChannelNumber, device => device.CommandChannels);
        }

        /// <summary>
        /// A binder holding the chosen source.
        /// </summary>
        public CommandChannelBinder GetChannelBinder()
        {
            m_binder.Mode = (CommandOverrideMode)cboMode.SelectedIndex;
            if (m_binder.Mode == CommandOverrideMode.PlusX)
            {
                m_binder.PlusXDeviceID = PlusXDeviceId;
                m_binder.PlusXChannelNumber = PlusXChannelNumber;
            }

            return m_binder;
        }
    }
}
