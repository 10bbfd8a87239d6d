using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using OpeLib;
using OpeTests;
using Xunit;

namespace OpeLib.Tests
{
    // 設定ファイル・キーボードファイル・スイッチ表の読み書き、圧縮ファイル、ミックスイベント、試用チェック
    public class OpeLibTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own temp folder, and Dispose deletes it recursively, so files written
        /// by one test are never seen by another.
        /// </summary>
        private readonly string m_strDir;

        public OpeLibTests()
        {
            m_strDir = FormDriver.NewTempDir("OpeLibTests");
        }

        public void Dispose()
        {
            Directory.Delete(m_strDir, true);
        }

        /// <summary>
        /// Builds a set folder holding the five subfolders and returns the path of &lt;name&gt;.ope
        /// inside it without creating that file. The archive tests copy into these subfolders,
        /// Sound among them.
        /// </summary>
        private string MakeSet(string strName)
        {
            string strSetDir = Path.Combine(m_strDir, strName);
            foreach (string strSub in new[] { "KeyBoard", "Sound", "Image", "Application", "Dictionary" })
            {
                Directory.CreateDirectory(Path.Combine(strSetDir, strSub));
            }
            return Path.Combine(strSetDir, strName + ".ope");
        }

        /// <summary>
        /// Builds a 2x3 keyboard with one MIX key at row 1, column 2, and group 1 holding child
        /// keys 4 and 5. Alloc comes before Init so that the key and group arrays exist before they
        /// are indexed here.
        /// </summary>
        private static SetKbdInfo MakeKbd()
        {
            SetKbdInfo ski = new SetKbdInfo();
            ComApi.AllocSetKbdInfo(ref ski);
            ComApi.InitSetKbdInfo(ref ski, null);
            ski.iKeyNumY = 2;
            ski.iKeyNumX = 3;
            // Index [1, 2] is the last key of the 2x3 grid. It is saved under the name Key1-2,
            // which the import check reads back.
            ski.stsKeyInfo[1, 2].strViewText = "あ";
            ski.stsKeyInfo[1, 2].iEventType = (int)_OperationEventType.MIX;
            ski.stsKeyInfo[1, 2].strEvent = "K(\"CTRL\")+K(\"C\"),P(500)";
            // Group 0 keeps its initialised values and only group 1 is filled in, so the count is
            // 2.
            ski.iGrpNum = 2;
            ComApi.InitGrpInfo(ref ski.stsGrpInfo[1], null, 1);
            ski.stsGrpInfo[1].strName = "グループ1";
            ski.stsGrpInfo[1].iChildKeyNum = 2;
            ski.stsGrpInfo[1].isChildKeyId[0] = 4;
            ski.stsGrpInfo[1].isChildKeyId[1] = 5;
            // A non-default colour, so the compare after reload fails if colours are not written.
            ski.stKbdColorInfo.iScanBack = 0x123456;
            return ski;
        }

        [Fact]
        public void SetFileRoundTripAndChangeCheck()
        {
            string strSetFile = MakeSet("SetA");
            // The colour is written in hex with a 0x prefix and must load as the same integer.
            File.WriteAllText(strSetFile, "[Scan]\r\nSwNum=3\r\nScanSpanLo=1200\r\n[Voice]\r\nAccent=2\r\n[KbdColor]\r\nScanBack=0x00ff00\r\n", Encoding.UTF8);

            SetupInfo si = new SetupInfo();
            ComApi.AllocSetupInfo(ref si);
            ComApi.InitSetupInfo(ref si, strSetFile);
            Assert.Equal(3, si.stScanInfo.iSwNum);
            Assert.Equal(1200, si.stScanInfo.iScanSpanLo);
            Assert.Equal(0x00ff00, si.stKbdColorInfo.iScanBack);

            // This value is set after loading, so the round trip covers a field that was never in
            // the written text.
            si.stScrKbdInfo.iEntryKbdNum = 1;
            si.stScrKbdInfo.stsEntryKbdInfo[0].strName = "標準";
            ComApi.SaveSetupInfo(ref si, strSetFile, false);

            SetupInfo si2 = new SetupInfo();
            ComApi.AllocSetupInfo(ref si2);
            ComApi.InitSetupInfo(ref si2, strSetFile);
            Assert.True(ComApi.CompSetupInfo(ref si, ref si2));
            Assert.Equal("標準", si2.stScrKbdInfo.stsEntryKbdInfo[0].strName);

            // A single changed field must make the compare fail, which shows a true result is not
            // automatic.
            si2.stVoiceInfo.iAccent = 3;
            Assert.False(ComApi.CompSetupInfo(ref si, ref si2));
        }

