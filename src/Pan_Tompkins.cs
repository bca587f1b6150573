using System;
using System.Collections.Generic;

namespace ECG_Logger_Viewer
{
    /// <summary>
    /// QRS detector after Pan and Tompkins, for 250 samples a second: band-pass (low-pass then
    /// high-pass), derivative, squaring, moving-window integration, then adaptive signal and noise
    /// thresholds with search-back. Samples are given one by one to Detect_QRS, which returns the
    /// sample index of an R peak, with the filters' delay (Globals.lRpeakAdj) taken off, or -1.
    /// </summary>
    public static class Pan_Tompkins
    {
        // ================================================================
        // constants
        // ================================================================
        private const int BUF = 16384;   // ring buffers, 65 s of samples (a power of 2)
        private const int LEARN = 500;   // learning phase: 2 s
        private const int MWI = 38;      // moving window integration: 150 ms at 250 samples a second
        private const int LP_DELAY = 5;  // low-pass delay in samples
        private const int HP_DELAY = 16; // high-pass delay in samples

        // ================================================================
        // detector state
        // ================================================================
        private static double[] dX = new double[BUF];   // raw samples
        private static double[] dLP = new double[BUF];  // low-pass
        private static double[] dBP = new double[BUF];  // band-pass (high-pass of the low-pass)
        private static double[] dDR = new double[BUF];  // derivative
        private static double[] dSQ = new double[BUF];  // squared
        private static double[] dMW = new double[BUF];  // integrated
        private static double dMWsum;
        private static long lN;                         // samples received
        private static double dLearnMax;
        private static double dLearnSum;
        private static double dSPKI;                    // signal peak level
        private static double dNPKI;                    // noise peak level
        private static double dThreshold;               // THRESHOLD I1
        private static bool bCandidate;
        private static double dCandVal;
        private static long lCandIdx;
        private static double dBackVal;                 // highest noise peak since the last QRS
        private static long lBackIdx;
        private static long lLastQRS;                   // integrated-signal index of the last QRS
        private static long lLastR;                     // band-pass index of the last R peak
        private static List<long> LstRR = new List<long>();
        private static double dRRavg;
        private static int iRefractory;
        private static Queue<long> QuePeaks = new Queue<long>();

        // ================================================================
        // init QRS detection
        // ================================================================
        public static void Init_QRS()
        {
            Array.Clear(dX, 0, BUF);
            Array.Clear(dLP, 0, BUF);
            Array.Clear(dBP, 0, BUF);
            Array.Clear(dDR, 0, BUF);
            Array.Clear(dSQ, 0, BUF);
            Array.Clear(dMW, 0, BUF);
            dMWsum = 0;
            lN = 0;
            dLearnMax = 0;
            dLearnSum = 0;
            dSPKI = 0;
            dNPKI = 0;
            dThreshold = 0;
            bCandidate = false;
            dBackVal = 0;
            lBackIdx = 0;
            lLastQRS = -BUF;
            lLastR = -BUF;
            LstRR.Clear();
            dRRavg = 0;
            QuePeaks.Clear();
            iRefractory = Settings.Default.Refractory;
            // an R peak found in the band-passed signal lies this many samples after the raw one
            Globals.lRpeakAdj = LP_DELAY + HP_DELAY;
        }

        // ================================================================
        // QRS detection: one sample in, an R peak sample index (or -1) out
        // ================================================================
        public static long Detect_QRS(int iSample)
        {
            long n = lN;
            int k = (int)(n & (BUF - 1));

            if (n == 0)
            {
                // the first sample primes the filters, so the recording's level gives no step
                for (int i = 0; i < BUF; i++)
                {
                    dX[i] = iSample;
                    dLP[i] = 36.0 * iSample;   // low-pass DC gain is 36
                }
            }
            dX[k] = iSample;
            // low-pass: y(n) = 2y(n-1) - y(n-2) + x(n) - 2x(n-6) + x(n-12)
            dLP[k] = 2 * dLP[Idx(n - 1)] - dLP[Idx(n - 2)] + dX[k] - 2 * dX[Idx(n - 6)] + dX[Idx(n - 12)];
            // high-pass: y(n) = y(n-1) - x(n)/32 + x(n-16) - x(n-17) + x(n-32)/32
            dBP[k] = dBP[Idx(n - 1)] - dLP[k] / 32 + dLP[Idx(n - 16)] - dLP[Idx(n - 17)] + dLP[Idx(n - 32)] / 32;
            // derivative: y(n) = (2x(n) + x(n-1) - x(n-3) - 2x(n-4)) / 8
            dDR[k] = (2 * dBP[k] + dBP[Idx(n - 1)] - dBP[Idx(n - 3)] - 2 * dBP[Idx(n - 4)]) / 8;
            dSQ[k] = dDR[k] * dDR[k];
            // moving window integration over the last MWI squared samples
            dMWsum += dSQ[k] - dSQ[Idx(n - MWI)];
            dMW[k] = dMWsum / MWI;
            lN++;

            if (n < LEARN)
            {
                // learning phase: levels from the first 2 s, then the same 2 s are searched
                dLearnMax = Math.Max(dLearnMax, dMW[k]);
                dLearnSum += dMW[k];
                if (n == LEARN - 1)
                {
                    dSPKI = dLearnMax / 3;
                    dNPKI = dLearnSum / LEARN / 2;
                    dThreshold = dNPKI + 0.25 * (dSPKI - dNPKI);
                    for (long i = 2; i < LEARN; i++) Peak_Search(i);
                }
            }
            else
            {
                Peak_Search(n);
            }

            return QuePeaks.Count > 0 ? QuePeaks.Dequeue() : -1;
        }

