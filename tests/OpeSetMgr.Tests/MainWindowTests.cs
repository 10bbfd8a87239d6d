using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using OpeLib;
using OpeSetup;
using OpeTests;
using Xunit;
using TI = OpeSetup.Program._TreeItemIndex;

namespace OpeSetMgr.Tests
{
    // 主画面: ｾｯﾄの読み込みとﾂﾘｰ、ﾌｧｲﾙﾒﾆｭｰ、各ﾍﾟｰｼﾞ、ﾂｰﾙ/ﾍﾙﾌﾟ、再起動とｳｨﾝﾄﾞｳﾒﾆｭｰ
    public class MainWindowTests : SetMgrFixture
    {
        /// <summary>
        /// The set every test starts from. Use0=1 gives it one keyboard position so saves are not
        /// refused, and SwNum=3 is what the tree shows as "3個" and what the file reads back as "3".
        /// </summary>
        private const string BASE = "[Input]\r\nUseSw=1\r\n[Scan]\r\nSwNum=3\r\n[Voice]\r\nUseVoice=1\r\n[KbdPos]\r\nUse0=1\r\n";

        // FormNewName に名前を入れて OK (拒まれたらｷｬﾝｾﾙ)、それ以外は strsOther のﾎﾞﾀﾝ
        private static Action<Form> NewName(string strName, params string[] strsOther)
        {
            // Built once per delegate, so its button counter is shared by every dialog that is not
            // FormNewName. The null path leaves file dialogs unanswered, and without buttons it
            // presses "OK", which dismisses refusal messages.
            Action<Form> other = Answer(null, strsOther.Length > 0 ? strsOther : new[] { "OK" });
            return delegate(Form f)
            {
                if (f is FormNewName)
                {
                    // Takes the first TextBox as the name field.
                    f.Controls.OfType<TextBox>().First().Text = strName;
                    FormDriver.Click(f, "OK");
                    // A refused name leaves the dialog without an OK result. Cancelling closes it
                    // so the menu action can return.
                    if (f.DialogResult != DialogResult.OK)
                    {
                        FormDriver.Click(f, "ｷｬﾝｾﾙ");
                    }
                }
                else
                {
                    other(f);
                }
            };
        }

        [Fact]
        public void LoadSetShowsTreeValuesAndThePageOfTheChosenItem()
        {
            // 初回のﾕｰｻﾞｰ初期設定 (SetMgrFixture): ﾕｰｻﾞｰﾌｫﾙﾀﾞと標準ｾｯﾄの写し
            Assert.Equal(m_strAppData, ComApi.GetRegistryString(Registry.CurrentUser, REG, "UserDir"));
            // CurrentUserSetup copied the standard Sample set from the install folder into the
            // user folder.
            Assert.True(File.Exists(m_strAppData + "\\Sample\\Sample.ope"));
            Open(MakeSet("SetA", BASE));

            Assert.Equal("ｾｯﾄ名：SetA", Program.s_clssTLVI[0].Text);
            Assert.Equal("SetA - ｵﾍﾟﾚｰﾄﾅﾋﾞ設定", m_fm.Text);
            Assert.Equal("○", Tree(TI.INPUT_SCAN));
            Assert.Equal("3個", Tree(TI.SCAN_SWNUM));
            // 親ｲﾝﾃﾞｯｸｽの通りに木が組まれ、FullPath の2番目が分類名になる
            for (int i = 1; i < Program.m_stsTreeItemInfo.Length; i++)
            {
                // Item 0 is the root and has no parent, so the check starts at 1.
                Assert.Same(Program.s_clssTLVI[Program.m_stsTreeItemInfo[i].iParentIndex], Program.s_clssTLVI[i].Parent);
            }
            Assert.Equal(new[] { "ｾｯﾄ名：SetA", "ｽｷｬﾝ方法", "ｷｰﾎﾞｰﾄﾞｽｷｬﾝ", "ｽｷｬﾝ間隔" },
                Program.s_clssTLVI[(int)TI.SCAN_KBD_SPANLO].FullPath.Split('\\'));

            // Before any selection the init page is current. Selecting an item swaps in its page
            // and loads it.
            Assert.Same(Program.s_clsFormInit, m_fm.m_clsFromCurrent);
            Program.s_clssTLVI[(int)TI.SCAN_KBD_SPANLO].Selected = true;
            Assert.Same(Program.s_clsFormScan, m_fm.m_clsFromCurrent);
            Assert.True(Program.s_clsFormScan.m_bLoaded);
            Program.s_clssTLVI[(int)TI.VOICE_SPEED].Selected = true;
            Assert.Same(Program.s_clsFormVoice, m_fm.m_clsFromCurrent);
        }

