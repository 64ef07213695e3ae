/*
 * Estimates heat loss from a sealed box by natural convection and radiation. The click handler
 * derives total, top and side areas from the dimensions. It then uses Heat_flux and Recorder to
 * get a surface heat flux, per-face convection coefficients and convective heat, and adds radiated
 * heat. It writes per-face values, power densities per m³, litre and cubic inch, and two totals.
 * Intermediate results are kept as bare number strings for the later sums, while the text boxes
 * get unit labels. resetNatural_Click restores SI or IP starting values and blanks every result
 * box.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace RGL
{
    /// <summary>
    /// 3_Natural_Sealed.xaml 的交互逻辑
    /// </summary>
    public partial class Natural_Sealed : Page
    {
        public Natural_Sealed()
        {
            InitializeComponent();
        }

        private void calNatural_Click(object sender, RoutedEventArgs e)
        {
            //取值
            //范围检查
            if (Double.TryParse(this.Case_Length.Text, out double _length)
                && Double.TryParse(this.Case_Width.Text, out double _width)
                && Double.TryParse(this.Case_Height.Text, out double _height))
            {
                Case_Length.Text = _length.ToString();
                Case_Width.Text = _width.ToString();
                Case_Height.Text = _height.ToString();

                // 2(wl + hw + lh): 0.2 × 0.1 × 0.05 gives 2 × (0.02 + 0.005 + 0.01) = 0.07.
                this.Case_Area.Text = (2 * _width * _length + 2 * _height * _width +
                                       2 * _length * _height).ToString();
            }
            else
            {
                // Only length and width fall back to defaults; height and Case_Area keep their
                // previous text, and the areas below are rebuilt from the defaults.
                this.Case_Length.Text = MainWindow.Units.Equals("SI") ? "0.1" : "3.937";//default
                this.Case_Width.Text = MainWindow.Units.Equals("SI") ? "0.1" : "3.937";

            }
            //无值
            //为数据
            //确认单位
            //单位换算
            //计算Case_Area如果根据变长宽高，如果修改Area，直接就读区值
            //RadHeat
            //ConvHeat
            //加总计算
            //结果为英制需换算为公制

            //Up_Area待计算
            if (Double.TryParse(this.Case_Length.Text, out _length)
                && Double.TryParse(this.Case_Width.Text, out _width)
                )

            {
                Case_Length.Text = _length.ToString();
                Case_Width.Text = _width.ToString();
                // Top face, length × width; the bottom face later reuses this same area.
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

                // Two side faces at width × height each, e.g. 2 × 0.1 × 0.05 = 0.01.
                Vertical_Area.Text = (2 * _width * _height).ToString();
            }
            else
            {
                this.Vertical_Area.Text = MainWindow.Units.Equals("SI") ? "0.01" : "20.15"; //defalut
            }

            // Unreadable ambient text becomes 25 instead of stopping the run, so every later Parse
            // of Envir_Temp succeeds.
            if (double.TryParse(this.Envir_Temp.Text, out double _envirTemp))
            {
                this.Envir_Temp.Text = _envirTemp.ToString();
            }
            else
            {
                this.Envir_Temp.Text = "25"; //赋予初始值        

            }
            // The case temperature is the only input that stops the run; Emissivity,
            // Stefan_Boltzmann and Case_Area must already hold numbers for the Parse calls that
            // follow.
            if (!Double.TryParse(this.Case_Temp2.Text, out _))
            {
                MessageBox.Show("Check your Input data!");
                return;
            }
            //初始化第二个模块的参数
            string rad = getRadHeat(this.Emissivity.Text, this.Stefan_Boltzmann.Text, this.Case_Area.Text,
                                  this.Case_Temp2.Text, this.Envir_Temp.Text).ToString();
            //Rad_heat2用这个rad
            this.Rad_heat2.Text = rad;
            // The same bare radiated value fills both result panels; Rad_heat gets its labelled
            // form only after the other figures are done.
            this.Rad_heat.Text = rad;

            //计算热通量
            //功率密度计算
            this.Suface_HeatFlux.Text = (Heat_flux.getSurfaceHeatFlux(
                                        this.Case_Area.Text,
                                        Recorder.FlowRate)).ToString();

            // Each face's temperature box shows Recorder.ConverseTemp of the case temperature, and
            // Total_heat parses it back from this box, so it must stay unlabelled.
            this.UpCase_Temp.Text = (Recorder.ConverseTemp(Double.Parse(this.Case_Temp2.Text))).ToString();
            // Top-face coefficient from case and ambient temperatures, face area and the surface
            // flux parsed back from its box; it is kept bare for getConvHeat and the totals, with
            // the unit only on the display box.
            string upCofficient = Recorder.getCase_Cofficient(
                Double.Parse(this.Case_Temp2.Text), Double.Parse(this.Envir_Temp.Text),
                Double.Parse(this.Up_Area.Text),
                Double.Parse(this.Suface_HeatFlux.Text)).ToString();
            this.UpCase_Cofficient.Text = upCofficient + "(W/m.K)";

            this.DownCase_Temp.Text = (Recorder.ConverseTemp(Double.Parse(this.Case_Temp2.Text))).ToString();
            // The bottom face passes Up_Area, the same length × width as the top, with otherwise
            // identical inputs.
            string downCofficient = Recorder.getCase_Cofficient(
                            double.Parse(this.Case_Temp2.Text), double.Parse(this.Envir_Temp.Text),
                            double.Parse(this.Up_Area.Text),
                            double.Parse(this.Suface_HeatFlux.Text)).ToString();
            this.DownCase_Cofficient.Text = downCofficient + "(W/m.K)";

            this.VerticalCase_Temp.Text = (Recorder.ConverseTemp(Double.Parse(this.Case_Temp2.Text))).ToString();

            // Side faces use Vertical_Area with the same temperatures and flux.
            string verCofficient = Recorder.getCase_Cofficient(
                Double.Parse(this.Case_Temp2.Text), Double.Parse(this.Envir_Temp.Text),
                Double.Parse(this.Vertical_Area.Text),
                Double.Parse(this.Suface_HeatFlux.Text)).ToString();
            this.VerCase_cofficient.Text = verCofficient + "(W/m.K)";

            //Up_conv
            string upConv = getConvHeat(upCofficient,
                                          this.Up_Area.Text, this.Case_Temp2.Text, this.Envir_Temp.Text).ToString();

            //Down_conv
            string downConv = getConvHeat(downCofficient,
                            this.Up_Area.Text, this.Case_Temp2.Text, this.Envir_Temp.Text).ToString();

            //Ver_conv
            string verConv = getConvHeat(verCofficient,
                            this.Vertical_Area.Text, this.Case_Temp2.Text, this.Envir_Temp.Text).ToString();

            //------------------------------------------------------------------------//
            double powerLength = Convert.ToDouble(Case_Length.Text);
            // These boxes hold numbers by now, written back by the parsing steps above.
            double powerWidth = Convert.ToDouble(Case_Width.Text);
            double powerHeight = Convert.ToDouble(Case_Height.Text);

            // SurfacePowerDensityFormula returns a tuple whose third, second and first items fill
            // the per-m³, per-litre and per-in³ boxes; it is called once per box with the same
            // arguments, and Units changes only the unit text.
            if (MainWindow.Units.Equals("SI"))
            {
                this.Power_Density_m3.Text = (Recorder.SurfacePowerDensityFormula(Convert.ToDouble(Suface_HeatFlux.Text),
                                            powerLength, powerWidth, powerHeight).Item3).ToString() + "[W/m3]";
                this.Power_Density_L.Text = (Recorder.SurfacePowerDensityFormula(Convert.ToDouble(Suface_HeatFlux.Text),
                                            powerLength, powerWidth, powerHeight).Item2).ToString() + "[W/L]";
                this.Power_Density_in3.Text = (Recorder.SurfacePowerDensityFormula(Convert.ToDouble(Suface_HeatFlux.Text),
                                            powerLength, powerWidth, powerHeight).Item1).ToString() + "[W/in3]";
            }
            else
            {
                this.Power_Density_m3.Text = (Recorder.SurfacePowerDensityFormula(Convert.ToDouble(Suface_HeatFlux.Text),
                                            powerLength, powerWidth, powerHeight).Item3).ToString() + "[BTU/hr·m3]";
                this.Power_Density_L.Text = (Recorder.SurfacePowerDensityFormula(Convert.ToDouble(Suface_HeatFlux.Text),
                                            powerLength, powerWidth, powerHeight).Item2).ToString() + "[BTU/hr·L]";
                this.Power_Density_in3.Text = (Recorder.SurfacePowerDensityFormula(Convert.ToDouble(Suface_HeatFlux.Text),
                                            powerLength, powerWidth, powerHeight).Item1).ToString() + "[BTU/hr·in3]";
            }

            //计算总热

            this.Rad_heat.Text = rad + (MainWindow.Units.Equals("SI") ? "[W]" : "[BTU/hour]");

            // Face results get a label here, while every sum below parses the bare upConv,
            // downConv and verConv strings.
            this.UpCase_conv_heat.Text = upConv + " (W)";
            //匹配文字 可能会造成计算时候异常

            this.DownCase_conv_heat.Text = downConv + " (W)";
            this.VerCase_conv_heat.Text = verConv + " (W)";

            // Plain sum of the three face values, e.g. 1.0 + 1.0 + 0.5 = 2.5, with no unit label.
            this.Conv_heat.Text = (double.Parse(upConv) +
                                   double.Parse(downConv) + double.Parse(verConv)).ToString();


            // Radiation, plus flux × (2 × Up_Area + 2 × Vertical_Area), plus for each face its
            // coefficient × converted case temperature × area; with Up_Area 0.02 and Vertical_Area
            // 0.01 the flux multiplies 0.06.
            this.Total_heat.Text = (Double.Parse(rad) +
                 (Convert.ToDouble(this.Suface_HeatFlux.Text) *
                 (Double.Parse(this.Up_Area.Text) * 2 + Double.Parse(Vertical_Area.Text) * 2)) +
                 (Convert.ToDouble(upCofficient) *
                 Convert.ToDouble(UpCase_Temp.Text) * double.Parse(Up_Area.Text)) +
                 (Convert.ToDouble(downCofficient) * double.Parse(DownCase_Temp.Text) * double.Parse(Up_Area.Text)) +
                (Convert.ToDouble(verCofficient) * double.Parse(VerticalCase_Temp.Text) * double.Parse(Vertical_Area.Text))).ToString();

            this.Rad_heat2.Text = rad + (MainWindow.Units.Equals("SI") ? "[W]" : "[BTU/hour]");

            // The same convective sum as Conv_heat, with a unit label.
            this.Conv_heat2.Text = (Double.Parse(upConv) + Double.Parse(downConv) + Double.Parse(verConv)).ToString() + (MainWindow.Units.Equals("SI") ? "[W]" : "[BTU/hour]");
            // Shares the radiation and flux terms with Total_heat but adds the three getConvHeat
            // results, which use case minus ambient, instead of coefficient × converted case
            // temperature × area.
            this.Total_heat2.Text = (Double.Parse(rad) + (Convert.ToDouble(this.Suface_HeatFlux.Text) * (Double.Parse(this.Up_Area.Text) * 2 + Double.Parse(Vertical_Area.Text) * 2)) + Double.Parse(upConv) + Double.Parse(downConv) + Double.Parse(verConv)).ToString() + (MainWindow.Units.Equals("SI") ? "[W]" : "[BTU/hour]");
        }
        //End of the Method
        public static double getConvHeat(double Conv_Cofficient, double Area, double Case_temp, double Envir_Temp)
        {
            // h × A × (Tcase − Tambient): 5 × 0.02 × (45 − 25) = 2.0; a case cooler than ambient
            // gives a negative value.
            return Conv_Cofficient * Area * (Case_temp - Envir_Temp);
        }
        /// <summary>
        /// </summary>
        /// <param name="Conv_Cofficient"></param>
        /// <param name="Area"></param>
        /// <param name="Case_temp"></param>
        /// <param name="Envir_Temp"></param>
        /// <returns></returns>
        public static double getConvHeat(string Conv_Cofficient, string Area, string Case_temp, string Envir_Temp)
        {
            // Parses all four strings inline rather than through the numeric overload, giving the
            // same result; non-numeric text makes double.Parse throw.
            return double.Parse(Conv_Cofficient) * double.Parse(Area) * (double.Parse(Case_temp) - double.Parse(Envir_Temp));
        }



        /// <summary>
        /// 默认装在避免，也未知情况下默认为0.04
        /// </summary>
        /// <param name="Emissivity">发射率</param>
        /// <param name="Stefan_Boltzmann"> 常数</param>
        /// <param name="Area"> </param>
        /// <param name="Case_temp"></param>
        /// <param name="Envir_Temp"></param>
        /// <returns></returns>
        public static double getRadHeat(string Emissivity, string Stefan_Boltzmann, string Area, string Case_temp, string Envir_Temp)
        {
            // The emissivity keyword here is Material_Metalization, where Natural_Opening uses
            // default; either way the value becomes 0.04.
            if (Emissivity.Equals("Material_Metalization"))//熵不存在2个字符串相等判断
            {
                Emissivity = "0.04";   //default
            }

            // ε σ A (Tc⁴ − Te⁴), with both temperatures passed through Recorder.ConverseTemp
            // first; a case at ambient temperature gives zero.
            return double.Parse(Emissivity) * double.Parse(Stefan_Boltzmann) * double.Parse(Area) * (Math.Pow(Recorder.ConverseTemp(double.Parse(Case_temp)), 4) - Math.Pow(Recorder.ConverseTemp(double.Parse(Envir_Temp)), 4));

        }



        //这个方法是重置Natural模块的方法
        private void resetNatural_Click(object sender, RoutedEventArgs e)
        {
            // Only SI and IP are matched, so any other Units value changes nothing; both branches
            // blank every result, coefficient and temperature box but leave Emissivity as it was.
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
                this.Rad_heat2.Text = "";
                this.Conv_heat2.Text = "";
                this.Total_heat2.Text = "";

                this.Conv_Cofficient3.Text = "";

                this.UpCase_Temp.Text = "";
                this.DownCase_Temp.Text = "";
                this.VerticalCase_Temp.Text = "";
                this.UpCase_Cofficient.Text = "";
                this.DownCase_Cofficient.Text = "";
                this.VerCase_cofficient.Text = "";
                this.Suface_HeatFlux.Text = "";
                this.Power_Density_L.Text = "";
                this.Power_Density_in3.Text = "";
                this.Power_Density_m3.Text = "";
                this.UpCase_conv_heat.Text = "";
                this.DownCase_conv_heat.Text = "";
                this.VerCase_conv_heat.Text = "";
                this.UpCase_rad_heat.Text = "";
                this.DownCase_rad_heat.Text = "";
                this.VerCase_rad_heat.Text = "";
                this.Rad_heat.Text = "";
                this.Conv_heat.Text = "";
                this.Total_heat.Text = "";

            }
            if (MainWindow.Units.Equals("IP"))
            {
                // 3.937 in sides match the SI 0.1 m, and the constant is given in its IP form.
                this.Case_Length.Text = "3.937";
                this.Case_Width.Text = "3.937";
                this.Case_Height.Text = "3.937";

                this.Stefan_Boltzmann.Text = "1.714e-9";
                // The ambient box shows *** rather than a number; calNatural_Click replaces
                // unparseable ambient text with 25 on the next run.
                this.Envir_Temp.Text = "***";

                this.Up_Area.Text = "15.494";
                this.Vertical_Area.Text = "20.150";
                this.Case_Area.Text = "93.622";

                this.Case_Temp2.Text = "";
                this.Rad_heat2.Text = "";
                this.Conv_heat2.Text = "";
                this.Total_heat2.Text = "";

                this.Conv_Cofficient3.Text = "";

                this.UpCase_Temp.Text = "";
                this.DownCase_Temp.Text = "";
                this.VerticalCase_Temp.Text = "";
                this.UpCase_Cofficient.Text = "";
                this.DownCase_Cofficient.Text = "";
                this.VerCase_cofficient.Text = "";
                this.Suface_HeatFlux.Text = "";
                this.Power_Density_L.Text = "";
                this.Power_Density_in3.Text = "";
                this.Power_Density_m3.Text = "";
                this.UpCase_conv_heat.Text = "";
                this.DownCase_conv_heat.Text = "";
                this.VerCase_conv_heat.Text = "";
                this.UpCase_rad_heat.Text = "";
                this.DownCase_rad_heat.Text = "";
                this.VerCase_rad_heat.Text = "";
                this.Rad_heat.Text = "";
                this.Conv_heat.Text = "";
                this.Total_heat.Text = "";
            }
        }
    }
}
