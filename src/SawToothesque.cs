using System;

namespace GalveLor.Wavesque {
    /*
     * https://en.wikipedia.org/w/index.php?title=File:SawLFO.svg
     * 
     * 
     */





    
    /// <summary>
    /// Esque (cyclic curve) with linear set-up and instant fall
    /// </summary>
    /// <remarks>
    /// f(x) = x - floor(x)
    /// </remarks>
    public class SawToothesque : Esque {

        protected SawToothesque() { }

        /// <summary>
        /// Specifies a the parameters of t esque with its step value
        /// </summary>
        public SawToothesque(double step, double amplitude, double frequency, double phase) {
            this.Step = step;
            this.Amplitude = amplitude;
            this.Frequency = frequency;
            this.Phase = phase;
        }

        /// <summary>
        /// Specifies the esque parameters and a default step value based on the nyquist criterion
        /// </summary>
        /// <remarks>See the nyquist criterion for more information</remarks>
        public SawToothesque(double amplitude, double frequency, double phase) {
            // A zero frequency leaves Step at 0 rather than dividing by zero. GetValues returns
            // early in that case anyway.
            if (frequency != 0.0) {
                this.Step = EsqueHelpers.GetStepDefaultValue(frequency);
            }
            this.Amplitude = amplitude;
            this.Frequency = frequency;
            this.Phase = phase;
        }

        /// <summary>
        /// Returns the source itself if it is already a wrapper. Otherwise the new wrapper copies
        /// the source's parameters at this moment.
        /// </summary>
        public static SawToothesque Synchronized(SawToothesque source) {
            if (!source.IsSynchronized) {
                return new SynchronizedSawToothesque(source);
            }
            return source;
        }




    public override void GetValues(uint numberPoints, out double[] x, out double[] y, double x0) {

            double x1 = x0;
            double y1 = 0.0;

            // Zero points still produce one-element arrays holding (x0, 0), so callers never
            // receive empty arrays.
            if(numberPoints > 0u) {
                x = new double[numberPoints];
                y = new double[numberPoints];
            }
            else {
                x = new double[1];
                y = new double[1];
                x[0] = x0;
                y[0] = 0.0;
            }

            // With a non-positive frequency and numberPoints above zero, both arrays stay all
            // zeros, not x0.
            if (Frequency <= 0.0) {
                return;
            }

            double period = 1 / Frequency;
            double angularSpeed = (2.0 * Math.PI) * Frequency;

            // desfase expresado en segundos
            double phaseShift = Phase / angularSpeed;
            // The first sample sits exactly at x0. Every later sample adds Step, so rounding
            // accumulates along the run.
            for (int i = 0; i < numberPoints; i++) {

                if (i != 0) {
                    x1 = x1 + Step;
                }

                // Ramps from 0 up to just below Amplitude in each period. Phase is not applied
                // here.
                y1 = Amplitude * (x1 / period - Math.Floor(x1 / period));

                // Only the reported x carries the phase. With Phase π at 50 Hz, phaseShift is 0.01
                // s, so the curve is moved along x while y comes from the unshifted x1.
                x[i] = x1 + phaseShift;
                y[i] = y1;
            }
        }
    }
}