        [Fact]
        public void FileMenuNewEmptySaveSaveAsAndSettingsText()
        {
            Open(MakeSet("SetA", BASE));

            // NewName fills FormNewName; any other dialog gets "OK".
            FormDriver.Run(() => Menu("ToolStripMenuItemMakeNew"), NewName("NewSet"));
            string strNew = m_strAppData + "\\NewSet\\NewSet.ope";
            Assert.Equal(strNew, Program.s_strSetFile);
            Assert.True(File.Exists(strNew));
            Assert.True(Directory.Exists(m_strAppData + "\\NewSet\\KeyBoard"));
            Assert.Equal("ｾｯﾄ名：NewSet", Program.s_clssTLVI[0].Text);

            Program.s_clssTLVI[(int)TI.SCAN_SWNUM].Selected = true;
            // Changed through the page control, not s_siEdit, so the page's own handler must carry
            // the value into the edited set.
            FormDriver.Get<NumericUpDown>(Program.s_clsFormScan, "numericUpDownSwNum").Value = 5;
            Menu("ToolStripMenuItemSave");
            Assert.Equal("5", Ini(strNew, "Scan", "SwNum"));

            // 編集中と同じ名前は拒まれ、別の名前で保存すると新しいｾｯﾄが編集中になる
            List<string> texts = FormDriver.Run(() => Menu("ToolStripMenuItemSaveAs"), NewName("NewSet"));
            // The refusal message is the only text seen; NewName then cancels, so the set being
            // edited stays NewSet.
            Assert.Equal(new[] { "現在編集中のセットファイルと同じ名前は作成できません。" }, texts);
            FormDriver.Run(() => Menu("ToolStripMenuItemSaveAs"), NewName("Copy"));
            string strCopy = m_strAppData + "\\Copy\\Copy.ope";
            Assert.Equal(strCopy, Program.s_strSetFile);
            Assert.Equal("5", Ini(strCopy, "Scan", "SwNum"));
            // Save As writes the set under the new name only; the old file name is not copied into
            // the new folder.
            Assert.False(File.Exists(m_strAppData + "\\Copy\\NewSet.ope"));

            Menu("ToolStripMenuItemOutputSetInfo");
            // The settings text goes beside the set file as <name>.txt and must match
            // GetSetFileOutline exactly.
            Assert.Equal(ComApi.GetSetFileOutline(strCopy), File.ReadAllText(m_strAppData + "\\Copy\\Copy.txt"));
        }

        [Fact]
        public void FileMenuNewFromStandardSetNormalSetAndHistory()
        {
            string strSetA = MakeSet("SetA", BASE);
            Open(strSetA);

            FormDriver.Run(() => Menu("ToolStripMenuItemMakeStdSet"), delegate(Form f)
            {
                if (f is FormMakeStdSet)
                {
                    // Default has no .ope file and is not listed; Sample is the only choice.
                    Assert.Equal(new object[] { "Sample" }, FormDriver.Get<ListBox>(f, "listBoxExStdSet").Items.Cast<object>());
                    FormDriver.Click(f, "OK");
                }
                else
                {
                    NewName("FromStd")(f);
                }
            });
            string strStd = m_strAppData + "\\FromStd\\FromStd.ope";
            Assert.Equal(strStd, Program.s_strSetFile);
            // SwNum=4 comes from Sample's file, so the new set holds the standard set's values.
            // The next line shows it was renamed, not copied under its old name.
            Assert.Equal(4, Program.s_siEdit.stScanInfo.iSwNum);
            Assert.False(File.Exists(m_strAppData + "\\FromStd\\Sample.ope"));
            // A newly made set becomes the newest history entry.
            Assert.Equal(strStd, ComApi.GetRegistryString(Registry.CurrentUser, REG, "History1"));

            // 通常利用するｾｯﾄにし、履歴1(SetA)を開き、通常のｾｯﾄに戻す
            Menu("ToolStripMenuItemSetNormalUse");
            Assert.Equal(strStd, ComApi.GetRegistryString(Registry.CurrentUser, REG, "NormalSetFile"));
            // History1 is written directly so that the first history item opens SetA.
            ComApi.SetRegistryString(Registry.CurrentUser, REG, "History1", strSetA);
            Menu("ToolStripMenuItemHistorySetFile1");
            Assert.Equal(strSetA, Program.s_strSetFile);
            Menu("ToolStripMenuItemHistoryNormalUse");
            Assert.Equal(strStd, Program.s_strSetFile);
        }

