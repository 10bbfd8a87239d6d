/*
 * Edits a list of script event strings in a modal dialog, keeping a working copy in
 * m_arrayEventEdit that listBoxExMixEvent mirrors row for row, plus one extra last row,
 * Program.s_strAdd, which marks the append position. Insert, delete, clear, repeat and the mouse
 * and key dialogs save a one-level undo snapshot into m_arrayEventBack before they change both
 * lists at the same index. A repeat block is an event starting with "R" followed later by one
 * starting with "C". Deleting one end also deletes the other, and UpdateCtrlListButton refuses to
 * nest blocks or split them. Only buttonOK_Click writes the working list back into the caller's
 * ArrayList, so cancelling leaves that list as it was passed.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using OpeLib;
using OpeSetKb;

namespace OpeSetSw
{
    public partial class FormMix : System.Windows.Forms.Form
    {
        /// <summary>
        /// Refers to the caller's own ArrayList rather than a copy, so the Clear and AddRange in
        /// buttonOK_Click change the list the caller passed in.
        /// </summary>
        private ArrayList m_arrayEventBase = new ArrayList();
        /// <summary>
        /// Single-level undo snapshot: each editing action overwrites it with the working list just
        /// before changing that list, and buttonUndo_Click copies it back, so only the last action
        /// can be undone.
        /// </summary>
        private ArrayList m_arrayEventBack = new ArrayList();
        /// <summary>
        /// Working list of event strings, kept so that entry i matches row i of listBoxExMixEvent;
        /// the list box has one more row, the trailing add entry, whose index equals this list's
        /// Count and means "append".
        /// </summary>
        private ArrayList m_arrayEventEdit = new ArrayList();

        /// <summary>
        /// Hold the three indices given to the constructor.
        /// </summary>
        private int m_iSwIndex = 0;
        private int m_iActionIndex = 0;
        private int m_iFuncIndex = 0;

        /// <summary>
        /// Takes the event list by ref and keeps that ArrayList object in m_arrayEventBase so a
        /// later OK writes back to the caller, while the undo and working lists get their own
        /// copies of the elements. An exception here is logged and the form is still created with
        /// whatever was set so far.
        /// </summary>
        public FormMix(ref ArrayList arrayEvent, int iSwIndex, int iActionIndex, int iFuncIndex)
        {
            InitializeComponent();

            try
            {
                //ﾌｨｰﾙﾄﾞ値の取得
                this.m_arrayEventBase = arrayEvent;
                // AddRange copies the element references into a separate ArrayList, so edits to
                // m_arrayEventEdit leave the caller's list untouched until OK; the elements are
                // strings, which cannot be changed in place, so sharing them does not matter.
                this.m_arrayEventBack.AddRange(arrayEvent);
                this.m_arrayEventEdit.AddRange(arrayEvent);

                this.m_iSwIndex = iSwIndex;
                this.m_iActionIndex = iActionIndex;
                this.m_iFuncIndex = iFuncIndex;
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Releases the designer's component container when disposing, then lets the Form base
        /// class release the controls and the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FormMix_Load(object sender, EventArgs e)
        {
            // Builds the list box from the working list, appends the add entry, and sets the first
            // button and IME states. Checking radioButtonKey below raises its CheckedChanged
            // handler, which recomputes the list buttons for the current selection and can
            // override the delete and clear states set just before. If anything throws, the error
            // is logged and the dialog closes rather than showing a half-filled list.
            try
            {
                //OK/ｷｬﾝｾﾙﾎﾞﾀﾝが押下されるとき
                this.AcceptButton = this.buttonOK;
                // Esc now presses Cancel, whose DialogResult closes the dialog without running
                // buttonOK_Click, so the caller's list stays as it was passed.
                this.CancelButton = this.buttonCancel;

                //ﾘｽﾄﾎﾞｯｸｽに設定
                for (int i = 0; i < this.m_arrayEventEdit.Count; i++)
                {
                    // Each stored event is shown through GetEventViewString, so row i displays
                    // working-list entry i.
                    string strScriptEventView = OpeLib.ComApi.GetEventViewString((string)this.m_arrayEventEdit[i]);
                    this.listBoxExMixEvent.Items.Add(strScriptEventView);
                }

                //ﾘｽﾄﾎﾞｯｸｽに追加(項目-新規)
                this.listBoxExMixEvent.Items.Add(Program.s_strAdd);
                // Selecting row 0 makes the first insert go at the top; when the working list is
                // empty, row 0 is the add entry itself.
                this.listBoxExMixEvent.SelectedIndex = 0;

                //操作列がなければ
                if (this.listBoxExMixEvent.Items.Count <= 1)
                {
                    this.buttonDelete.Enabled = false;
                    this.buttonClear.Enabled = false;
                }
                else
                {
                    this.buttonDelete.Enabled = true;
                    this.buttonClear.Enabled = true;
                }

                //元に戻す
                this.buttonUndo.Enabled = false;

                //操作選択
                this.radioButtonKey.Checked = true;
                // Sets the form-level IME mode; when IME control is off, SetImeMode later copies
                // this mode to both text boxes, so they start Off.
                if (Program.s_bImeControl == true)
                {
                    this.ImeMode = ImeMode.On;
                }
                else
                {
                    this.ImeMode = ImeMode.Off;
                }
            }
            catch (Exception ex)
            {
                // Closing from Load ends the dialog; the caller's list is unchanged because only
                // the OK handler writes to it.
                OpeLib.ComApi.OutputEventLog(ex);
                this.Close();
            }
        }

        //*************************************************************************************
        // 機　能： 操作種別によるｺﾝﾄﾛｰﾙの有効/無効状態を設定する
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void UpdateCtrlOperate()
        {
            // Enables only the inputs for the checked event type: the pause spinner, the text box,
            // the sound path with its browse button, the mouse dialog button, or the two key
            // dialog buttons. The radios share panelType, so at most one is checked; if none is,
            // every input is disabled.
            bool bPause, bString, bSound, bMouse, bKey;

            //初期化
            bPause = false;
            bString = false;
            bSound = false;
            bMouse = false;
            bKey = false;

            //操作種別の判定
            if (this.radioButtonPause.Checked == true)
            {
                bPause = true;
            }
            else if (this.radioButtonString.Checked == true)
            {
                bString = true;
            }
            else if (this.radioButtonSound.Checked == true)
            {
                bSound = true;
            }
            else if (this.radioButtonMouse.Checked == true)
            {
                bMouse = true;
            }
            else if (this.radioButtonKey.Checked == true)
            {
                bKey = true;
            }

            //ﾎﾟｰｽﾞ
            this.numericUpDownPause.Enabled = bPause;

            //文字
            this.textBoxString.Enabled = bString;

            //音
            this.textBoxSound.Enabled = bSound;
            // Browsing for a file belongs to the sound path box, so both follow the sound radio.
            this.buttonRefSound.Enabled = bSound;

            //ﾏｳｽ
            this.buttonMouseOperate.Enabled = bMouse;

            //キー
            this.buttonKeyOperate.Enabled = bKey;
            // The key operation dialog and the key input dialog are both offered only while the
            // key radio is checked.
            this.buttonKeyInput.Enabled = bKey;
        }

        //*************************************************************************************
        // 機　能： 繰り返し設定ﾎﾞﾀﾝ押下時の処理(「設定」ﾎﾞﾀﾝ押下イベント)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void buttonRepeat_Click(object sender, EventArgs e)
        {
            // Wraps the selected events in a repeat block. FormSetRepeat fills arrayEventRepeat;
            // on OK, element 0 is inserted before the first selected row and element 1 after the
            // last. UpdateCtrlListButton enables this button only for a selection that excludes
            // the add entry, holds no R, C or F event and no mouse move, is not already inside a
            // block and, when several rows are chosen, is contiguous. Failures are logged.
            try
            {
                ArrayList arrayEventRepeat = new ArrayList();
                DialogResult DRetValue = DialogResult.None;

                //ｲﾍﾞﾝﾄ繰り返し登録確認画面から戻る
                FormSetRepeat frm = new FormSetRepeat(ref arrayEventRepeat);
                string strKeyCount = this.m_arrayEventEdit[0].ToString();
                DRetValue = frm.ShowDialog();

                //OKﾎﾞﾀﾝが押下されているか
                if (DRetValue == DialogResult.OK)
                {
                    //元に戻す。情報の保持
                    this.m_arrayEventBack.Clear();
                    // The snapshot is taken only after OK, so cancelling the repeat dialog keeps
                    // the previous undo state.
                    this.m_arrayEventBack.AddRange(this.m_arrayEventEdit);
                    this.buttonUndo.Enabled = true;

                    //繰り返し設定
                    string strStartView = OpeLib.ComApi.GetEventViewString((string)arrayEventRepeat[0]);
                    string strEndView = OpeLib.ComApi.GetEventViewString((string)arrayEventRepeat[1]);
                    // SelectedIndices is in ascending order, so element 0 is the first selected
                    // row, and one past the last element is where the end event goes.
                    int iSelectedStart = this.listBoxExMixEvent.SelectedIndices[0];
                    int iSelectedEnd = this.listBoxExMixEvent.SelectedIndices[this.listBoxExMixEvent.SelectedIndices.Count - 1] + 1;
                    // The end is inserted first so the start index is still valid; inserting the
                    // start first would shift the selected rows down by one. Example: with rows 2
                    // to 4 selected, the end goes in at 5 and then the start at 2, giving the
                    // start at 2, the events at 3 to 5 and the end at 6.
                    this.m_arrayEventEdit.Insert(iSelectedEnd, arrayEventRepeat[1]);
                    this.m_arrayEventEdit.Insert(iSelectedStart, arrayEventRepeat[0]);
                    // The list box gets the same two inserts in the same order, which keeps its
                    // rows aligned with the working list.
                    this.listBoxExMixEvent.Items.Insert(iSelectedEnd, strEndView);
                    this.listBoxExMixEvent.Items.Insert(iSelectedStart, strStartView);

                    //ﾎﾞﾀﾝｺﾝﾄﾛｰﾙ状態のｾｯﾄ
                    UpdateCtrlListButton();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //*************************************************************************************
        // 機　能： 元に戻すﾎﾞﾀﾝ押下時の処理(「戻す」ﾎﾞﾀﾝ押下イベント)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void buttonUndo_Click(object sender, EventArgs e)
        {
            // Restores the working list from the snapshot and rebuilds the list box from scratch,
            // including the trailing add entry. Undo is then disabled and the snapshot is left as
            // it is, so a second undo is not possible until another edit saves a new snapshot.
            try
            {
                //編集前の状態にする
                this.m_arrayEventEdit.Clear();
                this.m_arrayEventEdit.AddRange(this.m_arrayEventBack);
                this.buttonUndo.Enabled = false;

                //ﾘｽﾄﾎﾞｯｸｽのｸﾘｱ
                this.listBoxExMixEvent.Items.Clear();

                //ﾘｽﾄﾎﾞｯｸｽに設定
                for (int i = 0; i < this.m_arrayEventEdit.Count; i++)
                {
                    try
                    {
                        // If a view string cannot be built, its message is shown and the dialog
                        // closes. This inner handler catches only SystemException; anything else
                        // reaches the outer handler, which logs it and also closes.
                        string strScriptEventView = OpeLib.ComApi.GetEventViewString((string)this.m_arrayEventEdit[i]);
                        this.listBoxExMixEvent.Items.Add(strScriptEventView);
                    }
                    catch (SystemException ex)
                    {
                        MessageBox.Show(ex.Message, Program.TITLE, MessageBoxButtons.OK);
                        this.Close();
                    }
                }

                //ﾘｽﾄﾎﾞｯｸｽに追加(項目-新規)
                this.listBoxExMixEvent.Items.Add(Program.s_strAdd);
                // Selects the first row, so insertion starts again at the top of the restored
                // list.
                this.listBoxExMixEvent.SelectedIndex = 0;

                //操作ｺﾝﾄﾛｰﾙ状態のｾｯﾄ
                this.radioButtonKey.Checked = true;
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
                Close();
            }
        }

        //*************************************************************************************
        // 機　能： 操作列挿入ﾎﾞﾀﾝ押下時の処理(「挿入」ﾎﾞﾀﾝ押下イベント)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void buttonInsert_Click(object sender, EventArgs e)
        {
            // Checks the text entry, saves the undo snapshot, inserts one pause, text or sound
            // event at the selected row, and refreshes the list buttons. UpdateCtrlListButton
            // enables this button only with a single row selected and the pause, text or sound
            // radio checked.
            try
            {
                //複合操作で文字の入力時に禁則文字(), "は1イベントで複数文字保存できないようにする
                if (this.radioButtonString.Checked == true)
                {
                    // Text containing (" or ") or ), is refused before anything changes, so the
                    // undo snapshot is not overwritten. Example: a("b is stopped by this first
                    // check, while a(b passes all three.
                    if (this.textBoxString.Text.Contains("(\""))
                    {
                        MessageBox.Show("( と \" は、分割して登録してください。", Program.TITLE);
                        return;
                    }
                    if (this.textBoxString.Text.Contains("\")"))
                    {
                        MessageBox.Show("\" と ) は、分割して登録してください。", Program.TITLE);
                        return;
                    }
                    if (this.textBoxString.Text.Contains("),"))
                    {
                        MessageBox.Show(") と , は、分割して登録してください。", Program.TITLE);
                        return;
                    }
                }

                //元に戻す。情報の保持
                this.m_arrayEventBack.Clear();
                // The snapshot holds the list as it was before InsertMixEvent runs.
                this.m_arrayEventBack.AddRange(this.m_arrayEventEdit);
                this.buttonUndo.Enabled = true;

                //ｲﾍﾞﾝﾄの登録
                InsertMixEvent();

                //ﾎﾞﾀﾝｺﾝﾄﾛｰﾙ状態のｾｯﾄ
                UpdateCtrlListButton();
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //*************************************************************************************
        // 機　能： 操作列削除ﾎﾞﾀﾝ押下時の処理(「削除」ﾎﾞﾀﾝ押下イベント)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Deletes every selected event except the add entry. When it deletes a repeat start or
            // end, it also removes the matching other end, so no block is left with one end only.
            // Indices are collected first, sorted, and removed from the highest down, after which
            // empty blocks are removed. Any exception is logged and the dialog closes.
            try
            {
                //元に戻す。情報の保持
                this.m_arrayEventBack.Clear();
                this.m_arrayEventBack.AddRange(this.m_arrayEventEdit);
                this.buttonUndo.Enabled = true;

                //操作ｲﾍﾞﾝﾄの削除
                int iSelectedIndex = this.listBoxExMixEvent.SelectedIndex;
                // Collects the working-list indices to delete, including the repeat partners found
                // by the scans below.
                ArrayList arrayEventRemove = new ArrayList();

                //ﾘｽﾄに対する処理中にﾘｽﾄ要素を消すと、上から消さないとずれるため
                //番号付けて後ろから消してく。ので小さい順に並べてく
                for (int i = this.listBoxExMixEvent.SelectedIndices.Count - 1; i >= 0; i--)
                {
                    // Rows are visited from last to first, so a repeat end is met before its
                    // start; by the time the start is reached it is already listed, and the
                    // Contains test skips it. The add entry, always the last row, is never listed.
                    int iIndexBase = this.listBoxExMixEvent.SelectedIndices[i];

                    //複合操作列に"操作列挿入"が含まれてたら削除しない
                    //追加済み可かを判定しReturnするのではなく、初めから消さない
                    if (iIndexBase != this.listBoxExMixEvent.Items.Count - 1
                        && (!arrayEventRemove.Contains(iIndexBase)))
                    {
                        //削除ｲﾍﾞﾝﾄ(繰り返し)がﾘｽﾄの中にあったら、削除ｲﾍﾞﾝﾄの前(C以外)の
                        //繰り返し設定開始部について削除する
                        if (((string)this.m_arrayEventEdit[iIndexBase]).Substring(0, 1) == "C")
                        {
                            //まず、削除することになったこと自体を削除ﾘｽﾄに追加
                            arrayEventRemove.Add(iIndexBase);

                            // Scans upward from the deleted end to the nearest event starting with
                            // R and takes it as this block's start. Example: for [R, K, K, C],
                            // deleting the C at 3 also lists the R at 0.
                            for (int j = iIndexBase - 1; j >= 0; j--)
                            {
                                //まず会うﾘﾋﾟｰﾄ開始の番地を指定の繰り返しの開始と断定
                                if (((string)this.m_arrayEventEdit[j]).Substring(0, 1) == "R")
                                {
                                    //ﾘﾋﾟｰﾄの開始を削除ﾘｽﾄに入れる
                                    arrayEventRemove.Add(j);
                                    //１つ繰り返し開始について見つかったから抜ける
                                    break;
                                }
                            }
                        }
                        //さらに削除ｲﾍﾞﾝﾄ(繰り返しの開始)がﾘｽﾄの中にあったら、
                        //削除ｲﾍﾞﾝﾄの後ろ(R以外)の繰り返し設定ENDについて削除する
                        else if (((string)this.m_arrayEventEdit[iIndexBase]).Substring(0, 1) == "R")
                        {
                            //まず、削除することになったこと自体を削除ﾘｽﾄに追加
                            arrayEventRemove.Add(iIndexBase);

                            // Scans downward from the deleted start to the first event starting
                            // with C and takes it as this block's end. Example: for [R, K, C],
                            // deleting the R at 0 also lists the C at 2.
                            for (int j = iIndexBase + 1; j < this.m_arrayEventEdit.Count; j++)
                            {
                                //まず会う繰り返し終了の番地を指定の繰り返しの終了と断定
                                if (((string)this.m_arrayEventEdit[j]).Substring(0, 1) == "C")
                                {
                                    //繰り返しの終了を削除ﾘｽﾄに入れる
                                    arrayEventRemove.Add(j);
                                    //１つ繰り返し終了について見つかったから抜ける
                                    break;
                                }
                            }
                        }
                        else
                        {
                            //もし削除されていなかったら追加
                            if (arrayEventRemove.Contains(iIndexBase) == false)
                            {
                                // An event that is neither a repeat start nor an end is removed on
                                // its own.
                                arrayEventRemove.Add(iIndexBase);
                            }
                        }
                    }
                }

                //Removeにあたり若い番号順に並んだほうがよい
                arrayEventRemove.Sort();

                //リストボックスからの削除
                for (int i = arrayEventRemove.Count - 1; i >= 0; i--)
                {
                    // After sorting, removing from the largest index down keeps the smaller
                    // indices still to be removed pointing at the same rows; removing in ascending
                    // order would shift them. Example: to remove 1 and 3 from five rows, 3 goes
                    // first and then 1. Both lists get the same index so they stay aligned.
                    this.m_arrayEventEdit.RemoveAt((int)arrayEventRemove[i]);
                    this.listBoxExMixEvent.Items.RemoveAt((int)arrayEventRemove[i]);
                }

                //RとCが断ち切られてしまったときの補正処理
                for (int i = m_arrayEventEdit.Count - 1; i >= 0; i--)
                {
                    // A start directly followed by an end is an empty block, left behind when
                    // every event inside it was deleted, so both rows go, the end first so that i
                    // stays valid. Example: [R, K, C] with K deleted becomes [R, C] and then
                    // nothing. Scanning from the end means the removals, at i and i + 1, never
                    // shift rows not yet visited.
                    if (((string)m_arrayEventEdit[i]).Substring(0, 1) == "R"
                        && ((string)m_arrayEventEdit[i + 1]).Substring(0, 1) == "C")
                    {
                        //リストボックスからの削除
                        m_arrayEventEdit.RemoveAt(i + 1);
                        listBoxExMixEvent.Items.RemoveAt(i + 1);
                        m_arrayEventEdit.RemoveAt(i);
                        listBoxExMixEvent.Items.RemoveAt(i);
                    }
                }

                //ﾘｽﾄﾎﾞｯｸｽの選択位置を設定
                if (iSelectedIndex < this.listBoxExMixEvent.Items.Count)
                {
                    // Keeps the old position of the first selected row when it still exists, so
                    // the selection stays near the deleted rows. Example: with five events plus
                    // the add entry, deleting rows 3 and 4 leaves four rows, and index 3 then
                    // selects the add entry.
                    this.listBoxExMixEvent.SelectedIndex = iSelectedIndex;
                }
                else
                {
                    // Reached when the old position is past the end; the last row is the add
                    // entry.
                    this.listBoxExMixEvent.SelectedIndex = this.listBoxExMixEvent.Items.Count - 1;
                }
                //ﾎﾞﾀﾝｺﾝﾄﾛｰﾙ状態のｾｯﾄ
                UpdateCtrlListButton();
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
                Close();
            }
        }

        //*************************************************************************************
        // 機　能： ｸﾘｱﾎﾞﾀﾝ押下時の処理(「ｸﾘｱ」ﾎﾞﾀﾝ押下イベント)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Empties the working list and leaves the list box holding only the add entry. The old
            // list stays in the undo snapshot, so Clear can be undone.
            try
            {
                //元に戻す。情報の保持
                this.m_arrayEventBack.Clear();
                this.m_arrayEventBack.AddRange(this.m_arrayEventEdit);
                this.buttonUndo.Enabled = true;

                //操作ｲﾍﾞﾝﾄのｸﾘｱ
                this.m_arrayEventEdit.Clear();

                //ﾘｽﾄﾎﾞｯｸｽの設定
                this.listBoxExMixEvent.Items.Clear();

                //ﾘｽﾄﾎﾞｯｸｽに追加(項目-新規)
                this.listBoxExMixEvent.Items.Add(Program.s_strAdd);
                // The add entry, now the only row, is selected, so the next insert appends.
                this.listBoxExMixEvent.SelectedIndex = 0;

                //ﾎﾞﾀﾝｺﾝﾄﾛｰﾙ状態のｾｯﾄ
                UpdateCtrlListButton();
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
                Close();
            }
        }

        //*************************************************************************************
        // 機　能： ｲﾍﾞﾝﾄを挿入する
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void InsertMixEvent()
        {
            // Builds one event string from the checked input and inserts it before the selected
            // row in both lists at the same index; selecting the add entry, whose index equals the
            // working list's Count, appends. With the mouse or key radio checked, or with an empty
            // text or sound box, strScriptEvent stays empty and nothing is inserted. Exceptions
            // are logged.
            try
            {
                //ﾘｽﾄﾎﾞｯｸｽで選択されている位置を取得
                int iSelectedIndex = this.listBoxExMixEvent.SelectedIndex;
                string strScriptEvent = string.Empty;
                string strScriptEventView = string.Empty;

                string strEventSound;
                // The spinner holds seconds with one decimal, from 0.1 to 60.0. Multiplying by
                // 1000 and truncating gives whole milliseconds, 100 to 60000. Example: 2.5 becomes
                // 2500, which is formatted into strsMixEventMngType[1].
                if (this.radioButtonPause.Checked == true)
                {
                    //ﾎﾟｰｽﾞ
                    strScriptEvent = string.Format(ComStrs.strsMixEventMngType[1], ((int)(float)(this.numericUpDownPause.Value * 1000)).ToString());
                }
                else if (this.radioButtonString.Checked == true)
                {
                    //文字列
                    if (this.textBoxString.Text != string.Empty)
                    {
                        // The text goes into strsMixEventMngType[2] as typed; only the three
                        // sequences checked in buttonInsert_Click are refused.
                        strScriptEvent = string.Format(ComStrs.strsMixEventMngType[2], this.textBoxString.Text);
                    }
                    else
                    {
                        // No event string is built here, so the check at the end skips the insert.
                        MessageBox.Show("文字を入力してください", Program.TITLE, MessageBoxButtons.OK);
                    }
                }
                else if (this.radioButtonSound.Checked == true)
                {
                    //音ﾌｧｲﾙの参照
                    if (this.textBoxSound.Text != string.Empty)
                    {
                        //ｻｳﾝﾄﾞﾄﾞﾗｲﾊﾞﾓｼﾞｭｰﾙでのﾃﾞﾌｫﾙﾄ設定発音のてほんがﾌｧｲﾙ名のｱｽｷｰ文字のみとなるため、ﾌｧｲﾙ名(My Document/SmartOpeExSetのSoundﾌｫﾙ
                        //ﾙﾀﾞ配下にあるものとして相対ﾊﾟｽで保存
                        strEventSound = this.textBoxSound.Text;
                        // A file directly in the Sound folder under Program.s_strSetDir is stored
                        // by its name only. A file anywhere else, including a subfolder of Sound,
                        // keeps the full path. Example: a path ending in \Sound\beep.wav is stored
                        // as beep.wav. The == test is an exact, case-sensitive string comparison
                        // of the directory part.
                        if (Path.GetDirectoryName(strEventSound) == Program.s_strSetDir + "\\Sound")
                        {
                            strEventSound = Path.GetFileName(strEventSound);
                        }

                        strScriptEvent = string.Format(ComStrs.strsMixEventMngType[4], strEventSound);
                    }
                    else
                    {
                        MessageBox.Show("ファイルを入力してください", Program.TITLE, MessageBoxButtons.OK);
                    }
                }

                // Empty means the checked type produced no event, so both lists stay as they were.
                if (strScriptEvent != string.Empty)
                {
                    //編集用の配列に追加
                    this.m_arrayEventEdit.Insert(iSelectedIndex, strScriptEvent);

                    //ﾘｽﾄﾎﾞｯｸｽに設定する
                    strScriptEventView = OpeLib.ComApi.GetEventViewString(strScriptEvent);
                    this.listBoxExMixEvent.Items.Insert(iSelectedIndex, strScriptEventView);
                    // Passes the index just past the new row, which is the row that was selected
                    // before the insert.
                    this.listBoxExMixEvent.EnsureVisible(iSelectedIndex + 1);

                    // Undo and Clear are enabled here as well; the caller then runs
                    // UpdateCtrlListButton, which recomputes Clear from the row count.
                    this.buttonUndo.Enabled = true;
                    this.buttonClear.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //*************************************************************************************
        // 機　能： ﾎﾟｰｽﾞﾗｼﾞｵﾎﾞﾀﾝのﾁｪｯｸ状態が変わるとき(「ﾎﾟｰｽﾞ」ﾗｼﾞｵﾎﾞﾀﾝﾁｪｯｸ状態ﾁｪﾝｼﾞｲﾍﾞﾝﾄ)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void radioButtonPause_CheckedChanged(object sender, EventArgs e)
        {
            // A radio switch raises CheckedChanged for both the radio being cleared and the one
            // being set, so this pair can run twice per switch. The list buttons are recomputed
            // first because the Insert state depends on which type is checked.
            UpdateCtrlListButton();
            UpdateCtrlOperate();
        }

        //*************************************************************************************
        // 機　能： 文字ﾗｼﾞｵﾎﾞﾀﾝのﾁｪｯｸ状態が変わるとき(「文字」ﾗｼﾞｵﾎﾞﾀﾝﾁｪｯｸ状態ﾁｪﾝｼﾞｲﾍﾞﾝﾄ)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void radioButtonString_CheckedChanged(object sender, EventArgs e)
        {
            // Same refresh as for the pause radio: the Insert state and the enabled inputs follow
            // the checked type.
            UpdateCtrlListButton();
            UpdateCtrlOperate();
        }

        //*************************************************************************************
        // 機　能： 音ﾗｼﾞｵﾎﾞﾀﾝのﾁｪｯｸ状態が変わるとき(「音」ﾗｼﾞｵﾎﾞﾀﾝﾁｪｯｸ状態変更ｲﾍﾞﾝﾄ)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void radioButtonSound_CheckedChanged(object sender, EventArgs e)
        {
            // Same refresh: checking sound enables the path box and the browse button.
            UpdateCtrlListButton();
            UpdateCtrlOperate();
        }

        //*************************************************************************************
        // 機　能： 参照ﾎﾞﾀﾝ押下時の処理(「参照」ﾎﾞﾀﾝ押下ｲﾍﾞﾝﾄ)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void buttonRefSound_Click(object sender, EventArgs e)
        {
            // Lets the user pick a .wav file, starting in the Sound folder under
            // Program.s_strSetDir, and puts the full chosen path in the text box; InsertMixEvent
            // later shortens it to a file name when the file lies directly in that folder.
            // Cancelling the dialog leaves the text unchanged.
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                //初期値設定
                openFileDialog.Title = "ﾌｧｲﾙを開く - " + Program.TITLE;
                openFileDialog.InitialDirectory = Program.s_strSetDir + "\\Sound";
                openFileDialog.FileName = "";
                openFileDialog.Filter = "WAVﾌｧｲﾙ(*.wav)|*.wav";

                // Adds .wav to a typed file name that has no extension.
                openFileDialog.AddExtension = true;
                openFileDialog.DefaultExt = ".wav";

                //ﾌｧｲﾙｵｰﾌﾟﾝ画面を表示し戻り値の判定をする
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.textBoxSound.Text = openFileDialog.FileName;
                }
            }
        }

        //*************************************************************************************
        // 機　能： ﾏｳｽﾗｼﾞｵﾎﾞﾀﾝのﾁｪｯｸ状態が変わるとき(「ﾏｳｽ」ﾗｼﾞｵﾎﾞﾀﾝﾁｪｯｸ状態変更ｲﾍﾞﾝﾄ)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void radioButtonMouse_CheckedChanged(object sender, EventArgs e)
        {
            // Same refresh; with the mouse radio checked, Insert is disabled and the mouse dialog
            // button adds events instead.
            UpdateCtrlListButton();
            UpdateCtrlOperate();
        }

        //*************************************************************************************
        // 機　能： ﾏｳｽ操作ﾎﾞﾀﾝ押下時の処理(「ﾏｳｽ操作」ﾎﾞﾀﾝ押下ｲﾍﾞﾝﾄ)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void buttonMouseOperate_Click(object sender, EventArgs e)
        {
            // Opens FormMouseOperate, which fills arrayMouseOperate with event strings, and on OK
            // inserts them all before the selected row. Cancelling changes nothing, not even the
            // undo snapshot. Exceptions are logged.
            try
            {
                ArrayList arrayMouseOperate = new ArrayList();
                DialogResult DRetValue = DialogResult.None;

                //ﾏｳｽの操作確認画面から戻る
                FormMouseOperate frm = new FormMouseOperate(ref arrayMouseOperate);
                DRetValue = frm.ShowDialog();

                //OKﾎﾞﾀﾝが押下されているか
                if (DRetValue == DialogResult.OK)
                {
                    //元に戻す。情報の保持
                    this.m_arrayEventBack.Clear();
                    this.m_arrayEventBack.AddRange(this.m_arrayEventEdit);
                    this.buttonUndo.Enabled = true;

                    int iSelectedIndex = this.listBoxExMixEvent.SelectedIndex;
                    // Inserting from last to first at one fixed index leaves the events in the
                    // dialog's order. Example: [a, b, c] at row 2 inserts c, then b, then a,
                    // ending as a, b, c at rows 2 to 4.
                    for (int i = arrayMouseOperate.Count - 1; i >= 0; i--)
                    {
                        string strScriptEventView = OpeLib.ComApi.GetEventViewString(arrayMouseOperate[i].ToString());

                        // The same index goes to both lists, so the list box rows keep matching
                        // the working-list entries.
                        this.m_arrayEventEdit.Insert(iSelectedIndex, (string)arrayMouseOperate[i]);
                        this.listBoxExMixEvent.Items.Insert(iSelectedIndex, strScriptEventView);
                    }
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //*************************************************************************************
        // 機　能： ｷｰﾗｼﾞｵﾎﾞﾀﾝのﾁｪｯｸ状態が変わるとき(「ｷｰ」ﾗｼﾞｵﾎﾞﾀﾝﾁｪｯｸ状態変更ｲﾍﾞﾝﾄ)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void radioButtonKey_CheckedChanged(object sender, EventArgs e)
        {
            // Same refresh; with the key radio checked, Insert is disabled and the two key dialog
            // buttons add events instead.
            UpdateCtrlListButton();
            UpdateCtrlOperate();
        }

        //*************************************************************************************
        // 機　能： ｷｰ操作ﾎﾞﾀﾝ押下時の処理(「ｷｰ操作」ﾎﾞﾀﾝ押下ｲﾍﾞﾝﾄ)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void buttonKeyOperate_Click(object sender, EventArgs e)
        {
            // Same flow as the mouse button, with FormKeyOperate: on OK the undo snapshot is saved
            // and the returned events are inserted before the selected row. Cancelling changes
            // nothing.
            try
            {
                DialogResult DRetValue = DialogResult.None;
                ArrayList arrayOperate = new ArrayList();

                //ｷｰ操作確認画面から戻る
                FormKeyOperate frm = new FormKeyOperate(ref arrayOperate);
                DRetValue = frm.ShowDialog();

                //OKﾎﾞﾀﾝが押下されているか
                if (DRetValue == DialogResult.OK)
                {
                    //元に戻す。情報の保持
                    this.m_arrayEventBack.Clear();
                    this.m_arrayEventBack.AddRange(this.m_arrayEventEdit);
                    this.buttonUndo.Enabled = true;

                    int iSelectedIndex = this.listBoxExMixEvent.SelectedIndex;
                    // Reverse order at a fixed index keeps the dialog's order, as for mouse
                    // events.
                    for (int i = arrayOperate.Count - 1; i >= 0; i--)
                    {
                        string strScriptEventView = OpeLib.ComApi.GetEventViewString(arrayOperate[i].ToString());

                        this.m_arrayEventEdit.Insert(iSelectedIndex, (string)arrayOperate[i]);
                        this.listBoxExMixEvent.Items.Insert(iSelectedIndex, strScriptEventView);
                    }
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //*************************************************************************************
        // 機　能： ｷｰ直接打鍵ﾎﾞﾀﾝ押下時の処理(「ｷｰ直接打鍵」ﾎﾞﾀﾝ押下ｲﾍﾞﾝﾄ)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void buttonKeyInput_Click(object sender, EventArgs e)
        {
            // Same flow with FormKeyInput: on OK the undo snapshot is saved and the returned
            // events go before the selected row in the order returned.
            try
            {
                ArrayList arrayOperate = new ArrayList();
                DialogResult DRetValue = DialogResult.None;

                //ｷｰ操作確認画面から戻る
                FormKeyInput frm = new FormKeyInput(ref arrayOperate);
                DRetValue = frm.ShowDialog();

                //OKﾎﾞﾀﾝが押下されているか
                if (DRetValue == DialogResult.OK)
                {
                    //元に戻す。情報の保持
                    this.m_arrayEventBack.Clear();
                    this.m_arrayEventBack.AddRange(this.m_arrayEventEdit);
                    this.buttonUndo.Enabled = true;

                    int iSelectedIndex = this.listBoxExMixEvent.SelectedIndex;
                    // Each event is inserted at the same index in both lists, last one first, so
                    // the final order matches arrayOperate.
                    for (int i = arrayOperate.Count - 1; i >= 0; i--)
                    {
                        string strScriptEventView = OpeLib.ComApi.GetEventViewString(arrayOperate[i].ToString());

                        //ﾘｽﾄﾎﾞｯｸｽに設定する
                        this.m_arrayEventEdit.Insert(iSelectedIndex, (string)arrayOperate[i]);
                        this.listBoxExMixEvent.Items.Insert(iSelectedIndex, strScriptEventView);
                    }
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //*************************************************************************************
        // 機　能： OKﾎﾞﾀﾝが押下されるとき(「OK」ﾎﾞﾀﾝ押下ｲﾍﾞﾝﾄ)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Replaces the contents of the caller's list with the working list. Because this is
            // the ArrayList object that was passed in, the caller sees the edit. The button's
            // DialogResult of OK then closes the dialog, even if this copy failed and was logged.
            try
            {
                //編集した情報をﾒｲﾝ画面に返す
                this.m_arrayEventBase.Clear();
                this.m_arrayEventBase.AddRange(this.m_arrayEventEdit);
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //*************************************************************************************
        // 機　能： ｷｬﾝｾﾙﾎﾞﾀﾝが押下されるとき(「ｷｬﾝｾﾙ」ﾎﾞﾀﾝ押下ｲﾍﾞﾝﾄ)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void buttonCancel_Click(object sender, EventArgs e)
        {

        }

        //*************************************************************************************
        // 機　能： 操作列が選択されるとき(「操作ｲﾍﾞﾝﾄ」ﾘｽﾄﾎﾞｯｸｽ選択ﾁｪﾝｼﾞｲﾍﾞﾝﾄ)
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void listBoxExMixEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of selection, whether from the user or from code setting SelectedIndex,
            // re-evaluates which list buttons apply.
            UpdateCtrlListButton();
        }

        //*************************************************************************************
        // 機　能： 操作種別によるボタンコントロールの有効/無効状態を設定する
        // 
        // 
        // 補　足： なし
        //*************************************************************************************
        private void UpdateCtrlListButton()
        {
            // Computes the Repeat, Insert, Delete and Clear states from the selection, the working
            // list and the checked radio. All four start enabled, and each rule below can only
            // disable one. The add-entry test comes before any m_arrayEventEdit lookup because
            // that row's index equals the working list's Count and would be out of range.
            try
            {
                bool bRepeat, bInsert, bDelete, bClear;

                //初期化
                bRepeat = true;
                bInsert = true;
                bDelete = true;
                bClear = true;

                //操作ｲﾍﾞﾝﾄがなければ
                if (this.listBoxExMixEvent.Items.Count <= 1)
                {
                    // Only the add entry remains, so there is nothing to clear.
                    bClear = false;
                }

                //未選択確認
                if (this.listBoxExMixEvent.SelectedIndices.Count == 0)
                {
                    // With nothing selected, there is no position to insert at and no row to act
                    // on.
                    bRepeat = false;
                    bInsert = false;
                    bDelete = false;
                }
                else if (this.listBoxExMixEvent.SelectedIndices.Count == 1)
                {
                    int iSelectedEvent = this.listBoxExMixEvent.SelectedIndex;

                    //"操作列挿入"が選択されているかを確認
                    if (iSelectedEvent == this.listBoxExMixEvent.Items.Count - 1)
                    {
                        // The add entry can serve as an insert position but is not an event, so it
                        // cannot be repeated or deleted.
                        bRepeat = false;
                        bDelete = false;
                    }
                    //先頭が『R』(繰り返し開始)の場合、繰り返し不可
                    else if (((string)this.m_arrayEventEdit[iSelectedEvent]).Substring(0, 1) == "R")
                    {
                        bRepeat = false;
                    }
                    //先頭が『C』(繰り返し終了)の場合、繰り返し不可
                    else if (((string)this.m_arrayEventEdit[iSelectedEvent]).Substring(0, 1) == "C")
                    {
                        bRepeat = false;
                    }
                    //先頭が『F』の場合、繰り返し不可
                    else if (((string)this.m_arrayEventEdit[iSelectedEvent]).Substring(0, 1) == "F")
                    {
                        bRepeat = false;
                    }
                    // 繰返し設定ブロック内であるか
                    else if (IsInsertRepeat(iSelectedEvent - 1))
                    {
                        // IsInsertRepeat scans the rows above; if an R comes before any C, this
                        // row is already inside a block and a nested block is refused. For row 0
                        // it gets -1, which means outside.
                        bRepeat = false;
                    }
                    //マウス移動の場合、繰り返し不可
                    else if (IsMouseMoveEvent(iSelectedEvent))
                    {
                        bRepeat = false;
                    }
                }
                else
                {
                    //複数選択時は挿入不可
                    bInsert = false;

                    //まずは"操作列挿入"が選択されているかを確認
                    for (int i = 0; i < this.listBoxExMixEvent.SelectedIndices.Count; i++)
                    {
                        // 1つでも"操作列挿入"の場所を持っていれば繰り返し不可
                        int iSelectedEvent = this.listBoxExMixEvent.SelectedIndices[i];

                        // A selection that reaches the add entry cannot be repeated, and the loop
                        // stops before that index is used on the working list. Delete stays
                        // enabled because buttonDelete_Click skips that row.
                        if (iSelectedEvent == this.listBoxExMixEvent.Items.Count - 1)
                        {
                            bRepeat = false;
                            break;
                        }
                        //連続した選択でなければ繰り返し不可
                        else if (i < this.listBoxExMixEvent.SelectedIndices.Count - 1
                            && iSelectedEvent != this.listBoxExMixEvent.SelectedIndices[i + 1] - 1)
                        {
                            // SelectedIndices is ascending, so each index must be one less than
                            // the next for the run to be contiguous. Example: 2, 3, 5 fails at 3,
                            // because the next index is 5 rather than 4.
                            bRepeat = false;
                            break;
                        }

                        //先頭が『R』(繰り返し開始)の場合、繰り返し不可
                        if (((string)this.m_arrayEventEdit[iSelectedEvent]).Substring(0, 1) == "R")
                        {
                            bRepeat = false;
                            break;
                        }

                        //先頭が『C』(繰り返し終了)の場合、繰り返し不可
                        if (((string)this.m_arrayEventEdit[iSelectedEvent]).Substring(0, 1) == "C")
                        {
                            bRepeat = false;
                            break;
                        }

                        //少しでも[F]が入っていたら繰返し不可
                        if (((string)this.m_arrayEventEdit[iSelectedEvent]).Substring(0, 1) == "F")
                        {
                            bRepeat = false;
                            break;
                        }

                        //マウス移動の場合、繰り返し不可
                        if (IsMouseMoveEvent(iSelectedEvent))
                        {
                            bRepeat = false;
                            break;
                        }
                    }

                    // 繰返し設定ブロック内であるか
                    if (IsInsertRepeat(this.listBoxExMixEvent.SelectedIndices[0] - 1))
                    {
                        // Only the first selected row is tested for an enclosing block; a
                        // contiguous run with no R or C inside shares that answer across every
                        // row, and any other selection has already turned Repeat off.
                        bRepeat = false;
                    }
                }

                //マウス操作・キー操作では挿入不可
                if (this.radioButtonMouse.Checked == true)
                {
                    // Mouse and key events are added through their own dialog buttons, which
                    // insert directly, so Insert is off for those types.
                    bInsert = false;
                }
                else if (this.radioButtonKey.Checked == true)
                {
                    bInsert = false;
                }

                //繰り返しﾎﾞﾀﾝ
                this.buttonRepeat.Enabled = bRepeat;

                //操作列挿入ﾎﾞﾀﾝ
                this.buttonInsert.Enabled = bInsert;

                //操作列削除ﾎﾞﾀﾝ
                this.buttonDelete.Enabled = bDelete;

                //操作列ｸﾘｱﾎﾞﾀﾝ
                this.buttonClear.Enabled = bClear;
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //*************************************************************************************
        // 機　能： 繰返し設定ブロック内であるか否か
        // 
        // 補　足： なし
        //*************************************************************************************
        private bool IsInsertRepeat(int iBaseIndex)
        {
            // Walks upward from iBaseIndex and returns true when an event starting with R comes
            // before one starting with C, so the position lies inside an unclosed block. Reaching
            // the top, or starting below 0, gives false. Example: for [R, K, C, K], a start at 2
            // meets C and gives false, while a start at 1 meets R at 0 and gives true. Exceptions,
            // such as from an empty element string, are logged and give false.
            bool bIsinsertRepeat = false;

            try
            {
                //繰返し設定内であるか判定
                //前方向へ
                for (int i = iBaseIndex; i >= 0; i--)
                {
                    //先に繰り返し開始が出る場合は繰返し設定内
                    if (((string)this.m_arrayEventEdit[i]).Substring(0, 1) == "R")
                    {
                        bIsinsertRepeat = true;
                        break;
                    }

                    //先に繰り返し終了が出る場合は繰返し設定外
                    if (((string)this.m_arrayEventEdit[i]).Substring(0, 1) == "C")
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
            return bIsinsertRepeat;
        }

        //*************************************************************************************
        // 機　能： マウス移動イベントか否か
        // 
        // 補　足： なし
        //*************************************************************************************
        private bool IsMouseMoveEvent(int iBaseIndex)
        {
            // Returns true for an event that starts with M and whose first comma-separated field,
            // with M( removed, parses to 51 or less. Example: M(12,... yields 12 and true, and
            // M(60,... yields false. A field that does not parse throws inside the try, is logged,
            // and gives false.
            bool bIsMouseMoveEvent = false;

            try
            {
                //マウスイベントであるか判定
                if (((string)this.m_arrayEventEdit[iBaseIndex]).Substring(0, 1) == "M")
                {
                    string[] strEvent = ((string)this.m_arrayEventEdit[iBaseIndex]).Split(',');
                    int iEventNo = Convert.ToInt32(strEvent[0].Replace("M(", ""));
                    if (iEventNo <= 51)
                    {
                        bIsMouseMoveEvent = true;
                    }
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
            return bIsMouseMoveEvent;
        }

        //*************************************************************************************
        // 機　能： 文字テキストボックスにフォーカスがあたるとき
        // 
        // 補　足： なし
        //*************************************************************************************
        private void textBoxString_Enter(object sender, EventArgs e)
        {
            // Applies the IME rule each time the text box gains focus.
            SetImeMode();
        }

        //*************************************************************************************
        // 機　能： 音ファイルテキストボックスにフォーカスがあたるとき
        // 
        // 補　足： なし
        //*************************************************************************************
        private void textBoxSound_Enter(object sender, EventArgs e)
        {
            // Same IME rule for the sound path box.
            SetImeMode();
        }

        //*************************************************************************************
        // 機　能： 文字テキストボックスの入力IME制御テキスト変更時システムイベント
        // 
        // 補　足： なし
        //*************************************************************************************
        private void textBoxString_ImeModeChanged(object sender, EventArgs e)
        {
            // Keeps the form's ImeMode in step with the box after a mode change, so when IME
            // control is off, SetImeMode hands the last mode used to both boxes.
            this.ImeMode = this.textBoxString.ImeMode;
        }

        //*************************************************************************************
        // 機　能： 音ファイルテキストボックスの入力IME制御テキスト変更時システムイベント
        // 
        // 補　足： なし
        //*************************************************************************************
        private void textBoxSound_ImeModeChanged(object sender, EventArgs e)
        {
            // Same tracking for the sound path box.
            this.ImeMode = this.textBoxSound.ImeMode;
        }

        //*************************************************************************************
        // 機　能： フォームのIME入力モードを設定する
        //         IME入力切換え中は前回のIME設定値に依存してしまうためONを設定する
        // 
        // 補　足： なし
        //*************************************************************************************
        private void SetImeMode()
        {
            // With IME control on, both boxes are set to On at every focus. Otherwise they take
            // the form's current mode, which Load sets to Off and which then follows the last
            // change reported by either box.
            if (Program.s_bImeControl == true)
            {
                this.textBoxString.ImeMode = ImeMode.On;
                this.textBoxSound.ImeMode = ImeMode.On;
            }
            else
            {
                this.textBoxString.ImeMode = this.ImeMode;
                this.textBoxSound.ImeMode = this.ImeMode;
            }
        }
    }

}
