namespace 数控电源上位机
{
    using System.Windows.Forms;

    /// <summary>
    ///   <para>Form3 类：Program.Main 只创建它。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class Form3 : Form
    {
    }
}
