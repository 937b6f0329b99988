// Stand-in helper of ValreVex.RemoteControls.ArcPlus: base of the model objects that keep their values in ArcData.
using System.Runtime.CompilerServices;

namespace ValreVex.RemoteControls.ArcPlus
{
    /// <summary>
    /// A model object (unit, channel, list slot...) whose values live in its unit's <see cref="ArcData"/>
    /// under "&lt;prefix&gt;&lt;property name&gt;.&lt;item index&gt;", so that every setter marks the unit changed.
    /// </summary>
    public abstract class ArcDataItem
    {
        private readonly string m_prefix;

        protected ArcDataItem(ArcData data, string prefix, int index)
        {
            Data = data;
            m_prefix = prefix;
            ItemIndex = index;
        }

        protected ArcData Data { get; }

        protected int ItemIndex { get; }

        protected T Get<T>(T defaultValue, [CallerMemberName] string name = null)
        {
            return Data.Get(m_prefix + name, ItemIndex, defaultValue);
        }

        protected void Set<T>(T value, [CallerMemberName] string name = null)
        {
            Data.Set(m_prefix + name, ItemIndex, value);
        }

        /// <summary>Returns every value of this item to its default.</summary>
        protected void SetDefaults()
        {
            Data.SetDefaults(m_prefix, ItemIndex);
        }
    }
}
