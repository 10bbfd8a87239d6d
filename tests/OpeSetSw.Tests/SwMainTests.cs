using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OpeLib;
using OpeSetSw;
using OpeTests;
using Xunit;

namespace OpeSetSw.Tests
{
    // ｽｲｯﾁ機能設定の仕事（表の表示・選択・編集・割り当て・複合操作・保存・ｼﾞｬﾝﾌﾟ位置・ｳｨﾝﾄﾞｳ）
    public class SwMainTests : SwTestBase
    {
        // 1. 設定ファイルのｽｲｯﾁ表を読んで表に出し、設定画面へ自分のハンドルを知らせる
        [Fact]
        public void LoadShowsTableAndNotifiesSetup()
        {
            // Keys are Func<switch>-<action>-<function>, the same order FuncButton and Cell take.
            WriteIni("[AutoKbdScanSw]\nFunc0-0-0.EventType=14\nFunc0-0-0.EventId=1\nFunc0-1-0.EventType=13\nFunc0-1-0.EventId=54\n"
                + "Func1-0-0.EventType=1\nFunc1-0-0.MixName=ｴﾝﾀｰ\nFunc1-0-0.Mix=K(\"Enter\"),P(500)\n");
            using (FormSetSwMain fm = Open(0, 3))
            {
                Assert.Equal("ｵｰﾄｷｰﾎﾞｰﾄﾞｽｷｬﾝ - ｽｲｯﾁ機能設定", fm.Text);
                Assert.Equal("キーボード最上層オートスキャンスタート", FuncButton(fm, 0, 0, 0).Text);
                Assert.Equal("左クリック", FuncButton(fm, 0, 1, 0).Text);
                Assert.Equal("ｴﾝﾀｰ", FuncButton(fm, 1, 0, 0).Text);
                Assert.Contains("コマンド名称：キーボード最上層オートスキャンスタート", FormDriver.Get<TextBox>(fm, "textBoxCmdInfo").Text);
                // The notice's wParam carries this form's handle.
                Assert.Contains("SendMessage hwnd=0x2000 msg=0x1d01 wParam=0x" + fm.Handle.ToString("x") + " lParam=0x6", FormDriver.NativeLog());
            }
        }

        // 2. 矢印キー・Shift+矢印、ｽｲｯﾁ・動作ﾎﾞﾀﾝ、見出しｸﾘｯｸで選択する
        [Fact]
        public void SelectWithKeysButtonsAndHeaders()
        {
            using (FormSetSwMain fm = Open(0, 5))
            {
                FuncButton(fm, 0, 0, 0).Focus();
                fm.NotifyKeyPress(Keys.Right);
                // Selections read as "start-end", each a three-digit switch, action, function code
                // as SelectFuncButton takes. Right moves from 000 to 001.
                Assert.Equal("001-001", Sel(fm));
                fm.NotifyKeyPress(Keys.Down | Keys.Shift);
                Assert.Equal("001-011", Sel(fm));

                // A switch's main button selects all of its actions and functions, here 200 to
                // 214.
                FormDriver.Get<SwitchControl[]>(fm, "m_clsSwCtrl")[2].m_buttonMain.PerformClick();
                Assert.Equal("200-214", Sel(fm));
                // An action button selects that one row, 310 to 314.
                FormDriver.Get<SwitchControl[]>(fm, "m_clsSwCtrl")[3].m_buttonsAction[1].PerformClick();
                Assert.Equal("310-314", Sel(fm));

                // 見出しは最後のｽｲｯﾁの移動時までを選び、そのままｸﾘｱできる
                SetCell(4, 1, 2, 14, 3);
                FormDriver.Call(fm, "listViewFunc_ColumnClick", null, new ColumnClickEventArgs(2));
                Assert.Equal("002-412", Sel(fm));
                // A selected cell is drawn in the highlight colour.
                Assert.Equal(SystemColors.Highlight, FuncButton(fm, 4, 1, 2).BackColor);
                Menu(fm, "ToolStripMenuItemClear");
                Assert.Equal(0, Cell(4, 1, 2).iEventType);
            }
        }

