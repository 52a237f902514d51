/*
 * Event arguments that pass a string value to their base type.
 */
namespace SelneRia
{
    public class KeyClickEventArgs : ValueEventArgs<string>
    {
        public KeyClickEventArgs(string value)
            : base(value)
        { }
    }
}