        [Fact]
        public void HistoryPutsTheNewestFirstAndLeavesOutTheNormalSet()
        {
            Open(MakeSet("SetA", BASE));
            ComApi.SetRegistryString(Registry.CurrentUser, REG, "History1", "A");
            ComApi.SetRegistryString(Registry.CurrentUser, REG, "History2", "C");
            ComApi.SetRegistryString(Registry.CurrentUser, REG, "History3", "B");
            // "c" differs from the stored "C" only in case, yet the result keeps a single entry.
            // Names are matched without case, and the match moves to the top. The result "c, A, B"
            // keeps three entries.
            FormDriver.Call(m_fm, "UpdateHistry", "c");
            Assert.Equal(new[] { "c", "A", "B" }, new[] { 1, 2, 3 }.Select(i => ComApi.GetRegistryString(Registry.CurrentUser, REG, "History" + i)));

            ComApi.SetRegistryString(Registry.CurrentUser, REG, "NormalSetFile", "A");
            // The normal set "A" is dropped from history, so adding "D" gives D, c, B rather than
            // D, c, A.
            FormDriver.Call(m_fm, "UpdateHistry", "D");
            Assert.Equal(new[] { "D", "c", "B" }, new[] { 1, 2, 3 }.Select(i => ComApi.GetRegistryString(Registry.CurrentUser, REG, "History" + i)));
        }

        [Fact]
        public void ExportAndImportOpz()
        {
            string strSetA = MakeSet("SetA", BASE);
            // A file in a subfolder, to show the archive restores subfolders as well as the .ope.
            File.WriteAllText(m_strAppData + "\\SetA\\KeyBoard\\k1.kbd", "[Kbd]\r\n");
            Open(strSetA);
            string strOpz = m_strDir + "\\SetA.opz";
            FormDriver.Run(() => Menu("ToolStripMenuItemExport"), Answer(strOpz));
            Assert.True(File.Exists(strOpz));

            // Another set is opened first and SetA's folder is then deleted, so everything checked
            // after import can only have come from the .opz.
            FormDriver.Run(() => Menu("ToolStripMenuItemOpen"), Answer(MakeSet("SetB", "")));
            Assert.Equal("SetB", Program.s_strSetName);
            Directory.Delete(m_strAppData + "\\SetA", true);
            FormDriver.Run(() => Menu("ToolStripMenuItemImport"), Answer(strOpz));
            Assert.Equal(strSetA, Program.s_strSetFile);
            Assert.Equal(3, Program.s_siEdit.stScanInfo.iSwNum);
            Assert.True(File.Exists(m_strAppData + "\\SetA\\KeyBoard\\k1.kbd"));
        }

        [Fact]
        public void CloseAsksToSaveOnlyWhenTheSetChanged()
        {
            string strSetA = MakeSet("SetA", BASE);
            Open(strSetA);
            // 変更なし: 確認なしで閉じる
            Assert.Empty(FormDriver.Run(() => Menu("ToolStripMenuItemClose"), Answer(null)));
            Assert.False(m_fm.Visible);

            Open(strSetA);
            Program.s_clssTLVI[(int)TI.SCAN_SWNUM].Selected = true;
            FormDriver.Get<NumericUpDown>(Program.s_clsFormScan, "numericUpDownSwNum").Value = 2;
            // Cancel keeps the window open and the file unchanged.
            List<string> texts = FormDriver.Run(() => Menu("ToolStripMenuItemClose"), Answer(null, "Cancel"));
            Assert.Equal(new[] { "ｾｯﾄﾌｧｲﾙが編集されています。保存しますか？" }, texts);
            Assert.True(m_fm.Visible);
            Assert.Equal("3", Ini(strSetA, "Scan", "SwNum"));

            // Yes saves first, then closes.
            FormDriver.Run(() => Menu("ToolStripMenuItemClose"), Answer(null, "Yes"));
            Assert.False(m_fm.Visible);
            Assert.Equal("2", Ini(strSetA, "Scan", "SwNum"));
        }

