using System;
using System.Windows;
using System.Windows.Controls;

namespace RGL
{
    /// <summary>
    /// 8_Flow_Rate.xaml 的交互逻辑
    /// </summary>
    public partial class Flow_Rate : Page
    {
        public Flow_Rate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs only when cp1 holds text. The power box selects the path: with power, deltaT comes
        /// from cp and power; without it, deltaT comes from cp alone. Both paths read SensibleHeat
        /// static fields, so its setter call must come first.
        /// </summary>
        private void calFlow1_Click(object sender, RoutedEventArgs e)

        {
            //综合前面的3个函数，即绿色表格的内容
            //取出3个数字
            //根据功率是否输入决定是否调用 SensibleHeat.getSensibleHeat
            //为3个和确认单位  Verify their units
            //SensibleHeat1.getSensibleHeat  这个函数的功能是通过CP往上冲1degree F  
            //SensibleHeat1.getSensibleHeatByDeltaT
            //插入函数在输出
            //func（3个值）3个值并不是采用函数参数方式传入， 应该定义全局变量，被2个函数共享
            //如功率是否输入决定

            string density = fluidDensity1.Text;

            // Only null, empty and a single space count as blank. Other whitespace reaches
            // double.Parse.
            if (cp1.Text != null && cp1.Text != "" && cp1.Text != " ")
            {
                if (power1.Text != null && power1.Text != "" && power1.Text != " ")
                    {//全部有值
                    // This call fills SensibleHeat.deltaT, power and cp, which the following lines
                    // read.
                    SensibleHeat.getSensibleHeatByDeltaT(cp1.Text, power1.Text);

                    // The unit is appended with no separating space.
                    deltaT1.Text = Math.Round(SensibleHeat.deltaT, 3) + "degree";  //名称匹配 防止出错

                    flowMin1.Text = (SensibleHeat.getFlowRate(
                                     SensibleHeat.power,
                                     SensibleHeat.deltaT, 180, SensibleHeat.cp)).ToString();

                    // Density is parsed on every call, so an empty density box throws
                    // FormatException.
                    double flowmin = Recorder.ConvertMaxflowFormatMin(
                                     SensibleHeat.power,
                                     SensibleHeat.deltaT, double.Parse(density), SensibleHeat.cp);
                    double flowhr = Recorder.ConvertMaxflowFormatHr(
                                    SensibleHeat.power,
                                    SensibleHeat.deltaT, double.Parse(density), SensibleHeat.cp);
                    double flowcfm = Recorder.ConvertMaxflowFormatCFM(
                                    SensibleHeat.power,
                                    SensibleHeat.deltaT, double.Parse(density), SensibleHeat.cp);
                    double flowlpm = Recorder.ConvertMaxflowFormatLPM(
                                    SensibleHeat.power,
                                    SensibleHeat.deltaT, double.Parse(density), SensibleHeat.cp);

                    // These lines replace the getFlowRate text written above.
                    flowMin1.Text = Math.Round(flowmin, 3) + " (m3/min)"; //容纳最大流量
                    flowHr1.Text = Math.Round(flowhr, 3) + " (m3/hr)";
                    flowCFM1.Text = Math.Round(flowcfm, 3) + " (CFM)";
                    flowLPM1.Text = Math.Round(flowlpm, 3) + " (L/min)";
                }
                    else
                    {
                    //有CP 无功率
                    SensibleHeat.getSensibleHeat(Double.Parse(cp1.Text));
                    // deltaT is taken from cp alone in this path.
                    deltaT1.Text = Math.Round(SensibleHeat.deltaT, 3).ToString();
                    deltaT1.Text += "degree";
                   
                    flowMin1.Text = (SensibleHeat.getFlowRate(
                                         SensibleHeat.sensibleHeat,
                                         SensibleHeat.deltaT, 180, SensibleHeat.cp)).ToString();

                    double flowmin = Recorder.ConvertMaxflowFormatMin(
                                         SensibleHeat.power,
                                         SensibleHeat.deltaT, double.Parse(density), SensibleHeat.cp);
                    double flowhr = Recorder.ConvertMaxflowFormatHr(
                                        SensibleHeat.power,
                                        SensibleHeat.deltaT, double.Parse(density), SensibleHeat.cp);
                    double flowcfm = Recorder.ConvertMaxflowFormatCFM(
                                    SensibleHeat.power,
                                    SensibleHeat.deltaT, double.Parse(density), SensibleHeat.cp);
                    double flowlpm = Recorder.ConvertMaxflowFormatLPM(
                                    SensibleHeat.power,
                                    SensibleHeat.deltaT, double.Parse(density), SensibleHeat.cp);

                    // These lines replace the getFlowRate text written above.
                    flowMin1.Text = Math.Round(flowmin, 3) + " (m3/min)"; //容纳最大流量
                    flowHr1.Text = Math.Round(flowhr, 3) + " (m3/hr)";
                    flowCFM1.Text = Math.Round(flowcfm, 3) + " (CFM)";
                    flowLPM1.Text = Math.Round(flowlpm, 3) + " (L/min)";
                }

            }
           


        }

