namespace 数控电源上位机
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    ///   <para>UserControl2 类：带标题的分组框。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class UserControl2 : GroupBox
    {
        #region 构造函数

        public UserControl2()
        {
            this.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.ForeColor = Color.FromArgb(2, 169, 248);
        }

        #endregion

        #region 属性

        /// <summary>
        /// The caption shown on the group's frame.
        /// </summary>
        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
        #endregion
    }
}
