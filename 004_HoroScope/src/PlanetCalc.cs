/*
 * Computes longitudes in degrees for the sun, the moon, the rahu and kethu values and five
 * planets, all from one time value given at construction. The constructor also sets the ayana
 * value and the offset that every result receives. The sun and the planets go through a shared
 * orbit routine that solves Kepler's equation and builds a position vector. That routine then adds
 * the vector saved by the last sun call, so getRavi must run on an instance before the planet
 * getters. The two PlanetModel getters first add correction terms from their own helpers. The moon
 * and the two node values come from one cached series computation.
 */
using System;
using HoroScope.Model;

namespace HoroScope
{
    internal class PlanetCalc
    {
        /// <summary>
        /// Set by the first chandraCalc call and never cleared, so the moon, rahu and kethu values
        /// are computed once per instance even if julianDayTime or the ayana settings change later.
        /// </summary>
        private bool ischandraCalc;
        /// <summary>
        /// Only index 1 is written, by ayanaCalc; it holds the linear alternative ayana value used
        /// for the RN setting.
        /// </summary>
        internal double[] ramanaya = new double[2];

        /// <summary>
        /// Hard-coded pi used by planet and by the two correction helpers.
        /// </summary>
        private double pi = 3.14159265359;

        private double pibyhcrcle = HoroUtil.piByHCrcle;
        /// <summary>
        /// Vector components saved by the last planet call with pno 1 (raviCalc). Every other
        /// planet result is the direction of its own vector plus this one, and both stay 0 until
        /// getRavi or raviCalc has run.
        /// </summary>
        private double ps;
        private double pt;

        private int[,] varga = new int[12, 11];
        private double chandraValue;
        private double rahuValue;
        private double kethuValue;
        /// <summary>
        /// ayanaDif is the quadratic ayana value minus the chosen one, and ayanaCorrection adds it
        /// to every position; ayanaValue ends up holding the chosen value.
        /// </summary>
        internal double ayanaDif, ayanaValue;
        internal double julianDayTime;

        /// <summary>
        /// The ayana fields are set at once because ayanaCorrection reads ayanaDif inside every
        /// getter.
        /// </summary>
        internal PlanetCalc(double julianDayTime)
        {
            this.julianDayTime = julianDayTime;
            ayanaCalc(julianDayTime);
        }

        internal void ayanaCalc(double julianDayTime)
        {
            // Both the quadratic default and the linear value in ramanaya[1] are always computed,
            // so their difference can be taken. Example: under RN, a quadratic value of 23.00 and
            // a ramanaya[1] of 22.90 give ayanaDif 0.10 and ayanaValue 22.90.
            ayanaValue = 22.460148 + 1.396042 * julianDayTime + 0.000308 * julianDayTime * julianDayTime;
            ramanaya[1] = 21.013972 + 1.398191 * julianDayTime;
            // For any other ayanaType, ayanaValue keeps the quadratic result and ayanaDif keeps
            // its earlier value, 0 on a fresh instance. ayanaCorrection ignores it in that case.
            if (HoroCommon.ConfigValue.ayanaType == "RN")
            {
                ayanaDif = ayanaValue - ramanaya[1];
                ayanaValue = ramanaya[1];
            }
            else if (HoroCommon.ConfigValue.ayanaType == "UD")
            {
                ayanaDif = ayanaValue - HoroCommon.ConfigValue.uDAyanaValue;
                ayanaValue = HoroCommon.ConfigValue.uDAyanaValue;
            }

        }

        internal double raviCalc()
        {

            // Both angles grow linearly with time. The local pe goes into planet's pq slot, which
            // is the Kepler eccentricity. The local pq, which is 0, goes into the pe slot, so the
            // tilt factor v in planet becomes 1 - cos 0 = 0.
            double pg = 360.0 * HoroUtil.fract(0.71455 + 99.99826 * julianDayTime);
            double ph = 258.76 + 0.323 * julianDayTime;
            double pp = 0.0;
            double pe = 0.016751 - 0.000042 * julianDayTime;
            double pq = 0.0;
            double pa = 1.0;
            // pno 1 makes planet save this vector for the later planet calls on the same instance.
            return planet(pg, ph, pp, pe, pq, pa, 1);
        }

