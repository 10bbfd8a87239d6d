/*
 * Tests the FormTrans migration tool by building old-format set folders, keyboards and switch
 * files under a temporary directory, then reading back the converted files with ComApi. Each test
 * gets a fresh temporary folder, an output folder and an installed default set with six
 * subfolders, and all of these are deleted on dispose. Migrate fills in the form and clicks start.
 * A callback answers the set-selection and save-as dialogs raised during the run. Some tests call
 * FormProgress conversion steps directly through FormDriver.Call to check one converter in
 * isolation.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpeLib;
using OpeTests;
using OpeTrans;
using Xunit;

namespace OpeTrans.Tests
{
    // 移行ツール: OS 判定の後 (FormTrans) から、旧セットフォルダを新セットフォルダへ移行する
    public class OpeTransTests : IDisposable
    {
        /// <summary>
        /// Per-test temporary root; the old folders, the output folder and the config folder all
        /// live under it.
        /// </summary>
        private readonly string m_strDir;
        private readonly string m_strDefaultSet;
        private readonly string m_strOut;

        public OpeTransTests()
        {
            // XDG_CONFIG_HOME is pointed into the temporary root so configuration written during
            // migration stays inside it.
            m_strDir = FormDriver.NewTempDir("OpeTransTests");
            m_strOut = Path.Combine(m_strDir, "Out");
            Directory.CreateDirectory(m_strOut);
            FormDriver.PrepareShadowInstall();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_strDir, "config"));
            // 新セットの雛形になるインストール先の既定セット
            m_strDefaultSet = ComApi.GetOpeProgramFilesPath() + "\\Set\\Default";
            foreach (string strSub in new[] { "Application", "Dictionary", "Document", "Image", "KeyBoard", "Sound" })
            {
                Directory.CreateDirectory(m_strDefaultSet + "\\" + strSub);
            }
        }

        /// <summary>
        /// Both the temporary root and the default set under the install path are removed, because
        /// the constructor creates both.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(m_strDir, true);
            Directory.Delete(m_strDefaultSet, true);
        }

        // Ex Ver2.x の旧セットフォルダ <strRoot>\SET にセットファイル、キーボード、スイッチファイルを置く
        private string MakeOldExDir(string strRoot, params string[] strsSetName)
        {
            // Builds an old set folder with one .ope per name, all sharing SW.ini and KBD1.kbd,
            // plus a DOC folder beside SET. It returns the SET path, which is what the form's
            // folder box expects.
            string strSetDir = Path.Combine(m_strDir, strRoot, "SET");
            foreach (string strName in strsSetName)
            {
                FormDriver.WriteOld(Path.Combine(strSetDir, strName + ".ope"),
                    "[PanelKeyboard]\nkeyboardFileCount=1\nKeyboardFile0=KBD1.kbd\n[EntryKbd]\nStart0=1\n[MainPanel]\nAutoHide=1\nAutoHideTime=700\n" +
                    "[ScanInfo]\nPanelSwitchFile=SW.ini\nScreenSwitchFile=SW.ini\n");
            }
            // Writes five Stop/Move entries; only Stop1 carries a value (12) and every other field
            // is -1.
            FormDriver.WriteOld(Path.Combine(strSetDir, "SW.ini"), "[Set]\nSwitch=1\n[Action]\n" +
                string.Concat(Enumerable.Range(1, 5).Select(i => "Stop" + i + "=" + (i == 1 ? "12" : "-1") + ",-1,-1,-1,-1\nMove" + i + "=-1,-1,-1,-1,-1\n")));
            // A 2x1 keyboard: key 0-0 has an event, key 0-1 a keytop sound. Group 0 lists group 1
            // as its child and group 1 holds both keys. Jump positions are numbered 0 to 29.
            FormDriver.WriteOld(Path.Combine(strSetDir, "KBD1.kbd"),
                "[MATRIX]\nX=2\nY=1\n" +
                "[KEY]\n0-0.Keytop=あ\n0-0.EventDiv=1\n0-0.Event=W(\"a.wav\")\n0-0.CombineSize=1,1\n0-0.ParentPos=0,0\n" +
                "0-1.Keytop=い\n0-1.KeytopWav=a.wav\n0-1.CombineSize=1,1\n0-1.ParentPos=0,1\n" +
                "[GROUP]\nGroupCnt=2\nGroup0.Name=ﾙｰﾄ\nGroup0.ChildCnt=1\nGroup0.Child=1\nGroup1.Name=G1\nGroup1.KeyCnt=2\nGroup1.Key=0,1\n" +
                "[JUMPPOS]\n" + string.Concat(Enumerable.Range(0, 30).Select(i => "Location" + i + "=1,10,20\n")));
            // One-byte sound file, present only so migration has a file to copy into the Sound
            // folder.
            File.WriteAllBytes(Path.Combine(strSetDir, "a.wav"), new byte[] { 2 });
            FormDriver.WriteOld(Path.Combine(m_strDir, strRoot, "DOC", "readme.txt"), "doc");
            return strSetDir;
        }

        // FormTrans で旧フォルダ (版名, フォルダ) を移行する。answer はセット選択などのダイアログに応答する
        private void Migrate(Action<Form> answer, params string[] strsVerDir)
        {
            // Arguments come in (version suffix, folder) pairs; the suffix picks the checkBox and
            // textBox controls by name. An odd-length list fails at strsVerDir[i + 1].
            using (FormTrans ft = new FormTrans())
            {
                ft.Show();
                for (int i = 0; i < strsVerDir.Length; i += 2)
                {
                    FormDriver.Get<CheckBox>(ft, "checkBox" + strsVerDir[i]).Checked = true;
                    FormDriver.Get<TextBox>(ft, "textBox" + strsVerDir[i]).Text = strsVerDir[i + 1];
                }
                FormDriver.Get<TextBox>(ft, "textBoxOutputFolder").Text = m_strOut;
                Button buttonStart = FormDriver.Get<Button>(ft, "buttonTransStart");
                // Start must already be enabled once a checked folder and an existing output
                // folder are set; the close button being enabled afterwards shows the run
                // finished.
                Assert.True(buttonStart.Enabled);
                FormDriver.Run(() => buttonStart.PerformClick(), answer);
                Assert.True(FormDriver.Get<Button>(ft, "buttonClose").Enabled);
            }
        }

        /// <summary>
        /// Answers only the set-selection dialog, pressing OK with the list as shown; any other
        /// dialog gets no input from this callback.
        /// </summary>
        private static void SelectAll(Form f)
        {
            if (f is FormSetSelect)
            {
                FormDriver.Click(f, "OK");
            }
        }

        [Fact]
        public void RefusesStartWithoutExistingFolders()
        {
            using (FormTrans ft = new FormTrans())
            {
                ft.Show();
                Button buttonStart = FormDriver.Get<Button>(ft, "buttonTransStart");
                // MakeOldExDir creates the folder first, so only the unchecked box and then the
                // missing output folder can disable start.
                FormDriver.Get<TextBox>(ft, "textBoxExVer2_1").Text = MakeOldExDir("Old", "Test1");
                FormDriver.Get<TextBox>(ft, "textBoxOutputFolder").Text = m_strOut;
                // 旧フォルダにﾁｪｯｸがない
                Assert.False(buttonStart.Enabled);
                FormDriver.Get<CheckBox>(ft, "checkBoxExVer2_1").Checked = true;
                Assert.True(buttonStart.Enabled);
                // 出力ﾌｫﾙﾀﾞがない
                FormDriver.Get<TextBox>(ft, "textBoxOutputFolder").Text = Path.Combine(m_strDir, "none");
                Assert.False(buttonStart.Enabled);
            }
        }

        [Fact]
        public void MigratesOldSetFolderIntoNewSetFolder()
        {
            // Expect Old\DOC\readme.txt in Document and SET\a.wav in Sound of the new Out\Test1
            // set.
            Migrate(SelectAll, "ExVer2_1", MakeOldExDir("Old", "Test1"));

            string strSetDir = Path.Combine(m_strOut, "Test1");
            Assert.True(ComApi.IsSetDir(strSetDir));
            Assert.True(File.Exists(Path.Combine(strSetDir, "Document", "readme.txt")));
            Assert.True(File.Exists(Path.Combine(strSetDir, "Sound", "a.wav")));
            SetupInfo si = new SetupInfo();
            ComApi.AllocSetupInfo(ref si);
            ComApi.InitSetupInfo(ref si, Path.Combine(strSetDir, "Test1.ope"));
            Assert.Equal("KBD1.kbd", si.stScrKbdInfo.stsEntryKbdInfo[0].strName);
            Assert.True(si.stScrKbdInfo.stsEntryKbdInfo[0].bStart);
            // AutoHideTime=700 from the old set is expected as the keyboard wait time.
            Assert.Equal(700, si.stScrKbdInfo.iWaitTime);
            // The single Stop1=12 entry of SW.ini should become the first function of the first
            // action of the first switch, of type SCAN_KBD with id 19.
            SwFuncInfo sfi = si.stScanInfo.stAutoKbdScanSwInfo.stsSwInfo[0].stsActionInfo[0].stsFuncInfo[0];
            Assert.Equal((int)_OperationEventType.SCAN_KBD, sfi.iEventType);
            Assert.Equal(19, sfi.iEventId);

            SetKbdInfo ski = new SetKbdInfo();
            ComApi.AllocSetKbdInfo(ref ski);
            ComApi.InitSetKbdInfo(ref ski, Path.Combine(strSetDir, "KeyBoard", "KBD1.kbd"));
            Assert.Equal("い", ski.stsKeyInfo[0, 1].strViewText);
            Assert.Equal("a.wav", ski.stsKeyInfo[0, 1].strWavFilePath);
            Assert.Equal("W(\"a.wav\")", ski.stsKeyInfo[0, 0].strEvent);
            // Group0.Child=1 in the old file makes group 1 a child of group 0.
            Assert.Equal(0, ski.stsGrpInfo[1].iParentGrpId);
        }

        [Fact]
        public void MigratesOnlyTheSelectedSetFiles()
        {
            // 選んだﾌｧｲﾙだけ
            Migrate(f =>
            {
                if (f is FormSetSelect)
                {
                    // Unchecks the second entry, Test2, so only Test1 reaches the output.
                    FormDriver.Get<CheckedListBox>(f, "checkedListBoxSetFile").SetItemChecked(1, false);
                    FormDriver.Click(f, "OK");
                }
            }, "ExVer2_1", MakeOldExDir("Old", "Test1", "Test2"));
            Assert.True(ComApi.IsSetDir(Path.Combine(m_strOut, "Test1")));
            Assert.False(Directory.Exists(Path.Combine(m_strOut, "Test2")));

            // 取り消すと後の版も移行しない
            int iDialogs = 0;
            // Two versions are queued, but after cancelling the first dialog no second dialog
            // appears and neither set is written.
            Migrate(f =>
            {
                if (f is FormSetSelect)
                {
                    iDialogs++;
                    FormDriver.Click(f, "ｷｬﾝｾﾙ");
                }
            }, "ExVer2_0", MakeOldExDir("Old20", "Test3"), "ExVer2_1", MakeOldExDir("Old", "Test4"));
            Assert.Equal(1, iDialogs);
            Assert.False(Directory.Exists(Path.Combine(m_strOut, "Test3")));
            Assert.False(Directory.Exists(Path.Combine(m_strOut, "Test4")));
        }

        [Fact]
        public void RenamedClashStaysInTheChosenOutputFolder()
        {
            string strOld = MakeOldExDir("Old", "Test1");
            // The first run creates Out\Test1, so the second run of the same set clashes and
            // raises FormSaveAs.
            Migrate(SelectAll, "ExVer2_1", strOld);
            Migrate(f =>
            {
                SelectAll(f);
                if (f is FormSaveAs)
                {
                    // Choosing save-as with a new name must place the copy beside the original in
                    // m_strOut, not elsewhere.
                    FormDriver.Get<RadioButton>(f, "radioButtonSaveAs").Checked = true;
                    FormDriver.Get<TextBox>(f, "textBoxFileName").Text = "Test1b";
                    FormDriver.Click(f, "OK");
                }
            }, "ExVer2_1", strOld);
            Assert.True(ComApi.IsSetDir(Path.Combine(m_strOut, "Test1")));
            Assert.True(ComApi.IsSetDir(Path.Combine(m_strOut, "Test1b")));
        }

        // Ex Ver1.0 のフォーカス機能は、旧ファイルのどれかの強調が有効なら使う
        [Fact]
        public void Ex1FocusIsUsedWhenAnyHighlightIsOn()
        {
            string strOldSet = Path.Combine(m_strDir, "Old", "Test1.ope");
            // Only DialogHighlight is 1, which is enough to turn focus on while menu highlighting
            // stays off.
            FormDriver.WriteOld(strOldSet, "[FocusHighlight]\nMenuHighlight=0\nDialogHighlight=1\nIEHighlight=0\n");
            object[] args = { _OpeVer.EX1_0, "", strOldSet, new FocusInfo() };
            using (FormProgress fp = new FormProgress("", "", "", "", m_strOut))
            {
                FormDriver.Call(fp, "TransFocusInfo", args);
            }
            // The converted value is read from args[3] after the call, not from the instance first
            // placed there.
            FocusInfo fi = (FocusInfo)args[3];
            Assert.True(fi.bUseFocus);
            Assert.False(fi.bMenuHighlight);
        }

        // Ver2.0 と Ex Ver1.0 のキーボード ([通常] "列-行") のキーとグループ
        [Theory]
        [InlineData(_OpeVer.VER2_0)]
        [InlineData(_OpeVer.EX1_0)]
        public void ConvertsOldKeysAndGroups(_OpeVer sfv)
        {
            string strOldKbd = Path.Combine(m_strDir, "Old", "KBD1.kbd");
            // Old keys are "column-row", so 1-0 is column 1, row 0 and should land at
            // stsKeyInfo[0, 1].
            string strKey = "\n1-0.";
            FormDriver.WriteOld(strOldKbd,
                "[MATRIX]\nX=2\nY=1\n[通常]" +
                strKey + "Keytop=い" + strKey + "KeytopDiv=1" + strKey + "KeytopCaptionDiv=2" + strKey + "KeytopRead=いー" + strKey + "KeytopWav=a.wav" +
                strKey + "CombineSize=1,1" + strKey + "ParentPos=0,1\n0-0.CombineSize=1,1\n0-0.ParentPos=0,0\n" +
                "GroupCnt=1\nGroup0=1,0,G1\nScanGroup0=0,1\n" +
                "[JUMPPOS]\n" + string.Concat(Enumerable.Range(1, 30).Select(i => "Location" + i + "=1,10,20\n")));
            string strNewKbd = Path.Combine(m_strDir, "New.kbd");
            // Sound table row: an old name "a.wav" is expected to become the fourth element,
            // "a2.wav", in the new keyboard.
            ArrayList arraySound = new ArrayList { new string[] { "a.wav", "", "", "a2.wav" } };
            using (FormProgress fp = new FormProgress("", "", "", "", m_strOut))
            {
                // Besides the sound table, the three empty lists are passed so no other table
                // affects the result.
                FormDriver.Call(fp, "TransSetKbdInfo", sfv, "", strOldKbd, "KBD1.kbd", strNewKbd,
                    new ArrayList(), new ArrayList(), new ArrayList(), arraySound);
            }

            SetKbdInfo ski = new SetKbdInfo();
            ComApi.AllocSetKbdInfo(ref ski);
            ComApi.InitSetKbdInfo(ref ski, strNewKbd);
            Assert.Equal("い", ski.stsKeyInfo[0, 1].strViewText);
            // KeytopDiv=1 with KeytopCaptionDiv=2 is expected to give keytop type 3.
            Assert.Equal(3, ski.stsKeyInfo[0, 1].iKeyTopType);
            Assert.Equal("いー", ski.stsKeyInfo[0, 1].strReadText);
            Assert.Equal("a2.wav", ski.stsKeyInfo[0, 1].strWavFilePath);
            // Old Group0=1,0,G1 becomes new group 1, since group 0 is the root. ScanGroup0=0,1
            // gives it one child key, id 1.
            Assert.Equal("G1", ski.stsGrpInfo[1].strName);
            Assert.Equal(1, ski.stsGrpInfo[1].iChildKeyNum);
            Assert.Equal(1, ski.stsGrpInfo[1].isChildKeyId[0]);
        }
    }
}
