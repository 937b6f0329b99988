/*
 * An editor column that takes its value from a supplied delegate; ReadValue ignores the unit and
 * passes only the channel number to that delegate.
 */
namespace ValreVex.AutoLoadPlus.Controls.ChannelEditor
{
    internal class ChannelNumberColumn : EditorColumnBase
    {
        protected ReadOnlyValueHandler Reader { get; private set; }

        public ChannelNumberColumn(string columnKey, ReadOnlyValueHandler readValueHandler, params string[] tabs) :
            base(columnKey, true, tabs)
        {
            this.Reader = readValueHandler;
        }
        public override object ReadValue(RemoteControls.ArcPlus.ArcUnit unit, int channel)
        {
            return this.Reader(channel);
        }

    }
}
