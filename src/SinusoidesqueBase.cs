/*
 * Shared sine sampler for the sine-based waves. Both constructors store the four parameters, and
 * GetValues walks x from x0 in Step increments, computing Amplitude * sin(2π·Frequency·x + Phase);
 * subclasses can reshape the resulting y.
 */
using System;

namespace GalveLor.Wavesque {
    public abstract class SinusoidesqueBase : Esque {

        protected SinusoidesqueBase() { }

        protected SinusoidesqueBase(double step, double amplitude, double frequency, double phase) {
            this.Step = step;
            this.Amplitude = amplitude;
            this.Frequency = frequency;
            this.Phase = phase;
        }

        protected SinusoidesqueBase(double amplitude, double frequency, double phase) {
            if (frequency != 0.0) {
                // The default step is 1 / max(2f², |2f|); e.g. f = 2 gives 1 / 8 = 0.125. A zero
                // frequency leaves Step at 0.
                this.Step = EsqueHelpers.GetStepDefaultValue(frequency);
            }
            this.Amplitude = amplitude;
            this.Frequency = frequency;
            this.Phase = phase;
        }


        public override void GetValues(uint numberPoints, out double[] x, out double[] y, double x0) {

            double x1 = x0;
            double y1 = 0.0;


            if (numberPoints > 0u) {
                x = new double[numberPoints];
                y = new double[numberPoints];
            }
            else {
                // Zero points still yields one sample at (x0, 0), so callers receive a non-empty
                // pair of arrays here.
                x = new double[1];
                y = new double[1];
                x[0] = x0;
                y[0] = 0.0;
            }

            // A non-positive frequency returns the arrays unfilled: zeros throughout, except x[0]
            // = x0 in the one-point case.
            if (Frequency <= 0.0) {
                return;
            }

            double period = 1 / Frequency;
            double angularSpeed = (2.0 * Math.PI) / period;

            for (int i = 0; i < numberPoints; i++) {

                if (i != 0) {
                    x1 = x1 + Step;
                }
                
                y1 = Amplitude * Math.Sin(angularSpeed * x1 + Phase);

                x[i] = x1;
                y[i] = y1;
            }
        }
    }
}
