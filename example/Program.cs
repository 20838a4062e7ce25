using System;
using GalveLor.Wavesque;

double[] x, y;
Sinusoidesque sine = new Sinusoidesque(0.125, 1.0, 1.0, 0.0);

Sinusoidesque.Synchronized(sine).GetValues(8, out x, out y);
Print("Sine (synchronized)", x, y);

new Squaresque(0.125, 1.0, 1.0, 0.0).GetValues(8, out x, out y, 1.0 / 16);
Print("Square", x, y);

new Trianglesque(1.0, 2.0, 0.0).GetValues(out x, out y);
Print("Triangle (default step and points)", x, y);

new SawToothesque(0.125, 1.0, 1.0, 0.0).GetValues(8, out x, out y);
Print("Sawtooth", x, y);

sine.ToHalfWaveRectification(8, out x, out y);
Print("Half-wave rectified sine", x, y);

sine.ToFullWaveRectification(8, out x, out y);
Print("Full-wave rectified sine", x, y);

static void Print(string label, double[] x, double[] y) {
    Console.WriteLine(label);
    for (int i = 0; i < x.Length; i++) {
        Console.WriteLine($"  x = {x[i],7:F4}  y = {y[i],7:F4}");
    }
}
