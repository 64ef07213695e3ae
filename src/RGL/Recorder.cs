/*
 * Converts thermal quantities: Celsius to kelvin, a convection coefficient from heat flux and
 * temperature difference, a box's power per volume from its surface heat flux, and the airflow
 * that carries a power away at a given temperature rise. All four flow-rate methods go through
 * ConvertMaxflowFormatMin, which also stores the power in the shared FlowRate field. A flow
 * calculation must therefore run before FlowRate is read.
 */
using System;

namespace RGL
{
    /// <summary>
    /// 各模块共享的记录值和公式
    /// </summary>
    public static class Recorder
    {
        //Flow Rate模块最后使用的热流量 (W)，Natural (Sealed) 读取
        public static double FlowRate;

        /// <summary>
        /// 摄氏度转换为开尔文
        /// </summary>
        public static double ConverseTemp(double Case_temp)
        {
            return Case_temp + 273.15;
        }

        /// <summary>
        /// 对流系数 (W/m2.K)
        /// </summary>
        public static double getCase_Cofficient(double Case_temp, double Envir_Temp, double Area, double HeatFlux)
        {
            // h = q / (Tcase - Tenv), e.g. 1000 / (50 - 25) = 40; equal temperatures divide by
            // zero and give infinity or NaN.
            return HeatFlux / (Case_temp - Envir_Temp);
        }

        /// <summary>
        /// 功率密度：Item1 每in3，Item2 每L，Item3 每m3
        /// </summary>
        public static Tuple<double, double, double> SurfacePowerDensityFormula(double HeatFlux, double Length, double Width, double Height)
        {
            // Flux times the box's whole surface 2(LW+LH+WH); a 0.1 m cube at 1000 W/m2 gives 0.06
            // m2 and 60 W, then 60000 W/m3.
            double power = HeatFlux * 2 * (Length * Width + Length * Height + Width * Height);
            double perM3 = power / (Length * Width * Height);
            return Tuple.Create(perM3 / 61023.744, perM3 / 1000, perM3);
        }

        /// <summary>
        /// 带走power (W) 并升温deltaT (K) 所需的风量 (m3/min)
        /// </summary>
        public static double ConvertMaxflowFormatMin(double power, double deltaT, double density, double cp)
        {
            // Set before the result is computed, so the hour, CFM and LPM variants update FlowRate
            // too.
            FlowRate = power;
            // P/(rho·cp·ΔT) is m3/s; 60 W at 10 K with 1.169 and 1005 gives about 0.0051 m3/s,
            // 0.306 m3/min.
            return power / (density * cp * deltaT) * 60;
        }

        public static double ConvertMaxflowFormatHr(double power, double deltaT, double density, double cp)
        {
            return ConvertMaxflowFormatMin(power, deltaT, density, cp) * 60;
        }

        public static double ConvertMaxflowFormatCFM(double power, double deltaT, double density, double cp)
        {
            //1 ft3 = 28.3168 L
            return ConvertMaxflowFormatMin(power, deltaT, density, cp) / 0.0283168;
        }

        public static double ConvertMaxflowFormatLPM(double power, double deltaT, double density, double cp)
        {
            // One m3 is 1000 litres.
            return ConvertMaxflowFormatMin(power, deltaT, density, cp) * 1000;
        }
    }
}
