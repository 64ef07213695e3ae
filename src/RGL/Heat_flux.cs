namespace RGL
{
    /// <summary>
    /// 热通量
    /// </summary>
    public static class Heat_flux
    {
        /// <summary>
        /// 开孔处空气以speed (m/s) 流出并升温deltaT (K) 带走的热通量 (W/m2)
        /// </summary>
        public static double getHeatFlux(double speed, double deltaT)
        {
            //空气的密度 = 1.169 Kg/m3, cp = 1005 J/(kg.K)
            return 1.169 * 1005 * speed * deltaT;
        }

        /// <summary>
        /// 机箱表面热通量 (W/m2) = 热流量 (W) / 机箱面积
        /// </summary>
        public static double getSurfaceHeatFlux(string Area, double FlowRate)
        {
            // Non-numeric Area text throws FormatException. An area of "0" returns infinity, or
            // NaN when FlowRate is also 0.
            return FlowRate / double.Parse(Area);
        }
    }
}
