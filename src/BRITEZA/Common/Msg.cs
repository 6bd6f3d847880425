using System.Windows.Forms;




namespace BRITEZA.Common
{
    /// <summary>
    /// 公用的消息框
    /// </summary>
    public class Msg
    {
        #region ==消息框==
        /// <summary>
        /// 锁的实例数
        /// </summary>
        private static int instancecount = 0;
        /// <summary>
        /// 消息框
        /// </summary>
        /// <param name="form">啥子弹出来的即问题</param>
        /// <param name="strMessage">消息内容</param>
        /// <returns></returns>
        public static DialogResult Alert(IWin32Window form, string strMessage)
        {
            return Show(form, strMessage, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// 操作成功右边，右边弹出的消息框
        /// </summary>
        /// <param name="form"></param>
        /// <param name="title"></param>
        /// <param name="strMessage"></param>
        /// <returns></returns>
        public static DialogResult Right(IWin32Window form, string title, string strMessage)
        {
            return Show(form, strMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// 操作成功右边
        /// </summary>
        /// <param name="form"></param>
        /// <param name="strMessage"></param>
        /// <returns></returns>
        public static DialogResult Right(IWin32Window form, string strMessage)
        {
            return Right(form, ProductName, strMessage);
        }
        /// <summary>
        /// 消息框指明标题
        /// </summary>
        /// <param name="form">啥子弹出来的即问题</param>
        /// <param name="strMessage">消息内容</param>
        /// <returns></returns>
        public static DialogResult Alert(IWin32Window form, string title, string strMessage)
        {
            return Show(form, strMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// 错误信息框
        /// </summary>
        /// <param name="form">啥子弹出来的即问题</param>
        /// <param name="strMessage">消息内容</param>
        /// <returns></returns>
        public static DialogResult Error(IWin32Window form, string strMessage)
        {
            return Show(form, strMessage, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 询问信息框
        /// </summary>
        /// <param name="form">啥子弹出来的即问题</param>
        /// <param name="strMessage">消息内容</param>
        /// <returns></returns>
        public static DialogResult Question(IWin32Window form, string strMessage)
        {
            return Show(form, strMessage, ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        /// <summary>
        /// 确认框
        /// </summary>
        /// <param name="form"></param>
        /// <param name="strMessage"></param>
        /// <returns></returns>
        public static DialogResult Confirm(IWin32Window form, string strMessage)
        {
            return Confirm(form, ProductName, strMessage);
        }
        /// <summary>
        /// 确认框
        /// </summary>
        /// <param name="form"></param>
        /// <param name="strMessage"></param>
        /// <returns></returns>
        public static DialogResult Confirm(IWin32Window form, string title, string strMessage)
        {
            return Show(form, strMessage, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 消息框
        /// </summary>
        /// <param name="form">消息框显示在哪个form上</param>
        /// <param name="strMessage">消息内容</param>
        /// <returns>对话框处理结果</returns>
        public static DialogResult Show(IWin32Window form, string strMessage)
        {
            return Show(form, strMessage, ProductName, MessageBoxButtons.OK, MessageBoxIcon.None);
        }
        /// <summary>
        /// 消息框
        /// </summary>
        /// <param name="form"></param>
        /// <param name="strMessage"></param>
        /// <param name="strTitle"></param>
        /// <param name="buttons"></param>
        /// <param name="icons"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window form, string strMessage, string strTitle, MessageBoxButtons buttons, MessageBoxIcon icons)
        {
            return MessageBox.Show(form, strMessage, strTitle, buttons, icons);
        }
        #endregion


        private static string productName = "";
        /// <summary>
        /// 获取产品名称，比如消息框的标题。
        /// </summary>
        public static string ProductName
        {
            get
            {
                return productName;
            }
            set
            {
                productName = value;
            }
        }

    }
}
