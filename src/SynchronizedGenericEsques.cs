/*
 * Wrappers that serialize GetValues for each concrete wave. Each holds a source wave, copies its
 * four parameters, and forwards the four-argument GetValues to it under a lock. The four classes
 * differ only in the wrapped type. Each wave's Synchronized factory creates them, and they report
 * themselves through IsSynchronized so they are not wrapped twice.
 */
namespace GalveLor.Wavesque {
    internal class SynchronizedSawToothesque : SawToothesque {
        SawToothesque source;
        /// <summary>
        /// There is one lock object per wrapper, so only calls made through this wrapper are
        /// serialized; calls on the source directly, or through another wrapper, are not.
        /// </summary>
        object syncRoot = new object();

        public SynchronizedSawToothesque(SawToothesque source) {
            this.source = source;
            // These copies matter because the inherited default-count overloads read this object's
            // own Frequency and Step. Left at 0, the period would be infinite, the count would be
            // 0, and only a single point would come back.
            this.Step = source.Step;
            this.Amplitude = source.Amplitude;
            this.Frequency = source.Frequency;
            this.Phase = source.Phase;
        }

        public override bool IsSynchronized {
            get { return true; }
        }

        public override void GetValues(uint numberPoints, out double[] x, out double[] y, double x0) {
            lock (syncRoot) {
                source.GetValues(numberPoints, out x, out y, x0);
            }
        }
    }

    internal class SynchronizedSinusoidesque : Sinusoidesque {
        Sinusoidesque source;
        object syncRoot = new object();

        public SynchronizedSinusoidesque(Sinusoidesque source) {
            this.source = source;
            this.Step = source.Step;
            this.Amplitude = source.Amplitude;
            this.Frequency = source.Frequency;
            this.Phase = source.Phase;
        }

        /// <summary>
        /// Returning true makes Synchronized return this wrapper unchanged instead of nesting
        /// another one.
        /// </summary>
        public override bool IsSynchronized {
            get { return true; }
        }

        public override void GetValues(uint numberPoints, out double[] x, out double[] y, double x0) {
            lock (syncRoot) {
                source.GetValues(numberPoints, out x, out y, x0);
            }
        }
    }

    internal class SynchronizedSquaresque : Squaresque {
        Squaresque source;
        object syncRoot = new object();


        public SynchronizedSquaresque(Squaresque source) {
            this.source = source;
            this.Step = source.Step;
            this.Amplitude = source.Amplitude;
            this.Frequency = source.Frequency;
            this.Phase = source.Phase;
        }

        public override bool IsSynchronized {
            get { return true; }
        }

        public override void GetValues(uint numberPoints, out double[] x, out double[] y, double x0) {
            lock (syncRoot) {
                // Delegating to the source keeps its shaping logic, here the square snapping,
                // rather than running it again in this wrapper.
                source.GetValues(numberPoints, out x, out y, x0);
            }
        }
    }

    internal class SynchronizedTrianglesque : Trianglesque {
        Trianglesque source;
        object syncRoot = new object();

        public SynchronizedTrianglesque(Trianglesque source) {
            this.source = source;
            this.Step = source.Step;
            this.Amplitude = source.Amplitude;
            this.Frequency = source.Frequency;
            this.Phase = source.Phase;
        }

        public override bool IsSynchronized {
            get { return true; }
        }

        public override void GetValues(uint numberPoints, out double[] x, out double[] y, double x0) {
            lock (syncRoot) {
                source.GetValues(numberPoints, out x, out y, x0);
            }
        }
    }



}
