/*
 * Drives the keyboard-layout editor's matrix editing and checks the resulting layout after each
 * step. Some tests go through the main form's menu items and read the static Program.s_ssiBase;
 * others call KeyMatrix directly on a local SetKbdInfo. The base-class helpers build a .kbd file
 * (MakeKbdFile), open it (OpenMain or StartProgram), set a selection (Select) and invoke a menu
 * item by control name (Menu). Within a test the steps are cumulative: each one acts on the layout
 * the previous step left. Program.AnalFilePath is tested on its own and writes its results into
 * static fields.
 */
using System;
using System.Windows.Forms;
using OpeLib;
using OpeSetKb;
using OpeTests;
using Xunit;

namespace OpeSetKb.Tests
{
    // 4. キー配置の編集（選択、切り取り/コピー/貼り付け、クリア、行列の挿入/削除、間隔、入れ替え、結合、元に戻す）
    // と、その土台の規則（起動引数のパス分解、挿入/削除/結合でのキーID・結合位置の付け替え）
    public class MatrixTests : KbTestBase
    {
        [Fact]
        public void EditCommandsChangeLayoutAndUndo()
        {
            // The original layout has 2 rows and 3 columns. Each key's view text is "K" followed
            // by its original row and column, so [0,2] is "K02". stsKeyInfo is indexed [row,
            // column].
            MakeKbdFile("Base.kbd", 2, 3);
            using (FormSetKbMain fm = OpenMain(KbdPath("Base.kbd")))
            {
                // 1行目を選んで行を挿入: 元の1行目は2行目へ、新しい1行目は空
                Select(fm, 1, 1, 4, 1);
                Menu(fm, "ToolStripMenuItemRowInsert");
                // The row count goes from 2 to 3. Old row 0 moves down, so "K00" is now at [1,0],
                // and the inserted row has empty text.
                Assert.Equal(3, Program.s_ssiBase.iKeyNumY);
                Assert.Equal("", Program.s_ssiBase.stsKeyInfo[0, 0].strViewText);
                Assert.Equal("K00", Program.s_ssiBase.stsKeyInfo[1, 0].strViewText);

                // 元に戻す（1段階）
                Menu(fm, "ToolStripMenuItemUndo");
                // Undo brings back the 2×3 layout, with "K00" at the origin again. The later steps
                // depend on this.
                Assert.Equal(2, Program.s_ssiBase.iKeyNumY);
                Assert.Equal("K00", Program.s_ssiBase.stsKeyInfo[0, 0].strViewText);

                // コピーして別のキーへ貼り付け
                Select(fm, 1, 1, 1, 1);
                Menu(fm, "ToolStripMenuItemCopy");
                Select(fm, 3, 2, 1, 1);
                // The target is row 2, column 3, that is [1,2], which held "K12" before the paste.
                Menu(fm, "ToolStripMenuItemPaste");
                Assert.Equal("K00", Program.s_ssiBase.stsKeyInfo[1, 2].strViewText);

                // 2列目を削除
                Select(fm, 2, 1, 1, 3);
                // The selection is one full column, so this item removes that column. iKeyNumX
                // goes from 3 to 2, and "K02" slides from [0,2] to [0,1].
                Menu(fm, "ToolStripMenuItemRowDelete");
                Assert.Equal(2, Program.s_ssiBase.iKeyNumX);
                Assert.Equal("K02", Program.s_ssiBase.stsKeyInfo[0, 1].strViewText);

                // 2列目の2キーを結合
                Select(fm, 2, 1, 1, 2);
                Menu(fm, "ToolStripMenuItemSetCombine");
                Assert.Equal(1, Program.s_ssiBase.stsKeyInfo[0, 1].iCombineType);
                Assert.Equal(2, Program.s_ssiBase.stsKeyInfo[0, 1].iCombineNumY);
                Assert.Equal(2, Program.s_ssiBase.stsKeyInfo[1, 1].iCombineType);

                // 行と列の入れ替え: 2列目の結合キー（1列×2行）は2行目の2列×1行になり、子は親の位置を指す
                Menu(fm, "ToolStripMenuItemChgRowCol");
                // Transposing maps [r,c] to [c,r], so "K02" moves from [0,1] to [1,0]. The
                // parent's span changes from 1×2 to 2×1. The child at [1,1] stays in place but now
                // points at parent x=0, y=1.
                Assert.Equal("K02", Program.s_ssiBase.stsKeyInfo[1, 0].strViewText);
                Assert.Equal(new[] { 1, 2, 1 }, new[] { Program.s_ssiBase.stsKeyInfo[1, 0].iCombineType,
                    Program.s_ssiBase.stsKeyInfo[1, 0].iCombineNumX, Program.s_ssiBase.stsKeyInfo[1, 0].iCombineNumY });
                Assert.Equal(new[] { 2, 0, 1 }, new[] { Program.s_ssiBase.stsKeyInfo[1, 1].iCombineType,
                    Program.s_ssiBase.stsKeyInfo[1, 1].iParentPosX, Program.s_ssiBase.stsKeyInfo[1, 1].iParentPosY });

                // 結合の解除は入れ替え後の結合キー全体（2行目）を選んで
                Select(fm, 1, 2, 2, 1);
                Menu(fm, "ToolStripMenuItemClearCombine");
                // Clearing the combine resets the child [1,1] to a plain key.
                Assert.Equal(0, Program.s_ssiBase.stsKeyInfo[1, 1].iCombineType);

                // 行の間隔: 全選択で間隔ダイアログに 7 を入れる
                Select(fm, 1, 1, 3, 3);
                // FormDriver.Run performs the action and hands each dialog it opens to the
                // callback. The type test makes the callback act only on the spacing dialog.
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemRowSpace"), f =>
                {
                    if (f is FormSetSpace)
                    {
                        FormDriver.Get<NumericUpDown>(f, "numericUpDownInterval").Value = 7;
                        FormDriver.Click(f, "OK");
                    }
                });
                // With the whole layout selected, the test expects the value 7 in both the
                // row-spacing array and the column-spacing array.
                Assert.Equal(7, Program.s_ssiBase.isRowSpase[0]);
                Assert.Equal(7, Program.s_ssiBase.isColSpase[0]);

                // 複数キーのクリアを元に戻す時は、戻るキーの一覧で確認する
                Select(fm, 1, 1, 2, 1);
                Menu(fm, "ToolStripMenuItemClear");
                Assert.Equal("", Program.s_ssiBase.stsKeyInfo[0, 1].strViewText);
                string[] keys = null;
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemUndo"), f =>
                {
                    if (f is FormCancelConfirm)
                    {
                        // The confirmation dialog lists the keys that the undo will restore. A1
                        // and B1 are the two cleared keys of row 1.
                        ListBox lb = FormDriver.Get<ListBox>(f, "listBoxExKeyList");
                        keys = new string[lb.Items.Count];
                        lb.Items.CopyTo(keys, 0);
                        FormDriver.Click(f, "OK");
                    }
                });
                Assert.Equal(new[] { "A1", "B1" }, keys);
                // The undo puts back "K10", the text the transpose had moved into [0,1].
                Assert.Equal("K10", Program.s_ssiBase.stsKeyInfo[0, 1].strViewText);
            }
        }

        [Fact]
        public void PastedCombinedKeyPointsAtItsNewParent()
        {
            // The same 2×3 layout is used here. The combined key is [0,1] (parent) plus [1,1]
            // (child), and it is pasted into column 1.
            MakeKbdFile("Base.kbd", 2, 3);
            using (FormSetKbMain fm = OpenMain(KbdPath("Base.kbd")))
            {
                // 2列目の2キーを結合してコピーし、1列目へ貼り付ける: 子キーは貼り付け先の親を指す
                Select(fm, 2, 1, 1, 2);
                Menu(fm, "ToolStripMenuItemSetCombine");
                Menu(fm, "ToolStripMenuItemCopy");
                Select(fm, 1, 1, 1, 2);
                Menu(fm, "ToolStripMenuItemPaste");
                // The pasted parent at [0,0] keeps its 1-column, 2-row span.
                Assert.Equal(new[] { 1, 1, 2 }, new[] { Program.s_ssiBase.stsKeyInfo[0, 0].iCombineType,
                    Program.s_ssiBase.stsKeyInfo[0, 0].iCombineNumX, Program.s_ssiBase.stsKeyInfo[0, 0].iCombineNumY });
                // The pasted child [1,0] is re-pointed at (0,0), not at the copied parent's column
                // 1.
                Assert.Equal(new[] { 2, 0, 0 }, new[] { Program.s_ssiBase.stsKeyInfo[1, 0].iCombineType,
                    Program.s_ssiBase.stsKeyInfo[1, 0].iParentPosX, Program.s_ssiBase.stsKeyInfo[1, 0].iParentPosY });
                // 元の結合キーはそのまま
                Assert.Equal(1, Program.s_ssiBase.stsKeyInfo[1, 1].iParentPosX);
            }
        }

        /// <summary>
        /// Only paths with a KeyBoard folder are accepted. The set root is the folder above
        /// KeyBoard, the set name is that folder's last segment, and the file name is empty when
        /// the path ends at KeyBoard. A path under another folder (Image), or a bare file name,
        /// returns false.
        /// </summary>
        [Theory]
        [InlineData("\\ope\\Set1\\KeyBoard\\Kbd1.kbd", true, "\\ope\\Set1", "Set1", "Kbd1.kbd")]
        [InlineData("\\ope\\Set1\\KeyBoard", true, "\\ope\\Set1", "Set1", "")]
        [InlineData("\\ope\\Set1\\Image\\a.bmp", false, null, null, null)]
        [InlineData("Kbd1.kbd", false, null, null, null)]
        public void AnalFilePathSplitsRootSetAndFile(string strPath, bool bOk, string strRoot, string strSet, string strFile)
        {
            // The results are static fields, so they are checked only when parsing succeeds.
            Assert.Equal(bOk, Program.AnalFilePath(strPath));
            if (bOk)
            {
                Assert.Equal(strRoot, Program.s_SetRootPath);
                Assert.Equal(strSet, Program.s_SetName);
                Assert.Equal(strFile, Program.s_CurrKbdFile);
            }
        }

        // 3×3 で2・3行目の1列目を結合し、キー1（0行1列）をグループ1に入れた配置
        private SetKbdInfo MakeCombinedLayout()
        {
            // StartProgram runs first, then InitSetKbdInfo reloads s_ssiBase from the 3×3 file.
            // The combine and group data below are written over those loaded values.
            MakeKbdFile("Base.kbd", 3, 3);
            StartProgram(KbdPath("Base.kbd"));
            ComApi.InitSetKbdInfo(ref Program.s_ssiBase, KbdPath("Base.kbd"));
            // The parent [1,0] spans 1 column and 2 rows. Its child [2,0] records the parent's
            // row, 1.
            Program.s_ssiBase.stsKeyInfo[1, 0].iCombineType = 1;
            Program.s_ssiBase.stsKeyInfo[1, 0].iCombineNumX = 1;
            Program.s_ssiBase.stsKeyInfo[1, 0].iCombineNumY = 2;
            Program.s_ssiBase.stsKeyInfo[2, 0].iCombineType = 2;
            Program.s_ssiBase.stsKeyInfo[2, 0].iParentPosY = 1;
            Program.s_ssiBase.iGrpNum = 2;
            ComApi.InitGrpInfo(ref Program.s_ssiBase.stsGrpInfo[1], "", 1);
            Program.s_ssiBase.stsGrpInfo[0].iChildKeyNum = 8;
            Program.s_ssiBase.stsGrpInfo[0].isChildKeyId = new int[256];
            // Key IDs run row by row: id = row × 3 + column. Group 0 holds every ID except 1,
            // which makes 8 IDs. Key 1 (row 0, column 1) goes alone into group 1.
            int[] ids = { 0, 2, 3, 4, 5, 6, 7, 8 };
            ids.CopyTo(Program.s_ssiBase.stsGrpInfo[0].isChildKeyId, 0);
            Program.s_ssiBase.stsGrpInfo[1].iChildKeyNum = 1;
            Program.s_ssiBase.stsGrpInfo[1].isChildKeyId[0] = 1;
            return Program.s_ssiBase;
        }

        [Fact]
        public void RowInsertAndColumnDeleteMoveCombinedKeysAndKeyIds()
        {
            SetKbdInfo ski = MakeCombinedLayout();
            KeyMatrix km = new KeyMatrix(ref ski);
            // 1行目の前に1行挿入: 結合の子は親と一緒に下がり、以降のキーIDは列数分ずれ、新しいキーはグループ0へ
            Select(km, 1, 1, 4, 1);
            // A new row goes in before row 0. The child moves from [2,0] to [3,0], and its parent
            // row goes from 1 to 2. Every old ID grows by the column count 3, so key 1 becomes 4.
            // The new IDs 0, 1 and 2 are appended to group 0, which grows from 8 to 11.
            km.CommandRowInsert(ref ski);
            Assert.Equal(4, ski.iKeyNumY);
            Assert.Equal(2, ski.stsKeyInfo[3, 0].iCombineType);
            Assert.Equal(2, ski.stsKeyInfo[3, 0].iParentPosY);
            Assert.Equal(4, ski.stsGrpInfo[1].isChildKeyId[0]);
            Assert.Equal(11, ski.stsGrpInfo[0].iChildKeyNum);
            Assert.Equal(new[] { 0, 1, 2 }, new[] { ski.stsGrpInfo[0].isChildKeyId[8], ski.stsGrpInfo[0].isChildKeyId[9], ski.stsGrpInfo[0].isChildKeyId[10] });

            // 2列目を削除: その列のキーIDは消え、右側のキーIDは詰まる（キー4 = 1行1列 は消える）
            Select(km, 2, 1, 1, 5);
            // Deleting column index 1 of the 4×3 layout removes IDs 1, 4, 7 and 10. Group 1 loses
            // 4, its only key, and drops to 0. Group 0 loses 1, 7 and 10, so it goes from 11 to 8.
            km.CommandRowDelete(ref ski);
            Assert.Equal(2, ski.iKeyNumX);
            Assert.Equal(0, ski.stsGrpInfo[1].iChildKeyNum);
            Assert.Equal(8, ski.stsGrpInfo[0].iChildKeyNum);
        }

        [Fact]
        public void CombineNeedsNoGapAndNoCombinedKeyInside()
        {
            SetKbdInfo ski = MakeCombinedLayout();
            KeyMatrix km = new KeyMatrix(ref ski);
            // Columns 2–3 and rows 1–2 contain no combined key, so combining is allowed.
            Select(km, 2, 1, 2, 2);
            Assert.True(km.IsCombineEnable());
            // 既に結合されたキーを含む範囲は結合できない
            Select(km, 1, 1, 2, 2);
            Assert.False(km.IsCombineEnable());
            // 間隔のある列をまたぐ範囲も結合できない
            ski.isColSpase[1] = 5;
            km = new KeyMatrix(ref ski);
            Select(km, 2, 1, 2, 2);
            Assert.False(km.IsCombineEnable());
            // 結合を解除できるのは結合キー全体を選んだ時だけ
            Select(km, 1, 2, 1, 2);
            Assert.True(km.IsClearCombineEnable());
        }
    }
}