        private void resetFlow1_Click(object sender, RoutedEventArgs e)
        {
            // 1.169 matches the air density used on the flow-conversion page.
            fluidDensity1.Text = "1.169";
            cp1.Text = "";
            power1.Text = "";
            deltaT1.Text = "";
            flowMin1.Text = "";
            flowHr1.Text = "";
            flowCFM1.Text = "";
            flowLPM1.Text = "";
        }

        /// <summary>
        /// Requires cp2. The power, deltaT and density boxes must then all parse, or double.Parse
        /// throws FormatException.
        /// </summary>
        private void calFlow2_Click(object sender, RoutedEventArgs e)
        {
            //组合函数，根据现有数值确认调用的函数 2个函数共同调用一个函数，
            //2个函数只是第一步的结果有差异，第二部的函数结果差异仅仅附带的文字
 
            //取出3个数字
            //根据功率是否输入决定是否调用 SensibleHeat.getSensibleHeat
            //为3个和确认单位  Verify their units
            //SensibleHeat1.getSensibleHeat  这个函数的功能是通过CP往上冲1degree F  
            //SensibleHeat1.getSensibleHeatByDeltaT
            //插入函数在输出
            //func（3个值）3个值并不是采用函数参数方式传入， 应该定义全局变量，被2个函数共享
            //如功率是否输入决定

            if (cp2.Text != null && cp2.Text != "" && cp2.Text != " ")
            {
                //判断内容是否取出 允许抛出异常
                SensibleHeat.getSensibleHeatByDeltaT(cp2.Text, deltaT2.Text);
            

            // Every argument is parsed from the text boxes, not read from SensibleHeat fields.
            flowLPM2.Text = Recorder.ConvertMaxflowFormatLPM(
                double.Parse(power2.Text),
                double.Parse(deltaT2.Text),
                double.Parse(fluidDensity2.Text),
                double.Parse(cp2.Text)) + " (L/m)";

            flowMin2.Text = Recorder.ConvertMaxflowFormatMin(
                double.Parse(power2.Text),
                double.Parse(deltaT2.Text),
                double.Parse(fluidDensity2.Text),
                double.Parse(cp2.Text)) + " (m3/min)";

            flowHr2.Text = Recorder.ConvertMaxflowFormatHr(
                double.Parse(power2.Text),
                double.Parse(deltaT2.Text),
                double.Parse(fluidDensity2.Text),
                double.Parse(cp2.Text)) + " (m3/hr)";

            flowCFM2.Text = Recorder.ConvertMaxflowFormatCFM (
                double.Parse(power2.Text),
                double.Parse(deltaT2.Text),
                double.Parse(fluidDensity2.Text),
                double.Parse(cp2.Text)) + "  (CFM)";
            }
      
       
        }