        internal double getRavi()
        {
            // Each call recomputes the sun and refreshes the saved vector.
            return raviCalc();
        }

        internal double getChandra()
        {
            // getChandra, getRahu and getKethu share one chandraCalc result, and whichever is
            // called first does the work.
            chandraCalc();
            return chandraValue;
        }

        internal double getRahu()
        {
            chandraCalc();
            return rahuValue;
        }

        internal double getKethu()
        {
            chandraCalc();
            return kethuValue;
        }

        internal double getBudha()
        {
            // In this getter and the next two, the small time-dependent value held in the local pe
            // reaches planet's pq slot as the eccentricity. The local pq reaches the pe slot as
            // the tilt, and pa scales the orbit radius. The result depends on the sun vector saved
            // by an earlier getRavi.
            double pg = 360.0 * HoroUtil.fract(0.43255 + 415.20187 * julianDayTime);
            double ph = 53.44 + 0.159 * julianDayTime;
            double pp = 24.69 - 0.211 * julianDayTime;
            double pe = 0.205614 + 0.00002 * julianDayTime;
            double pq = 7.00288 + 0.001861 * julianDayTime;
            double pa = 0.3871;
            return planet(pg, ph, pp, pe, pq, pa);
        }

        internal double getShukra()
        {
            double pg = 360.0 * HoroUtil.fract(0.88974 + 162.54949 * julianDayTime);
            double ph = 107.7 + 0.012 * julianDayTime;
            double pp = 53.22 - 0.496 * julianDayTime;
            double pe = 0.00682 - 0.000048 * julianDayTime;
            double pq = 3.39363 + 0.001 * julianDayTime;
            double pa = 0.72333;
            return planet(pg, ph, pp, pe, pq, pa);
        }

        internal double getKuja()
        {
            // Same layout as getBudha and getShukra, with its own coefficients.
            double pg = 360.0 * HoroUtil.fract(0.75358 + 53.16751 * julianDayTime);
            double ph = 311.76 + 0.445 * julianDayTime;
            double pp = 26.33 - 0.625 * julianDayTime;
            double pe = 0.093313 - 0.000092 * julianDayTime;
            double pq = 1.850333 + 0.000675 * julianDayTime;
            double pa = 1.5237;
            return planet(pg, ph, pp, pe, pq, pa);
        }

        internal PlanetModel getGuru()
        {
            // value is the final longitude, while subValue is the corrected mean angle pg, which
            // is not wrapped and can fall slightly outside 0..360.
            PlanetModel pm = new PlanetModel();

            double[] dp = new double[4];

            // dp[0] is added to pg, dp[1]/pq to ph, dp[2] to pq and dp[3] to pa.
            dp = jupeterDepent(julianDayTime);

            double pg = 360.0 * HoroUtil.fract(0.59886 + 8.43029 * julianDayTime) + dp[0];
            double ph, pp;
            double pq = 0.048335 - 0.000164 * julianDayTime + dp[2];
            // ph divides dp[1] by the already corrected pq, so pq must be computed first. Here the
            // names run the other way round from getBudha: the small value is the local pq, and it
            // is passed straight into planet's pq slot.
            ph = 350.26 + 0.214 * julianDayTime + dp[1] / pq;
            pp = 76.98 - 0.386 * julianDayTime;
            double pe = 1.308376 - 0.005696 * julianDayTime;
            double pa = 5.2026 + dp[3];
            pm.subValue = pg;
            pm.value = planet(pg, ph, pp, pq, pe, pa);
            return pm;
        }

        internal PlanetModel getShani()
        {
            PlanetModel pm = new PlanetModel();

            saturnDepent(julianDayTime);
            double[] dp = new double[4];
            // saturnDepent fills the same four slots and they are used as in getGuru.
            dp = saturnDepent(julianDayTime);

            double pg = 360.0 * HoroUtil.fract(0.67807 + 3.39476 * julianDayTime) + dp[0];
            double ph, pp;
            double pq = 0.055892 - 0.000346 * julianDayTime + dp[2];
            ph = 68.64 + 0.562 * julianDayTime + dp[1] / pq;
            pp = 90.33 - 0.523 * julianDayTime;
            double pe = 2.49252 - 0.00392 * julianDayTime;
            double pa = 9.5547 + dp[3];
            pm.subValue = pg;
            pm.value = planet(pg, ph, pp, pq, pe, pa);

            return pm;
        }

