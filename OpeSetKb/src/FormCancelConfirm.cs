/*
 * Shows a modal confirmation that lists the keys whose edits a cancel will discard. The caller
 * passes the list, window title, warning text and an optional application name, and the Load
 * handler fills the labels and a sorted list box from them.
 */
#define OPE_DLLCALL_CHECK
using System;
using System.Windows.Forms;
using System.Collections;
using OpeLib;

namespace OpeSetKb {
    /// <summary>
    /// キャンセル確認フォーム
    /// </summary>
    public partial class FormCancelConfirm : Form {
        private ArrayList m_List;
        private string m_Title;
        private string m_Msg;
        private string m_AppTitle;

		/// <summary>
		/// コンストラクタ
		/// </summary>
        /// <param name="oList">キャンセルによってデータが削除される一覧</param>
		/// <param name="strTitle">画面のタイトル情報</param>
		/// <param name="strMsg">キャンセル警告メッセージ情報</param>
		/// <param name="strAppTitle">呼び出し元の名称(ｽｲｯﾁ設定から使うとき。省略時は Program.TITLE)</param>
		public FormCancelConfirm(ArrayList oList,string strTitle,string strMsg,string strAppTitle = null) {
			InitializeComponent();
			this.DialogResult = DialogResult.Cancel;
			m_List = oList;
			m_Title = strTitle;
			m_Msg = strMsg;
			// A null application name falls back to Program.TITLE, which Load appends to the
			// window title as "title - name".
			m_AppTitle = strAppTitle ?? Program.TITLE;
		}

		/// <summary>
		/// フォーム起動イベント
		/// </summary>
		private void FormCancelConfirm_Load(object sender,EventArgs e) {
			try {
                this.AcceptButton = this.buttonOK;
                this.CancelButton = this.buttonCancel;
                // 画面のタイトル文字列設定
                this.Text = m_Title + " - " + m_AppTitle;
                // キャンセル警告表示文字列設定
                this.labelMsg1.Text = m_Msg;
                // 対象リストの追加
                listBoxExKeyList.Items.Clear();
                // Every element must be a string; any other element throws here, and the handler
                // logs it and closes the dialog.
                foreach (string str in m_List) {
                    listBoxExKeyList.Items.Add(str);
                }
                // リストソートON
                listBoxExKeyList.Sorted = true;
            }
            catch (Exception ex) {
				// Exceptionを発行する
				OpeLib.ComApi.OutputEventLog(ex);
				Close();
			}
		}
    }
}