        [Fact]
        public void SaveIsRefusedWithoutAKeyboardPosition()
        {
            string strSetA = MakeSet("SetA", BASE);
            Open(strSetA);
            Program.s_clssTLVI[(int)TI.KBDPOS_A].Selected = true;
            // BASE turns on only Use0. With this box cleared no position is left, so the save is
            // refused.
            FormDriver.Get<CheckBox>(Program.s_clsFormKbdPos, "checkBoxPosA").Checked = false;
            List<string> texts = FormDriver.Run(() => Menu("ToolStripMenuItemSave"), Answer(null, "OK"));
            Assert.Equal(new[] { "ｷｰﾎﾞｰﾄﾞ位置が未設定です。1つ以上設定してください。" }, texts);
            // The file keeps its old value after the refusal.
            Assert.Equal("1", Ini(strSetA, "KbdPos", "Use0"));
        }

        [Fact]
        public void EveryPageEditsItsPartAndTheChangeReachesTreeAndFile()
        {
            // ScrKbd and AssistWord are switched on for the steps that edit those pages.
            string strSetA = MakeSet("SetA", BASE + "[ScrKbd]\r\nUseScrKbd=1\r\n[AssistWord]\r\nUseAssistWord=1\r\n");
            Open(strSetA);
            // Snapshot taken before editing. After all toggles, CompSetupInfo must report a
            // difference.
            SetupInfo siOld = Program.s_siEdit;
            var steps = new[]
            {
                Tuple.Create(TI.INPUT_MOUSE, "s_clsFormInput", "checkBoxUseMouse"),
                Tuple.Create(TI.SCAN_SCR, "s_clsFormScan", "checkBoxUseScrScan"),
                Tuple.Create(TI.OSKBD_HIDE, "s_clsFormScrKbd", "checkBoxAutoHideKbd"),
                Tuple.Create(TI.KBDPOS_C, "s_clsFormKbdPos", "checkBoxPosC"),
                Tuple.Create(TI.KBDCOL_BOLD, "s_clsFormKbdColor", "checkBoxBold"),
                Tuple.Create(TI.APP_AUTOIME, "s_clsFormApp", "checkBoxAutoIme"),
                Tuple.Create(TI.ASSISTWORD_AUTOIME, "s_clsFormAssistWord", "checkBoxAutoIme"),
                Tuple.Create(TI.INDICATOR, "s_clsFormIndicator", "checkBoxUseIndicator"),
                Tuple.Create(TI.VOICE_DIGIT, "s_clsFormVoice", "checkBoxDigit"),
                Tuple.Create(TI.FOCUS, "s_clsFormFocus", "checkBoxUseFocus"),
                Tuple.Create(TI.EFFECT_SW, "s_clsFormKbdSwVoice", "checkBoxSw"),
                Tuple.Create(TI.READ_BOLD, "s_clsFormRead", "checkBoxBold"),
                Tuple.Create(TI.POINTER_HIGHLIGHT, "s_clsFormMousePointer", "checkBoxHighlight"),
            };
            // Failures are collected, so one run names every item whose tree text did not follow
            // its box.
            List<string> unchanged = new List<string>();
            foreach (var step in steps)
            {
                Program.s_clssTLVI[(int)step.Item1].Selected = true;
                // Looked up by field name, so each page must be a public static field of Program.
                object page = typeof(Program).GetField(step.Item2).GetValue(null);
                Assert.Same(page, m_fm.m_clsFromCurrent);
                string strBefore = Tree(step.Item1);
                CheckBox cb = FormDriver.Get<CheckBox>(page, step.Item3);
                // Toggled from whatever state it had. Either direction must change the tree text.
                cb.Checked = !cb.Checked;
                if (Tree(step.Item1) == strBefore)
                {
                    unchanged.Add(step.Item1.ToString());
                }
            }
            Assert.Empty(unchanged);
            // CompSetupInfo returns false when the two differ.
            Assert.False(ComApi.CompSetupInfo(ref siOld, ref Program.s_siEdit));

            SetupInfo siEdit = Program.s_siEdit;
            Menu("ToolStripMenuItemSave");
            // Reloaded from disk into a fresh SetupInfo. Equality with the edited set shows the
            // save wrote every change.
            SetupInfo siSaved = new SetupInfo();
            ComApi.AllocSetupInfo(ref siSaved);
            ComApi.InitSetupInfo(ref siSaved, strSetA);
            Assert.True(ComApi.CompSetupInfo(ref siEdit, ref siSaved));
        }