        private void chandraCalc()
        {
            // The flag is set before the work is done, so any later call returns the stored values
            // at once.
            if (!ischandraCalc)
            {
                ischandraCalc = true;
            }
            else
            {
                return;
            }
            double Js, Gm, Gc;
            double D;

            //=360*FRACT(0.71455+99.99826*$B$1)
            Js = 360.0 * HoroUtil.fract(0.71455 + 99.99826 * julianDayTime);
            //=258.76+0.323*$B$1
            Gm = 258.76 + 0.323 * julianDayTime;
            // =360*FRACT(0.68882+1336.851353*$B$1)
            Gc = 360.0 * HoroUtil.fract(0.68882 + 1336.851353 * julianDayTime);
            //=360*FRACT(0.8663+11.298994*$B$1-0.00003*$B$1^2)
            D = 360.0 * HoroUtil.fract(0.8663 + 11.298994 * julianDayTime - 0.00003 * Math.Pow(julianDayTime, 2.0));

            //=360*FRACT(0.65756-5.376495*$B$1)
            double N = 360.0 * HoroUtil.fract(0.65756 - 5.376495 * julianDayTime);
            // Guards against a negative fractional part: for example, N = -10 becomes 350.
            if (N < 0.0)
            {
                N += 360.0;
            }
            //=PI.BY.HCRCLE*(ZG1-SUN)
            double MA = pibyhcrcle * ((Gc - D));
            //=PI.BY.HCRCLE*(ZJS-JMIN)
            double SUN = pibyhcrcle * ((Js - Gm));
            //=PI.BY.HCRCLE*(ZG1-ZJS)
            double DD1 = pibyhcrcle * ((Gc - Js));
            // Angle between the moon's mean value and N, scaled for Math.Sin; the 2*DZG1ZOM terms
            // use it.
            double DZG1ZOM = pibyhcrcle * (Gc - N);

            //=ZG1+6.2888*SIN(MA)+0.2136*SIN(2*MA)+0.01*SIN(3*MA)+1.274*SIN(2*DD-MA)+0.0085*SIN(4*DD-2*MA)
            double ZG1 = Gc + 6.2888 * Math.Sin(MA) + 0.2136 * Math.Sin(2.0 * MA) + 0.01 * Math.Sin(3.0 * MA)
                         + 1.274 * Math.Sin(2.0 * DD1 - MA) + 0.0085 * Math.Sin(4.0 * DD1 - 2 * MA);
            //=ZG1-0.0347*SIN(DD)+0.6583*SIN(2*DD)+0.0039*SIN(4*DD)-0.1856*SIN(SUN)-0.0021*SIN(2*SUN)+0.0052*SIN(MA-DD)
            ZG1 = ZG1 - 0.0347 * Math.Sin(DD1) + 0.6583 * Math.Sin(2.0 * DD1) + 0.0039 * Math.Sin(4.0 * DD1)
                  - 0.1856 * Math.Sin(SUN) - 0.0021 * Math.Sin(2.0 * SUN) + 0.0052 * Math.Sin(MA - DD1);
            //=ZG1-0.0588*SIN(2*MA-2*DD)+0.0572*SIN(2*DD-MA-SUN)+0.0533*SIN(MA+2*DD)+0.0458*SIN(2*DD-SUN)+0.041*SIN(MA-SUN)-0.0305*SIN(MA+SUN)
            ZG1 = ZG1 - 0.0588 * Math.Sin(2.0 * MA - 2.0 * DD1) +
                  0.0572 * Math.Sin(2.0 * DD1 - MA - SUN) + 0.0533 * Math.Sin(MA + 2.0 * DD1) +
                  0.0458 * Math.Sin(2.0 * DD1 - SUN) + 0.041 * Math.Sin(MA - SUN) - 0.0305 * Math.Sin(MA + SUN);
            //=ZG1-0.0237*SIN(2*DZG1ZOM-MA)-0.0153*SIN(2*DZG1ZOM-2*DD)+0.0107*SIN(4*DD-MA)-0.0079*SIN(-MA+SUN+2*DD)-0.0068*SIN(SUN+2*DD)+0.005*SIN(SUN+DD)
            ZG1 = ZG1 - 0.0237 * Math.Sin(2.0 * DZG1ZOM - MA) - 0.0153 * Math.Sin(2.0 * DZG1ZOM - 2.0 * DD1) +
                  0.0107 * Math.Sin(4.0 * DD1 - MA) - 0.0079 * Math.Sin(-MA + SUN + 2.0 * DD1)
                  - 0.0068 * Math.Sin(SUN + 2.0 * DD1) + 0.005 * Math.Sin(SUN + DD1);

            //=ZG1-0.0023*SIN(MA+DD)+0.004*SIN(2*MA+2*DD)+0.004*SIN(MA-SUN+2*DD)-0.0037*SIN(3*MA-2*DD)
            ZG1 = ZG1 - 0.0023 * Math.Sin(MA + DD1) + 0.004 * Math.Sin(2.0 * MA + 2.0 * DD1) +
                  0.004 * Math.Sin(MA - SUN + 2.0 * DD1) - 0.0037 * Math.Sin(3.0 * MA - 2.0 * DD1);
            //=ZG1-0.0026*SIN(MA-2*DD+2*DZG1ZOM)+0.0027*SIN(2*MA-SUN)-0.0024*SIN(2*MA+SUN-2*DD)+0.0022*SIN(2*DD-2*SUN)
            ZG1 = ZG1 - 0.0026 * Math.Sin(MA - 2 * DD1 + 2 * DZG1ZOM) + 0.0027 * Math.Sin(2.0 * MA - SUN) -
                  0.0024 * Math.Sin(2.0 * MA + SUN - 2.0 * DD1) + 0.0022 * Math.Sin(2.0 * DD1 - 2 * SUN);
            //=ZG1-0.0021*SIN(2*MA+SUN)+0.0021*SIN(TREBEG*PI.BY.HCRCLE)+0.0021*SIN(2*DD-MA-2*SUN)
            ZG1 = ZG1 - 0.0021 * Math.Sin(2.0 * MA + SUN) + 0.0021 * Math.Sin(N * pibyhcrcle) +
                  0.0021 * Math.Sin(2.0 * DD1 - MA - 2.0 * SUN);
            //=ZG1-0.0018*SIN(MA+2*DD-2*DZG1ZOM)+0.0012*SIN(4*DD-MA-SUN)-0.0008*SIN(3*DD-MA)
            ZG1 = ZG1 - 0.0018 * Math.Sin(MA + 2.0 * DD1 - 2.0 * DZG1ZOM) + 0.0012 * Math.Sin(4.0 * DD1 - MA - SUN) -
                  0.0008 * Math.Sin(3.0 * DD1 - MA);

            //=PI.BY.HCRCLE*2*(ZG1-TREBEG)
            double DMA = pibyhcrcle * 2.0 * (ZG1 - N);
            //=ZG1-0.1143*SIN(DMA)+0.004
            double CHI = ZG1 - 0.1143 * Math.Sin(DMA) + 0.004;
            //<  360 "IN" >= 0

            if (CHI >= 360.0)
            {
                // Only one wrap each way is applied, so CHI lands in 0..360 only while the summed
                // corrections stay within one turn.
                CHI = CHI - 360.0;
            }
            if (CHI < 0.0)
            {
                CHI = CHI + 360.0;
            }

            // rahuValue is N itself. kethuValue is N + 180 wrapped once, so N = 300 gives 120. All
            // three values then receive the ayana offset.
            chandraValue = ayanaCorrection(CHI);
            rahuValue = ayanaCorrection(N);
            double KChi = N + 180.0;
            if (KChi >= 360.0)
            {
                KChi = KChi - 360.0;
            }
            kethuValue = ayanaCorrection(KChi);
        }

