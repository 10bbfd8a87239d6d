using System;
using System.Windows.Forms;
using OpeLib;
using OpeSetKb;
using OpeTests;
using Xunit;

namespace OpeSetKb.Tests
{
    // 8. ツール: ジャンプ位置、対応ウィンドウ、キーボードの大きさ、配色とフォント、自動IME
    public class ToolTests : KbTestBase
    {
        /// <summary>
        /// Drives each tool menu of the keyboard editor and checks the in-memory settings after
        /// each dialog. It then checks that one save writes all of them to the file.
        /// </summary>
        [Fact]
        public void ToolsChangeKeyboardSettings()
        {
            // The later size change to 3 by 1 keys starts from this file.
            MakeKbdFile("Base.kbd", 2, 2);
            using (FormSetKbMain fm = OpenMain(KbdPath("Base.kbd")))
            {
                // ジャンプ位置: 一覧の2番目を編集（ｳｨﾝﾄﾞｳ右上基準 = 種別6、X=30、Y=40）
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemSetJumpPos"), f =>
                {
                    // Both dialogs reach the same handler, because the jump list's "変更" button
                    // opens FormJumpPos inside it.
                    if (f is FormJumpList)
                    {
                        ListView lv = FormDriver.Get<ListView>(f, "listViewJumpPos");
                        // The list always holds every slot, not only the ones in use.
                        Assert.Equal(ComDefine.MAX_CNT_JUMP_POS_KBD, lv.Items.Count);
                        // Item 0 is deselected so that "変更" edits the second slot only.
                        lv.Items[0].Selected = false;
                        lv.Items[1].Selected = true;
                        FormDriver.Click(f, "変更");
                        Assert.Equal("ｳｨﾝﾄﾞｳ右上基準", lv.Items[1].SubItems[1].Text);
                        FormDriver.Click(f, "OK");
                    }
                    else if (f is FormJumpPos)
                    {
                        // Index 5 is zero-based, so this is type 6. The assertion below expects it
                        // to be WND_TOP_RIGHT.
                        FormDriver.Get<ComboBox>(f, "comboBoxBasePos").SelectedIndex = 5;
                        FormDriver.Get<NumericUpDown>(f, "numericUpDownX").Value = 30;
                        FormDriver.Get<NumericUpDown>(f, "numericUpDownY").Value = 40;
                        FormDriver.Click(f, "OK");
                    }
                });
                // Row 1 of the list is slot 1 of stsJumpPosInfo.
                Assert.Equal((int)_BasePositionType.WND_TOP_RIGHT, Program.s_ssiBase.stsJumpPosInfo[1].iBasePosType);
                Assert.Equal(30, Program.s_ssiBase.stsJumpPosInfo[1].iX);
                Assert.Equal(40, Program.s_ssiBase.stsJumpPosInfo[1].iY);

                // 対応ウィンドウ: 新しい名前を追加
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemSetRelationWnd"), f =>
                {
                    if (f is FormSetRelationWnd)
                    {
                        // The name dialog opens and closes inside this click, so OK on the list
                        // comes after the name is set.
                        FormDriver.Click(f, "新規追加");
                        FormDriver.Click(f, "OK");
                    }
                    else if (f is FormEditRelWndName)
                    {
                        FormDriver.Get<TextBox>(f, "textBoxNewName").Text = "メモ帳";
                        FormDriver.Click(f, "OK");
                    }
                });
                // The base file has no relation windows, so the new name lands at index 0.
                Assert.Equal(1, Program.s_ssiBase.iRelWndNum);
                Assert.Equal("メモ帳", Program.s_ssiBase.stsRelWndInfo[0].strName);

                // キーボードの大きさとキー数
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemSetKbSize"), f =>
                {
                    if (f is FormSetSize)
                    {
                        FormDriver.Get<NumericUpDown>(f, "numericUpDownSizeX").Value = 480;
                        FormDriver.Get<NumericUpDown>(f, "numericUpDownKeyNumX").Value = 3;
                        FormDriver.Get<NumericUpDown>(f, "numericUpDownKeyNumY").Value = 1;
                        FormDriver.Click(f, "OK");
                    }
                    else if (FormDriver.MessageText(f) != null)
                    {
                        // キーを減らすと内容が消える確認
                        FormDriver.Click(f, "OK");
                    }
                });
                Assert.Equal(480, Program.s_ssiBase.iKbdSizeX);
                Assert.Equal(3, Program.s_ssiBase.iKeyNumX);
                Assert.Equal(1, Program.s_ssiBase.iKeyNumY);

                // 配色とフォント: このキーボードだけのフォント（大きさ 24、太字）
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemSetKbColor"), f =>
                {
                    if (f is FormSetKbColor)
                    {
                        FormDriver.Get<CheckBox>(f, "checkBoxOnlyKbFont").Checked = true;
                        FormDriver.Get<NumericUpDown>(f, "numericUpDownFontSize").Value = 24;
                        FormDriver.Get<CheckBox>(f, "checkBoxBold").Checked = true;
                        FormDriver.Click(f, "OK");
                    }
                });
                // The "only this keyboard" checkbox is what sets bFont.
                Assert.True(Program.s_ssiBase.bFont);
                Assert.Equal(24, Program.s_ssiBase.stKbdColorInfo.iFontSize);
                Assert.True(Program.s_ssiBase.stKbdColorInfo.bBold);

                // 自動IME は設定の切り替えだけ（キーボードは編集扱いにしない）
                Menu(fm, "ToolStripMenuItemAutoIme");
                // Auto IME is a program-wide flag, not part of s_ssiBase.
                Assert.True(Program.s_bImeControl);

                // 保存すると全部ファイルに残る
                Menu(fm, "ToolStripMenuItemSave");
                // The saved file is read into a fresh SetKbdInfo, so these checks cover what was
                // written rather than what is in memory.
                SetKbdInfo ski = new SetKbdInfo();
                // The arrays are allocated before InitSetKbdInfo fills them from the file.
                ComApi.AllocSetKbdInfo(ref ski);
                ComApi.InitSetKbdInfo(ref ski, KbdPath("Base.kbd"));
                Assert.Equal(30, ski.stsJumpPosInfo[1].iX);
                Assert.Equal("メモ帳", ski.stsRelWndInfo[0].strName);
                Assert.Equal(3, ski.iKeyNumX);
                Assert.Equal(24, ski.stKbdColorInfo.iFontSize);
            }
        }
    }
}
