/*
 * Base for per-channel ARC16 settings; the channel number is fixed once at construction.
 */
namespace ValreVex.AutoLoadPlus.Arc16
{
    abstract class Arc16Channel : Arc16Setting
    {
        public int ChannelNumber { get; private set; }

        protected Arc16Channel(int index)
        {
            this.ChannelNumber = index;
        }
    }
}
