using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OpeLib;
using OpeSetKb;
using OpeTests;
using Xunit;

namespace OpeSetKb.Tests
{
    // 7. グループ編集（作成、キーの登録/解除、名前変更、順序、階層、元に戻す、キー編集へ戻る）とグループツリーの規則
    public class GroupTests : KbTestBase
    {
        /// <summary>
        /// Focuses the tree item through the form's own method rather than by a click.
        /// </summary>
        private static void SelectGroup(Form fg, TreeListViewItem tlvi)
        {
            FormDriver.Call(fg, "SetTreeItemFocus", tlvi);
        }

        /// <summary>
        /// The first tree item is the whole-keyboard group, and every group made here hangs under
        /// it.
        /// </summary>
        private static TreeListViewItem Root(Form fg)
        {
            return FormDriver.Get<TreeListView>(fg, "TLVOpeSetKb").Items[0];
        }

        [Fact]
        public void GroupEditsReachTheKeyboardOnReturn()
        {
            MakeKbdFile("Base.kbd", 2, 2);
            // The names are taken in the order the name prompts appear: create G1, create G2, then
            // the rename.
            Queue<string> names = new Queue<string>(new[] { "G1", "G2", "G2x" });
            using (FormSetKbMain fm = OpenMain(KbdPath("Base.kbd")))
            {
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemSetGroup"), f =>
                {
                    if (f is FormSetGroup)
                    {
                        // The keyboard editor is hidden while the group editor is open and shown
                        // again on return.
                        Assert.False(fm.Visible);
                        // 全体の下に G1 を作り（作成後の選択は元の全体に戻る）、1行目の2キーを登録
                        Menu(f, "ToolStripMenuItemMakeGroup");
                        SelectGroup(f, Root(f).Items[0]);
                        Select(FormDriver.Get<KeyMatrixGrp>(f, "m_KeyMatrix"), 1, 1, 2, 1);
                        Menu(f, "ToolStripMenuItemAddGroup");
                        // 全体の下に G2 を作り、G1 の前へ、さらに次の兄弟(G1)の下へ
                        SelectGroup(f, Root(f));
                        Menu(f, "ToolStripMenuItemMakeGroup");
                        // The new group is added after G1, so it is the second child.
                        SelectGroup(f, Root(f).Items[1]);
                        Menu(f, "ToolStripMenuItemGroupOrderUp");
                        Assert.Equal("G2", Root(f).Items[0].Text);
                        // Level down moves the group under its next sibling, which after the
                        // reorder is G1.
                        Menu(f, "ToolStripMenuItemGroupLevelDown");
                        Assert.Equal("G2", Root(f).Items[0].Items[0].Text);
                        // 名前変更を元に戻す
                        Menu(f, "ToolStripMenuItemChangeName");
                        Assert.Equal("G2x", Root(f).Items[0].Items[0].Text);
                        Menu(f, "ToolStripMenuItemUndo");
                        Assert.Equal("G2", Root(f).Items[0].Items[0].Text);
                        Menu(f, "ToolStripMenuItemBackSetKb");
                    }
                    else if (f is FormGroupName)
                    {
                        FormDriver.Get<TextBox>(f, "textBoxGroupName").Text = names.Dequeue();
                        FormDriver.Click(f, "OK");
                    }
                });
                Assert.True(fm.Visible);
                SetKbdInfo ski = Program.s_ssiBase;
                // The count is 3: the whole-keyboard group plus G1 and G2. Parent id 0 is the
                // whole group and parent id 1 is G1.
                Assert.Equal(3, ski.iGrpNum);
                Assert.Equal("G1", ski.stsGrpInfo[1].strName);
                Assert.Equal(0, ski.stsGrpInfo[1].iParentGrpId);
                // Key ids 0 and 1 are the first row. The whole group keeps the other 2 of the 4
                // keys.
                Assert.Equal(new[] { 0, 1 }, new[] { ski.stsGrpInfo[1].isChildKeyId[0], ski.stsGrpInfo[1].isChildKeyId[1] });
                Assert.Equal("G2", ski.stsGrpInfo[2].strName);
                Assert.Equal(1, ski.stsGrpInfo[2].iParentGrpId);
                Assert.Equal(2, ski.stsGrpInfo[0].iChildKeyNum);
            }
        }

