/*
 * Declares three values, Left, Right and Reset, numbered 0 to 2 by default.
 */
namespace briveria.stroke
{
    public enum WpfRemoteType
    {
        Left, Right, Reset
    }
}
