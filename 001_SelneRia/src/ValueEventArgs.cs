using System;

namespace SelneRia
{
    /// <summary>
    /// Event data carrying a single value.
    /// </summary>
    public class ValueEventArgs<T> : EventArgs
    {
        public ValueEventArgs(T value)
        {
            this.Value = value;
        }

        public T Value { get; private set; }
    }
}
