/*
 * Converts an airflow given in cubic feet per minute through a round or rectangular duct into air
 * speed and flow per second, minute and hour. If the CFM inputs still show their placeholders, it
 * instead turns a per-second mass flow into g/s, kg/s, L/s and CFM using a liquid density. The
 * placeholder texts that clearTextBox writes are the strings convertFlow_Click compares against to
 * pick a branch, so the two must stay in step. The second pair of buttons reuses both handlers.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace RGL
{
    /// <summary>
    /// 2_FlowConvert.xaml 的交互逻辑
    /// </summary>
    public partial class FlowConvert : Page
    {
        private string shapeName;
        private int flag;

        public FlowConvert()
        {
            InitializeComponent();
        }

        //定义一个类
       public class TotalArea
        {
            /// <summary>
            /// Static, so every page sees it: it holds radius squared from the last circular
            /// conversion, and is set to zero by a rectangular or unanswered one.
            /// </summary>
            public static double globalArea;
        }

        private void convertFlow_Click(object sender, RoutedEventArgs e)
        {
            //Verify that the length and the width are correct
            // Get the input from the first set
            //    准备空间

            string length = Lenght1.Text;
            string width = width1.Text;
            // The unit suffix added at the end of a successful run is stripped here, so a second
            // click parses the bare number again.
            string flowCFM = flowCFM1.Text.Replace(" (ft^3/min)", "");

            // Takes the duct branch only when length, width and CFM have moved off their
            // placeholders; numbers that don't parse are read as 0 by TryParse.
            if(length!=null && length != "L" &&
                width!=null &&
                width!="W" &&
                flowCFM1.Text != null && 
                flowCFM1.Text !="Flow-CFM")
            {
               
               
                double _length, _width, _flowCFM;
                double _area = 0.0, _areaSQ = 0.0, _radius= 0.0;


                //将文本框中主数 转换为双精度数值

                double.TryParse(flowCFM, out _flowCFM);  //TryParse 第二个参数是out类型，返回双精度数值 

                // The answer picks the shape: Yes treats the length as a diameter and mirrors it
                // into the width box, No multiplies length by width, and any other result leaves
                // the area at zero.
                switch (MessageBox.Show("The input is the circle? \n \n Ctrl+S to save the current record", this.GetType().Name, MessageBoxButton.YesNo))
                {
                    
                 
                    case MessageBoxResult.Yes:    // the input is consider a round
                        double.TryParse(length, out _length);
                        _radius = _length / 2;
                        _area = Math.PI * Math.Pow(_radius, 2);
                        _areaSQ = Math.Pow(_radius, 2);

                        width1.Text = _length.ToString();

                        break;
                    case MessageBoxResult.No: // the input is consider a rectangle
                        double.TryParse(length, out _length);
                        double.TryParse(width, out _width);
                        _area = _length * _width;

                        width1.Text = _width.ToString();

                        break;
                    case MessageBoxResult.None:
                    default:
                        break;
                }

                TotalArea.globalArea = _areaSQ;

                // The speed below is CFM × 28.3168 litres per cubic foot / 1000 / 60, which gives
                // m³/s, divided by this area: 100 CFM over 0.01 m² gives 2831.68 / 60000 / 0.01 ≈
                // 4.719 m/s.
                area1.Text = _area.ToString();

                //   空气的密度 = 1.169 Kg/m3 = 72.9 lbf ft3

                speed1.Text = Math.Round((_flowCFM * 28.3168 / (1000 * 60) / _area), 3).ToString();

                // Area × the rounded speed × 1.169, the air density noted above, so 0.01 × 4.719 ×
                // 1.169 ≈ 0.055. Each later value is parsed back from the rounded text of the one
                // before, so rounding carries forward.
                flowSecond1.Text = Math.Round((_area * double.Parse(speed1.Text) * 1.169), 3).ToString();
                flowMin1.Text = Math.Round((double.Parse(flowSecond1.Text) * 60), 3).ToString();
                flowHr1.Text = Math.Round((double.Parse(flowMin1.Text) * 60), 3).ToString();

                flowCFM1.Text = flowCFM + " (ft^3/min)";
            }
            
            else if(flowSecond1.Text != null && flowSecond1.Text != "Flow-m3/s")
            {              
                //准备空间
                double _flowSecond, _density;
                //密度单位100LP石油= 850 kg/m3
                _density = Convert.ToDouble(density2.Text); //ASTM,密度单位 kg/m3

                //取1个数据作为计算单元 ，不用另外再分别给每个子单元进行赋值再运算
                //取每个文本框的值 是字符“s”
                double.TryParse(flowSecond1.Text,out  _flowSecond );

                //将剩余的单元格里的数据 转化为数字型

                if (lblUnit1.Content.ToString() == "m^2")
                {
                    flowGS2.Text = Math.Round((_flowSecond * 1000), 3).ToString(); //1kg =1000g

                    flowKGS2.Text = Math.Round((_flowSecond), 3).ToString();

                    // kg/s divided by density in kg/m³ gives m³/s, and ×1000 gives L/s: 0.85 kg/s
                    // at 850 kg/m³ is 1 L/s, which the CFM line turns into 0.001 × 60000 / 28.3168
                    // ≈ 2.119.
                    flowLS2.Text = Math.Round((_flowSecond / _density * (Math.Pow(10, 3))), 3).ToString();

                    flowKGM2.Text = Math.Round((_flowSecond * 60), 3).ToString();

                    flowMin1.Text = Math.Round((_flowSecond * 60), 3).ToString();
                    flowHr1.Text = Math.Round((double.Parse(flowMin1.Text) * 60), 3).ToString();
                    flowCFM1.Text = Math.Round(((_flowSecond / _density) * (1000 * 60 / 28.3168)), 3).ToString();
                }
               

            }
            else
            {
                System.Windows.MessageBox.Show("Check your Input data!");
            }

        }

        private void resetFlow_Click(object sender, RoutedEventArgs e)
        {
            clearTextBox();
        }

        /// <summary>
        /// Restores each box to the placeholder text that convertFlow_Click tests, except the area,
        /// which goes to 0.
        /// </summary>
        public void clearTextBox()
        {
            Lenght1.Text = "L";
            width1.Text = "W";
            area1.Text = "0";
            speed1.Text = "Speed-m/s";
            flowSecond1.Text = "Flow-m3/s";

            flowMin1.Text = "Flow-m3/min";
            flowHr1.Text = "Flow-m3/hr";
            flowCFM1.Text = "Flow-CFM";
            flowGS2.Text = "Flow-g/s"; 
            flowKGS2.Text = "Flow-kg/s";
            flowLS2.Text = "Flow-L/s";
            flowKGM2.Text = "Flow-kg/m";
           
        }

        private void convertFlow2_Click(object sender, RoutedEventArgs e)
        {
            convertFlow_Click(sender, e);
        }

        private void resetFlow2_Click(object sender, RoutedEventArgs e)
        {
              clearTextBox(); //功能是一样的
        }
 

    }
}
