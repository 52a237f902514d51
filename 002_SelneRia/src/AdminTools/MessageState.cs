/*
 * Message states where Disable is zero, so it is the default; Green, Red and Yellow follow as 1 to
 * 3.
 */
namespace SelneRia.AdminTools
{
    public enum MessageState
    {
        Disable = 0,
        Green,
        Red,
        Yellow
    }
}
