/*
 * Holds an RGB colour and converts it to and from hue, saturation and value. Hue is in degrees
 * from 0 up to 360, and value uses the same scale as the channels.
 */
using System.Linq;

namespace Calvalin.Util {
    public class Colour {
        public readonly double Red;
        public readonly double Green;
        public readonly double Blue;

        public Colour(double red, double green, double blue) {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public double Hue {
            get {
                var max = System.Math.Max(Red, System.Math.Max(Green, Blue));
                var min = System.Math.Min(Red, System.Math.Min(Green, Blue));
                if (max.Equals(min)) {
                    return 0;
                }
                var cols = new[] { Red, Green, Blue, Red, Green };
                // Reading the channels cyclically, n1 and n2 are the two channels after the first
                // maximum: green and blue for red, blue and red for green, red and green for blue.
                var x = cols.SkipWhile(x1 => !x1.Equals(max)).Skip(1).ToList();
                var n1 = x[0];
                var n2 = x[1];
                var n = cols.IndexOf(max); // 0=r 1=g 2=b
                // Example: (1, 0.5, 0) gives 60 * 0.5 / 1 + 0 = 30, and (1, 0, 0.5) gives -30,
                // which is wrapped to 330 below.
                var hue = 60 * (n1 - n2) / (max - min) + 120 * n;
                if (hue < 0) {
                    hue = hue + 360;
                }

                return hue;
            }
        }

        public double Saturation {
            get {
                var max = System.Math.Max(Red, System.Math.Max(Green, Blue));
                var min = System.Math.Min(Red, System.Math.Min(Green, Blue));
                if (max.Equals(min)) {
                    return 0;
                }
                
                // Spread relative to the brightest channel: (1, 0.5, 0) gives 1, and (0.5, 0.25,
                // 0.25) gives 0.5. Grey returns 0 above, which also avoids dividing by a zero
                // maximum.
                return (max - min) / max;
            }
        }

        public double Value {
            get { 
                return System.Math.Max(Red, System.Math.Max(Green, Blue));
            }
        }

        public static Colour FromHSV(double hue, double saturation, double value) {
            // hi is the sector of the colour wheel and f the position within it. Hue 30,
            // saturation 1, value 1 gives hi 0, f 0.5, t 0.5, p 0, hence Colour(1, 0.5, 0), the
            // inverse of the Hue example. A negative hue yields a negative sector and ends in the
            // exception.
            var hi = (int)System.Math.Floor(hue / 60.0) % 6;
            var f = hue / 60 % 1;
            var p = value * (1 - saturation);
            var q = value * (1 - f * saturation);
            var t = value * (1 - (1 - f) * saturation);
            switch (hi) {
                case 0:
                    return new Colour(value, t, p);
                case 1:
                    return new Colour(q, value, p);
                case 2:
                    return new Colour(p, value, t);
                case 3:
                    return new Colour(p, q, value);
                case 4:
                    return new Colour(t, p, value);
                case 5:
                    return new Colour(value, p, q);
                default:
                    throw new System.InvalidOperationException();
            }
        }
    }
}
