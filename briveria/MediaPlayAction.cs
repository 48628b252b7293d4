/*
 * Declares three values, Play, Pause and Scroll, numbered 0 to 2 by default.
 */
namespace briveria {
    public enum MediaPlayAction {
        Play,
        Pause,
        Scroll
    };
}
