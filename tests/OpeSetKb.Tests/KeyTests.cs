using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpeLib;
using OpeSetKb;
using OpeTests;
using Xunit;

namespace OpeSetKb.Tests
{
    // 5. キーの操作列（混合操作: 待ち時間・文字列・キー操作・マウス操作・繰り返し）
    // 6. キートップ（表示文字と画像、読み上げ、文字の書体と色、同名画像のコピー名確認）
    public class KeyTests : KbTestBase
    {
        private static void Press(Form f, string strButton)
        {
            FormDriver.Get<Button>(f, strButton).PerformClick();
        }

        private static void Check(Form f, string strRadio)
        {
            FormDriver.Get<RadioButton>(f, strRadio).Checked = true;
        }

        // 基底クラスの非公開フィールドにある子コントロール
        private static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            // First throws when no child matches, which fails the test.
            return parent.Controls.OfType<T>().First(match);
        }

        [Fact]
        public void MixedOperationIsBuiltFromEveryEditor()
        {
            // A 1×2 keyboard. The key at column 2, row 1 is named "B1" (column letter, then row
            // number), as the title check below shows.
            MakeKbdFile("Base.kbd", 1, 2);
            Directory.CreateDirectory(SetFile("Application"));
            using (FormSetKbMain fm = OpenMain(KbdPath("Base.kbd")))
            {
                Select(fm, 2, 1, 1, 1);
                // One handler answers every dialog that opens from this menu: FormOperate, then
                // FormMix, and FormMix opens the other editors.
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemOperate"), f =>
                {
                    if (f is FormOperate)
                    {
                        Assert.Equal("操作列設定[B1] - ｷｰﾎﾞｰﾄﾞ編集", f.Text);
                        Check(f, "radioButtonMix");
                        Press(f, "buttonMixEdit");
                        Press(f, "buttonOK");
                    }
                    else if (f is FormMix)
                    {
                        // 挿入は選択行の前。毎回、末尾の「追加」行を選んでから挿入する
                        ListBox lb = FormDriver.Get<ListBox>(f, "listBoxExMixEvent");
                        // New rows go in before the selected row, so selecting the last ("add")
                        // row appends to the end.
                        Action addRow = () =>
                        {
                            lb.ClearSelected();
                            lb.SetSelected(lb.Items.Count - 1, true);
                        };
                        Check(f, "radioButtonPause");
                        // 1.5 seconds is stored as P(1500), in milliseconds.
                        FormDriver.Get<NumericUpDown>(f, "numericUpDownPause").Value = 1.5m;
                        addRow();
                        Press(f, "buttonInsert");
                        Check(f, "radioButtonString");
                        FormDriver.Get<TextBox>(f, "textBoxString").Text = "abc";
                        addRow();
                        Press(f, "buttonInsert");
                        Check(f, "radioButtonKey");
                        addRow();
                        Press(f, "buttonKeyOperate");
                        Check(f, "radioButtonMouse");
                        addRow();
                        Press(f, "buttonMouseOperate");
                        // 先頭の2件を繰り返しで囲む
                        lb.ClearSelected();
                        lb.SetSelected(0, true);
                        lb.SetSelected(1, true);
                        Press(f, "buttonRepeat");
                        Press(f, "buttonOK");
                    }
                    else if (f is FormKeyOperate)
                    {
                        // Shift を付けると Shift の表で、先頭のボタンは A
                        FormDriver.Get<CheckBox>(f, "checkBoxShift").Checked = true;
                        // The key is stored as K("SHIFT")+K("A").
                        Press(f, "buttonInsert");
                        Press(f, "buttonOK");
                    }
                    else if (f is FormMouseOperate)
                    {
                        Check(f, "radioButtonPointMove");
                        FormDriver.Get<NumericUpDown>(f, "numericUpDownPointX").Value = 10;
                        // X and Y end up as the last two arguments of M(...).
                        FormDriver.Get<NumericUpDown>(f, "numericUpDownPointY").Value = -20;
                        Press(f, "buttonInsert");
                        Press(f, "buttonOK");
                    }
                    else if (f is FormSetRepeat)
                    {
                        FormDriver.Get<NumericUpDown>(f, "numericUpDownNum").Value = 3;
                        // 3 repeats at 0.5 s give R(0,3,500).
                        FormDriver.Get<NumericUpDown>(f, "numericUpDownInterval").Value = 0.5m;
                        Press(f, "buttonOK");
                    }
                });
                // stsKeyInfo is indexed [row, column], so [0, 1] is key B1, the key selected
                // above. Select takes the column first.
                KeyInfo ki = Program.s_ssiBase.stsKeyInfo[0, 1];
                Assert.Equal((int)_OperationEventType.MIX, ki.iEventType);
                Assert.Equal(new[] { "R(0,3,500)", "P(1500)", "S(\"abc\")", "C()", "K(\"SHIFT\")+K(\"A\")", "M(120,10,-20)" },
                    ComApi.DivMixEvent(ki.strEvent));
                // 表示用の文字列（キー情報欄）
                Assert.Contains("Shift+A", FormDriver.Get<Label>(fm, "labelKeyInfo").Text);
            }
        }

        [Fact]
        public void KeyTopSetsTextImageReadingAndFont()
        {
            MakeKbdFile("Base.kbd", 1, 2);
            // セットの Image に同じ名前の画像が既にあるので、コピー名を聞かれる
            string strPic = Win(Path.Combine(m_strDir, "pic.bmp"));
            using (Bitmap bmp = new Bitmap(4, 4))
            {
                // Bitmap.Save is given a '/' path on the test host.
                bmp.Save(strPic.Replace('\\', '/'));
                bmp.Save(SetFile("Image\\pic.bmp"));
            }
            using (FormSetKbMain fm = OpenMain(KbdPath("Base.kbd")))
            {
                Select(fm, 1, 1, 1, 1);
                FormDriver.Run(() => Menu(fm, "ToolStripMenuItemKeyTop"), f =>
                {
                    if (f is FormKeyTop)
                    {
                        Check(f, "radioButtonImageStringR");
                        FormDriver.Get<TextBox>(f, "textBoxStringDisp").Text = "あ";
                        FormDriver.Get<TextBox>(f, "textBoxImageFileName").Text = strPic;
                        Check(f, "radioButtonReadString");
                        FormDriver.Get<TextBox>(f, "textBoxReadString").Text = "あいう";
                        FormDriver.Get<CheckBox>(f, "checkBoxFont").Checked = true;
                        Press(f, "buttonColor");
                        Press(f, "buttonOK");
                    }
                    else if (f is FormSetKeyColor)
                    {
                        FormDriver.Get<NumericUpDown>(f, "numericUpDownFontSize").Value = 20;
                        FormDriver.Get<CheckBox>(f, "checkBoxBold").Checked = true;
                        // The colour is taken from the button's BackColor.
                        FormDriver.Get<Button>(f, "buttonStringColor").BackColor = Color.Red;
                        Press(f, "buttonOK");
                    }
                    else if (f is FormConfirmCopy)
                    {
                        Find<RadioButton>(f, r => r.Text.StartsWith("名前を付けて保存")).Checked = true;
                        // This form has only one TextBox.
                        Find<TextBox>(f, t => true).Text = "pic2.bmp";
                        FormDriver.Click(f, "OK");
                    }
                });
                KeyInfo ki = Program.s_ssiBase.stsKeyInfo[0, 0];
                Assert.Equal((int)_KeyTopViewType.MIXR, ki.iKeyTopType);
                Assert.Equal("あ", ki.strViewText);
                Assert.Equal((int)_KeyTopReadType.READSTR, ki.iReadType);
                Assert.Equal("あいう", ki.strReadText);
                Assert.True(ki.bFont);
                Assert.Equal(20, ki.stFontInfo.iSize);
                Assert.True(ki.stFontInfo.bBold);
                // The colour is stored as a Win32 COLORREF. Red becomes 0x0000FF.
                Assert.Equal(ColorTranslator.ToWin32(Color.Red), ki.stFontInfo.iText);

                // 保存すると画像は確認した名前でセットへコピーされ、キーはその名前を持つ
                Menu(fm, "ToolStripMenuItemSave");
                Assert.True(File.Exists(SetFile("Image\\pic2.bmp")));
                Assert.Equal("pic2.bmp", Program.s_ssiBase.stsKeyInfo[0, 0].strImgFilePath);
            }
        }
        // 繰り返しの終端を削除すると、対になる始端だけが一緒に消え、他の繰り返しは残る
        [Fact]
        public void DeletingRepeatEndRemovesOnlyItsOwnStart()
        {
            // The list below holds two repeats. Indexes 0 and 2 are one pair, and indexes 3 and 5
            // are the other.
            MakeKbdFile("Base.kbd", 1, 1);
            StartProgram(KbdPath("Base.kbd"));
            // FormMix is given the list by ref, and the test reads the result back from it after
            // OK.
            System.Collections.ArrayList events = new System.Collections.ArrayList(
                new[] { "R(0,3,500)", "P(1500)", "C()", "R(0,2,0)", "S(\"a\")", "C()" });
            using (FormMix fmix = new FormMix(ref events))
            {
                fmix.Show();
                ListBox lb = FormDriver.Get<ListBox>(fmix, "listBoxExMixEvent");
                lb.ClearSelected();
                // Index 5 is the end of the second repeat. Deleting it also removes its start at
                // index 3, while the first pair stays.
                lb.SetSelected(5, true);
                Press(fmix, "buttonDelete");
                Press(fmix, "buttonOK");
                Assert.Equal(new object[] { "R(0,3,500)", "P(1500)", "C()", "S(\"a\")" }, events.ToArray());
            }
        }
        // 直接打鍵入力: フックが受け取ったキーを仮想キーの名前表で K(…) に直す
        [Fact]
        public void DirectKeyInputRecordsKeysWithModifiers()
        {
            MakeKbdFile("Base.kbd", 1, 1);
            StartProgram(KbdPath("Base.kbd"));
            System.Collections.ArrayList events = new System.Collections.ArrayList();
            using (FormKeyInput fk = new FormKeyInput(ref events))
            {
                fk.Show();
                // 「入力」はキーボードフックを掛けて入力中にする。代替の user32 はフックを掛けないので、
                // 掛かった後の状態にして、フックが受け取るキーを渡す
                FormDriver.Set(fk, "m_bKeyInput", true);
                // Calls the named handler directly, with the form as the sender.
                Action<string, Keys> key = (strEvent, k) => FormDriver.Call(fk, strEvent, fk, new KeyEventArgs(k));
                // Shift is held while A is pressed, which gives K("SHIFT")+K("a"), with a
                // lowercase "a" here. Releasing Shift adds nothing of its own.
                key("KeyDownEvent", Keys.LShiftKey);
                key("KeyDownEvent", Keys.A);
                key("KeyUpEvent", Keys.A);
                key("KeyUpEvent", Keys.LShiftKey);
                // Caps Lock (Keys.Capital) is recorded under the name "英数".
                key("KeyDownEvent", Keys.Capital);
                key("KeyUpEvent", Keys.Capital);
                key("KeyDownEvent", Keys.F5);
                key("KeyUpEvent", Keys.F5);
                FormDriver.Set(fk, "m_bKeyInput", false);
                Assert.Equal(new object[] { "K(\"SHIFT\")+K(\"a\")", "K(\"英数\")", "K(\"F5\")" }, events.ToArray());
            }
        }
    }
}
