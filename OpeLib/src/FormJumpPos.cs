/*
 * A jump-position dialog edits a private copy of a PosInfo: a base position type and an X/Y offset
 * in dots. The constructor copies the caller's PosInfo into m_pi. Load fills the base-position
 * list and loads m_pi into the controls. The mouse button lets the user click on screen and turns
 * the click into an offset from the chosen base corner. OK writes the controls back into m_pi.
 * Combo indexes 0–3 are the screen corners, and 4–7 stand for the window types 5–8, so the list
 * index and the stored type differ by one for window bases.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpeLib
{
    public partial class FormJumpPos : Form
    {
        /// <summary>
        /// Only chooses the icon and title in Load.
        /// </summary>
        private _JumpPosType m_eJumpPosType;
        /// <summary>
        /// Working copy that the dialog edits. After OK it holds the chosen base type and offsets.
        /// The caller's PosInfo is never written.
        /// </summary>
        public PosInfo m_pi;

        //コンストラクタ
        public FormJumpPos(_JumpPosType eJumpPosType, PosInfo pi)
        {
            InitializeComponent();
            m_eJumpPosType = eJumpPosType;
            m_pi = new PosInfo();
            // m_pi is allocated before the copy, so edits made in the dialog stay separate from
            // the caller's data.
            ComApi.AllocPosInfo(ref m_pi);
            ComApi.CopyPosInfo(ref pi, ref m_pi);
        }

        //----------------------------------------------------
        //機能　　：ｲﾍﾞﾝﾄ　「Form_Load」
        //引数　　：sender：操作の対象となったｵﾌﾞｼﾞｪｸﾄ
        //        　e：ｲﾍﾞﾝﾄが発生したときの状態を格納
        //----------------------------------------------------
        private void FormJumpPos_Load(object sender, EventArgs e)
        {
            try
            {
                // A type not listed keeps the designer's icon and the switch-function title.
                switch (m_eJumpPosType)
                {
                    case _JumpPosType.SCR:
                        this.Icon = global::OpeLib.Properties.Resources.OpeSetup;
                        this.Text = "ｼﾞｬﾝﾌﾟ位置設定 - ｵﾍﾟﾚｰﾄﾅﾋﾞ設定";
                        break;
                    case _JumpPosType.KBD:
                        this.Icon = global::OpeLib.Properties.Resources.OpeKeybd;
                        this.Text = "ｼﾞｬﾝﾌﾟ位置設定 - ｷｰﾎﾞｰﾄﾞ編集";
                        break;
                    case _JumpPosType.SW:
                        this.Icon = global::OpeLib.Properties.Resources.OpeSetSw;
                        this.Text = "ｼﾞｬﾝﾌﾟ位置設定 - ｽｲｯﾁ機能設定";
                        break;
                }
                this.AcceptButton = this.buttonOK;
                this.CancelButton = this.buttonCancel;
                //基準位置ｺﾝﾎﾞﾎﾞｯｸｽ初期化
                for (int i = 0; i <= 3; i++)
                {
                    this.comboBoxBasePos.Items.Add(ComStrs.strsBasePositionType[i] + "基準");
                }
                // Type 4 is skipped. Combo items 4–7 therefore hold types 5–8, and buttonOK_Click
                // and buttonSetMouse_Click undo this shift by adding 1.
                for (int i = 5; i <= 8; i++)
                {
                    this.comboBoxBasePos.Items.Add(ComStrs.strsBasePositionType[i] + "基準");
                }
                //数値入力ｺﾝﾄﾛｰﾙの最大値
                Rectangle rcSrc = ComApi.GetAllScreenBounds();
                // Maximum must be set before Value. A NumericUpDown throws when Value is outside
                // Minimum..Maximum.
                this.numericUpDownX.Maximum = rcSrc.Width;
                this.numericUpDownY.Maximum = rcSrc.Height;
                //引数ｾｯﾄ
                this.comboBoxBasePos.SelectedIndex = this.comboBoxBasePos.FindStringExact(ComStrs.strsBasePositionType[m_pi.iBasePosType] + "基準");
                // Offsets outside 0..screen size are reset to 0 so the Value assignments below
                // cannot throw.
                if ((m_pi.iX < 0) || (m_pi.iX > rcSrc.Width))
                {
                    m_pi.iX = 0;
                }
                if ((m_pi.iY < 0) || (m_pi.iY > rcSrc.Height))
                {
                    m_pi.iY = 0;
                }
                this.numericUpDownX.Value = m_pi.iX;
                this.numericUpDownY.Value = m_pi.iY;
            }
            catch (Exception exp)
            {
                // Any failure while filling the controls is logged and the dialog closes instead
                // of showing half-loaded values.
                ComApi.OutputEventLog(exp);
                this.Close();
            }
        }

        //----------------------------------------------------
        //機能　　：ｲﾍﾞﾝﾄ「buttonSetMouse_Click」
        //        　指定した座標をﾏｳｽで取得
        //引数　　：sender：操作の対象となったｵﾌﾞｼﾞｪｸﾄ
        //        　e：ｲﾍﾞﾝﾄが発生したときの状態を格納
        //----------------------------------------------------
        private void buttonSetMouse_Click(object sender, EventArgs e)
        {
            try
            {
                int iX;
                int iY;
                bool bRet;
                // Indexes 4–7 are window-relative bases, which need two clicks: one on the base
                // window and one on the target point.
                if (comboBoxBasePos.SelectedIndex > 3)
                {  //基準位置ｳｨﾝﾄﾞｳ
                    bRet = GetMouseClickPos(1, out iX, out iY);
                    // The clicked window is brought to the front, and its root window rectangle
                    // becomes the reference for the second click.
                    ComApi.SetForegroundWindowFromPoint(iX, iY);
                    CS_RECT rcDest;
                    ComApi.GetPointRootWindowRect(iX, iY, out rcDest);
                    if (bRet == false)
                    {
                        return;
                    }
                    //登録位置
                    bRet = GetMouseClickPos(2, out iX, out iY);
                    if (bRet == false)
                    {
                        return;
                    }
                    this.Focus();
                    // Adding 1 turns the combo index back into the stored type. For example, index
                    // 4 gives 5 and index 7 gives 8.
                    switch ((_BasePositionType)(this.comboBoxBasePos.SelectedIndex + 1))
                    {
                        case _BasePositionType.WND_TOP_LEFT:
                            iY -= rcDest.top;
                            iX -= rcDest.left;
                            break;
                        case _BasePositionType.WND_TOP_RIGHT:
                            iY -= rcDest.top;
                            // For a right-hand base, X is the distance back from the right edge.
                            // For example, right=500 and a click at 450 gives (450-500)*-1 = 50.
                            iX = (iX - rcDest.right) * -1;
                            if (iY < 0)
                            {
                                iY = 0;
                            }
                            break;
                        case _BasePositionType.WND_BOTTOM_LEFT:
                            iY = (iY - rcDest.bottom) * -1;
                            iX -= rcDest.left;
                            if (iX < 0)
                            {
                                iX = 0;
                            }
                            break;
                        case _BasePositionType.WND_BOTTOM_RIGHT:
                            iY = (iY - rcDest.bottom) * -1;
                            iX = (iX - rcDest.right) * -1;
                            break;
                    }
                    // A click outside the base window's rectangle would give a negative offset, so
                    // both axes are clamped to 0.
                    if (iY < 0)
                    {
                        iY = 0;
                    }
                    if (iX < 0)
                    {
                        iX = 0;
                    }
                }
                else
                {  //基準位置ｽｸﾘｰﾝ
                    bRet = GetMouseClickPos(2, out iX, out iY);
                    if (bRet == false)
                    {
                        return;
                    }
                    Rectangle rcScr = ComApi.GetAllScreenBounds();
                    // For screen bases the combo index equals the stored type, so no shift is
                    // applied.
                    switch ((_BasePositionType)this.comboBoxBasePos.SelectedIndex)
                    {
                        case _BasePositionType.SCR_TOP_LEFT:
                            break;
                        case _BasePositionType.SCR_TOP_RIGHT:
                            iX = (iX - rcScr.Right) * -1;
                            if (iY < 0)
                            {
                                iY = 0;
                            }
                            break;
                        case _BasePositionType.SCR_BOTTOM_LEFT:
                            // For a bottom base, Y is measured up from the screen bottom. For
                            // example, Bottom=1080 and a click at 1000 gives 80.
                            iY = (iY - rcScr.Bottom) * -1;
                            if (iX < 0)
                            {
                                iX = 0;
                            }
                            break;
                        case _BasePositionType.SCR_BOTTOM_RIGHT:
                            iY = (iY - rcScr.Bottom) * -1;
                            iX = (iX - rcScr.Right) * -1;
                            break;
                    }
                }
                // Y is written first. If X is outside the control's range the assignment throws,
                // and the handler logs it.
                this.numericUpDownY.Value = iY;
                this.numericUpDownX.Value = iX;
            }
            catch (Exception exp)
            {
                ComApi.OutputEventLog(exp);
            }
        }

        //----------------------------------------------------
        //機能　　：ｲﾍﾞﾝﾄ「buttonOK_Click」
        //引数　　：sender：操作の対象となったｵﾌﾞｼﾞｪｸﾄ
        //        　e：ｲﾍﾞﾝﾄが発生したときの状態を格納
        //----------------------------------------------------
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // This maps the list index back to the stored type, the reverse of the skip in
                // Load. For example, index 5 is stored as 6.
                if (this.comboBoxBasePos.SelectedIndex <= 3)
                {
                    m_pi.iBasePosType = this.comboBoxBasePos.SelectedIndex;
                }
                else
                {
                    m_pi.iBasePosType = this.comboBoxBasePos.SelectedIndex+1;
                }
                // The button's DialogResult is OK, so the form closes after this handler returns
                // even if it threw.
                m_pi.iY = (int)this.numericUpDownY.Value;
                m_pi.iX = (int)this.numericUpDownX.Value;
            }
            catch (Exception exp)
            {
                ComApi.OutputEventLog(exp);
            }
        }

        //----------------------------------------------------
        //機能　　：ﾏｳｽｷｬﾌﾟﾁｬ位置を取得
        //引数　　：iType：ｶﾞｲﾄﾞ文字列選択
        //          　0：なし
        //          　1：基準ｳｨﾝﾄﾞｳ
        //          　2：登録位置
        //        　iX：ｷｬﾌﾟﾁｬｳｨﾝﾄﾞｳの座標格納先
        //        　iY：ｷｬﾌﾟﾁｬｳｨﾝﾄﾞｳの座標格納先
        //戻り値　：true：成功
        //        ：false：失敗
        //----------------------------------------------------
        private bool GetMouseClickPos(int iType, out int iX, out int iY)
        {
            // The out values start at 0 and are reset on failure, so a false result always comes
            // with 0,0.
            bool bRet = false;
            iY = 0;
            iX = 0;
            try
            {
                string strGuide = string.Empty;
                // Type 0 leaves the guide text empty, and the guide form is then never shown.
                switch (iType)
                {
                    case 1:
                        strGuide = "基準ｳｨﾝﾄﾞｳを左ｸﾘｯｸして下さい。右ｸﾘｯｸでｷｬﾝｾﾙします。";
                        break;
                    case 2:
                        strGuide = "登録位置を左ｸﾘｯｸして下さい。右ｸﾘｯｸでｷｬﾝｾﾙします。";
                        break;
                }
                // The guide form is shown without blocking while the capture form runs modally.
                // Leaving the using blocks disposes both forms, which also removes the guide.
                using (FormGuide f = new FormGuide(strGuide))
                using (FormMouseCapture f2 = new FormMouseCapture())
                {
                    if (iType != 0)
                    {
                        f.Show();
                    }
                    DialogResult dlg = f2.ShowDialog();
                    // Coordinates are taken only when the capture form returns OK. Any other
                    // result makes the method return false.
                    if (dlg == DialogResult.OK)
                    {
                        iY = f2.m_iY;
                        iX = f2.m_iX;
                        bRet = true;
                    }
                }
            }
            catch (Exception exp)
            {
                ComApi.OutputEventLog(exp);
                bRet = false;
                iY = 0;
                iX = 0;
            }
            return bRet;
        }

        //***************************************************
        //機能　　：ｲﾍﾞﾝﾄ「numericUpDownY_Enter」
        //        　FEPの入力ﾓｰﾄﾞを半角英数に変更
        //引数　　：sender：操作の対象となったｵﾌﾞｼﾞｪｸﾄ
        //        　e：ｲﾍﾞﾝﾄが発生したときの状態を格納
        //***************************************************
        private void numericUpDownY_Enter(object sender, EventArgs e)
        {
            // This runs each time the field gains focus, whether by Tab or by clicking.
            ComApi.ChangeFepStatus(false);
        }

        //***************************************************
        //機能　　：ｲﾍﾞﾝﾄ「numericUpDownX_Enter」
        //        　FEPの入力ﾓｰﾄﾞを半角英数に変更
        //引数　　：sender：操作の対象となったｵﾌﾞｼﾞｪｸﾄ
        //        　e：ｲﾍﾞﾝﾄが発生したときの状態を格納
        //***************************************************
        private void numericUpDownX_Enter(object sender, EventArgs e)
        {
            // Same handling as numericUpDownY_Enter, for the X field.
            ComApi.ChangeFepStatus(false);
        }
    }
}