        // 階層を変えたグループのキーは、そのグループから解除できる（他のグループに残らない）
        [Fact]
        public void KeysOfAGroupMovedDownLeaveItOnCancel()
        {
            MakeKbdFile("Base.kbd", 2, 2);
            Queue<string> names = new Queue<string>(new[] { "G1", "G2" });
            using (FormSetKbMain fm = OpenMain(KbdPath("Base.kbd")))
            {
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemSetGroup"), f =>
                {
                    if (f is FormSetGroup)
                    {
                        GrpTreeProc proc = FormDriver.Get<GrpTreeProc>(f, "m_GrpTreeProc");
                        KeyMatrixGrp km = FormDriver.Get<KeyMatrixGrp>(f, "m_KeyMatrix");
                        // G1 に1行目の2キー、その後に G2 を作り、G1 を G2 の下へ
                        Menu(f, "ToolStripMenuItemMakeGroup");
                        SelectGroup(f, Root(f).Items[0]);
                        Select(km, 1, 1, 2, 1);
                        Menu(f, "ToolStripMenuItemAddGroup");
                        SelectGroup(f, Root(f));
                        Menu(f, "ToolStripMenuItemMakeGroup");
                        // G2 was added after G1, so level down puts G1 under G2.
                        SelectGroup(f, Root(f).Items[0]);
                        Menu(f, "ToolStripMenuItemGroupLevelDown");
                        Assert.Equal("G1", Root(f).Items[0].Items[0].Text);
                        // 1キーを解除すると G1 から抜けて全体へ戻る
                        Select(km, 1, 1, 1, 1);
                        Menu(f, "ToolStripMenuItemCancelGroup");
                        SetKbdInfo ski = new SetKbdInfo();
                        ComApi.AllocSetKbdInfo(ref ski);
                        proc.GetGroupInfo(ref ski);
                        // In the exported arrays G1 comes after its parent G2, at index 2.
                        Assert.Equal("G1", ski.stsGrpInfo[2].strName);
                        Assert.Equal(1, ski.stsGrpInfo[2].iChildKeyNum);
                        // Key 0 was released. Only key 1 stays in G1, and the whole group now
                        // holds 3 of the 4 keys.
                        Assert.Equal(1, ski.stsGrpInfo[2].isChildKeyId[0]);
                        Assert.Equal(3, ski.stsGrpInfo[0].iChildKeyNum);
                        f.Close();
                    }
                    else if (f is FormGroupName)
                    {
                        FormDriver.Get<TextBox>(f, "textBoxGroupName").Text = names.Dequeue();
                        FormDriver.Click(f, "OK");
                    }
                    else if (FormDriver.MessageText(f) != null)
                    {
                        // Closing asks a question, and No closes without saving.
                        FormDriver.Click(f, "No");
                    }
                });
            }
        }

        [Fact]
        public void GroupTreeRulesForKeysDeleteAndLevels()
        {
            MakeKbdFile("Base.kbd", 2, 2);
            Queue<string> names = new Queue<string>(new[] { "G1", "G2" });
            using (FormSetKbMain fm = OpenMain(KbdPath("Base.kbd")))
            {
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemSetGroup"), f =>
                {
                    if (f is FormSetGroup)
                    {
                        GrpTreeProc proc = FormDriver.Get<GrpTreeProc>(f, "m_GrpTreeProc");
                        // 全体を選んでいる間はキーを登録できない
                        Select(FormDriver.Get<KeyMatrixGrp>(f, "m_KeyMatrix"), 1, 1, 1, 1);
                        Assert.False(proc.IsAddGroupEnable());
                        Menu(f, "ToolStripMenuItemMakeGroup");
                        TreeListViewItem g1 = Root(f).Items[0];
                        SelectGroup(f, g1);
                        Menu(f, "ToolStripMenuItemAddGroup");
                        // 他のグループのキーを含む選択は、別のグループに登録できない
                        SelectGroup(f, Root(f));
                        Menu(f, "ToolStripMenuItemMakeGroup");
                        SelectGroup(f, Root(f).Items[1]);
                        Assert.False(proc.IsAddGroupEnable());
                        Assert.True(proc.IsCancelGroupEnable());
                        // G2 は最後の兄弟なので階層を下げられず、全体直下なので上げられない
                        int iG2 = (int)FormDriver.Get<TreeListView>(f, "TLVOpeSetKb").SelectedItems[0].Tag;
                        Assert.False(proc.IsGroupLevelDownEnable(iG2));
                        Assert.False(proc.IsGroupLevelUpEnable(iG2));
                        // G1 を削除すると、そのキーは全体へ戻る
                        SelectGroup(f, g1);
                        Menu(f, "ToolStripMenuItemDeleteGroup");
                        Assert.Single(Root(f).Items.ToArray());
                        Assert.False(proc.IsCancelGroupEnable());
                        SetKbdInfo ski = new SetKbdInfo();
                        ComApi.AllocSetKbdInfo(ref ski);
                        proc.GetGroupInfo(ref ski);
                        // After the delete, G2 moves up to index 1 and all 4 keys are back in the
                        // whole group.
                        Assert.Equal(2, ski.iGrpNum);
                        Assert.Equal(4, ski.stsGrpInfo[0].iChildKeyNum);
                        Assert.Equal("G2", ski.stsGrpInfo[1].strName);
                        // グループ編集を閉じるとキーボード編集も閉じる（保存はしない）
                        f.Close();
                    }
                    else if (f is FormGroupName)
                    {
                        FormDriver.Get<TextBox>(f, "textBoxGroupName").Text = names.Dequeue();
                        FormDriver.Click(f, "OK");
                    }
                    else if (FormDriver.MessageText(f) != null)
                    {
                        FormDriver.Click(f, "No");
                    }
                });
            }
        }
    }
}