        private void resetFlow2_Click(object sender, RoutedEventArgs e)
        {
            fluidDensity2.Text = "";
            cp2.Text = "";
            power2.Text = "";
            flowMin2.Text = "";
            flowHr2.Text = "";
            flowCFM2.Text = "";
            flowLPM2.Text = "";
        }

        /// <summary>
        /// With cp and no power, the flows use SensibleHeat.sensibleHeat as the heat load. With
        /// both, they use the typed power and the computed deltaT. Without cp, nothing changes.
        /// </summary>
        private void calFlow3_Click(object sender, RoutedEventArgs e)
        {
            //根据功率是否输入决定是否调用 SensibleHeat.getSensibleHeat


            if(cp3.Text != null && cp3.Text != "" && cp3.Text !=" " && (power3.Text == null || power3.Text == "" || power3.Text == " "))
            {
                // This call sets the deltaT, sensibleHeat and cp fields that the following lines
                // read.
                SensibleHeat.getSensibleHeat(double.Parse(cp3.Text));
                deltaT3.Text = Math.Round(SensibleHeat.deltaT, 3).ToString() + "degree";

                flowMin3.Text = Recorder.ConvertMaxflowFormatMin(
                                    SensibleHeat.sensibleHeat,
                                    SensibleHeat.deltaT, double.Parse(fluidDensity3.Text), SensibleHeat.cp) + "   (m3/min)";

                flowHr3.Text = Recorder.ConvertMaxflowFormatHr(
                   SensibleHeat.sensibleHeat,
                   SensibleHeat.deltaT, double.Parse(fluidDensity3.Text), SensibleHeat.cp) + " (m3/hr)";

                flowCFM3.Text = Recorder.ConvertMaxflowFormatCFM(
                     SensibleHeat.sensibleHeat,
                     SensibleHeat.deltaT, double.Parse(fluidDensity3.Text), SensibleHeat.cp) + " (CFM)";

                flowLPM3.Text = Recorder.ConvertMaxflowFormatLPM(
                     SensibleHeat.sensibleHeat,
                     SensibleHeat.deltaT, double.Parse(fluidDensity3.Text), SensibleHeat.cp) + " (L/m)";
            }
            else if (power3.Text !=null && power3.Text !="" && power3.Text!=" " && cp3.Text != null && cp3.Text != "" && cp3.Text != " ")
            {
                //通过 SensibleHeat.getSensibleHeatByDeltaT

                SensibleHeat.getSensibleHeatByDeltaT( cp3.Text, power3.Text);

                // Power and cp are parsed from the boxes, while deltaT comes from the preceding
                // SensibleHeat call.
                flowMin3.Text = Recorder.ConvertMaxflowFormatMin(
                    double.Parse(power3.Text),
                    SensibleHeat.deltaT, double.Parse(fluidDensity3.Text), double.Parse(cp3.Text)) + " (m3/min)";

                flowHr3.Text = Recorder.ConvertMaxflowFormatHr(
                    double.Parse(power3.Text),
                    SensibleHeat.deltaT, double.Parse(fluidDensity3.Text), double.Parse(cp3.Text)) + " (m3/hr)";

                flowCFM3.Text = Recorder.ConvertMaxflowFormatCFM(
                    double.Parse(power3.Text),
                    SensibleHeat.deltaT, double.Parse(fluidDensity3.Text), double.Parse(cp3.Text)) + " (CFM)";

                flowLPM3.Text = Recorder.ConvertMaxflowFormatLPM(
                    double.Parse(power3.Text),
                    SensibleHeat.deltaT, double.Parse(fluidDensity3.Text), double.Parse(cp3.Text)) + " (L/m)";
              

            }
        }

        private void resetFlow3_Click(object sender, RoutedEventArgs e)
        {
            fluidDensity3.Text = "";
            cp3.Text = "";
            deltaT3.Text = "";
            flowMin3.Text = "";
            flowHr3.Text = "";
            flowCFM3.Text = "";
            flowLPM3.Text = "";
            power3.Text = "";
        }
    }
}
