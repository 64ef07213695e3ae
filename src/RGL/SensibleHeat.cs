/*
 * Keeps one flow-rate calculation's inputs in static fields that each call overwrites.
 * getSensibleHeat fixes a one-Fahrenheit-degree rise and sets power to cp·ΔT.
 * getSensibleHeatByDeltaT then replaces power with the parsed input, and getFlowRate hands the
 * values to Recorder.
 */
namespace RGL
{
    /// <summary>
    /// 显热：Flow Rate模块共享的全局变量
    /// </summary>
    public static class SensibleHeat
    {
        public static double cp;
        public static double power;
        public static double deltaT;
        public static double sensibleHeat;

        /// <summary>
        /// 通过CP往上冲1degree F (5/9 K)，未输入功率时功率取显热
        /// </summary>
        public static void getSensibleHeat(double cp)
        {
            SensibleHeat.cp = cp;
            deltaT = 5.0 / 9;
            sensibleHeat = cp * deltaT;
            power = sensibleHeat;
        }

        /// <summary>
        /// 同样升温1degree F，并记录输入的功率；非数字时抛出FormatException
        /// </summary>
        public static void getSensibleHeatByDeltaT(string cp, string power)
        {
            getSensibleHeat(double.Parse(cp));
            // Parsed after cp, so text that is not a number throws only after cp, deltaT and
            // sensibleHeat have changed.
            SensibleHeat.power = double.Parse(power);
        }

        /// <summary>
        /// 风量 (m3/min)
        /// </summary>
        public static double getFlowRate(double power, double deltaT, double density, double cp)
        {
            return Recorder.ConvertMaxflowFormatMin(power, deltaT, density, cp);
        }
    }
}