        private static int Idx(long n)
        {
            // n - x may be negative before the first samples: the primed history is read
            return (int)(n & (BUF - 1));
        }

        // ================================================================
        // peak search on the integrated signal at index n
        // ================================================================
        private static void Peak_Search(long n)
        {
            double m = dMW[Idx(n)];
            double p = dMW[Idx(n - 1)];

            if (bCandidate)
            {
                // a QRS is the top of a wave of the integrated signal: it ends when the wave
                // falls to half, or when nothing higher came for a refractory period
                if (m > dCandVal)
                {
                    dCandVal = m;
                    lCandIdx = n;
                }
                else if (m < dCandVal / 2 || n - lCandIdx > iRefractory)
                {
                    bCandidate = false;
                    Accept(lCandIdx, dCandVal, 0.125);
                }
            }
            else if (m > dThreshold && m > p)
            {
                // a rising wave above the threshold
                bCandidate = true;
                dCandVal = m;
                lCandIdx = n;
            }
            else
            {
                // a local peak below the threshold is noise
                if (p > dMW[Idx(n - 2)] && p >= m)
                {
                    Noise(p);
                    if (n - 1 - lLastQRS > iRefractory && p > dBackVal)
                    {
                        dBackVal = p;
                        lBackIdx = n - 1;
                    }
                }
                // search-back: no QRS for 166% of the average RR, take the highest noise peak
                // above half the threshold
                if (dRRavg > 0 && n - lLastQRS > 1.66 * dRRavg && dBackVal > dThreshold / 2 && n - lBackIdx < BUF - 2 * MWI)
                {
                    dCandVal = dBackVal;
                    dBackVal = 0;
                    Accept(lBackIdx, dCandVal, 0.25);
                }
            }
        }

        private static void Noise(double dPeak)
        {
            dNPKI = 0.125 * dPeak + 0.875 * dNPKI;
            dThreshold = dNPKI + 0.25 * (dSPKI - dNPKI);
        }

        // ================================================================
        // wave top at integrated-signal index n: a QRS unless its R peak falls within the
        // refractory period of the last one
        // ================================================================
        private static void Accept(long n, double dPeak, double dWeight)
        {
            long j;
            long lBest;

            // the R peak is the largest band-passed sample of the integration window
            lBest = Math.Max(Math.Max(n - MWI - 2, lLastR + 1), Globals.lRpeakAdj);
            for (j = lBest + 1; j <= n; j++)
            {
                if (Math.Abs(dBP[Idx(j)]) > Math.Abs(dBP[Idx(lBest)])) lBest = j;
            }
            if (lBest - lLastR <= iRefractory)
            {
                Noise(dPeak);
                return;
            }

            dSPKI = dWeight * dPeak + (1 - dWeight) * dSPKI;
            dThreshold = dNPKI + 0.25 * (dSPKI - dNPKI);
            if (lLastR >= 0)
            {
                // average of the last 8 RR intervals
                LstRR.Add(lBest - lLastR);
                if (LstRR.Count > 8) LstRR.RemoveAt(0);
                dRRavg = 0;
                foreach (long rr in LstRR) dRRavg += rr;
                dRRavg /= LstRR.Count;
            }
            lLastR = lBest;
            lLastQRS = n;
            dBackVal = 0;
            QuePeaks.Enqueue(lBest - Globals.lRpeakAdj);
        }
    }
}