        private double planet(double pg, double ph, double pp, double pq, double pe, double pa)
        {
            // pno 0 leaves the saved sun vector untouched and adds it to this planet's vector.
            return planet(pg, ph, pp, pq, pe, pa, 0);
        }


        private double planet(double pg, double ph, double pp, double pq, double pe, double pa, int pno)
        {
            // pg and ph give the mean anomaly, which is put through Kepler's equation and the
            // true-anomaly relation. The orbit is then rotated by ph, pp and the tilt pe into
            // plane components, and the angle is taken after the saved sun vector is added.
            double d;
            double pm, ps;
            d = pg - ph;
            // The mean anomaly in degrees is lifted once into 0..360 when negative: pg 10 and ph
            // 258.76 give 111.24.
            if (d < 0.0)
            {
                d = d + 360.0;
            }
            pm = d * pibyhcrcle;
            // Starting guess E = M + e·sin M for Newton's method on Kepler's equation E - e·sin E
            // = M.
            ps = pm + pq * Math.Sin(pm);


            double j, k;
            // Each pass moves E by d/k and stops once the step is within 0.01 radians. With pq 0,
            // k is 1 and d is 0, so a single pass ends the loop.
            do
            {
                d = ps - pq * Math.Sin(ps) - pm;
                k = 1 - pq * Math.Cos(ps);
                ps = ps - d / k;
            } while (Math.Abs(d / k) > 0.01);
            double r = pa * (1.0 - pq * Math.Cos(ps));
            // d = atan(e/√(1-e²)) equals asin(e), and tan(π/4 - d/2) equals √((1-e)/(1+e)). So m =
            // atan(tan(E/2)/k) is half the true anomaly. This requires |pq| to be below 1.
            d = Math.Atan(pq / (Math.Sqrt(1 - (pq * pq))));
            j = pi / 4 - d / 2;
            k = Math.Tan(j);
            double l = Math.Tan(ps / 2.0);
            double m = Math.Atan(l / k);
            // Math.Atan returns -π/2..π/2. Adding π puts m in 0..π, so o = 2m covers a full turn.
            if (m < 0)
            {
                m += pi;
            }
            double o = 2 * m;
            double k1 = ph * pibyhcrcle;
            double f = pp * pibyhcrcle, pn = pe * pibyhcrcle;
            // pm becomes the true anomaly plus ph, and u is its distance from pp. v = 1 - cos(pe)
            // carries the tilt and is 0 when pe is 0.
            pm = o + k1;
            double u = pm - f;
            double v = 1 - Math.Cos(pn);

            double pr;
            double pu;
            // In-plane components, rotated for the tilt and scaled by the radius r.
            pr = (Math.Cos(pm) + Math.Sin(u) * Math.Sin(f) * v) * r;
            pu = (Math.Sin(pm) - Math.Sin(u) * Math.Cos(f) * v) * r;

            // Only the sun call saves its components. The sum below then doubles the sun's own
            // vector, which keeps the same direction.
            if (pno == 1)
            {
                this.ps = pr;
                this.pt = pu;
            }

            k1 = this.ps + pr;
            f = this.pt + pu;
            // The angle is brought back by the same factor used to scale degrees for Math.Sin. If
            // k1 < 0, 180 is added; otherwise, if f < 0, 360 is added. Example: k1 = -1 and f = -1
            // give 45 + 180 = 225.
            d = Math.Atan(f / k1) / pibyhcrcle;

            if (k1 < 0.0)
            {
                d += 180.0;
            }
            else if (f < 0.0)
            {
                d += 360.0;
            }

            return (ayanaCorrection(d));
        }