        [Fact]
        public void ToolAndHelpMenus()
        {
            Open(MakeSet("SetA", BASE));
            Menu("ToolStripMenuItemCom3");
            // COM3 is stored as the number 3.
            Assert.Equal(3u, ComApi.GetRegistryDWord(Registry.CurrentUser, REG, "Port"));
            // The check marks are refreshed when the drop-down opens.
            FormDriver.Get<ToolStripMenuItem>(m_fm, "ToolStripMenuItemSwPort").ShowDropDown();
            Assert.True(FormDriver.Get<ToolStripMenuItem>(m_fm, "ToolStripMenuItemCom3").Checked);

            Menu("ToolStripMenuItemAutoIme");
            // The fixture seeds AutoIme and AutoSave as 0 in HKLM, so one click turns each to 1.
            Assert.True(Program.s_bAutoIme);
            Assert.Equal(1u, ComApi.GetRegistryDWord(Registry.CurrentUser, REG, "AutoIme"));
            Menu("ToolStripMenuItemAutoSave");
            Assert.Equal(1u, ComApi.GetRegistryDWord(Registry.CurrentUser, REG, "AutoSave"));

            FormDriver.Run(() => Menu("ToolStripMenuItemDelayStart"), delegate(Form f)
            {
                // Takes the first NumericUpDown on the dialog as the delay field.
                f.Controls.OfType<NumericUpDown>().First().Value = 30;
                FormDriver.Click(f, "OK");
            });
            Assert.Equal(30u, ComApi.GetRegistryDWord(Registry.CurrentUser, REG, "DelayStart"));

            string strTitle = null;
            FormDriver.Run(() => Menu("ToolStripMenuItemVerInfo"), delegate(Form f) { strTitle = f.Text; FormDriver.Click(f, "OK"); });
            Assert.Equal("ﾊﾞｰｼﾞｮﾝ情報 - ｵﾍﾟﾚｰﾄﾅﾋﾞ設定", strTitle);
        }

        [Fact]
        public void RestartWritesTheRerunFlagAndWindowMenuFollowsTheSlots()
        {
            string strSetA = MakeSet("SetA", BASE);
            Open(strSetA);
            // 編集中のｾｯﾄで再起動: 自動保存なし・変更なしなら確認なしで、再起動ﾌﾗｸﾞと起動ｾｯﾄを書く
            Menu("ToolStripMenuItemOpeRerunEdit");
            // The rerun flag goes to OpeOption.ini in the user folder, and the set to start with
            // goes to PrimarySetFile.
            Assert.Equal("1", Ini(m_strAppData + "\\OpeOption.ini", "Settings", "Rerun"));
            Assert.Equal(strSetA, ComApi.GetRegistryString(Registry.CurrentUser, REG, "PrimarySetFile"));

            // ｷｰﾎﾞｰﾄﾞ編集1 が開いている時だけ、その項目と「すべて閉じる」が有効になる
            ToolStripMenuItem window = FormDriver.Get<ToolStripMenuItem>(m_fm, "ToolStripMenuItemWindowMenu");
            window.ShowDropDown();
            Assert.False(FormDriver.Get<ToolStripMenuItem>(m_fm, "ToolStripMenuItemAllClose").Enabled);
            // An empty slot shows its placeholder in parentheses, and "AllClose" stays disabled.
            Assert.Equal("(ｷｰﾎﾞｰﾄﾞ編集1)", FormDriver.Get<ToolStripMenuItem>(m_fm, "ToolStripMenuItemOpeSetKb1").Text);
            window.HideDropDown();
            // A slot with a non-zero handle and a title counts as open. Its title then gets the &1
            // accelerator.
            Program.s_stWndMenuInfo.stsWndMenuItemInfo[1].hWnd = (IntPtr)0x1234;
            Program.s_stWndMenuInfo.stsWndMenuItemInfo[1].strTitle = "k1";
            window.ShowDropDown();
            Assert.Equal("k1(&1)", FormDriver.Get<ToolStripMenuItem>(m_fm, "ToolStripMenuItemOpeSetKb1").Text);
            Assert.True(FormDriver.Get<ToolStripMenuItem>(m_fm, "ToolStripMenuItemAllClose").Enabled);
            window.HideDropDown();
            // 閉じる通知の後、その窓がもう無ければ待ちは終わる
            Assert.True((bool)FormDriver.Call(m_fm, "AllClose"));
        }
    }
}