        [Fact]
        public void KbdFileRoundTripKeepsKeysAndGroups()
        {
            string strKbdFile = Path.Combine(Path.GetDirectoryName(MakeSet("SetK")), "KeyBoard", "kb.kbd");
            SetKbdInfo ski = MakeKbd();
            ComApi.SaveSetKbdInfo(ref ski, strKbdFile, false);

            SetKbdInfo ski2 = new SetKbdInfo();
            ComApi.AllocSetKbdInfo(ref ski2);
            ComApi.InitSetKbdInfo(ref ski2, strKbdFile);
            Assert.True(ComApi.CompSetKbdInfo(ref ski, ref ski2));
            Assert.Equal("あ", ski2.stsKeyInfo[1, 2].strViewText);
            Assert.Equal("グループ1", ski2.stsGrpInfo[1].strName);
            Assert.Equal(5, ski2.stsGrpInfo[1].isChildKeyId[1]);
        }

        [Fact]
        public void SwitchTableRoundTrip()
        {
            string strFile = MakeSet("SetS");
            SetSwInfo ssi = new SetSwInfo();
            ComApi.AllocSetSwInfo(ref ssi);
            // Init, Save and the reload all take the same scan type and switch count. Index 4 is
            // the last of the 5 switches.
            ComApi.InitSetSwInfo(ref ssi, null, (int)_ScanType.HAND, 5);
            ssi.stsSwInfo[4].stsActionInfo[1].stsFuncInfo[3].iEventType = (int)_OperationEventType.MIX;
            ssi.stsSwInfo[4].stsActionInfo[1].stsFuncInfo[3].strMixName = "ミックス";
            ssi.stsSwInfo[4].stsActionInfo[1].stsFuncInfo[3].strMix = "P(100)";
            ComApi.SaveSetSwInfo(ref ssi, strFile, (int)_ScanType.HAND, 5, false);

            SetSwInfo ssi2 = new SetSwInfo();
            ComApi.AllocSetSwInfo(ref ssi2);
            ComApi.InitSetSwInfo(ref ssi2, strFile, (int)_ScanType.HAND, 5);
            Assert.True(ComApi.CompSetSwInfo(ref ssi, ref ssi2));
            Assert.Equal("P(100)", ssi2.stsSwInfo[4].stsActionInfo[1].stsFuncInfo[3].strMix);
        }

        [Fact]
        public void MemoryWritePathWritesOnlyOnFlush()
        {
            string strKbdFile = Path.Combine(m_strDir, "mem.kbd");
            SetKbdInfo ski = MakeKbd();
            // From here the save goes to the in-memory copy. The file must stay absent or empty
            // until OpeWriteIniFile flushes it.
            Assert.True(ComApi.OpeWriteLoadIniFile(strKbdFile));
            ComApi.SaveSetKbdInfo(ref ski, strKbdFile, true);
            Assert.False(File.Exists(strKbdFile) && new FileInfo(strKbdFile).Length > 0);
            Assert.True(ComApi.OpeWriteIniFile(strKbdFile));

            SetKbdInfo ski2 = new SetKbdInfo();
            ComApi.AllocSetKbdInfo(ref ski2);
            ComApi.InitSetKbdInfo(ref ski2, strKbdFile);
            Assert.True(ComApi.CompSetKbdInfo(ref ski, ref ski2));
        }