        // 3. 切り取り・ｺﾋﾟｰ・貼り付け・ｸﾘｱ
        [Fact]
        public void CutCopyPasteClear()
        {
            using (FormSetSwMain fm = Open(0, 3))
            {
                SetCell(0, 0, 0, 14, 3);
                SetCell(0, 0, 1, 14, 4);
                fm.SelectFuncButton("000");
                fm.NotifyKeyPress(Keys.Right | Keys.Shift);
                // Copy leaves the source cells in place. Paste at 100 fills 100 and 101.
                Menu(fm, "ToolStripMenuItemCopy");
                fm.SelectFuncButton("100");
                Menu(fm, "ToolStripMenuItemPaste");
                Assert.Equal(3, Cell(1, 0, 0).iEventId);
                Assert.Equal(4, Cell(1, 0, 1).iEventId);
                Assert.Equal(3, Cell(0, 0, 0).iEventId);

                fm.SelectFuncButton("100");
                Menu(fm, "ToolStripMenuItemCut");
                fm.SelectFuncButton("202");
                // Cut clears the source only once pasted; cell 202 then shows the moved command.
                Menu(fm, "ToolStripMenuItemPaste");
                Assert.Equal(0, Cell(1, 0, 0).iEventType);
                Assert.Equal("選択", FuncButton(fm, 2, 0, 2).Text);

                fm.SelectFuncButton("000");
                Menu(fm, "ToolStripMenuItemClear");
                Assert.Equal(0, Cell(0, 0, 0).iEventType);
                // A cleared cell shows no text.
                Assert.Equal(string.Empty, FuncButton(fm, 0, 0, 0).Text);
            }
        }

        // 4. 元に戻す（2 ｾﾙ以上は確認画面）と編集前に戻す
        [Fact]
        public void UndoWithConfirmAndReset()
        {
            WriteIni("[AutoKbdScanSw]\nFunc0-0-0.EventType=14\nFunc0-0-0.EventId=3\nFunc0-0-1.EventType=14\nFunc0-0-1.EventId=4\n");
            using (FormSetSwMain fm = Open(0, 3))
            {
                fm.SelectFuncButton("000");
                // Two cells are cleared, so Undo must ask for confirmation.
                fm.NotifyKeyPress(Keys.Right | Keys.Shift);
                Menu(fm, "ToolStripMenuItemClear");
                Assert.Equal(0, Cell(0, 0, 1).iEventType);

                string strTitle = null;
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemUndo"), f =>
                {
                    if (f is OpeSetKb.FormCancelConfirm)
                    {
                        strTitle = f.Text;
                        FormDriver.Click(f, "OK");
                    }
                });
                Assert.Equal("取り消し確認 - ｽｲｯﾁ設定", strTitle);
                Assert.Equal(4, Cell(0, 0, 1).iEventId);

                SetCell(2, 1, 4, 14, 25);
                // Reset goes back to the loaded file. The cell set after load is cleared, and 000
                // is back at 3.
                Menu(fm, "ToolStripMenuItemReset");
                Assert.Equal(0, Cell(2, 1, 4).iEventType);
                Assert.Equal(3, Cell(0, 0, 0).iEventId);
            }
        }

