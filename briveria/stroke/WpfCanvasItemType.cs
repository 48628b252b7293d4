/*
 * Declares five canvas item kinds, from Stroke at 0 to Image at 4.
 */
namespace briveria.stroke
{
    public enum WpfCanvasItemType
    {
        Stroke,
        Space,
        Original,
        Word,
        Image
    }
}
