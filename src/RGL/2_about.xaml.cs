/*
 * Fills the page's rich text box with a fixed paragraph and italic signature, and hands link
 * targets to Process.Start when their links are clicked.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace RGL
{
    /// <summary>
    /// 2_about.xaml 的交互逻辑
    /// </summary>
    public partial class about : Page
    {
        public about()
        {
            InitializeComponent();

            // Clearing first removes whatever blocks the box started with, so only the paragraph
            // added next is shown.
            this.rtbContent.Document.Blocks.Clear();
            this.rtbContent.Document.Blocks.Add(new Paragraph(new Run("平台自2016年9月建立，汇聚8位散热、电磁屏蔽类专家，结合各自的学科特长、行业现状、用户需求，开发本计算平台。示例品牌作为产品导入，以强劲发展态势为本平台提供技术保障。专家所研发产品主要应用于电动汽车、航空、轨道交通、军工、密闭环境等领域。希望该平台在既有产品基础之外，打造散热理念，发展行业技术。\r\n\t 目前平台已经具备的计算模块如下：强迫对流组件，自然对流（敞开），自然对流（密闭），\r\n\t 风量转换，风量转换，热管串并联计算，热管设计，液冷板换热面积计算，以及叉指型拉链形冷却棒的设计。\r\n\t 软件始终会以客户实用为目标，不断试录使用反馈情况，在对各类文章梳理及专家经验积累基础上不断迭代，提供“简单化”的使用工具和报告模板")) { Inlines = {
                new LineBreak(),
                new LineBreak(),
                new Italic(new Run("示例科技"))
                } });
        }

        private void ResetLink(object o, RoutedEventArgs t)
        {
            Process.Start("http://www.vendor.example/about.html");
       
                }
        private void MyAboutLink(object o, RoutedEventArgs t)
        {
            Process.Start("https://shop.vendor.example/");
        }
        private void RGLLink(object o, RoutedEventArgs t)
        {
            Process.Start("http://www.partner.example");

        }
        /// <summary>
        /// Passes any string it receives straight to Process.Start, as the three link handlers
        /// above do with their fixed targets.
        /// </summary>
        private void gotoWeb(string o)
        {
            Process.Start(o);
        }
    }
}
