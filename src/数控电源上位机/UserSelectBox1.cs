/*
 * A ComboBox given the same dark colors, white text and flat look as the other controls.
 */
namespace 数控电源上位机
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    ///   <para>UserSelectBox1 类：下拉选择框（串口、波特率）。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class UserSelectBox1 : ComboBox
    {
        #region 构造函数

        public UserSelectBox1()
        {
            this.BackColor = Color.FromArgb(0, 30, 46);
            // DropDownList lets the user pick only listed entries; typing a value is not possible.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FlatStyle = FlatStyle.Flat;
            this.ForeColor = Color.White;
        }

        #endregion
    }
}
