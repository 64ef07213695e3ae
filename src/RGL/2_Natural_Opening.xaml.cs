/*
 * Estimates heat leaving a ventilated box. It derives total, top and side areas from the box
 * dimensions, then adds heat radiated from the case to heat carried out through an opening, and
 * writes each result with a unit label chosen from MainWindow.Units. The click handler falls back
 * to defaults when dimensions don't parse and stops when temperature, speed or opening inputs are
 * missing. It relies on Heat_flux for the flux and on Recorder for temperature conversion.
 * resetNatural_Click restores the SI or IP starting values.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace RGL
{
    /// <summary>
    /// 2_Natural_Opening.xaml 的交互逻辑
    /// </summary>
    public partial class Natural_Opening : Page
    {
        public Natural_Opening()
        {
            InitializeComponent();
        }

        private void calNatural_Click(object sender, RoutedEventArgs e)
        { 
            //取值
            //范围检查
            //无值
            //为数据
            //确认单位
            //单位换算
            //计算Case_Area如果根据变长宽高，如果修改Area，直接就读区值
            //RadHeat
            //ConvHeat
            //加总计算
            //结果为英制需换算为公制

            //CaseArea待计算
            if (Double.TryParse(this.Case_Length.Text, out double _length)
                && Double.TryParse(this.Case_Width.Text, out double _width)
                && Double.TryParse(this.Case_Height.Text, out double _height))
            {
                Case_Length.Text = _length.ToString();
                Case_Width.Text = _width.ToString();
                Case_Height.Text = _height.ToString();

                // Total surface of the box, two faces of each pair: 0.1 × 0.1 × 0.1 gives 6 × 0.01
                // = 0.06, the SI reset value.
                this.Case_Area.Text = (2 * _width * _length + 2 * _height * _width +
                                       2 * _length * _height).ToString();
            }
            else
            {
                // On a bad entry only length and width get defaults; height and Case_Area keep
                // whatever they held.
                this.Case_Length.Text = MainWindow.Units.Equals("SI") ? "0.1" : "3.937";//default
                this.Case_Width.Text = MainWindow.Units.Equals("SI") ? "0.1" : "3.937";

            }

            //Up_Area待计算
            if (Double.TryParse(this.Case_Length.Text, out _length)
                && Double.TryParse(this.Case_Width.Text, out _width)
                )

            {
                Case_Length.Text = _length.ToString();
                Case_Width.Text = _width.ToString();
                // Top face, length × width, so 0.1 × 0.1 gives 0.01.
                Up_Area.Text = (_length * _width).ToString();


            }
            else
            {
                this.Up_Area.Text = MainWindow.Units.Equals("SI") ? "0.01" : "15.244"; //default;
            }
            //Vertical_Area
            if (Double.TryParse(this.Case_Height.Text, out _height) &&
                Double.TryParse(this.Case_Width.Text, out _width))
            {
                Case_Height.Text = _height.ToString();
                Case_Width.Text = _width.ToString();

                // Two opposite side faces at width × height each.
                Vertical_Area.Text = (2 * _width * _height).ToString();
            }
            else
            {
                this.Vertical_Area.Text = MainWindow.Units.Equals("SI") ? "0.01" : "20.15"; //defalut
            }

            // These four feed double.Parse below, so they are checked first; Envir_Temp,
            // Emissivity and Stefan_Boltzmann aren't checked here and must already parse inside
            // getRadHeat.
            if (!Double.TryParse(this.Case_Temp2.Text, out _) || !Double.TryParse(this.speed2.Text, out _)
                || !Double.TryParse(this.deltaT2.Text, out _) || !Double.TryParse(this.Hole_Area2.Text, out _))
            {
                MessageBox.Show("Check your Input data!");
                return;
            }

            // rad stays a bare number so it can be parsed again for the total; the unit label is
            // added only for display.
            string rad = getRadHeat(this.Emissivity.Text, this.Stefan_Boltzmann.Text, this.Case_Area.Text,
                                  this.Case_Temp2.Text, this.Envir_Temp.Text).ToString();
            //Rad_heat2用这个rad
            this.Rad_heat2.Text = rad;

            //计算热通量
            string holeHeat2 = (Heat_flux.getHeatFlux(
                        double.Parse(this.speed2.Text),
                        double.Parse(this.deltaT2.Text)) * Double.Parse(this.Hole_Area2.Text)).ToString();
            // The opening's heat is the flux from Heat_flux.getHeatFlux for the speed and
            // temperature rise, times the opening area; the label only names SI or IP, and no
            // value is converted here.
            this.Hole_heat2.Text = holeHeat2 + (MainWindow.Units.Equals("SI") ? "[W]" : "[BTU/hour]");

            //计算总热
            this.Rad_heat2.Text = rad + (MainWindow.Units.Equals("SI") ? "[W]" : "[BTU/hour]");
            // Sums the bare rad and holeHeat2 strings rather than the labelled boxes, which
            // double.Parse would reject.
            this.Total_heat2.Text = (Double.Parse(rad) + Double.Parse(holeHeat2)).ToString() + (MainWindow.Units.Equals("SI") ? "[W]" : "[BTU/hour]");


            //end of the method
        } 

        public static double getConvHeat(double Conv_Cofficient, double Area, double Case_temp, double Envir_Temp)
        {
            // Coefficient × area × (case − ambient): 5 × 0.01 × (45 − 25) = 1.0; a case cooler
            // than ambient gives a negative value.
            return Conv_Cofficient * Area * (Case_temp - Envir_Temp);
        }

        public static double getConvHeat(string Conv_Cofficient, string Area, string Case_temp, string Envir_Temp)
        {

            // Parses each string and delegates to the numeric overload; non-numeric text makes
            // double.Parse throw.
            return getConvHeat( double.Parse(Conv_Cofficient), double.Parse(Area),
                                double.Parse(Case_temp), double.Parse(Envir_Temp));

        }

        public static double getRadHeat(string Emissivity, string Stefan_Boltzmann, string Area, string Case_temp, string Envir_Temp)
        {
            // The literal text default selects an emissivity of 0.04.
            if (Emissivity.Equals("default"))
            {
                Emissivity = "0.04";   
            }

            // ε σ A (Tc⁴ − Te⁴), with both temperatures passed through Recorder.ConverseTemp
            // before the fourth power.
            return double.Parse(Emissivity) * double.Parse(Stefan_Boltzmann) * double.Parse(Area)
                * (Math.Pow(Recorder.ConverseTemp(double.Parse(Case_temp)), 4) - Math.Pow(Recorder.ConverseTemp(double.Parse(Envir_Temp)), 4));
        }

        private void resetNatural_Click(object sender, RoutedEventArgs e)
        {
            // Only SI and IP are matched, so any other Units value leaves every box unchanged;
            // both branches blank the inputs and results.
            if (MainWindow.Units.Equals("SI"))
            {
                this.Case_Length.Text = "0.1";
                this.Case_Width.Text = "0.1";
                this.Case_Height.Text = "0.1";

                this.Stefan_Boltzmann.Text = "5.67e-8";
                this.Envir_Temp.Text = "25";

                this.Up_Area.Text = "0.01";
                this.Vertical_Area.Text = "0.01";
                this.Case_Area.Text = "0.06";

                this.Case_Temp2.Text = "";
                this.speed2.Text = "";
                this.Hole_Area2.Text = "";
                this.deltaT2.Text = "";
                this.Rad_heat2.Text = "";
                this.Conv_heat2.Text = "";
                this.Total_heat2.Text = "";

                this.Hole_heat2.Text = "";

            }
            if (MainWindow.Units.Equals("IP"))
            {
                this.Case_Length.Text = "3.937";
                this.Case_Width.Text = "3.937";
                this.Case_Height.Text = "3.937";

                // 3.937, the inch length of 0.1 m, with the constant in its IP form.
                this.Stefan_Boltzmann.Text = "1.714e-9";
                this.Envir_Temp.Text = "***";

                this.Up_Area.Text = "15.494";
                this.Vertical_Area.Text = "20.150";
                this.Case_Area.Text = "93.622";


                this.Case_Temp2.Text = "";
                this.speed2.Text = "";
                this.Hole_Area2.Text = "";
                this.deltaT2.Text = "";
                this.Rad_heat2.Text = "";
                this.Conv_heat2.Text = "";
                this.Total_heat2.Text = "";

                this.Hole_heat2.Text = "";
            
            }
        }
    }
}
