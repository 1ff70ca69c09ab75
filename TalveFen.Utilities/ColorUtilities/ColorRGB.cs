/*
 * Holds a mutable RGBA color as four bytes, converts to and from System.Drawing.Color, and builds
 * colors from hue, saturation and lightness. The HSL conversion works in doubles and scales each
 * 0-1 channel to a byte only at the end. The H, S and L properties read back through
 * System.Drawing.Color on the same 0-1 scale.
 */
using System.Drawing;

namespace TalveFen.Utilities.ColorUtilities
{
    public class ColorRGB
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

        /// <summary>
        /// Defaults to opaque white.
        /// </summary>
        public ColorRGB()
        {
            R = 255;
            G = 255;
            B = 255;
            A = 255;
        }

        public ColorRGB(Color value)
        {
            R = value.R;
            G = value.G;
            B = value.B;
            A = value.A;
        }

        public static implicit operator Color(ColorRGB rgb)
        {
            // FromArgb takes alpha first, then red, green and blue.
            return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
        }

        public static explicit operator ColorRGB(Color c)
        {
            return new ColorRGB(c);
        }

        /// <summary>
        ///    Creates an RGB color from an HSL color.
        ///    H, S, and L values are in the range of 0 to 1.
        /// </summary>
        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return FromHSLA(H, S, L, 1);
        }
        /// <summary>
        /// v is the largest channel and m the smallest, and the hue picks one of six sextants that
        /// places the channels between them. Example: H = 0, S = 1, L = 0.5 gives v = 1, m = 0,
        /// sextant 0 and fract 0, so the result is red 255, 0, 0. Only alpha above 1 is clamped;
        /// channel values outside 0-1 make Convert.ToByte throw OverflowException.
        /// </summary>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            if (A > 1) A = 1;
            double v;
            double r, g, b;

            r = L;   // default to gray
            g = L;
            b = L;
            v = (L <= 0.5) ? (L * (1.0 + S)) : (L + S - L * S);
            // v is 0 when L is 0; skipping the block then keeps black and avoids dividing by v.
            if (v > 0)
            {
                double m;
                double sv;
                int sextant;
                double fract, vsf, mid1, mid2;

                m = L + L - v;
                sv = (v - m) / v;
                // Hue 1.0 is the same hue as 0 (red).
                H = H % 1.0 * 6.0;
                // Example: H = 0.5 becomes 3.0, giving sextant 3 and fract 0, so r = m, g = mid2 =
                // v and b = v, which is cyan.
                sextant = (int)H;
                fract = H - sextant;
                vsf = v * sv * fract;
                mid1 = m + vsf;
                mid2 = v - vsf;

                switch (sextant)
                {
                    case 0:
                        r = v;
                        g = mid1;
                        b = m;
                        break;
                    case 1:
                        r = mid2;
                        g = v;
                        b = m;
                        break;
                    case 2:
                        r = m;
                        g = v;
                        b = mid1;
                        break;
                    case 3:
                        r = m;
                        g = mid2;
                        b = v;
                        break;
                    case 4:
                        r = mid1;
                        g = m;
                        b = v;
                        break;
                    case 5:
                        r = v;
                        g = m;
                        b = mid2;
                        break;
                }
            }

            // Convert.ToByte rounds to the nearest integer, with halves going to even, rather than
            // truncating.
            return new ColorRGB
            {
                R = System.Convert.ToByte(r * 255.0f),
                G = System.Convert.ToByte(g * 255.0f),
                B = System.Convert.ToByte(b * 255.0f),
                A = System.Convert.ToByte(A * 255.0f)
            };
        }

        /// <summary>
        /// GetHue returns degrees from 0 to 360, so dividing by 360 gives the same 0-1 scale that
        /// FromHSL takes.
        /// </summary>
        public float H { get { return ((Color)this).GetHue() / 360f; } }

        public float S { get { return ((Color)this).GetSaturation(); } }

        public float L { get { return ((Color)this).GetBrightness(); } }
    }
}