        private double ayanaCorrection(double planetpossition)
        {
            // The offset is added only for RN and UD. After that, 360 is subtracted once from
            // values above 360, while exactly 360 and negative values pass unchanged.
            if (HoroCommon.ConfigValue.ayanaType == "RN" || HoroCommon.ConfigValue.ayanaType == "UD")
            {
                planetpossition += ayanaDif;
            }
            if (planetpossition > 360.0)
            {
                planetpossition -= 360.0;
            }
            return planetpossition;
        }

        private double[] jupeterDepent(double julianDayTime)
        {
            double AA, BB, CC, DD, EE, FF, GG, HH;
            double II, JJ, KK, LL, NN, UU, VV, WW;
            double XX, YY, ZZ, AAb, ABb, ACb, ADb;
            double[] dp = new double[4];

            // AA and the 2π-scaled phases BB, CC and DD are built exactly as in saturnDepent, so
            // both helpers see the same angles for one time value.
            AA = julianDayTime / 5.0 + 0.1;
            BB = 2.0 * this.pi * HoroUtil.fract(0.65965 + 8.43029 * julianDayTime);
            CC = 2.0 * this.pi * HoroUtil.fract(0.73866 + 3.39476 * julianDayTime);
            DD = 2.0 * this.pi * HoroUtil.fract(0.67644 + 1.19019 * julianDayTime);
            EE = 5.0 * CC - 2.0 * BB;
            FF = DD - CC;
            GG = CC - BB;
            HH = Math.Sin(EE);
            Math.Sin(2.0 * EE);
            II = Math.Cos(EE);
            Math.Cos(2.0 * EE);
            JJ = Math.Sin(GG);
            KK = Math.Sin(2.0 * GG);
            LL = Math.Sin(3.0 * GG);
            NN = Math.Cos(GG);
            UU = Math.Cos(2.0 * GG);
            VV = Math.Cos(3.0 * GG);
            WW = Math.Sin(CC);
            XX = Math.Sin(2.0 * CC);
            Math.Sin(3.0 * CC);
            YY = Math.Cos(CC);
            ZZ = Math.Cos(2.0 * CC);
            Math.Cos(3.0 * CC);
            Math.Sin(3.0 * FF);

            // AAb and ABb are used unscaled, in the degree units of pg and ph.
            AAb = (0.331 - 0.01 * AA) * HH - 0.064 * AA * II + 0.014 * JJ;
            AAb += 0.018 * KK - 0.034 * NN * WW - 0.036 * JJ * YY;

            ABb = 0.007 * HH - 0.02 * II + WW * (0.007 * JJ + 0.034 * NN + 0.006 * UU);
            ABb += YY * (0.038 * JJ + 0.006 * KK - 0.007 * NN);
            ABb += XX * (-0.005 * JJ + 0.004 * NN) + ZZ * (0.004 * JJ + 0.006 * NN);

            ACb = 3606.0 * HH + (1289 - 580 * AA) * II + WW * (-6764 * JJ - 1110 * KK - 204 + 1284 * NN);
            ACb += YY * (1460 * JJ - 817 + 6074 * NN + 992 * UU + 508 * VV);
            ACb += XX * (-956 * JJ - 997 * NN + 480 * UU);
            ACb += ZZ * (-956 * JJ + 490 * KK + 179 + 1024 * NN - 437 * UU);
            // The two larger sums are scaled down before return: ACb by 10.0E-8 here and ADb by
            // 10.0E-7.
            ACb = ACb * 10.0E-8;

            ADb = -263.0 * II + 205.0 * NN + 693.0 * UU + 312.0 * VV;
            ADb += WW * (299.0 * JJ + 181.0 * UU) + YY * (204.0 * KK + 111.0 * LL - 337.0 * NN - 111.0 * UU);
            ADb = ADb * 10.0E-7;

            dp[0] = AAb;
            dp[1] = ABb;
            dp[2] = ACb;
            dp[3] = ADb;

            return dp;
        }

