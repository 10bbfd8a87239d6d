using System;
using System.IO;
using System.Windows.Forms;
using OpeLib;
using OpeSetKb;
using OpeTests;
using Xunit;

namespace OpeSetKb.Tests
{
    // 1. 新規キーボード: 選択画面、行列数ウィザード、標準キーボード、参照キーボード
    public class NewKeyboardTests : KbTestBase
    {
        [Fact]
        public void WizardMakesUntitledKeyboardOfChosenSize()
        {
            // Only the KeyBoard folder is passed, with no file, so the editor starts a new
            // keyboard through FormNewSelect.
            using (FormSetKbMain fm = OpenMain(m_strSetRoot + "\\KeyBoard", f =>
            {
                if (f is FormNewSelect)
                {
                    // OK with the default choice leads to the row/column wizard.
                    FormDriver.Click(f, "OK");
                }
                else if (f is FormMakeNewKb)
                {
                    FormDriver.Get<NumericUpDown>(f, "numericUpDownKeyNumY").Value = 2;
                    FormDriver.Get<NumericUpDown>(f, "numericUpDownKeyNumX").Value = 3;
                    FormDriver.Click(f, "OK");
                }
            }))
            {
                Assert.Equal(2, Program.s_ssiBase.iKeyNumY);
                Assert.Equal(3, Program.s_ssiBase.iKeyNumX);
                // 2×3 gives 6 keys, all in group 0.
                Assert.Equal(6, Program.s_ssiBase.stsGrpInfo[0].iChildKeyNum);
                // A new keyboard has no file yet, so the title shows "無題".
                Assert.Equal("", Program.s_CurrKbdFile);
                Assert.Equal("無題 - ｷｰﾎﾞｰﾄﾞ編集", fm.Text);
            }
        }
        [Fact]
        public void ReferenceKeyboardIsOpenedByItsBareName()
        {
            MakeKbdFile("Ref.kbd", 2, 2);
            using (FormSetKbMain fm = OpenMain(m_strSetRoot + "\\KeyBoard", f =>
            {
                if (f is FormNewSelect)
                {
                    FormDriver.Get<RadioButton>(f, "radioButtonRef").Checked = true;
                    FormDriver.Click(f, "OK");
                }
                else if (f is FormRefKbd)
                {
                    // Ref.kbd is the only keyboard in the folder.
                    FormDriver.Get<ListBox>(f, "listBoxExRefKbd").SelectedIndex = 0;
                    FormDriver.Click(f, "OK");
                }
            }))
            {
                // 現在のファイルは名前だけ（上書き保存・読み直しが KeyBoard フォルダのこの名前を使う）
                Assert.Equal("Ref.kbd", Program.s_CurrKbdFile);
                Assert.Equal("K11", Program.s_ssiBase.stsKeyInfo[1, 1].strViewText);
                Assert.Equal("Ref - ｷｰﾎﾞｰﾄﾞ編集", fm.Text);
            }
        }

        [Fact]
        public void StandardKeyboardIsLoadedAsUntitledTemplate()
        {
            // 標準キーボードはインストール先の TT\Set\<セット>\KeyBoard（テストでは影コピー先の一時フォルダ）
            string strStdSet = ComApi.GetOpeProgramFilesPath() + "\\Set";
            Directory.CreateDirectory(strStdSet + "\\Std\\KeyBoard");
            MakeKbdFileAt(strStdSet + "\\Std\\KeyBoard\\Std1.kbd", 1, 3);
            try
            {
                using (FormSetKbMain fm = OpenMain(m_strSetRoot + "\\KeyBoard", f =>
                {
                    if (f is FormNewSelect)
                    {
                        FormDriver.Get<RadioButton>(f, "radioButtonStd").Checked = true;
                        FormDriver.Click(f, "OK");
                    }
                    else if (f is FormMakeStandardKb)
                    {
                        TreeView tv = FormDriver.Get<TreeView>(f, "treeViewStandardKbd");
                        // The first set node (Std) and its first keyboard (Std1.kbd).
                        tv.SelectedNode = tv.Nodes[0].Nodes[0];
                        FormDriver.Click(f, "OK");
                    }
                }))
                {
                    // The standard keyboard is only a template, so the current file stays empty.
                    Assert.Equal("", Program.s_CurrKbdFile);
                    Assert.Equal(3, Program.s_ssiBase.iKeyNumX);
                    Assert.Equal("K02", Program.s_ssiBase.stsKeyInfo[0, 2].strViewText);
                    Assert.Equal("無題 - ｷｰﾎﾞｰﾄﾞ編集", fm.Text);
                }
            }
            finally
            {
                Directory.Delete(strStdSet, true);
            }
        }
    }
}
