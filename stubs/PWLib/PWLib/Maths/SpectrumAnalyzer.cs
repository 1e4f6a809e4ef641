// Replacement for the library type PWLib.Maths.SpectrumAnalyzer: written from its callers in this program.
using System;
using System.Collections.Generic;

namespace PWLib.Maths
{
    public static class SpectrumAnalyzer
    {
        /// <summary>
        /// Power spectrum of samples[startIndex..startIndex+count), taken as evenly spaced in time. The data is
        /// zero-padded to a power of two.
        /// </summary>
        public static Spectrum Fft(List<SpectrumAnalyzer.DataSample> samples, int startIndex, int count, bool applySineWindow)
        {
            int n = 1;
            while (n < count)
            {
                n *= 2;
            }
            double[] re = new double[n], im = new double[n];
            for (int i = 0; i < count; i++)
            {
                double w = applySineWindow && count > 1 ? Math.Sin(Math.PI * i / (count - 1)) : 1.0;
                re[i] = samples[startIndex + i].Value * w;
            }

            // Iterative radix-2 FFT: bit-reversal permutation, then butterflies
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1)
                {
                    j ^= bit;
                }
                j |= bit;
                if (i < j)
                {
                    double t = re[i]; re[i] = re[j]; re[j] = t;
                    t = im[i]; im[i] = im[j]; im[j] = t;
                }
            }
            for (int len = 2; len <= n; len *= 2)
            {
                double ang = -2 * Math.PI / len;
                for (int i = 0; i < n; i += len)
                {
                    for (int k = 0; k < len / 2; k++)
                    {
                        double cr = Math.Cos(ang * k), ci = Math.Sin(ang * k);
                        int a = i + k, b = i + k + len / 2;
                        double xr = re[b] * cr - im[b] * ci, xi = re[b] * ci + im[b] * cr;
                        re[b] = re[a] - xr; im[b] = im[a] - xi;
                        re[a] += xr; im[a] += xi;
                    }
                }
            }

            var spectrum = new Spectrum() { Length = n, Power = new double[n], SampleTimeSeconds = 1 };
            if (count > 1)
            {
                spectrum.SampleTimeSeconds = (samples[startIndex + count - 1].TimeSeconds - samples[startIndex].TimeSeconds) / (count - 1);
            }
            for (int i = 0; i < n; i++)
            {
                double mag2 = (re[i] * re[i] + im[i] * im[i]) / ((double)count * count);
                spectrum.Power[i] = 10 * Math.Log10(mag2 + 1e-30);
            }
            return spectrum;
        }

        public class DataSample
        {
            public double TimeSeconds { get; set; }
            public double Value { get; set; }
            public DataSample() { }
        }
    }
}
