// Stand-in for the general macro types of ValreVex.RemoteControls.ObjectModel (IMacro, Macro<TUnit>).
namespace ValreVex.RemoteControls.ObjectModel
{
    /// <summary>
    /// A macro slot of a unit.
    /// </summary>
    public interface IMacro
    {
        /// <summary>Zero-based slot number.</summary>
        int MacroNumber { get; }

        /// <summary>Empty for an unused slot.</summary>
        string Name { get; }

        IUnit MyUnit { get; }
    }

    /// <summary>
    /// A macro slot of a unit of type TUnit.
    /// </summary>
    public abstract class Macro<TUnit> : IMacro where TUnit : class
    {
        protected Macro(TUnit unit, int macroNumber)
        {
            MyUnit = unit;
            MacroNumber = macroNumber;
        }

        public TUnit MyUnit { get; }

        public int MacroNumber { get; }

        public abstract string Name { get; set; }

        IUnit IMacro.MyUnit
        {
            get { return MyUnit as IUnit; }
        }
    }
}
