/*
 * Customer identifiers, with Unknown as the zero default for unset values.
 */
namespace SelneRia
{
    public enum CustomerId
    {
        Unknown = 0,
        LorbeNo = 1,
        ZalteNor = 2,
        GaldanixGalrilor = 3,
        Obtevel = 4,
    }
}
