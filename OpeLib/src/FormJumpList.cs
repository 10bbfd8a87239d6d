using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpeLib
{
    /// <summary>
    /// ｼﾞｬﾝﾌﾟ位置一覧ﾀﾞｲｱﾛｸﾞ
    /// 一覧から選んだ1件を FormJumpPos で編集する。OK の後、呼び出し側は m_stsJumpPosInfo を読む。
    /// （JumpPosList.ini 等への読み書きは呼び出し側が行う）
    /// </summary>
    public class FormJumpList : Form
    {
        private _JumpPosType m_eJumpPosType;
        /// <summary>
        /// 編集結果（引数の配列の複写）
        /// </summary>
        public PosInfo[] m_stsJumpPosInfo;

        private ListView listViewJumpPos;
        private Button buttonEdit;
        private Button buttonOK;
        private Button buttonCancel;

        //コンストラクタ
        public FormJumpList(_JumpPosType eJumpPosType, PosInfo[] stsPosInfo)
        {
            m_eJumpPosType = eJumpPosType;
            // The dialog edits a copy, so Cancel leaves the caller's array untouched. Each element
            // is allocated before it is copied into.
            m_stsJumpPosInfo = new PosInfo[stsPosInfo.Length];
            for (int i = 0; i < stsPosInfo.Length; i++)
            {
                ComApi.AllocPosInfo(ref m_stsJumpPosInfo[i]);
                ComApi.CopyPosInfo(ref stsPosInfo[i], ref m_stsJumpPosInfo[i]);
            }
            // Controls are built after the copy, because Load fills the list from
            // m_stsJumpPosInfo.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.listViewJumpPos = new ListView();
            this.buttonEdit = new Button();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            //
            // listViewJumpPos
            //
            this.listViewJumpPos.View = View.Details;
            this.listViewJumpPos.FullRowSelect = true;
            this.listViewJumpPos.HideSelection = false;
            this.listViewJumpPos.MultiSelect = false;
            this.listViewJumpPos.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewJumpPos.Columns.Add("ｼﾞｬﾝﾌﾟ位置", 90);
            this.listViewJumpPos.Columns.Add("基準位置", 120);
            this.listViewJumpPos.Columns.Add("X", 60, HorizontalAlignment.Right);
            this.listViewJumpPos.Columns.Add("Y", 60, HorizontalAlignment.Right);
            this.listViewJumpPos.Location = new Point(12, 12);
            this.listViewJumpPos.Size = new Size(356, 300);
            this.listViewJumpPos.TabIndex = 0;
            this.listViewJumpPos.DoubleClick += new EventHandler(this.listViewJumpPos_DoubleClick);
            //
            // buttonEdit
            //
            this.buttonEdit.Location = new Point(12, 322);
            this.buttonEdit.Size = new Size(90, 25);
            this.buttonEdit.TabIndex = 1;
            this.buttonEdit.Text = "変更(&E)...";
            this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
            //
            // buttonOK
            //
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(196, 322);
            this.buttonOK.Size = new Size(80, 25);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(288, 322);
            this.buttonCancel.Size = new Size(80, 25);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            //
            // FormJumpList
            //
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(380, 359);
            this.Controls.Add(this.listViewJumpPos);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FormJumpList_Load);
            this.ResumeLayout(false);
        }

        //----------------------------------------------------
        //機能　　：ｲﾍﾞﾝﾄ　「Form_Load」
        //----------------------------------------------------
        private void FormJumpList_Load(object sender, EventArgs e)
        {
            try
            {
                // Any other type keeps the default icon and title.
                switch (m_eJumpPosType)
                {
                    case _JumpPosType.SCR:
                        this.Icon = global::OpeLib.Properties.Resources.OpeSetup;
                        this.Text = "ｼﾞｬﾝﾌﾟ位置一覧 - ｵﾍﾟﾚｰﾄﾅﾋﾞ設定";
                        break;
                    case _JumpPosType.KBD:
                        this.Icon = global::OpeLib.Properties.Resources.OpeKeybd;
                        this.Text = "ｼﾞｬﾝﾌﾟ位置一覧 - ｷｰﾎﾞｰﾄﾞ編集";
                        break;
                    case _JumpPosType.SW:
                        this.Icon = global::OpeLib.Properties.Resources.OpeSetSw;
                        this.Text = "ｼﾞｬﾝﾌﾟ位置一覧 - ｽｲｯﾁ機能設定";
                        break;
                }
                for (int i = 0; i < m_stsJumpPosInfo.Length; i++)
                {
                    ListViewItem lvi = new ListViewItem(GetPosName(i));
                    // Three empty sub-items are needed because UpdateItem writes SubItems[1] to
                    // [3].
                    lvi.SubItems.Add("");
                    lvi.SubItems.Add("");
                    lvi.SubItems.Add("");
                    this.listViewJumpPos.Items.Add(lvi);
                    UpdateItem(i);
                }
                if (this.listViewJumpPos.Items.Count > 0)
                {
                    // The first row is selected so that Edit works without a click.
                    this.listViewJumpPos.Items[0].Selected = true;
                    this.listViewJumpPos.Items[0].Focused = true;
                }
            }
            catch (Exception exp)
            {
                ComApi.OutputEventLog(exp);
            }
        }

        // ｼﾞｬﾝﾌﾟ位置の名前（画面ｽｷｬﾝ：座標A〜、ｽｲｯﾁ：座標S1〜、ｷｰﾎﾞｰﾄﾞ：座標1〜）
        private string GetPosName(int iIndex)
        {
            switch (m_eJumpPosType)
            {
                case _JumpPosType.SCR:
                    // For example, index 0 gives 座標A and index 2 gives 座標C.
                    return "座標" + (char)('A' + iIndex);
                case _JumpPosType.SW:
                    // Index 0 gives 座標S1. Other types start at 座標1.
                    return "座標S" + (iIndex + 1).ToString();
                default:
                    return "座標" + (iIndex + 1).ToString();
            }
        }

        // 一覧の1行を m_stsJumpPosInfo[iIndex] に合わせる
        private void UpdateItem(int iIndex)
        {
            ListViewItem lvi = this.listViewJumpPos.Items[iIndex];
            // iBasePosType is used as an index into strsBasePositionType, so it must be within
            // that array.
            lvi.SubItems[1].Text = ComStrs.strsBasePositionType[m_stsJumpPosInfo[iIndex].iBasePosType] + "基準";
            lvi.SubItems[2].Text = m_stsJumpPosInfo[iIndex].iX.ToString();
            lvi.SubItems[3].Text = m_stsJumpPosInfo[iIndex].iY.ToString();
        }

        // 選択中のｼﾞｬﾝﾌﾟ位置を FormJumpPos で編集する
        private void EditSelectedPos()
        {
            try
            {
                // With no row selected, Edit and double-click do nothing.
                if (this.listViewJumpPos.SelectedIndices.Count <= 0)
                {
                    return;
                }
                int iIndex = this.listViewJumpPos.SelectedIndices[0];
                using (FormJumpPos fjp = new FormJumpPos(m_eJumpPosType, m_stsJumpPosInfo[iIndex]))
                {
                    if (fjp.ShowDialog(this) == DialogResult.OK)
                    {
                        // The result is copied back only on OK; cancelling the inner dialog leaves
                        // the row as it was.
                        ComApi.CopyPosInfo(ref fjp.m_pi, ref m_stsJumpPosInfo[iIndex]);
                        UpdateItem(iIndex);
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors are only written to the event log, and the list stays open.
                ComApi.OutputEventLog(exp);
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            EditSelectedPos();
        }

        private void listViewJumpPos_DoubleClick(object sender, EventArgs e)
        {
            EditSelectedPos();
        }
    }
}
