/*
 * Starts the focus-highlight program: reads the set-file path from the current user's registry,
 * fills the two shared info structures from that file, then runs the OpeFocus form on this thread
 * until it closes.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using OpeLib;

namespace OpeFocus
{
    /// <summary>
    /// フォーカス強調 起動処理
    /// </summary>
    public static class Program
    {
        //! フォーカス強調情報（セットファイルの [Focus]）
        public static FocusInfo s_stFocusInfo;
        //! 音声情報（セットファイルの [Voice]、0x1304 で更新）
        public static VoiceInfo s_stVoiceInfo;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 設定プログラムと同じセットファイルから読込（なければ既定値）
            string strSetFile = ComApi.GetRegistryString(Registry.CurrentUser, ComDefine.REGKEY_OPENAVI, ComDefine.REGSUBKEY_NORMALSETFILE);
            // Both structures are filled before the form is created, so they already hold the set
            // file's values when the message loop starts.
            ComApi.InitFocusInfo(ref s_stFocusInfo, strSetFile);
            ComApi.InitVoiceInfo(ref s_stVoiceInfo, strSetFile);

            Application.Run(new OpeFocus());
        }

        /// <summary>
        /// デバッグ出力
        /// </summary>
        /// <param name="strFormat">書式</param>
        /// <param name="args">引数</param>
        public static void DebugTrace(string strFormat, params object[] args)
        {
            Debug.WriteLine(strFormat, args);
        }
    }
}
