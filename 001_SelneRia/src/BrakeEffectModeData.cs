using Brivono;

namespace SelneRia
{
    /// <summary>
    /// A brake mode as a list item: equal by its mode, shown by the mode's label.
    /// </summary>
    public struct BrakeEffectModeData
    {
        public BrakeMode Data;

        public BrakeEffectModeData(BrakeMode data)
        {
            this.Data = data;
        }

        public override string ToString()
        {
            return EnumHelper.GetName(this.Data);
        }
    }
}
