/*
 * Transition styles for a page host, each with a fixed explicit numeric value.
 */
namespace WpfPageTransitions
{
    public enum PageTransitionType
    {
        Fade = 0,
        Slide = 1,
        SlideAndFade = 2,
        Grow = 3,
        GrowAndFade = 4,
        Flip = 5,
        FlipAndFade = 6,
        Spin = 7,
        SpinAndFade = 8
    }
}
