/*
 * Checks frmFFT.FFT and amplitude on FFT_DATA_COUNT points. A sine of amplitude 3 with exactly 7
 * periods must give 3·N/2 at index 7 and at its mirror N−7, with every other bin below 1. A
 * constant 2 must give 2·N at index 0 only.
 */
using System;
using System.Linq;
using Xunit;

namespace PocketLab.Tests
{
    public class FFTTests
    {
        /// <summary>
        /// k 个整周期的正弦在第 k 个点及其镜像处取峰值，幅值为 振幅 × N / 2；常数落在第 0 个点，幅值为 常数 × N
        /// </summary>
        [Fact]
        public void FFT_SineAndConstant()
        {
            const int N = frmFFT.FFT_DATA_COUNT;
            double[] arrSine = new double[N], arrConst = new double[N];
            for (int i = 0; i < N; i++)
            {
                arrSine[i] = 3 * Math.Sin(2 * Math.PI * 7 * i / N);
                arrConst[i] = 2;
            }
            double[] sine = frmFFT.amplitude(frmFFT.FFT(arrSine, N), N);
            // Only the first half is searched, because the mirror bin has the same height.
            Assert.Equal(7, Array.IndexOf(sine, sine.Take(N / 2).Max()));
            Assert.Equal(3 * N / 2, sine[7], 0);
            Assert.Equal(3 * N / 2, sine[N - 7], 0);
            Assert.True(sine.Where((v, i) => i != 7 && i != N - 7).All(v => v < 1));

            double[] constant = frmFFT.amplitude(frmFFT.FFT(arrConst, N), N);
            Assert.Equal(2 * N, constant[0], 0);
            Assert.True(constant.Skip(1).All(v => v < 1));
        }
    }
}
