/*
 * Checks how ColorRGB turns hue, saturation and lightness into opaque RGB, and how it converts to
 * and from System.Drawing.Color and reports H, S and L back.
 */
using System.Drawing;
using TalveFen.Utilities.ColorUtilities;
using Xunit;

namespace TalveFen.Tests.Utilities
{
    public class ColorRGBTests
    {
        private static void AssertRgb(ColorRGB color, byte r, byte g, byte b)
        {
            // All four channels are compared in one array, so a failure shows them together; alpha
            // must be 255 for every FromHSL colour.
            Assert.Equal(new[] { r, g, b, (byte)255 }, new[] { color.R, color.G, color.B, color.A });
        }

        [Fact]
        public void HslGivesGreyPureHueAndRedForHueOne()
        {
            // With zero saturation the hue has no effect: lightness 0.5 gives 0.5 × 255 = 127.5,
            // expected as 128 on every channel.
            AssertRgb(ColorRGB.FromHSL(0.3, 0, 0.5), 128, 128, 128);
            AssertRgb(ColorRGB.FromHSL(0, 1, 0.5), 255, 0, 0);
            AssertRgb(ColorRGB.FromHSL(2.0 / 3, 1, 0.5), 0, 0, 255);
            // Hue 1.0 wraps round to the same red as hue 0.
            AssertRgb(ColorRGB.FromHSL(1.0, 1, 0.5), 255, 0, 0);
            AssertRgb(ColorRGB.FromHSL(0.5, 1, 0), 0, 0, 0);
        }

        [Fact]
        public void ConvertsToAndFromColorAndReadsHslBack()
        {
            // Alpha 10 must survive the cast in and the implicit conversion back out.
            ColorRGB green = (ColorRGB)Color.FromArgb(10, 0, 255, 0);
            Color color = green;

            Assert.Equal(Color.FromArgb(10, 0, 255, 0), color);
            // Pure green has hue 1/3 of the circle, checked to three decimals.
            Assert.Equal(1f / 3, green.H, 3);
            Assert.Equal(1f, green.S);
            Assert.Equal(0.5f, green.L);
        }
    }
}
