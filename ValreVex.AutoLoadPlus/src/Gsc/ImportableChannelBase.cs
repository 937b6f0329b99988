/*
 * Pairs a channel offset within a unit with imported settings of type T and writes them into an
 * ArcUnit. ImportTo adds the caller's starting channel to the stored offset and hands the absolute
 * channel to the subclass's Import.
 */
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.Gsc.Configuration;

namespace ValreVex.AutoLoadPlus.Gsc
{
    abstract class ImportableChannelBase<T>
    {
        /// <summary>
        /// Channel number relative to start of unit
        /// </summary>

        public int ChannelNumber { get; private set; }

        /// <summary>
        /// GSC settings to import
        /// </summary>

        public T Settings { get; private set; }

        protected ImportableChannelBase(int channelNumber,T settings)
        {
            ChannelNumber = channelNumber;
            Settings = settings;
        }

        public void ImportTo(ArcUnit target,int startingChannel)
        {
            // For example, offset 3 with startingChannel 8 imports into channel 11.
            this.Import(target, startingChannel + ChannelNumber);
        }

        abstract protected void Import(ArcUnit target, int channel);
    }
}
