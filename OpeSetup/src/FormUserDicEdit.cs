/*
 * Dialog that registers or edits one user dictionary word (spelling, reading and part of speech),
 * held in m_stSapiWordInfo. A constructor seeds that value, either empty or from an entry of the
 * supplied list. Load copies the value into the controls. The OK handler validates the input,
 * checks the word against the other list entries, and writes the controls back into
 * m_stSapiWordInfo before setting DialogResult.OK, so the result is left in that public field.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using OpeLib;
using System.Text.RegularExpressions;

namespace OpeSetup
{
    public partial class FormUserDicEdit : Form
    {
        /// <summary>
        /// Seeded by a constructor and overwritten from the controls only when every input check
        /// passes.
        /// </summary>
        public SapiWordInfo m_stSapiWordInfo;
        /// <summary>
        /// Existing entries used for the duplicate check; it stays null with the first two
        /// constructors, which skips that check.
        /// </summary>
        private ArrayList m_arraySapiWordInfo;
        /// <summary>
        /// -1 marks a new word; any other value is the list index of the entry being edited, and
        /// that index is excluded from the duplicate check.
        /// </summary>
        private int m_iEditIndex;

        public FormUserDicEdit()
        {
            InitializeComponent();

            // A new word starts with empty fields and the Unknown part of speech, so Load checks
            // radioButtonUnknown.
            this.m_iEditIndex = -1;

            this.m_stSapiWordInfo.strWord = string.Empty;
            this.m_stSapiWordInfo.strRead = string.Empty;
            this.m_stSapiWordInfo.iPartOfSpeech = (int)CS_SPPARTOFSPEECH.SPPS_Unknown;
        }

        public FormUserDicEdit(SapiWordInfo stSapiWordInfo)
        {
            InitializeComponent();

            // This constructor leaves m_iEditIndex at its default of 0 and the list null, so Load
            // shows the edit title and disables the word box, and no duplicate check runs.
            this.m_stSapiWordInfo = stSapiWordInfo;
        }

        public FormUserDicEdit(ArrayList arraySapiWordInfo, int iEditIndex)
        {
            InitializeComponent();

            this.m_arraySapiWordInfo = arraySapiWordInfo;
            this.m_iEditIndex = iEditIndex;

            // 新規登録の場合
            if (this.m_iEditIndex == -1) {
                this.m_stSapiWordInfo.strWord = string.Empty;
                this.m_stSapiWordInfo.strRead = string.Empty;
                this.m_stSapiWordInfo.iPartOfSpeech = (int)CS_SPPARTOFSPEECH.SPPS_Unknown;
            }
            else {
                // iEditIndex must be a valid index into the list, otherwise the indexer throws out
                // of the constructor.
                this.m_stSapiWordInfo = (SapiWordInfo)this.m_arraySapiWordInfo[iEditIndex];
            }
        }

        private void FormUserDicEdit_Load(object sender, EventArgs e)
        {
            try {
                this.AcceptButton = this.buttonOK;
                this.CancelButton = this.buttonCancel;

                // 新規登録の場合
                if (this.m_iEditIndex == -1) {
                    this.Text = "単語登録 - ｵﾍﾟﾚｰﾄﾅﾋﾞ設定";
                }
                else {
                    this.Text = "単語編集 - ｵﾍﾟﾚｰﾄﾅﾋﾞ設定";
                    // The word's spelling is locked while editing, so only its reading and part of
                    // speech can change.
                    this.textBoxWord.Enabled = false;
                }

                this.textBoxWord.Text = this.m_stSapiWordInfo.strWord;
                this.textBoxRead.Text = this.m_stSapiWordInfo.strRead;

                // A value outside the six listed leaves every radio button unchecked; OK then
                // keeps the stored part of speech, since none of the assignments there match.
                switch ((CS_SPPARTOFSPEECH)this.m_stSapiWordInfo.iPartOfSpeech)
                {
                    case CS_SPPARTOFSPEECH.SPPS_Noun:
                        this.radioButtonNoun.Checked = true;
                        break;

                    case CS_SPPARTOFSPEECH.SPPS_Verb:
                        this.radioButtonVerb.Checked = true;
                        break;

                    case CS_SPPARTOFSPEECH.SPPS_Function:
                        this.radioButtonFunction.Checked = true;
                        break;

                    case CS_SPPARTOFSPEECH.SPPS_Modifier:
                        this.radioButtonModifier.Checked = true;
                        break;

                    case CS_SPPARTOFSPEECH.SPPS_Interjection:
                        this.radioButtonInterjection.Checked = true;
                        break;

                    case CS_SPPARTOFSPEECH.SPPS_Unknown:
                        this.radioButtonUnknown.Checked = true;
                        break;

                    default:
                        break;
                }

                // コントロール有効無効制御
                this.UpdateCtrlAll();
            }
            catch (Exception ex) {
                ComApi.OutputEventLog(ex);
                this.Close();
            }
        }

        #region コントロール有効無効制御メソッド
        /// <summary>
        /// Both text boxes take their IME mode from Program.GetImeMode.
        /// </summary>
        private void UpdateCtrlAll()
        {
            this.UpdateCtrlWord();
            this.UpdateCtrlRead();
        }

        private void UpdateCtrlWord()
        {
            this.textBoxWord.ImeMode = Program.GetImeMode();
        }

        private void UpdateCtrlRead()
        {
            this.textBoxRead.ImeMode = Program.GetImeMode();
        }
        #endregion

        /// <summary>
        /// Each failed check returns early without setting DialogResult, so the dialog stays open
        /// for correction; buttonOK has no DialogResult of its own, so only the assignment at the
        /// end closes the dialog with OK.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try {
                #region 入力値チェック
                if (this.textBoxWord.Text == string.Empty) {
                    MessageBox.Show("単語が設定されていません。", Program.TITLE, MessageBoxButtons.OK);
                    return;
                }

                if (this.textBoxRead.Text == string.Empty) {
                    MessageBox.Show("読みが設定されていません。", Program.TITLE, MessageBoxButtons.OK);
                    return;
                }

                // Accepts only characters in the Unicode Katakana block, plus the other characters
                // listed in the class; half-width katakana such as ｱ lie in another block and are
                // rejected.
                if (!Regex.IsMatch(this.textBoxRead.Text, @"^[\p{IsKatakana}|']*$")) {
                    MessageBox.Show("読みは全角カタカナで設定してください。", Program.TITLE, MessageBoxButtons.OK);
                    return;
                }

                // 重複チェック
                for (int i = 0; this.m_arraySapiWordInfo != null && i < this.m_arraySapiWordInfo.Count; i++) {
                    if (i != this.m_iEditIndex) {
                        if (string.Compare(this.textBoxWord.Text, ((SapiWordInfo)this.m_arraySapiWordInfo[i]).strWord, false) == 0) {
                            // This label is used only in the message; a part-of-speech value not
                            // listed in the switch leaves it empty.
                            string strPartOfSpeech = string.Empty;
                            switch ((CS_SPPARTOFSPEECH)((SapiWordInfo)this.m_arraySapiWordInfo[i]).iPartOfSpeech)
                            {
                                case CS_SPPARTOFSPEECH.SPPS_Noun:
                                    strPartOfSpeech = "名詞";
                                    break;

                                case CS_SPPARTOFSPEECH.SPPS_Verb:
                                    strPartOfSpeech = "動詞";
                                    break;

                                case CS_SPPARTOFSPEECH.SPPS_Function:
                                    strPartOfSpeech = "機能語";
                                    break;

                                case CS_SPPARTOFSPEECH.SPPS_Modifier:
                                    strPartOfSpeech = "修飾語";
                                    break;

                                case CS_SPPARTOFSPEECH.SPPS_Interjection:
                                    strPartOfSpeech = "間投語、感嘆詞";
                                    break;

                                case CS_SPPARTOFSPEECH.SPPS_Unknown:
                                    strPartOfSpeech = "未定義語";
                                    break;

                                default:
                                    break;
                            }
                            string strMessage = string.Format("指定された単語は登録済みです。\r\n読み：「{0}」\r\n品詞：「{1}」", ((SapiWordInfo)this.m_arraySapiWordInfo[i]).strRead, strPartOfSpeech);
                            MessageBox.Show(strMessage, Program.TITLE, MessageBoxButtons.OK);
                            return;
                        }
                    }
                }
                #endregion

                // Reached only after all checks pass, so a rejected input never changes
                // m_stSapiWordInfo.
                this.m_stSapiWordInfo.strWord = this.textBoxWord.Text;
                this.m_stSapiWordInfo.strRead = this.textBoxRead.Text;
                if (this.radioButtonNoun.Checked) {
                    this.m_stSapiWordInfo.iPartOfSpeech = (int)CS_SPPARTOFSPEECH.SPPS_Noun;
                }
                else if (this.radioButtonVerb.Checked) {
                    this.m_stSapiWordInfo.iPartOfSpeech = (int)CS_SPPARTOFSPEECH.SPPS_Verb;
                }
                else if (this.radioButtonFunction.Checked) {
                    this.m_stSapiWordInfo.iPartOfSpeech = (int)CS_SPPARTOFSPEECH.SPPS_Function;
                }
                else if (this.radioButtonModifier.Checked) {
                    this.m_stSapiWordInfo.iPartOfSpeech = (int)CS_SPPARTOFSPEECH.SPPS_Modifier;
                }
                else if (this.radioButtonInterjection.Checked) {
                    this.m_stSapiWordInfo.iPartOfSpeech = (int)CS_SPPARTOFSPEECH.SPPS_Interjection;
                }
                else if (this.radioButtonUnknown.Checked) {
                    this.m_stSapiWordInfo.iPartOfSpeech = (int)CS_SPPARTOFSPEECH.SPPS_Unknown;
                }

                // On a modal dialog, setting this closes the form and returns OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex) {
                // Any exception is logged and the dialog stays open.
                ComApi.OutputEventLog(ex);
            }
        }
    }
}
