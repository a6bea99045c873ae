/*
 * A calculator window: "=" stores the input in HH.JSQ_S and its HYS-evaluated decimal text in
 * HH.JSQ_J, the base, NOT and angle controls change HH, and XSJG redraws txtJG from HH.JSQ_J.
 */
using System;
using System.Windows.Forms;

namespace JSQ
{
    public partial class JSQ : Form
    {
        public JSQ()
        {
            InitializeComponent();
            this.Size = new System.Drawing.Size(HH.Wp1, HH.Hp1);
        }
        /// <summary>
        /// X/Q/R 前缀、函数、表达式依次计算；前一步出错（已提示）时不再往下算，结果为空。
        /// </summary>
        private void btnDY_Click(object sender, EventArgs e)
        {
            string t;
            HH.JSQ_S = txtSR.Text;
            HH.JSQ_J = "";
            t = HYS.Z_SJZ(HH.JSQ_S);
            if (t != "") t = HYS.HSJS(t);
            // Unlike a failed earlier step, an empty input still reaches S_Double_S.
            if (t != "" || HH.JSQ_S == "") HH.JSQ_J = HYS.S_Double_S(t);
            XSJG();
        }
        private void btnQF_Click(object sender, EventArgs e)
        {
            if (HH.JSQ_J != "") HH.JSQ_J = HYS.AWQF(Convert.ToDouble(HH.JSQ_J)).ToString();
            XSJG();
        }
        private void rbJZ_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // Unchecking the previous button raises this event too, so only the newly checked Tag
            // is used.
            if (!rb.Checked) return;
            HH.JZ = Convert.ToInt32(rb.Tag);
            XSJG();
        }
        private void rbJD_CheckedChanged(object sender, EventArgs e)
        {
            // Only rbJD is wired, but it fires on both check and uncheck, so it covers rbHD.
            if (rbJD.Checked) HH.JD = 0; else HH.JD = 1;
        }
        /// <summary>
        /// 显示结果：十进制原样，其他进制用 DToAny 转换。
        /// </summary>
        private void XSJG()
        {
            if (HH.JZ == 10 || HH.JSQ_J == "") txtJG.Text = HH.JSQ_J;
            else txtJG.Text = HYS.DToAny(Convert.ToDouble(HH.JSQ_J), HH.JZ);
        }
    }
}
