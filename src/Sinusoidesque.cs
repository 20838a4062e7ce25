namespace GalveLor.Wavesque {
    /*
     * Sinusoidesque: A sinuoid with features of Sinus and Esque.
     * Okay, means the thing above and it also means Sinusoid cause I can't type 'sinusoidesque' everytime. 
     * 
     * A based object of sinusoidesque curves
     * "Sine wave" precedent
     * 
     * y = A sin(wt + phase)
     * A = amplitude
     * w = angular frequency [rad/s]
     * t = time [s]
     * 
     * 
     * 
     * Width = period = 1 / frequency
     * angular Frequency = 2pi * frequency = 2pi / width
     * 
     */

    /// <summary>
    /// A sinuoidal wave
    /// </summary>
    /// <remarks>
    /// http://byjus.com/maths/sine-wave/
    /// </remarks>
    public class Sinusoidesque : SinusoidesqueBase {

        /// <summary>
        /// Parameterless so that the Synchronized wrapper can construct itself and copy the
        /// source's values.
        /// </summary>
        protected Sinusoidesque() { }

        public Sinusoidesque(double step, double amplitude, double frequency, double phase) : base(step, amplitude, frequency, phase) {
        }

        /// <summary>
        /// Uses the default Step from GetStepDefaultValue. A zero frequency leaves Step at 0.
        /// </summary>
        public Sinusoidesque(double amplitude, double frequency, double phase) : base(amplitude, frequency, phase) {
        }

        /// <summary>
        /// Wraps only once; an instance that is already synchronized is returned as is.
        /// </summary>
        public static Sinusoidesque Synchronized(Sinusoidesque source) {
            if (!source.IsSynchronized) {
                return new SynchronizedSinusoidesque(source);
            }
            return source;

        }
    }
}
