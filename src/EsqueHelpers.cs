using System;

namespace GalveLor.Wavesque {
    /*
     * Concepto:
     * 
     * f: número de ciclos completos por segundo [Hz]
     * t = 1 / f: tiempo de un ciclo completo [s] (Periodo)
     * t = 1 / f
     * Sea d la función
     *      d = (2.0 * PI) / t
     *      d = (2.0 * PI) / (1.0 / f)
     *      d = 2.0 * PI * f
     * es el desfase angular por segundo
     * 
     * Usando la fase podemos poner los t = 0 sin que sin = 0
     * (e.g. sin(angularSpeed * t + phase)
     * 
     */

    /// <summary>
    /// Helper functions for all esques
    /// </summary>
    static class EsqueHelpers {

        /// <summary>
        /// Calculates the Nyquist criterion for sample resolution based on a frequency
        /// </summary>
        /// <param name="frequency">Cycles per second</param>
        /// <returns>Nyquist rate</returns>
        public static double NyquistRate(double frequency) {
            // Twice the frequency: 50 Hz gives 100.
            return 2.0 * frequency;
        }

        /// <summary>
        /// Proposes a default resolution for a given frequency based on its nyquist rate
        /// </summary>
        /// <param name="frequency">Cycles per second</param>
        /// <returns>Sampling interval</returns>
        public static double GetStepDefaultValue(double frequency) {
            double nyquistRate = NyquistRate(frequency);

            // Step is 1 / max(2f², 2|f|). For 50 Hz, max(5000, 100) gives 0.0002 s, which is 100
            // points per 0.02 s period. For 0.5 Hz, max(0.5, 1) gives 1 s, which is 2 points per
            // period. A zero frequency divides by zero, so callers skip this when frequency is 0.
            return 1.0 / Math.Max(frequency * nyquistRate, Math.Abs(nyquistRate));
        }

        /// <summary>
        /// Calculates the default sampling size for a given frequency, and resolution
        /// </summary>
        /// <param name="frequency">Cycles per second</param>
        /// <param name="step">resolution</param>
        /// <returns>Number of points</returns>
        public static uint GetNumberOfPointsDefault(double frequency, double step) {
            // A zero frequency makes period and t infinite, and a negative one makes t negative;
            // both cases return 0 points.
            double period = 1 / frequency; // [s]
            double t = period / step;

            if (t < 0 || double.IsInfinity(t)) {
                return 0;
            }

            // The cast truncates: 50 Hz with a Step of 0.0003 gives 66.67, which becomes 66.
            return (uint)t;
        }
    }

}
