/*
 * Navigation moves: none, new, back, forward, or to a category.
 */
namespace SelneRia
{
    public enum NavigateDirection
    {
        None,
        New,
        Backward,
        Forward,
        ToCategory,
    }
}
