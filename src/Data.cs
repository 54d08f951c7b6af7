/*
 * Declares plain data records: a per-channel record whose value array is marshaled inline as a
 * fixed block, plus gain and frequency descriptors that pair numeric settings with display
 * strings.
 */
using System;
using System.Runtime.InteropServices;

namespace PocketLab
{
    public struct Channel
    {
        public byte Disp;
        public byte HasShifted;
        public short OSCI_iGain;
        public float OSCI_fOffset;
        public short OSCI_Freq;
        public float freq;
        public float cycle;
        public float peek;
        public float DC;
        public float real;

        /// <summary>
        /// When marshaled to unmanaged memory, this field is laid out inline as exactly 1010
        /// doubles, while the managed array is null until assigned.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1010)]
        public Double[] value;
    };

    public struct GainDes
    {
        public double fGain;
        public double fRange;
        public String sGain;
        public double fGainRatio;
        public double fZero;
    }

    public struct FreqDes
    {
        public double freq;
        public String sFreq;
        public double fFreqDevRatio;
        public double fFreqUserRatio;
    }
}
