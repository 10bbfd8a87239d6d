using System;
using System.IO;
using System.Windows.Forms;
using OpeLib;
using OpeSetKb;
using OpeTests;
using Xunit;

namespace OpeSetKb.Tests
{
    // 2. 開く・保存・名前を付けて保存・履歴・読み直し（参照画像のセット内へのコピー）
    // 3. .kbz のエクスポートとインポート
    public class FileTests : KbTestBase
    {
        /// <summary>
        /// Answers only the new-name prompt; FormDriver handles any other form that appears.
        /// </summary>
        private static void SaveAs(FormSetKbMain fm, string strName)
        {
            FormDriver.Run(() => Menu(fm, "ToolStripMenuItemSaveAs"), f =>
            {
                if (f is FormNewName)
                {
                    FormDriver.Get<TextBox>(f, "textBoxName").Text = strName;
                    FormDriver.Click(f, "OK");
                }
            });
        }

        [Fact]
        public void SaveAsSaveHistoryAndReload()
        {
            MakeKbdFile("Base.kbd", 2, 3);
            using (FormSetKbMain fm = OpenMain(KbdPath("Base.kbd")))
            {
                // 名前を付けて保存: セットの KeyBoard に書き、現在のファイルと履歴が変わる
                SaveAs(fm, "Kb1");
                // The .kbd extension is added to the name. The window title uses the bare name.
                Assert.True(File.Exists(SetFile("KeyBoard\\Kb1.kbd")));
                Assert.Equal("Kb1.kbd", Program.s_CurrKbdFile);
                Assert.Equal("Kb1 - ｷｰﾎﾞｰﾄﾞ編集", fm.Text);

                // セット外の画像を使うキーを上書き保存すると、画像はセットの Image へ別名でコピーされる
                string strPic = Win(Path.Combine(m_strDir, "outside.bmp"));
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(2, 2))
                {
                    // The app is given backslash paths from Win, while direct file access here
                    // uses the '/' form.
                    bmp.Save(strPic.Replace('\\', '/'), System.Drawing.Imaging.ImageFormat.Bmp);
                }
                // Lists the outside picture in the Image folder under the name pic.bmp. The save
                // then copies it under that name, as the byte compare and the key reread confirm.
                SubDirListInfo sdl = new SubDirListInfo();
                sdl.strFile = strPic;
                sdl.strFileName = "pic.bmp";
                sdl.bCopy = false;
                ComApi.SetSubDirListInfo(m_strSetRoot + "\\Image", ref sdl);
                Program.s_ssiBase.stsKeyInfo[0, 0].strImgFilePath = strPic;
                Program.s_ssiBase.stsKeyInfo[0, 0].iKeyTopType = (int)_KeyTopViewType.IMGONLY;
                Menu(fm, "ToolStripMenuItemSave");
                Assert.Equal(File.ReadAllBytes(strPic.Replace('\\', '/')), File.ReadAllBytes(SetFile("Image\\pic.bmp")));
                KeyInfo ki = new KeyInfo();
                // After the save, the key in the file stores only the name inside Image, not the
                // outside path.
                ComApi.InitKeyInfo(ref ki, KbdPath("Kb1.kbd"), 0, 0);
                Assert.Equal("pic.bmp", ki.strImgFilePath);

                // 履歴: 新しい順。2番目を選ぶとそのファイルを開く
                SaveAs(fm, "Kb2");
                // After saving Kb1 and then Kb2, the second history entry is Kb1.
                Menu(fm, "ToolStripMenuItemHistoryKbFile2");
                Assert.Equal("Kb1.kbd", Program.s_CurrKbdFile);

                // 読み直し: 編集を捨ててファイルの内容に戻す
                Program.s_ssiBase.stsKeyInfo[1, 2].strViewText = "changed";
                Menu(fm, "ToolStripMenuItemReset");
                Assert.Equal("K12", Program.s_ssiBase.stsKeyInfo[1, 2].strViewText);
            }
        }

        [Fact]
        public void OpenRefusesFileOfAnotherSet()
        {
            MakeKbdFile("Base.kbd", 2, 3);
            MakeKbdFile("Other.kbd", 1, 2);
            string strOther = Win(Path.Combine(m_strDir, "Other", "KeyBoard", "X.kbd"));
            Directory.CreateDirectory(Path.Combine(m_strDir, "Other", "KeyBoard"));
            File.Copy(SetFile("KeyBoard\\Other.kbd"), strOther.Replace('\\', '/'));
            using (FormSetKbMain fm = OpenMain(KbdPath("Base.kbd")))
            {
                // Returns the message texts shown during the run. Message boxes are dismissed with
                // OK and the file dialog gets the given path.
                Func<string, System.Collections.Generic.List<string>> open = strPath =>
                    FormDriver.Run(() => Menu(fm, "ToolStripMenuItemOpenFile"), f =>
                    {
                        if (FormDriver.MessageText(f) != null)
                        {
                            FormDriver.Click(f, "OK");
                        }
                        else if (FormDriver.IsFileDialog(f))
                        {
                            FormDriver.AnswerFileDialog(f, strPath);
                        }
                    });
                // A file from another set's KeyBoard folder is refused with one message, and the
                // current file stays as it was.
                Assert.Equal(new[] { "現在のｾｯﾄ以外のｷｰﾎﾞｰﾄﾞﾌｧｲﾙは編集できません。" }, open(strOther));
                Assert.Equal("Base.kbd", Program.s_CurrKbdFile);
                Assert.Empty(open(KbdPath("Other.kbd")));
                Assert.Equal("Other.kbd", Program.s_CurrKbdFile);
                // A width of 2 matches the size Other.kbd was made with, which shows its contents
                // were loaded.
                Assert.Equal(2, Program.s_ssiBase.iKeyNumX);
            }
        }

        [Fact]
        public void ExportThenImportKbz()
        {
            MakeKbdFile("Base.kbd", 2, 3);
            string strKbz = Win(Path.Combine(m_strDir, "Base.kbz"));
            using (FormSetKbMain fm = OpenMain(KbdPath("Base.kbd")))
            {
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemExport"), f =>
                {
                    if (FormDriver.IsFileDialog(f))
                    {
                        FormDriver.AnswerFileDialog(f, strKbz);
                    }
                });
                Assert.True(File.Exists(strKbz.Replace('\\', '/')));

                // 同じ名前が既にあるので、取り込みでは別名を指定する
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemImport"), f =>
                {
                    if (FormDriver.IsFileDialog(f))
                    {
                        FormDriver.AnswerFileDialog(f, strKbz);
                    }
                    else if (f is FormSaveType)
                    {
                        // Base.kbd already exists in the set, so the import is saved under a new
                        // name.
                        FormDriver.Get<RadioButton>(f, "radioButtonSaveAs").Checked = true;
                        FormDriver.Get<TextBox>(f, "textBoxFileName").Text = "Imported.kbd";
                        FormDriver.Click(f, "OK");
                    }
                });
                Assert.Equal("Imported.kbd", Program.s_CurrKbdFile);
                Assert.True(File.Exists(SetFile("KeyBoard\\Imported.kbd")));
                Assert.Equal("K11", Program.s_ssiBase.stsKeyInfo[1, 1].strViewText);
            }
        }
    }
}
