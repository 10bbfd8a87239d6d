using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OpeLib;
using OpeSetSw;
using OpeTests;
using Xunit;

namespace OpeSetSw.Tests
{
    // 選択範囲の矩形、ｾﾙ間の貼り付け、空欄の検査、複合操作の保存と読み直し
    public class SwRulesTests : SwTestBase
    {
        // 逆向きに広げた範囲も左上～右下に直り、色付けとｸﾘｱは同じｾﾙ（最初のｽｲｯﾁは始点の動作から）
        [Fact]
        public void SelectionRectangleIsNormalisedAndClearedAsShown()
        {
            // Scan type 0 with three switches, so switch index 2 is the last one.
            using (FormSetSwMain fm = Open(0, 3))
            {
                // Funcs 0 to 4 of actions 0 and 1 on switches 0 and 1 are filled so that a clear
                // shows up as iEventType 0.
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        for (int k = 0; k < 5; k++)
                        {
                            SetCell(i, j, k, 14, 3);
                        }
                    }
                }
                // A button name is its switch, action and func digits: "112" is FuncButton(fm, 1,
                // 1, 2).
                fm.SelectFuncButton("112");
                FuncButton(fm, 1, 1, 2).Focus();
                fm.NotifyKeyPress(Keys.Left | Keys.Shift);
                fm.NotifyKeyPress(Keys.Up | Keys.Shift);
                // Up goes on across switches, from row 11 to 10 and then to switch 0's row 01. So
                // the end becomes "011" while the start stays "112".
                fm.NotifyKeyPress(Keys.Up | Keys.Shift);
                Assert.Equal("112-011", Sel(fm));
                Menu(fm, "ToolStripMenuItemClear");
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        for (int k = 0; k < 5; k++)
                        {
                            // Rows count as i*10+j. Rows 01, 10 and 11 are inside and 00 is not;
                            // funcs 1 and 2 come from the Left step.
                            bool bIn = (i * 10 + j) >= 1 && (k == 1 || k == 2);
                            Assert.Equal(bIn, Cell(i, j, k).iEventType == 0);
                            Assert.Equal(bIn, FuncButton(fm, i, j, k).BackColor == SystemColors.Highlight);
                        }
                    }
                }
            }
        }

        // 別の動作への貼り付けは断り、最後のｽｲｯﾁ・機能5 をはみ出す分は捨てる
        [Fact]
        public void PasteRefusesOtherActionAndDropsOverflow()
        {
            using (FormSetSwMain fm = Open(0, 3))
            {
                SetCell(0, 0, 3, 14, 3);
                SetCell(0, 0, 4, 14, 4);
                fm.SelectFuncButton("003");
                FuncButton(fm, 0, 0, 3).Focus();
                // Two cells are copied: funcs 3 and 4 of action 0 on switch 0.
                fm.NotifyKeyPress(Keys.Right | Keys.Shift);
                Menu(fm, "ToolStripMenuItemCopy");

                // Action 1 differs from the copied action 0, so the paste is refused and nothing
                // is written.
                fm.SelectFuncButton("013");
                List<string> texts = FormDriver.Run(() => Menu(fm, "ToolStripMenuItemPaste"), f => FormDriver.Click(f, "OK"));
                Assert.Equal(new[] { "異なる動作への貼り付けは出来ません" }, texts);
                Assert.Equal(0, Cell(0, 1, 3).iEventType);

                // Two cells pasted at func 4 of the last switch: id 3 lands on func 4, and id 4
                // has no room and is dropped.
                fm.SelectFuncButton("204");
                Menu(fm, "ToolStripMenuItemPaste");
                Assert.Equal(3, Cell(2, 0, 4).iEventId);
                // The paste starts at the selected cell; func 3 is not used to make room.
                Assert.Equal(0, Cell(2, 0, 3).iEventType);
            }
        }

        // 空欄のあとに設定がある行は保存しない：いいえなら残って 0x1D06 に CANCEL、はいなら破棄して閉じる
        [Fact]
        public void GapInRowIsRefusedOnCloseRequest()
        {
            WriteIni("[AutoKbdScanSw]\nFunc1-1-0.EventType=14\nFunc1-1-0.EventId=3\n");
            using (FormSetSwMain fm = Open(0, 2))
            {
                SetCell(1, 1, 2, 14, 4);
                // 0x1D05 is sent as the close request. "No" keeps the data and the form open.
                List<string> texts = FormDriver.Run(() => FormDriver.WndProc(fm, 0x1D05, IntPtr.Zero), f => FormDriver.Click(f, "No"));
                Assert.Equal(new[] { "SW2 移動時のｺﾏﾝﾄﾞが正しく設定されていません。\r\nﾃﾞｰﾀを破棄しますか？" }, texts);
                Assert.False(fm.IsDisposed);
                // The refused close is reported as CANCEL on the next 0x1D06 only once, then reads
                // NONE.
                Assert.Equal((IntPtr)(int)_CloseState.CANCEL, FormDriver.WndProc(fm, 0x1D06, IntPtr.Zero));
                Assert.Equal((IntPtr)(int)_CloseState.NONE, FormDriver.WndProc(fm, 0x1D06, IntPtr.Zero));

                FormDriver.Run(() => FormDriver.WndProc(fm, 0x1D05, IntPtr.Zero), f => FormDriver.Click(f, "Yes"));
                Assert.True(fm.IsDisposed);
            }
            // m_strIni holds '\' separators, so they are swapped back before the file is read. The
            // discarded row must not be saved.
            Assert.DoesNotContain("Func1-1-2", File.ReadAllText(m_strIni.Replace('\\', '/')));
        }

        // 複合操作（区切りを含む文字列・同時押し・待ち時間）は保存して開き直しても同じ
        [Fact]
        public void MixedOperationSurvivesSaveAndReopen()
        {
            // The quoted comma must not split the string. It holds three events, S("a,b"), the K+K
            // pair and P(500), which is the count the dialog is expected to list.
            const string MIX = "S(\"a,b\"),K(\"CTRL\")+K(\"C\"),P(500)";
            using (FormSetSwMain fm = Open(0, 3))
            {
                SetCell(2, 1, 0, (int)_OperationEventType.MIX, 0);
                Funcs(2, 1)[0].strMixName = "ｺﾋﾟｰ";
                Funcs(2, 1)[0].strMix = MIX;
                Menu(fm, "ToolStripMenuItemClose");
            }
            using (FormSetSwMain fm = Open(0, 3))
            {
                Assert.Equal(MIX, Cell(2, 1, 0).strMix);
                Assert.Equal("ｺﾋﾟｰ", FuncButton(fm, 2, 1, 0).Text);
                int iCount = 0;
                fm.SelectFuncButton("210");
                // Only FormSwAlloc is answered; OK must leave strMix as it was.
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemSetFunc"), f =>
                {
                    if (f is FormSwAlloc)
                    {
                        iCount = FormDriver.Get<ListBox>(f, "listBoxExMixEvent").Items.Count;
                        FormDriver.Get<Button>(f, "buttonOK").PerformClick();
                    }
                });
                Assert.Equal(3, iCount);
                Assert.Equal(MIX, Cell(2, 1, 0).strMix);
            }
        }
    }
}
