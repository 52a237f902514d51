using Brivono;

namespace SelneRia
{
    /// <summary>
    /// A battery type as a list item: equal by its type, shown by the type's label.
    /// </summary>
    public struct BatteryTypeData
    {
        public BatteryType Data;

        public BatteryTypeData(BatteryType data)
        {
            this.Data = data;
        }

        public override string ToString()
        {
            return EnumHelper.GetName(this.Data);
        }
    }
}