        // 5. ｽｲｯﾁ機能割り当て：走査形式の表からｺﾏﾝﾄﾞを選び、次のｾﾙへ進んで OK
        [Fact]
        public void AssignCommandAndStepToNextCell()
        {
            using (FormSetSwMain fm = Open(0, 3))
            {
                fm.SelectFuncButton("000");
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemSetFunc"), f =>
                {
                    if (f is FormSwAlloc)
                    {
                        FormDriver.Get<RadioButton>(f, "radioButtonCmd").Checked = true;
                        FormDriver.Get<ComboBox>(f, "comboBoxCmd").SelectedIndex = 2;
                        // Next stores this cell and moves on to function 2, as the guide shows.
                        // After OK the selection has followed to 001.
                        FormDriver.Get<Button>(f, "buttonNext").PerformClick();
                        Assert.Equal("ｵｰﾄｷｰﾎﾞｰﾄﾞｽｷｬﾝ - SW1 - 停止時 - 機能2", FormDriver.Get<Label>(f, "labelGuide").Text);
                        FormDriver.Get<Button>(f, "buttonOK").PerformClick();
                    }
                });
                // Index 2 in the command list is MOVE_TOP_KBD.
                Assert.Equal((int)_OperationEventType.SCAN_KBD, Cell(0, 0, 0).iEventType);
                Assert.Equal((int)_KbdScanEvent.MOVE_TOP_KBD, Cell(0, 0, 0).iEventId);
                Assert.Equal("最上層キーボードへ移動", FuncButton(fm, 0, 0, 0).Text);
                Assert.Equal("001-001", Sel(fm));
            }
        }

        // 6. 複合操作の編集（待ち時間・音・ﾏｳｽ・繰り返し）と音ﾌｧｲﾙの SubDirList.txt
        //    Mono の ListBox は挿入で選択位置を動かさないので、利用者と同じく挿入前に <追加> を選ぶ
        [Fact]
        public void EditMixedOperationWithSound()
        {
            // The sound lies outside the test folder. Its path is written with backslashes, the
            // form the program stores in the mix string and SubDirList.txt.
            string strWav = Path.Combine(Path.GetDirectoryName(m_strDir), "a.wav");
            File.WriteAllBytes(strWav, new byte[] { 0 });
            strWav = strWav.Replace('/', '\\');
            int iShown = 0;
            using (FormSetSwMain fm = Open(0, 3))
            {
                fm.SelectFuncButton("010");
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemSetFunc"), f =>
                {
                    if (f is FormSwAlloc)
                    {
                        FormDriver.Get<RadioButton>(f, "radioButtonMix").Checked = true;
                        FormDriver.Get<TextBox>(f, "textBoxName").Text = "ﾃｽﾄ";
                        FormDriver.Get<Button>(f, "buttonMix").PerformClick();
                        // Read after the mix dialog has closed, before OK.
                        iShown = FormDriver.Get<ListBox>(f, "listBoxExMixEvent").Items.Count;
                        FormDriver.Get<Button>(f, "buttonOK").PerformClick();
                    }
                    else if (f is FormMix)
                    {
                        ListBox lb = FormDriver.Get<ListBox>(f, "listBoxExMixEvent");
                        FormDriver.Get<RadioButton>(f, "radioButtonPause").Checked = true;
                        FormDriver.Get<NumericUpDown>(f, "numericUpDownPause").Value = 1.5m;
                        FormDriver.Get<Button>(f, "buttonInsert").PerformClick();
                        // Selects the last entry so the next insert goes at the end.
                        Pick(lb, lb.Items.Count - 1);
                        FormDriver.Get<RadioButton>(f, "radioButtonSound").Checked = true;
                        FormDriver.Get<TextBox>(f, "textBoxSound").Text = strWav;
                        FormDriver.Get<Button>(f, "buttonInsert").PerformClick();
                        Pick(lb, lb.Items.Count - 1);
                        FormDriver.Get<RadioButton>(f, "radioButtonMouse").Checked = true;
                        FormDriver.Get<Button>(f, "buttonMouseOperate").PerformClick();
                        // Repeat applies at the third entry. The mix string below shows where R
                        // landed.
                        Pick(lb, 2);
                        FormDriver.Get<Button>(f, "buttonRepeat").PerformClick();
                        FormDriver.Get<Button>(f, "buttonOK").PerformClick();
                    }
                    else if (f is FormMouseOperate)
                    {
                        FormDriver.Get<RadioButton>(f, "radioButtonJump").Checked = true;
                        FormDriver.Get<Button>(f, "buttonInsert").PerformClick();
                        FormDriver.Get<Button>(f, "buttonOK").PerformClick();
                    }
                    else if (f is OpeSetKb.FormSetRepeat)
                    {
                        FormDriver.Get<NumericUpDown>(f, "numericUpDownNum").Value = 3;
                        FormDriver.Click(f, "OK");
                    }
                });
                Assert.Equal(5, iShown);
                Assert.Equal((int)_OperationEventType.MIX, Cell(0, 1, 0).iEventType);
                Assert.Equal("ﾃｽﾄ", Cell(0, 1, 0).strMixName);
                // 1.5 seconds is stored as P(1500).
                Assert.Equal("P(1500),W(\"" + strWav + "\"),R(0,3,0),M(" + (int)_MouseEventType.JUMP_POSS1 + ",0,0),C()", Cell(0, 1, 0).strMix);
                string strList = File.ReadAllText(Path.Combine(m_strDir, "Sound", "SubDirList.txt"));
                // One line per sound: the full path, the file name, then 0.
                Assert.Equal(strWav + ",a.wav,0", strList.Trim());
            }
        }

        // 利用者がｸﾘｯｸしたときと同じく、ほかの選択を外して 1 項目を選ぶ
        private static void Pick(ListBox lb, int iIndex)
        {
            lb.ClearSelected();
            lb.SelectedIndex = iIndex;
        }

        // 7. 設定画面の保存要求（0x1D07/0x1D08）とﾒﾆｭｰの閉じる
        [Fact]
        public void SaveOnRequestAndOnClose()
        {
            using (FormSetSwMain fm = Open(0, 2))
            {
                SetCell(1, 1, 0, 14, 3);
                // The save request writes the current table to the ini at once.
                FormDriver.WndProc(fm, 0x1D07, IntPtr.Zero);
                Assert.Contains("Func1-1-0.EventType=14", File.ReadAllText(m_strIni.Replace('\\', '/')));
                // The save state is reported once: COMPLETE, then NONE on the next query.
                Assert.Equal((IntPtr)(int)_SaveState.COMPLETE, FormDriver.WndProc(fm, 0x1D08, IntPtr.Zero));
                Assert.Equal((IntPtr)(int)_SaveState.NONE, FormDriver.WndProc(fm, 0x1D08, IntPtr.Zero));

                // An unsaved change, to show that closing from the menu saves it. It is read back
                // below.
                SetCell(1, 1, 1, 14, 4);
                Menu(fm, "ToolStripMenuItemClose");
                Assert.True(fm.IsDisposed);
            }
            SetSwInfo ssi = new SetSwInfo();
            ComApi.AllocSetSwInfo(ref ssi);
            ComApi.InitSetSwInfo(ref ssi, m_strIni, 0, 2);
            Assert.Equal(4, ssi.stsSwInfo[1].stsActionInfo[1].stsFuncInfo[1].iEventId);
        }

        // 8. ｼﾞｬﾝﾌﾟ位置設定：JumpPosList.ini の SwPos に 10 件
        [Fact]
        public void JumpPositionsSavedToJumpPosList()
        {
            using (FormSetSwMain fm = Open(0, 3))
            {
                // The handler is called directly because it updates Enabled only when the menu
                // opens.
                FormDriver.Call(fm, "ToolStripMenuItemTool_DropDownOpening", null, EventArgs.Empty);
                Assert.True(FormDriver.Get<ToolStripMenuItem>(fm, "ToolStripMenuItemJump").Enabled);
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemJump"), f =>
                {
                    if (f is FormJumpList)
                    {
                        PosInfo[] pis = ((FormJumpList)f).m_stsJumpPosInfo;
                        Assert.Equal(10, pis.Length);
                        pis[3].iX = 120;
                        pis[3].iY = 45;
                        FormDriver.Click(f, "OK");
                    }
                });
            }
            string strText = File.ReadAllText(Path.Combine(m_strDir, "JumpPosList.ini"));
            Assert.Contains("[SwPos]", strText);
            // Pos9 at zero shows that all ten positions are written, not only the edited one.
            Assert.Contains("Pos3=0,120,45", strText);
            Assert.Contains("Pos9=0,0,0", strText);
        }

        // 9. ｳｨﾝﾄﾞｳﾒﾆｭｰ（0x1D02 の WM_COPYDATA）、再起動要求、すべて閉じる（008 は各画面へ 0x1D05 を返す）
        [Fact]
        public void WindowMenuRestartAndCloseAll()
        {
            using (FormSetSwMain fm = Open(2, 3))
            {
                WndMenuInfo wmi = new WndMenuInfo();
                ComApi.AllocWndMenuInfo(ref wmi);
                wmi.stsWndMenuItemInfo[1].hWnd = (IntPtr)0x3001;
                wmi.stsWndMenuItemInfo[1].strTitle = "a.kbd - ｷｰﾎﾞｰﾄﾞ編集";
                wmi.stsWndMenuItemInfo[6].hWnd = (IntPtr)0x3006;
                wmi.stsWndMenuItemInfo[6].strTitle = "ｷｰﾎﾞｰﾄﾞｽｷｬﾝ";
                // Slots 1 and 6 are filled. Slot 2 stays empty and must be disabled.
                FormDriver.SendCopyData(fm, 0x1D02, wmi);

                FormDriver.Call(fm, "ToolStripMenuItemWindow_DropDownOpening", null, EventArgs.Empty);
                ToolStripMenuItem kb1 = FormDriver.Get<ToolStripMenuItem>(fm, "ToolStripMenuItemOpeSetKb1");
                Assert.True(kb1.Enabled);
                Assert.Equal("a.kbd - ｷｰﾎﾞｰﾄﾞ編集(&1)", kb1.Text);
                Assert.False(FormDriver.Get<ToolStripMenuItem>(fm, "ToolStripMenuItemOpeSetKb2").Enabled);
                // The scan item uses &K instead of a number.
                Assert.Equal("ｷｰﾎﾞｰﾄﾞｽｷｬﾝ(&K)", FormDriver.Get<ToolStripMenuItem>(fm, "ToolStripMenuItemOpeSetSwKbdScan").Text);

                Menu(fm, "ToolStripMenuItemOpeRerunEdit");
                Menu(fm, "ToolStripMenuItemAllClose");
                string strLog = FormDriver.NativeLog();
                Assert.Contains("PostMessage hwnd=0x2000 msg=0x1d03 wParam=0x1 lParam=0x" + fm.Handle.ToString("x"), strLog);
                Assert.Contains("SendMessage hwnd=0x2000 msg=0x1d04", strLog);

                // A change made just before 0x1D05, so the check after the using block shows it
                // was saved on that close.
                SetCell(0, 0, 0, 14, 3);
                FormDriver.WndProc(fm, 0x1D05, IntPtr.Zero);
                Assert.True(fm.IsDisposed);
            }
            Assert.Contains("Func0-0-0.EventType=14", File.ReadAllText(m_strIni.Replace('\\', '/')));
        }
    }
}
