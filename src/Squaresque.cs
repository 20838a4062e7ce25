/*
 * Square wave built by sampling the inherited sine and snapping each sample to plus or minus
 * Amplitude. Like the other waves, it offers a Synchronized wrapper factory.
 */
using System;

namespace GalveLor.Wavesque {
    /// <summary>
    /// Sinusoidesque esque with instant ups and downs
    /// </summary>
    public class Squaresque : SinusoidesqueBase {

        protected Squaresque() { }

        public Squaresque(double step, double amplitude, double frequency, double phase) : base(step, amplitude, frequency, phase) {
        }

        public Squaresque(double amplitude, double frequency, double phase) : base(amplitude, frequency, phase) {
        }



        public static Squaresque Synchronized(Squaresque source) {
            if (!source.IsSynchronized) {
                return new SynchronizedSquaresque(source);
            }
            return source;
        }

        public override void GetValues(uint numberPoints, out double[] x, out double[] y, double x0) {
            base.GetValues(numberPoints, out x, out y, x0);

            // Only the sign matters: 0.3 becomes Amplitude and -0.01 becomes -Amplitude. Exact
            // zeros stay 0, such as the first sample at x0 = 0 with Phase 0.
            for (int i = 0; i < y.Length; i++) {
                switch (Math.Sign(y[i])) {
                    case 1: y[i] = Amplitude; break;
                    case -1: y[i] = -1.0 * Amplitude; break;
                    default: break;
                }
            }
        }
    }
}