        private double[] saturnDepent(double julianDayTime)
        {
            // Uses the same phase setup as jupeterDepent with a longer series that includes terms
            // in 3*CC, 4*GG and 3*FF. Its four results feed getShani in the same slots.
            double AA, BB, CC, DD, EE, FF, GG, HH;
            double II, JJ, KK, LL, NN, UU, VV, WW;
            double XX, YY, ZZ, AAb, ABb, ACb, ADb, AEb;
            double AFb, AGb, AHb, AIb;
            double[] dp = new double[4];

            AA = julianDayTime / 5.0 + 0.1;
            BB = 2.0 * this.pi * HoroUtil.fract(0.65965 + 8.43029 * julianDayTime);
            CC = 2.0 * this.pi * HoroUtil.fract(0.73866 + 3.39476 * julianDayTime);
            DD = 2.0 * this.pi * HoroUtil.fract(0.67644 + 1.19019 * julianDayTime);
            EE = 5.0 * CC - 2.0 * BB;
            FF = DD - CC;
            GG = CC - BB;
            HH = Math.Sin(EE);
            II = Math.Sin(2.0 * EE);
            JJ = Math.Cos(EE);
            KK = Math.Cos(2.0 * EE);
            LL = Math.Sin(GG);
            NN = Math.Sin(2.0 * GG);
            UU = Math.Sin(3.0 * GG);
            VV = Math.Cos(GG);
            WW = Math.Cos(2.0 * GG);
            XX = Math.Cos(3.0 * GG);
            YY = Math.Sin(CC);
            ZZ = Math.Sin(2.0 * CC);
            AAb = Math.Sin(3.0 * CC);
            ABb = Math.Cos(CC);
            ACb = Math.Cos(2.0 * CC);
            ADb = Math.Cos(3.0 * CC);
            AEb = Math.Sin(3.0 * FF);

            AFb = (-0.814 + 0.018 * AA - 0.017 * AA * AA) * HH;
            AFb += (-0.01 + 0.161 * AA) * JJ - 0.149 * LL - 0.041 * NN - 0.015 * UU;
            AFb += YY * (-0.006 - 0.017 * NN + 0.081 * VV + 0.015 * WW);
            AFb += ABb * (0.086 * LL + 0.025 * VV + 0.014 * WW + 0.006 * XX);

            AGb = (0.077 + 0.007 * AA) * HH + (0.046 - 0.015 * AA) * JJ - 0.007 * LL;
            AGb -= YY * (0.076 * LL + 0.025 * NN + 0.009 * UU);
            AGb += ABb * (-0.073 - 0.15 * VV + 0.027 * WW + 0.01 * XX);
            AGb += ADb * (-0.014 * LL - 0.008 * VV + 0.014 * WW);
            AGb += ACb * (-0.014 * LL + 0.012 * NN + 0.015 * VV - 0.013 * WW);

            AHb = (-7927.0 + 2548.0 * AA) * HH + (13381 + 1226 * AA) * JJ;
            AHb += 248.0 * II - 305.0 * KK + 412.0 * NN;
            AHb += YY * (12415.0 + (390.0 - 617.0 * AA) * LL + 26599.0 * VV - 4687.0 * WW - 1870.0 * XX -
                         821.0 * Math.Cos(4.0 * GG));
            AHb += ABb * (163.0 - 611.0 * AA - 12696.0 * LL - 4200.0 * NN - 1503.0 * UU - 619.0 * Math.Sin(4.0 * GG) -
                          (282.0 + 1306.0 * AA) * VV);
            AHb += ZZ * (-350.0 + 2211 * LL - 2208.0 * NN - 568.0 * UU - 2780.0 * VV + 2022.0 * WW);
            AHb += ACb * (-490 - 2842.0 * LL - 1594.0 * VV + 2162 * WW + 561.0 * XX + 469.0 * AEb);
            // AHb and AIb are scaled down in the same way as ACb and ADb before they are returned.
            AHb = AHb * 10.0E-8;

            AIb = 572.0 * HH + 2933.0 * JJ + 33629.0 * VV - 3081.0 * WW - 1423.0 * XX - 671.0 * Math.Cos(4.0 * GG);
            AIb += YY * (1098.0 - 2812.0 * LL + 688.0 * NN - 393.0 * UU + 2138.0 * VV - 999.0 * WW - 642.0 * XX);
            AIb += ABb * (-890.0 + 2206.0 * LL - 1590.0 * NN - 647.0 * UU + 2285.0 * VV + 2172.0 * WW + 296.0 * XX);
            AIb += ZZ * (-267.0 * NN - 778.0 * VV + 495.0 * WW + 250.0 * XX);
            AIb += ACb * (-856.0 * LL + 441.0 * NN + 296.0 * WW + 211.0 * XX);
            AIb += AAb * (-427.0 * LL + 398.0 * UU) + ADb * (344.0 * VV - 427.0 * XX);
            AIb = AIb * 10.0E-7;

            dp[0] = AFb;
            dp[1] = AGb;
            dp[2] = AHb;
            dp[3] = AIb;

            return dp;
        }
    }
}
