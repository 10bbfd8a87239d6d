using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using OpeExport;
using OpeLib;
using OpeTests;
using Xunit;

namespace OpeExport.Tests
{
    // セットファイル変換: 旧セットから .opz への変換、インストール版の検出、ログ、版ごとの読み替え、重複名、辞書
    public class OpeExportTests : IDisposable
    {
        private const string APP_PATHS = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\";
        /// <summary>
        /// A GUID makes the registry folder unique to each run, so keys left by another run are not
        /// seen.
        /// </summary>
        private static readonly string s_strRegistry = Path.Combine(Path.GetTempPath(), "OpeExportTests.registry" + Guid.NewGuid().ToString("N"));
        private readonly string m_strDir;

        static OpeExportTests()
        {
            // Mono の HKLM はこのフォルダに置かれる (最初のレジストリ参照の前に決める)
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", s_strRegistry);
        }

        public OpeExportTests()
        {
            m_strDir = FormDriver.NewTempDir("OpeExportTests");
            FormDriver.PrepareShadowInstall();
            // 取り込み先 (アプリケーションデータ) とデスクトップのログをテスト用フォルダへ
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_strDir, "config"));
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(m_strDir, "Desktop"));
        }

        public void Dispose()
        {
            Directory.Delete(m_strDir, true);
        }

        // Ex Ver2.1 の旧セット: SET\Test1.ope とキーボード、画像・音・文書・ユーザー辞書
        private string MakeOldEx21Set(params string[] strsKbd)
        {
            string strOld = Path.Combine(m_strDir, "Old");
            string strSet = Path.Combine(strOld, "SET", "Test1.ope");
            // The import check below expects one keyboard from this lowercase keyboardFileCount,
            // so key names must match regardless of case.
            FormDriver.WriteOld(strSet,
                "[PanelKeyboard]\nkeyboardFileCount=" + strsKbd.Length + "\nDefaultFile=0\n" +
                string.Concat(strsKbd.Select((s, i) => "KeyboardFile" + i + "=" + s + "\n")) +
                "[MainPanel]\nAutoHide=1\nAutoHideTime=800\n");
            foreach (string strKbd in strsKbd)
            {
                // Names such as "sub\\KBD1.kbd" become real subfolders on any platform. After
                // import, the keys below should read as follows. 0-0 with EventDiv 1 becomes a MIX
                // event keeping its text. 0-1 with KeytopDiv 1 and KeytopCaptionDiv 2 gives
                // key-top type 3, and its EventDiv 8 with Event 2 becomes LOCKKEY CTRL.
                // ColumnSpace1=4 lands in isColSpase[1]. Group1 gets group 0 as parent. Location0
                // starting with 1 gives base type 2.
                FormDriver.WriteOld(Path.Combine(strOld, "SET", strKbd.Replace('\\', Path.DirectorySeparatorChar)),
                    "[MATRIX]\nX=2\nY=1\nPnlSizeX=320\nPnlSizeY=80\nRowSpace0=3\nColumnSpace1=4\n" +
                    "[KEY]\n" +
                    "0-0.Keytop=あ\n0-0.EventDiv=1\n0-0.Event=S(\"abc\"),W(\"a.wav\")\n0-0.CombineSize=1,1\n0-0.ParentPos=0,0\n" +
                    "0-1.Keytop=い\n0-1.KeytopDiv=1\n0-1.KeytopCaptionDiv=2\n0-1.KeytopBmp=a.bmp\n0-1.EventDiv=8\n0-1.Event=2\n0-1.CombineSize=1,1\n0-1.ParentPos=0,1\n" +
                    "[GROUP]\nGroupCnt=2\nGroup0.Name=ﾙｰﾄ\nGroup0.ChildCnt=1\nGroup0.Child=1\nGroup1.Name=G1\nGroup1.KeyCnt=2\nGroup1.Key=0,1\n" +
                    "[JUMPPOS]\nLocation0=1,10,20\n");
            }
            File.WriteAllBytes(Path.Combine(strOld, "SET", "a.bmp"), new byte[] { 1 });
            File.WriteAllBytes(Path.Combine(strOld, "SET", "a.wav"), new byte[] { 2 });
            FormDriver.WriteOld(Path.Combine(strOld, "DOC", "readme.txt"), "doc");
            // The import turns "0 20 ｱｲｳ 藍鵜" into "藍鵜,あいう,20,0": the word, the reading in
            // hiragana, then 20 and 0.
            FormDriver.WriteOld(Path.Combine(strOld, "SYS", "Dic", "Openavi.wrd"), "0 20 ｱｲｳ 藍鵜\n");
            return strSet;
        }

        // 画面から変換を実行し、表示されたメッセージを返す。answer はメッセージ以外のダイアログに応答する
        private static string Convert(FormExportMain fm, string strVer, string strSetFile, string strOpzFile, Action<Form> answer = null)
        {
            FormDriver.Get<TextBox>(fm, "textBoxSetFile").Text = strSetFile;
            FormDriver.Get<TextBox>(fm, "textBoxOpzFile").Text = strOpzFile;
            FormDriver.Get<RadioButton>(fm, "radioButton" + strVer).Checked = true;
            // Every message shown is joined with "|", e.g. a confirmation followed by a result
            // when cancelling.
            return string.Join("|", FormDriver.Run(() => FormDriver.Get<Button>(fm, "buttonExec").PerformClick(), f =>
            {
                // Message boxes always get OK. Other dialogs go to answer, and are left as they
                // are when there is no answer.
                if (FormDriver.MessageText(f) != null)
                {
                    FormDriver.Click(f, "OK");
                }
                else if (answer != null)
                {
                    answer(f);
                }
            }));
        }

        private static string[] ZipEntries(string strOpz)
        {
            using (ZipArchive zip = ZipFile.OpenRead(strOpz))
            {
                // ToArray runs inside using because Select is lazy, and the entries cannot be read
                // once the archive is disposed.
                return zip.Entries.Select(e => e.FullName).ToArray();
            }
        }

        [Fact]
        public void PresetsTheInstalledVersionAndSetFile()
        {
            string strSet = MakeOldEx21Set("KBD1.kbd");
            string strInst = Path.Combine(m_strDir, "Inst");
            FormDriver.WriteOld(Path.Combine(strInst, "EXE", "OpeNavi.ini"),
                "[PATH]\nSETPATH=" + Path.GetDirectoryName(strSet) + "\n[SYSTEM]\nSET=Test1.ope\n");
            // The App Paths entry for openavi4a.exe presets Ex Ver2.0. OpeNavi.ini in its EXE
            // folder gives the set file as SETPATH plus SET.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(APP_PATHS + "openavi4a.exe"))
            {
                key.SetValue("Path", strInst);
            }
            try
            {
                using (FormExportMain fm = new FormExportMain())
                {
                    fm.Show();
                    Assert.True(FormDriver.Get<RadioButton>(fm, "radioButtonExVer2_0").Checked);
                    Assert.Equal(strSet, FormDriver.Get<TextBox>(fm, "textBoxSetFile").Text);
                }
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(APP_PATHS + "openavi4a.exe");
                // Removes the whole registry folder, so later tests see no installed version.
                Directory.Delete(s_strRegistry, true);
            }
        }

        [Fact]
        public void ConvertsOldSetIntoOpzThatImports()
        {
            string strSet = MakeOldEx21Set("KBD1.kbd");
            string strOpz = Path.Combine(m_strDir, "out.opz");
            using (FormExportMain fm = new FormExportMain())
            {
                fm.Show();
                // 変換済みのｾｯﾄは断る
                FormDriver.WriteOld(Path.Combine(m_strDir, "New.ope"), "[VERSION]\nVersionNo=5.0\n");
                Assert.StartsWith("ｵﾍﾟﾚｰﾄﾅﾋﾞEX(Ver3.0)用", Convert(fm, "ExVer2_1", Path.Combine(m_strDir, "New.ope"), strOpz));
                Assert.Equal("変換が終了しました。", Convert(fm, "ExVer2_1", strSet, strOpz));
            }

            // Everything lands under a folder named after the set: KeyBoard, Image, Sound and
            // Document, with the old Openavi.wrd as Dictionary/OpnvKW.dic.
            string[] names = ZipEntries(strOpz);
            Assert.Contains("Test1/Test1.ope", names);
            Assert.Contains("Test1/KeyBoard/KBD1.kbd", names);
            Assert.Contains("Test1/Image/a.bmp", names);
            Assert.Contains("Test1/Sound/a.wav", names);
            Assert.Contains("Test1/Document/readme.txt", names);
            Assert.Contains("Test1/Dictionary/OpnvKW.dic", names);

            string strImported;
            Assert.Equal(DialogResult.OK, ComApi.ImportSetFile(strOpz, out strImported));
            SetupInfo si = new SetupInfo();
            ComApi.AllocSetupInfo(ref si);
            ComApi.InitSetupInfo(ref si, strImported);
            Assert.Equal(1, si.stScrKbdInfo.iEntryKbdNum);
            Assert.Equal("KBD1.kbd", si.stScrKbdInfo.stsEntryKbdInfo[0].strName);
            // DefaultFile=0 marks the first keyboard to start; AutoHide=1 and AutoHideTime=800
            // give the next two values.
            Assert.True(si.stScrKbdInfo.stsEntryKbdInfo[0].bStart);
            Assert.True(si.stScrKbdInfo.bAutoHideKbd);
            Assert.Equal(800, si.stScrKbdInfo.iWaitTime);
            Assert.Equal("藍鵜,あいう,20,0", File.ReadAllLines(Path.Combine(Path.GetDirectoryName(strImported), "Dictionary", "OpnvKW.dic"))[0]);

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

        [Fact]
        public void LogsTheConversionOfAVer20SetOnTheDesktop()
        {
            string strOld = Path.Combine(m_strDir, "Old2");
            FormDriver.WriteOld(Path.Combine(strOld, "SET", "Old2.ope"), "[PanelKeyboard]\nKeyboardFileCount=1\nKeyboardFile0=KBD2.kbd\n[MainPanel]\nAutoHideTime=600\n");
            // Ver2.0 uses [通常] and writes the column first: "1-0" is row 0, column 1, read back as
            // stsKeyInfo[0, 1]. STR("abc") becomes S("abc").
            FormDriver.WriteOld(Path.Combine(strOld, "SET", "KBD2.kbd"), "[MATRIX]\nX=2\nY=1\n[通常]\n1-0.Keytop=う\n1-0.EventDiv=3\n1-0.Event=STR(\"abc\")\n");
            FormDriver.WriteOld(Path.Combine(strOld, "DOC", "readme.txt"), "doc");
            string strOpz = Path.Combine(m_strDir, "old2.opz");
            string strDesktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            Directory.CreateDirectory(strDesktop);
            // /L で起動したとき
            System.Reflection.FieldInfo fiLog = typeof(FormExportMain).Assembly.GetType("OpeExport.Program").GetField("s_bLog");
            // s_bLog is static, so it is reset in finally; otherwise later tests would write the
            // log too.
            fiLog.SetValue(null, true);
            try
            {
                using (FormExportMain fm = new FormExportMain())
                {
                    fm.Show();
                    Assert.Equal("変換が終了しました。", Convert(fm, "Ver2_0", Path.Combine(strOld, "SET", "Old2.ope"), strOpz));
                }
            }
            finally
            {
                fiLog.SetValue(null, false);
            }

            string strLog = File.ReadAllText(Path.Combine(strDesktop, "OpeExport.log"));
            Assert.Contains("] 変換開始 [VER2_0][", strLog);
            // Log lines end with "\r\n" on every platform.
            Assert.Contains("] 変換終了\r\n", strLog);
            // Ver2.0 には文書を移さない
            Assert.DoesNotContain("Old2/Document/readme.txt", ZipEntries(strOpz));
            string strDir = Path.Combine(m_strDir, "old2");
            ZipFile.ExtractToDirectory(strOpz, strDir);
            SetKbdInfo ski = new SetKbdInfo();
            ComApi.AllocSetKbdInfo(ref ski);
            ComApi.InitSetKbdInfo(ref ski, Path.Combine(strDir, "Old2", "KeyBoard", "KBD2.kbd"));
            Assert.Equal("う", ski.stsKeyInfo[0, 1].strViewText);
            Assert.Equal("S(\"abc\")", ski.stsKeyInfo[0, 1].strEvent);
        }

        // 各部品が同じ版を同じ名前で扱う: 旧 ID や書式は版ごとに違っても、同じ新しい値になる
        [Theory]
        [InlineData(_OpeVer.VER2_0, "WAV(\"a.wav\")", "3", "33", "0", false)]
        [InlineData(_OpeVer.EX1_0, "WAV(\"a.wav\")", "153", "201", "60", true)]
        [InlineData(_OpeVer.EX2_0, "W(\"a.wav\")", "3", "12", "1", true)]
        public void EachPieceReadsTheSameVersion(_OpeVer sfv, string strWav, string strAudioOff, string strBtnClick, string strLeftClick, bool bDefaultFile)
        {
            // Ex2 versions use [KEY] with the row first ("0-1"). Older ones use [通常] with the
            // column first ("1-0"). Both name the same key.
            bool bEx2 = sfv == _OpeVer.EX2_0 || sfv == _OpeVer.EX2_1;
            string strOldSet = Path.Combine(m_strDir, "Old.ope");
            string strOldKbd = Path.Combine(m_strDir, "Old.kbd");
            FormDriver.WriteOld(strOldSet, "[PanelKeyboard]\nKeyboardFileCount=1\nKeyboardFile0=Old.kbd\nDefaultFile=0\n");
            FormDriver.WriteOld(strOldKbd, "[MATRIX]\nX=2\nY=1\n" + (bEx2 ? "[KEY]\n0-1.Keytop=い\n" : "[通常]\n1-0.Keytop=い\n"));
            string strNewKbd = Path.Combine(m_strDir, "New.kbd");

            using (FormProgress fp = new FormProgress(sfv, strOldSet, Path.Combine(m_strDir, "x.opz")))
            {
                // Each data row gives the same meaning in one version's own codes. Audio off 3,
                // 153 or 3 is type 14 id 3. Button click 33, 201 or 12 is epBtnClick. Left click
                // 0, 60 or 1 is 1. Only VER2_0 does not start the default keyboard.
                Assert.Equal("a.wav", FormDriver.Call(fp, "GetEventValue", sfv, strWav));

                // Results are read back from args, which holds the ref and out values after the
                // call.
                object[] args = { sfv, false, new SwFuncInfo(), strAudioOff };
                FormDriver.Call(fp, "SetKbdStopEventInfo", args);
                Assert.Equal(14, ((SwFuncInfo)args[2]).iEventType);
                Assert.Equal(3, ((SwFuncInfo)args[2]).iEventId);

                args = new object[] { sfv, new SwFuncInfo(), strBtnClick };
                FormDriver.Call(fp, "SetScrStopEventInfo", args);
                Assert.Equal((int)ComDefine.EMType.SW, ((SwFuncInfo)args[1]).iEventType);
                Assert.Equal((int)ComDefine.EMSW.epBtnClick, ((SwFuncInfo)args[1]).iEventId);

                args = new object[] { sfv, int.Parse(strLeftClick) };
                FormDriver.Call(fp, "TransMouseEvent", args);
                Assert.Equal(1, args[1]);

                SetupInfo si = new SetupInfo();
                ComApi.AllocSetupInfo(ref si);
                args = new object[] { sfv, m_strDir, strOldSet, si.stScrKbdInfo, si };
                FormDriver.Call(fp, "TransScrKbdInfo", args);
                Assert.Equal(bDefaultFile, ((ScrKbdInfo)args[3]).stsEntryKbdInfo[0].bStart);

                FormDriver.Call(fp, "TransSetKbdInfo", sfv, strOldSet, strOldKbd, "Old.kbd", strNewKbd,
                    new ArrayList(), new ArrayList(), new ArrayList(), new ArrayList());
            }
            SetKbdInfo ski = new SetKbdInfo();
            ComApi.AllocSetKbdInfo(ref ski);
            ComApi.InitSetKbdInfo(ref ski, strNewKbd);
            Assert.Equal("い", ski.stsKeyInfo[0, 1].strViewText);
        }

        // 画面スキャンのスクリプト ID とマウスイベントの読み替え表
        [Fact]
        public void MapsScreenSwitchEventsAndMouseEvents()
        {
            using (FormProgress fp = new FormProgress(_OpeVer.VER2_0, "", ""))
            {
                Func<string, string, SwFuncInfo> event_ = (strMethod, strId) =>
                {
                    object[] args = { _OpeVer.VER2_0, new SwFuncInfo(), strId };
                    FormDriver.Call(fp, strMethod, args);
                    return (SwFuncInfo)args[1];
                };
                // Script id 59 maps to a CM event with K("Enter"), 74 to type 5 id 43, and an
                // unknown id to type 0. Move ids 11 and 12 give 50 and 48.
                SwFuncInfo sfi = event_("SetScrStopEventInfo", "59");
                Assert.Equal((int)ComDefine.EMType.CM, sfi.iEventType);
                Assert.Equal("K(\"Enter\")", sfi.strMix);
                sfi = event_("SetScrStopEventInfo", "74");
                Assert.Equal(5, sfi.iEventType);
                Assert.Equal(43, sfi.iEventId);
                Assert.Equal(0, event_("SetScrStopEventInfo", "999").iEventType);
                Assert.Equal(50, event_("SetScrMoveEventInfo", "11").iEventId);
                Assert.Equal(48, event_("SetScrMoveEventInfo", "12").iEventId);

                // Mouse code 75 of Ex1.0 becomes 16; an unknown code becomes 0.
                object[] mouse = { _OpeVer.EX1_0, 75 };
                FormDriver.Call(fp, "TransMouseEvent", mouse);
                Assert.Equal(16, mouse[1]);
                mouse = new object[] { _OpeVer.VER2_0, 999 };
                FormDriver.Call(fp, "TransMouseEvent", mouse);
                Assert.Equal(0, mouse[1]);
            }
        }

        // Ver2.0 の区分 1 (ｽｷｬﾝ) は文字で書かれている
        [Fact]
        public void ConvertsScanEventsWrittenAsText()
        {
            using (FormProgress fp = new FormProgress(_OpeVer.VER2_0, "", ""))
            {
                // The scan text goes in the third slot. The converted type comes back in args[1]
                // and its id in args[3].
                object[] args = { _OpeVer.VER2_0, 1, "最上位ｸﾞﾙｰﾌﾟからｽｷｬﾝ", 0, new ArrayList(), new ArrayList() };
                FormDriver.Call(fp, "TransEvent", args);
                Assert.Equal((int)_OperationEventType.OPNV, args[1]);
                Assert.Equal((int)_OpnvEventType.SCAN_TOP_GRP, args[3]);
            }
        }

        // Ver2.0 のｸﾞﾙｰﾌﾟ: 欠けた GroupN で打ち切り、自動生成ｸﾞﾙｰﾌﾟのキーは親へ
        [Fact]
        public void KeepsKeysOfGroupsBeyondAMissingGroupEntry()
        {
            string strOldKbd = Path.Combine(m_strDir, "Old.kbd");
            // GroupCnt=3 but Group1 is missing, so reading stops there. iGrpNum 2 and one key in
            // group 1 show that the key of Group2 is still kept.
            FormDriver.WriteOld(strOldKbd, "[MATRIX]\nX=1\nY=1\n[通常]\n0-0.Keytop=あ\n0-0.Group=2\n" +
                "GroupCnt=3\nGroup0=0,1,G1\nGroup2=1,2,自動生成\n");
            string strNewKbd = Path.Combine(m_strDir, "New.kbd");
            using (FormProgress fp = new FormProgress(_OpeVer.VER2_0, "", ""))
            {
                FormDriver.Call(fp, "TransSetKbdInfo", _OpeVer.VER2_0, "", strOldKbd, "Old.kbd", strNewKbd,
                    new ArrayList(), new ArrayList(), new ArrayList(), new ArrayList());
            }
            SetKbdInfo ski = new SetKbdInfo();
            ComApi.AllocSetKbdInfo(ref ski);
            ComApi.InitSetKbdInfo(ref ski, strNewKbd);
            Assert.Equal("あ", ski.stsKeyInfo[0, 0].strViewText);
            Assert.Equal(2, ski.iGrpNum);
            Assert.Equal(1, ski.stsGrpInfo[1].iChildKeyNum);
        }

        // 同じ名前のキーボードは重複ﾁｪｯｸで名前を変えてから書き出す。取り消すと変換しない
        [Fact]
        public void RenamesDuplicateKeyboardNames()
        {
            // Both keyboards are named KBD1.kbd in different folders, so the second is written as
            // KBD1(1).kbd.
            string strSet = MakeOldEx21Set("KBD1.kbd", "sub\\KBD1.kbd");
            string strOpz = Path.Combine(m_strDir, "dup.opz");
            using (FormExportMain fm = new FormExportMain())
            {
                fm.Show();
                Assert.Equal("変換が終了しました。", Convert(fm, "ExVer2_1", strSet, strOpz, f =>
                {
                    if (f is FormDuplicationCheck)
                    {
                        FormDriver.Click(f, "自動的に変更する");
                        FormDriver.Click(f, "OK");
                    }
                }));
                Assert.Contains("Test1/KeyBoard/KBD1(1).kbd", ZipEntries(strOpz));

                Assert.Equal("変換処理がｷｬﾝｾﾙされます。\r\nよろしいですか？|変換がキャンセルされました。",
                    Convert(fm, "ExVer2_1", strSet, Path.Combine(m_strDir, "cancel.opz"), f => FormDriver.Click(f, "ｷｬﾝｾﾙ")));
            }
        }

        [Fact]
        public void DuplicationCheckMarksRenamesAndUndoes()
        {
            // Names compare without case, so X.KBD duplicates x.kbd. The first name keeps ○, later
            // ones get ×, and OK stays disabled while any × remains.
            using (FormDuplicationCheck fd = new FormDuplicationCheck(_CheckType.KBD, new[] { "/a/x.kbd", "/b/x.kbd", "/c/X.KBD" }))
            {
                fd.Show();
                ListView lv = FormDriver.Get<ListView>(fd, "listViewFile");
                Button buttonOK = FormDriver.Get<Button>(fd, "buttonOK");
                Func<string> marks = () => string.Concat(lv.Items.Cast<ListViewItem>().Select(li => li.SubItems[2].Text));
                Assert.Equal("○××", marks());
                Assert.False(buttonOK.Enabled);

                FormDriver.Click(fd, "自動的に変更する");
                // The number goes before the extension and the name keeps its case: X.KBD becomes
                // X(2).KBD.
                Assert.Equal(new[] { "x.kbd", "x(1).kbd", "X(2).KBD" }, lv.Items.Cast<ListViewItem>().Select(li => li.Text));
                Assert.True(buttonOK.Enabled);

                FormDriver.Click(fd, "元に戻す");
                Assert.Equal("○××", marks());

                // ｷｰﾎﾞｰﾄﾞの拡張子は変えられない
                LabelEditEventArgs e = new LabelEditEventArgs(1, "y.txt");
                Assert.Equal("ｷｰﾎﾞｰﾄﾞﾌｧｲﾙの拡張子は変更できません。",
                    string.Join("|", FormDriver.Run(() => FormDriver.Call(fd, "listViewFile_AfterLabelEdit", lv, e), f => FormDriver.Click(f, "OK"))));
                Assert.True(e.CancelEdit);
                // y.kbd clears the second row, but X.KBD still clashes with x.kbd.
                FormDriver.Call(fd, "listViewFile_AfterLabelEdit", lv, new LabelEditEventArgs(1, "y.kbd"));
                Assert.Equal("○○×", marks());
            }
        }

        // 旧ユーザー辞書を先に、基本辞書で 3000 語まで。32000 を超えたら全体を半分に
        [Fact]
        public void MergesDictionaries()
        {
            string strBaseDic = ComApi.GetOpeProgramFilesPath() + "\\Set\\Default\\Dictionary\\OpnvKW.dic";
            Directory.CreateDirectory(Path.GetDirectoryName(strBaseDic));
            // One comment line, then 3000 entries b1 to b3000, each with its own number as
            // frequency.
            File.WriteAllLines(strBaseDic, new[] { "#基本辞書" }.Concat(Enumerable.Range(1, 3000).Select(i => "b" + i + ",び," + i + ",0")));
            FormDriver.WriteOld(Path.Combine(m_strDir, "SYS", "Dic", "Openavi.wrd"), "0 10 ｱｲｳ 藍鵜\n0 30000 ｶｷ 柿\n");
            string strNewDic = Path.Combine(m_strDir, "OpnvKW.dic");
            try
            {
                using (FormProgress fp = new FormProgress(_OpeVer.EX1_0, "", ""))
                {
                    FormDriver.Call(fp, "TransDic", _OpeVer.EX1_0, Path.Combine(m_strDir, "SET"), strNewDic);
                }
            }
            finally
            {
                // The base dictionary sits outside the test folder, so it is removed here.
                File.Delete(strBaseDic);
            }

            string[] lines = File.ReadAllLines(strNewDic);
            Assert.Equal(3000, lines.Length);
            // The expected values fit user words raised by 3000, then every frequency halved
            // (rounding down) because 30000 + 3000 exceeds 32000. That gives 33000→16500,
            // 3010→1505, 3000→1500, 3→1. Lines run from highest frequency down, and b1 and b2 drop
            // out to keep 3000 lines.
            Assert.Equal("柿,かき,16500,0", lines[0]);
            Assert.Equal("藍鵜,あいう,1505,0", lines[1]);
            Assert.Equal("b3000,び,1500,0", lines[2]);
            Assert.Equal("b3,び,1,0", lines[2999]);
        }
    }
}
