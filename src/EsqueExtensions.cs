/*
 * Extension methods that sample any Esque through its GetValues overloads, then rectify the y
 * array in place and leave x as produced. Each overload mirrors a GetValues overload: leaving out
 * numberPoints uses the default count from Frequency and Step, and leaving out x0 starts at 0.0.
 */
using System;

namespace GalveLor.Wavesque {
    public static class EsqueExtensions {
        public static void ToHalfWaveRectification(this Esque source, uint numberPoints, out double[] x, out double[] y, double x0) {
            source.GetValues(numberPoints, out x, out y, x0);
            ToHalfWaveRectification(y);
        }

        public static void ToHalfWaveRectification(this Esque source, uint numberPoints, out double[] x, out double[] y) {
            source.GetValues(numberPoints, out x, out y, 0.0);
            ToHalfWaveRectification(y);
        }

        public static void ToHalfWaveRectification(this Esque source, out double[] x, out double[] y, double x0) {
            source.GetValues(out x, out y, x0);
            ToHalfWaveRectification(y);
        }

        public static void ToHalfWaveRectification(this Esque source, out double[] x, out double[] y) {
            source.GetValues(out x, out y, 0.0);
            ToHalfWaveRectification(y);
        }

        /// <summary>
        /// Half-wave: negative samples become 0.0 while positives and zeros stay, so a sine of
        /// amplitude 2 ranges from 0 to 2. Math.Sign throws ArithmeticException on NaN, so a NaN
        /// sample ends the loop with an exception.
        /// </summary>
        private static void ToHalfWaveRectification(double[] y) {
            for (int i = 0; i < y.Length; i++) {
                switch (Math.Sign(y[i])) {
                    case -1: y[i] = 0.0; break;
                    case 0: break;
                    case 1: break;
                    default: break;
                }
            }
        }





        public static void ToFullWaveRectification(this Esque source, uint numberPoints, out double[] x, out double[] y, double x0) {
            source.GetValues(numberPoints, out x, out y, x0);
            ToFullWaveRectification(y);
        }

        public static void ToFullWaveRectification(this Esque source, uint numberPoints, out double[] x, out double[] y) {
            source.GetValues(numberPoints, out x, out y, 0.0);
            ToFullWaveRectification(y);
        }

        public static void ToFullWaveRectification(this Esque source, out double[] x, out double[] y, double x0) {
            source.GetValues(out x, out y, x0);
            ToFullWaveRectification(y);
        }

        public static void ToFullWaveRectification(this Esque source, out double[] x, out double[] y) {
            source.GetValues(out x, out y, 0.0);
            ToFullWaveRectification(y);
        }

        /// <summary>
        /// Full-wave: negative samples are negated, giving the absolute value, so -1.5 becomes 1.5.
        /// A sine of amplitude 2 then ranges from 0 to 2, with two humps per period instead of one.
        /// </summary>
        private static void ToFullWaveRectification(double[] y) {
            for (int i = 0; i < y.Length; i++) {
                switch (Math.Sign(y[i])) {
                    case -1: y[i] = -1 * y[i]; break;
                    case 0: break;
                    case 1: break;
                    default: break;
                }
            }
        }


    }
}
