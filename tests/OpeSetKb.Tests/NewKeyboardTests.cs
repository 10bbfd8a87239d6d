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
            using (FormSetKbMain fm = OpenMain(m_strSetRoot + "\\KeyBoard", f =>
            {
                if (f is FormNewSelect)
                {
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
                Assert.Equal(6, Program.s_ssiBase.stsGrpInfo[0].iChildKeyNum);
                Assert.Equal("", Program.s_CurrKbdFile);
                Assert.Equal("無題 - ｷｰﾎﾞｰﾄﾞ編集", fm.Text);
            }
        }
    }
}
