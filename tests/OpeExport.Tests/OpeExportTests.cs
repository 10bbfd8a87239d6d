using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using OpeExport;
using OpeLib;
using OpeTests;
using Xunit;

namespace OpeExport.Tests
{
    // セットファイル変換: 旧セットから .opz への変換、ログ、版ごとの読み替え表、重複名、辞書
    public class OpeExportTests : IDisposable
    {
        private readonly string m_strDir;

        public OpeExportTests()
        {
            m_strDir = Path.Combine(Path.GetTempPath(), "OpeExportTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_strDir);
            FormDriver.PrepareShadowInstall();
            // 取り込み先 (アプリケーションデータ) とデスクトップのログをテスト用フォルダへ
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_strDir, "config"));
            Environment.SetEnvironmentVariable("HOME", m_strDir);
        }

        public void Dispose()
        {
            Directory.Delete(m_strDir, true);
        }

        // Ex Ver2.1 の旧セット: SET\Test1.ope とキーボード1枚、画像・音・文書・ユーザー辞書
        private string MakeOldEx21Set()
        {
            string strOld = Path.Combine(m_strDir, "Old");
            string strSet = Path.Combine(strOld, "SET", "Test1.ope");
            FormDriver.WriteOld(strSet,
                "[PanelKeyboard]\nkeyboardFileCount=1\nKeyboardFile0=KBD1.kbd\nDefaultFile=0\n" +
                "[MainPanel]\nAutoHide=1\nAutoHideTime=800\n");
            FormDriver.WriteOld(Path.Combine(strOld, "SET", "KBD1.kbd"),
                "[MATRIX]\nX=2\nY=1\nPnlSizeX=320\nPnlSizeY=80\nRowSpace0=3\nColumnSpace1=4\n" +
                "[KEY]\n" +
                "0-0.Keytop=あ\n0-0.EventDiv=1\n0-0.Event=S(\"abc\"),W(\"a.wav\")\n0-0.CombineSize=1,1\n0-0.ParentPos=0,0\n" +
                "0-1.Keytop=い\n0-1.KeytopDiv=1\n0-1.KeytopCaptionDiv=2\n0-1.KeytopBmp=a.bmp\n0-1.EventDiv=8\n0-1.Event=2\n0-1.CombineSize=1,1\n0-1.ParentPos=0,1\n" +
                "[GROUP]\nGroupCnt=2\nGroup0.Name=ﾙｰﾄ\nGroup0.ChildCnt=1\nGroup0.Child=1\nGroup1.Name=G1\nGroup1.KeyCnt=2\nGroup1.Key=0,1\n" +
                "[JUMPPOS]\nLocation0=1,10,20\n");
            File.WriteAllBytes(Path.Combine(strOld, "SET", "a.bmp"), new byte[] { 1 });
            File.WriteAllBytes(Path.Combine(strOld, "SET", "a.wav"), new byte[] { 2 });
            FormDriver.WriteOld(Path.Combine(strOld, "DOC", "readme.txt"), "doc");
            FormDriver.WriteOld(Path.Combine(strOld, "SYS", "Dic", "Openavi.wrd"), "0 20 ｱｲｳ 藍鵜\n");
            return strSet;
        }

        // 画面から変換を実行し、終了メッセージを返す
        private string Convert(FormExportMain fm, RadioButton rb, string strSetFile, string strOpzFile)
        {
            FormDriver.Get<TextBox>(fm, "textBoxSetFile").Text = strSetFile;
            FormDriver.Get<TextBox>(fm, "textBoxOpzFile").Text = strOpzFile;
            rb.Checked = true;
            return string.Join("|", FormDriver.Run(() => FormDriver.Call(fm, "buttonExec_Click", null, EventArgs.Empty),
                f => { if (FormDriver.MessageText(f) != null) FormDriver.Click(f, "OK"); }));
        }

        [Fact]
        public void ConvertsOldSetIntoOpzThatImports()
        {
            string strSet = MakeOldEx21Set();
            string strOpz = Path.Combine(m_strDir, "out.opz");
            using (FormExportMain fm = new FormExportMain())
            {
                fm.Show();
                Assert.Equal("変換が終了しました。", Convert(fm, FormDriver.Get<RadioButton>(fm, "radioButtonExVer2_1"), strSet, strOpz));
            }

            using (ZipArchive zip = ZipFile.OpenRead(strOpz))
            {
                string[] names = zip.Entries.Select(e => e.FullName).ToArray();
                Assert.Contains("Test1/Test1.ope", names);
                Assert.Contains("Test1/KeyBoard/KBD1.kbd", names);
                Assert.Contains("Test1/Image/a.bmp", names);
                Assert.Contains("Test1/Sound/a.wav", names);
                Assert.Contains("Test1/Document/readme.txt", names);
                Assert.Contains("Test1/Dictionary/OpnvKW.dic", names);
            }

            string strImported;
            Assert.Equal(DialogResult.OK, ComApi.ImportSetFile(strOpz, out strImported));
            SetupInfo si = new SetupInfo();
            ComApi.AllocSetupInfo(ref si);
            ComApi.InitSetupInfo(ref si, strImported);
            Assert.Equal("5.0", si.strVersion);
            Assert.Equal(1, si.stScrKbdInfo.iEntryKbdNum);
            Assert.Equal("KBD1.kbd", si.stScrKbdInfo.stsEntryKbdInfo[0].strName);
            Assert.True(si.stScrKbdInfo.stsEntryKbdInfo[0].bStart);
            Assert.True(si.stScrKbdInfo.bAutoHideKbd);
            Assert.Equal(800, si.stScrKbdInfo.iWaitTime);

            SetKbdInfo ski = new SetKbdInfo();
            ComApi.AllocSetKbdInfo(ref ski);
            ComApi.InitSetKbdInfo(ref ski, Path.Combine(Path.GetDirectoryName(strImported), "KeyBoard", "KBD1.kbd"));
            Assert.Equal(2, ski.iKeyNumX);
            Assert.Equal(4, ski.isColSpase[1]);
            Assert.Equal("あ", ski.stsKeyInfo[0, 0].strViewText);
            Assert.Equal((int)_OperationEventType.MIX, ski.stsKeyInfo[0, 0].iEventType);
            Assert.Equal("S(\"abc\"),W(\"a.wav\")", ski.stsKeyInfo[0, 0].strEvent);
            Assert.Equal(3, ski.stsKeyInfo[0, 1].iKeyTopType);
            Assert.Equal("a.bmp", ski.stsKeyInfo[0, 1].strImgFilePath);
            Assert.Equal((int)_OperationEventType.LOCKKEY, ski.stsKeyInfo[0, 1].iEventType);
            Assert.Equal((int)_LockKeyEventType.CTRL, ski.stsKeyInfo[0, 1].iEventId);
            Assert.Equal(2, ski.iGrpNum);
            Assert.Equal(0, ski.stsGrpInfo[1].iParentGrpId);
            Assert.Equal(2, ski.stsJumpPosInfo[0].iBasePosType);
        }
    }
}