        [Fact]
        public void SetAndKbdArchivesRoundTrip()
        {
            string strAppData = Path.Combine(m_strDir, "appdata");
            // Points the per-user application-data folder (taken from XDG_CONFIG_HOME on Unix)
            // into the temp folder, so anything the import writes there is deleted with it.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", strAppData);
            string strSetFile = MakeSet("SetZ");
            string strSetDir = Path.GetDirectoryName(strSetFile);
            File.WriteAllText(strSetFile, "[Scan]\r\nSwNum=2\r\n");
            File.WriteAllText(Path.Combine(strSetDir, "Sound", "a.wav"), "RIFF");
            SetKbdInfo ski = MakeKbd();
            // A relative sound name. Exporting the .kbz must carry Sound/a.wav, and importing it
            // into another set must place the file in that set's Sound folder.
            ski.stsKeyInfo[0, 0].strWavFilePath = "a.wav";
            string strKbdFile = Path.Combine(strSetDir, "KeyBoard", "kb.kbd");
            ComApi.SaveSetKbdInfo(ref ski, strKbdFile, false);

            string strOpz = Path.Combine(m_strDir, "SetZ.opz");
            ComApi.ExportSetFile(strSetFile, strOpz);
            string strImported;
            Assert.Equal(DialogResult.OK, ComApi.ImportSetFile(strOpz, out strImported));
            Assert.Equal(2, (int)ComApi.GetPrivateProfileIntWrapper("Scan", "SwNum", 0, strImported));
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(strImported), "KeyBoard", "kb.kbd")));

            string strKbz = Path.Combine(m_strDir, "kb.kbz");
            ComApi.ExportKbdFile(strKbdFile, strKbz);
            string strOtherSet = Path.GetDirectoryName(MakeSet("SetY"));
            string strImportedKbd;
            Assert.Equal(DialogResult.OK, ComApi.ImportKbdFile(strOtherSet, strKbz, out strImportedKbd));
            Assert.Equal("あ", ComApi.GetPrivateProfileStringWrapper("Key", "Key1-2.ViewText", "", 256, strImportedKbd));
            Assert.True(File.Exists(Path.Combine(strOtherSet, "Sound", "a.wav")));
        }

        [Fact]
        public void ArchiveEntryOutsideTargetIsNotExtracted()
        {
            string strZip = Path.Combine(m_strDir, "evil.kbz");
            // The first entry's name climbs out of the target with "../". Extraction still reports
            // success, writes the normal entry and leaves the escaping one unwritten.
            java.util.zip.ZipOutputStream zos = new java.util.zip.ZipOutputStream(new java.io.FileOutputStream(strZip));
            foreach (string strName in new[] { "../evil.txt", "KeyBoard/kb.kbd" })
            {
                zos.putNextEntry(new java.util.zip.ZipEntry(strName));
                // One byte per entry, so each entry becomes a real file.
                zos.write(new sbyte[] { 0x41 }, 0, 1);
            }
            zos.close();
            string strTarget = Path.Combine(m_strDir, "tmp");
            Directory.CreateDirectory(strTarget);
            Assert.True(ComApi.ExtractZipFile(strZip, strTarget));
            Assert.False(File.Exists(Path.Combine(m_strDir, "evil.txt")));
            Assert.True(File.Exists(Path.Combine(strTarget, "KeyBoard", "kb.kbd")));
        }

        [Fact]
        public void MixEventIsSplitAndShown()
        {
            // Only top-level commas split the steps. Keys joined by '+' stay together in one step.
            string[] parts = ComApi.DivMixEvent("K(\"CTRL\")+K(\"C\"),P(500),W(\"a.wav\")");
            Assert.Equal(new[] { "K(\"CTRL\")+K(\"C\")", "P(500)", "W(\"a.wav\")" }, parts);
            Assert.Equal("Ctrl+C", ComApi.GetEventViewString(parts[0]));
            // The pause text comes from the PAUSE format string, filled in with the number.
            Assert.Equal(string.Format(ComStrs.strsMixEventViewType[(int)_MixEventType.PAUSE], "500"), ComApi.GetEventViewString(parts[1]));
            Assert.Equal("a.wav", ComApi.GetEventFileString(parts[2]));
        }

        [Fact]
        public void TrialCheckRefuses()
        {
            uint uiModuleType = 0, uiSwMode = 0;
            Assert.False(ComApi.CheckTryExec(ref uiModuleType, ref uiSwMode));
        }

        [Fact]
        public void IniRulesDefaultsCaseAndHexColours()
        {
            string strFile = Path.Combine(m_strDir, "rules.ini");
            // A missing file and a null path both return the given default.
            Assert.Equal(7u, ComApi.GetPrivateProfileIntWrapper("Voice", "Volume", 7, strFile));
            Assert.Equal(7u, ComApi.GetPrivateProfileIntWrapper("Voice", "Volume", 7, null));
            // The section and key are written in a different case from the lookup and must still
            // match. The full-width font name must read back unchanged.
            File.WriteAllText(strFile, "[KBDCOLOR]\r\nnormalback=0x00c0c0\r\nFontName=ＭＳ ゴシック\r\n");
            KbdColorInfo kci = new KbdColorInfo();
            ComApi.InitKbdColorInfo(ref kci, strFile);
            Assert.Equal(0x00c0c0, kci.iNormalBack);
            Assert.Equal("ＭＳ ゴシック", kci.strFontName);
            // ExecText is absent from the file, so this is the value it falls back to.
            Assert.Equal(0x000a2000, kci.iExecText);
        }
    }
}
