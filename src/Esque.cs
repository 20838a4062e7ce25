/*
 * Abstract base for periodic waveforms sampled into parallel x and y arrays. Every overload
 * funnels into the abstract four-argument GetValues, supplying either a start of 0.0 or a default
 * point count.
 */
namespace GalveLor.Wavesque {
    /// <summary>
    /// Cyclical wave function
    /// </summary>
    public abstract class Esque {
        public double Step { get; protected set; }

        public double Amplitude { get; protected set; }

        public double Frequency { get; protected set; }

        public double Phase { get; protected set; }

        public abstract void GetValues(uint numberPoints, out double[] x, out double[] y, double x0);

        public virtual bool IsSynchronized {
            get { return false; }
        }

        public void GetValues(uint numberPoints, out double[] x, out double[] y) {
            GetValues(numberPoints, out x, out y, 0.0);
        }

        public void GetValues(out double[] x, out double[] y) {
            // The default count is (uint)(period / Step), or 0 if that is negative or infinite;
            // e.g. Frequency 2 and Step 0.125 give 4 points.
            GetValues(EsqueHelpers.GetNumberOfPointsDefault(Frequency, Step), out x, out y, 0.0);
        }

        public void GetValues(out double[] x, out double[] y, double x0) {
            GetValues(EsqueHelpers.GetNumberOfPointsDefault(Frequency, Step), out x, out y, x0);
        }


    }
}
