/*
 * Collects the image, sound, application and nested keyboard file names that old layout files
 * refer to, lets the user rename colliding files, and copies old input-device settings into an
 * InputInfo. GetSubFileFromKbdFile reads a layout as an INI-style profile through ComApi, walks
 * each key cell and then the group table, and appends names to the form's shared lists
 * m_arrayImgFile, m_arraySoundFile, m_arrayAppFile and m_arrayKbdFile, calling itself for each
 * keyboard file it has not seen before. IsArrayContainsFile keeps those string lists free of names
 * that differ only in case. CheckDuplication works on a different list shape, string arrays of
 * paths plus a file name, and reaches the form's cancel button through Invoke while its dialog is
 * open. TransInputInfo picks section and key names by target version, since switch, tenkey and
 * mouse settings are stored differently in each.
 */
using System;
using System.Collections;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using OpeLib;

namespace OpeExport
{
    public partial class FormProgress : Form
    {
        #region 取得系メソッド

        /// <summary>
        /// キーボードファイルからサブファイルを取得
        /// </summary>
        /// <param name="sfv">変換種類</param>
        /// <param name="strOldSetDir">OLDフォルダパス</param>
        /// <param name="strOldKbdFile">キーボードファイル</param>
        private void GetSubFileFromKbdFile( _OpeVer sfv, string strOldSetDir, string strOldKbdFile )
        {
            // Failures are caught at the end of this method and logged. Names added before the
            // failure stay in the lists. Each nested call has its own catch, so a failure while
            // walking a child layout does not stop the walk of its parent.
            try
            {
                // Names found inside a layout may be relative. They are resolved against
                // strOldSetDir, not against the folder of the layout that refers to them:
                // "sub.kbd" becomes strOldSetDir + "\sub.kbd". Only the local copy changes, so the
                // lists keep each name exactly as the layout wrote it.
                if ( System.IO.Path.IsPathRooted( strOldKbdFile ) == false )
                {
                    strOldKbdFile = strOldSetDir + "\\" + strOldKbdFile;
                }

                // These holders are shared by all three version branches, and each branch sets
                // them before reading them.
                int iY = 0;
                int iX = 0;
                int iGroupCnt = 0;
                string strImgFile = null;
                string strSndFile = null;
                int iEventDiv = 0;
                string strEvent = null;
                string strKbdFile = null;

                // The branches differ in three ways: the profile section holding key data, the
                // order of the matrix loops, and which EventDiv codes carry file names. A version
                // not listed here collects nothing, and the method returns quietly.
                switch( sfv )
                {
                #region Ope-PROまで

                    // PRO layout: key data lives in section 通常 and keys are named "i-j", where i
                    // counts up to X and j up to Y. With X=2 and Y=3 the keys read are 0-0, 0-1,
                    // 0-2, 1-0, 1-1, 1-2.
                    case _OpeVer.VER2_0:

                        //取得設定値の作成(マトリクス)
                        iY = (int)ComApi.GetPrivateProfileIntWrapper( "MATRIX", "Y", 0, strOldKbdFile );
                        // A missing MATRIX value reads as 0. That skips the key loops entirely,
                        // but the group table below is still read.
                        iX = (int)ComApi.GetPrivateProfileIntWrapper( "MATRIX", "X", 0, strOldKbdFile );

                        //全キーそれぞれのキートップ画像とサウンドとイベント対象キーボードとイベント対象アプリケーションを移行
                        for ( int i = 0; i < iX; i++ )
                        {
                            for ( int j = 0; j < iY; j++ )
                            {
                                    //キートップ画像
                                    strImgFile = ComApi.GetPrivateProfileStringWrapper( "通常", i.ToString() + "-" + j.ToString() + ".KeytopBmp", "", 256, strOldKbdFile );
                                    // A name is added only if it is non-empty and not already
                                    // present, ignoring case. If "a.bmp" is already listed, a
                                    // later "A.BMP" is dropped.
                                    if ( !string.IsNullOrEmpty( strImgFile ) && IsArrayContainsFile( ref m_arrayImgFile, strImgFile ) == false )
                                    {
                                        m_arrayImgFile.Add( strImgFile );
                                    }

                                    //キートップサウンド
                                    strSndFile = ComApi.GetPrivateProfileStringWrapper( "通常", i.ToString() + "-" + j.ToString() + ".KeytopWav", "", 256, strOldKbdFile );
                                    if ( !string.IsNullOrEmpty( strSndFile ) && IsArrayContainsFile( ref m_arraySoundFile, strSndFile ) == false )
                                    {
                                        m_arraySoundFile.Add( strSndFile );
                                    }

                                    //イベント内容(アプリケーション、キーボード)
                                    iEventDiv = (int)ComApi.GetPrivateProfileIntWrapper( "通常", i.ToString() + "-" + j.ToString() + ".EventDiv", 0, strOldKbdFile );
                                    strEvent = ComApi.GetPrivateProfileStringWrapper( "通常", i.ToString() + "-" + j.ToString() + ".Event", "", 4096, strOldKbdFile );
                                    strKbdFile = string.Empty;
                                    // In PRO, code 6 holds one application path and code 4 a mixed
                                    // event. Every other code goes to default and is ignored here.
                                    switch ( iEventDiv )
                                    {
                                        //アプリケーション
                                        case 6:
                                            if ( !string.IsNullOrEmpty( strEvent ) && IsArrayContainsFile( ref m_arrayAppFile, strEvent ) == false )
                                            {
                                                m_arrayAppFile.Add( strEvent );
                                            }
                                            break;

                                        //混合
                                        case 4:
                                            // Each piece from DivMixEvent starts with a letter
                                            // that gives its kind, and the switch below reads only
                                            // that first character.
                                            string[] strEvents = ComApi.DivMixEvent( strEvent ); //イベントを分割
                                            foreach ( string istrEvent in strEvents )
                                            {
                                                switch ( istrEvent.Substring( 0, 1 ) )
                                                {
                                                    //キーボード
                                                    case "F":

                                                        // For an F piece, GetEventValue gives the keyboard
                                                        // name to collect.
                                                        strKbdFile = GetEventValue( sfv, istrEvent );
                                                        // The name is recorded before the recursive call. A
                                                        // layout that refers to itself or to an ancestor is
                                                        // then already in m_arrayKbdFile and is not walked
                                                        // again, which keeps the recursion finite.
                                                        if ( !string.IsNullOrEmpty( strKbdFile ) && IsArrayContainsFile( ref m_arrayKbdFile, strKbdFile ) == false )
                                                        {
                                                            m_arrayKbdFile.Add( strKbdFile );
                                                            GetSubFileFromKbdFile( sfv, strOldSetDir, strKbdFile );
                                                        }

                                                        break;

                                                    //サウンド
                                                    case "W":

                                                        // A W piece gives a sound name. It goes into the
                                                        // same list as keytop and group sounds, so one file
                                                        // used in several places is listed once.
                                                        string wavFile = GetEventValue( sfv, istrEvent );
                                                        if ( !string.IsNullOrEmpty( wavFile ) && IsArrayContainsFile( ref m_arraySoundFile, wavFile ) == false )
                                                        {
                                                            m_arraySoundFile.Add( wavFile );
                                                        }
                                                        break;

                                                    // Mouse, key, string, pause and repeat pieces carry no layout.
                                                    case "M":
                                                    case "K":
                                                    case "S":
                                                    case "P":
                                                    case "R":
                                                        break;

                                                    // In PRO, any other mixed-event piece is taken as a
                                                    // raw keyboard file name and walked.
                                                    default:
                                                        // Here the whole piece text, not a value taken out
                                                        // of it, is used as the keyboard name. It is walked
                                                        // the same way as an F piece.
                                                        strKbdFile = istrEvent;
                                                        if ( !string.IsNullOrEmpty( strKbdFile ) && IsArrayContainsFile( ref m_arrayKbdFile, strKbdFile ) == false )
                                                        {
                                                            m_arrayKbdFile.Add( strKbdFile );
                                                            GetSubFileFromKbdFile( sfv, strOldSetDir, strKbdFile );
                                                        }
                                                        break;
                                                }
                                            }
                                            break;
                                        default:
                                            // continue moves straight on to the next key cell. It
                                            // has the same effect as ending the switch, because
                                            // nothing follows the switch in the loop body.
                                            continue;
                                    }
                            }
                        }

                        //取得設定値の作成(グループ)
                        iGroupCnt = (int)ComApi.GetPrivateProfileIntWrapper( "GROUP", "GroupCnt", 0, strOldKbdFile );

                        //サウンドファイル名をリストに追加
                        for ( int i = 0; i < iGroupCnt; i++ )
                        {
                            // Group sounds are keyed Group0.Wav up to Group{GroupCnt-1}.Wav, so
                            // GroupCnt=3 reads Group0, Group1 and Group2. A missing GroupCnt reads
                            // as 0, and then no group sound is read.
                            string wavFile = ComApi.GetPrivateProfileStringWrapper( "GROUP", "Group" + i + ".Wav", "", 256, strOldKbdFile );
                            if ( !string.IsNullOrEmpty( wavFile ) && IsArrayContainsFile( ref m_arraySoundFile, wavFile ) == false )
                            {
                                m_arraySoundFile.Add( wavFile );
                            }
                        }

                        break;

                #endregion

                #region Ope-FOUR

                    // FOUR layout: same section and loop order as PRO, but different event codes.
                    // Code 5 is a split keyboard/sound event, 17 to 19 hold a bare keyboard name,
                    // and 6 holds an application.
                    case _OpeVer.EX1_0:

                        //取得設定値の作成(マトリクス)
                        iY = (int)ComApi.GetPrivateProfileIntWrapper( "MATRIX", "Y", 0, strOldKbdFile );
                        iX = (int)ComApi.GetPrivateProfileIntWrapper( "MATRIX", "X", 0, strOldKbdFile );

                        //全キーそれぞれのキートップ画像とサウンドとイベント対象キーボードとイベント対象アプリケーションを移行
                        for ( int i = 0; i < iX; i++ )
                        {
                            for ( int j = 0; j < iY; j++ )
                            {
                                //キートップ画像
                                strImgFile = ComApi.GetPrivateProfileStringWrapper( "通常", i.ToString() + "-" + j.ToString() + ".KeytopBmp", "", 256, strOldKbdFile );
                                if ( !string.IsNullOrEmpty( strImgFile ) && IsArrayContainsFile( ref m_arrayImgFile, strImgFile ) == false )
                                {
                                    m_arrayImgFile.Add( strImgFile );
                                }

                                //キートップサウンド
                                strSndFile = ComApi.GetPrivateProfileStringWrapper( "通常", i.ToString() + "-" + j.ToString() + ".KeytopWav", "", 256, strOldKbdFile );
                                if ( !string.IsNullOrEmpty( strSndFile ) && IsArrayContainsFile( ref m_arraySoundFile, strSndFile ) == false )
                                {
                                    m_arraySoundFile.Add( strSndFile );
                                }

                                //イベント内容(アプリケーション、キーボード)
                                iEventDiv = (int)ComApi.GetPrivateProfileIntWrapper( "通常", i.ToString() + "-" + j.ToString() + ".EventDiv", 0, strOldKbdFile );
                                strEvent = ComApi.GetPrivateProfileStringWrapper( "通常", i.ToString() + "-" + j.ToString() + ".Event", "", 4096, strOldKbdFile );
                                strKbdFile = string.Empty;
                                switch ( iEventDiv )
                                {
                                    //キーボード
                                    case 5:
                                        // Unlike PRO's mixed event, only F and W pieces are used
                                        // here. Any other piece is skipped, with no fallback that
                                        // treats raw text as a keyboard name.
                                        string[] strEvents = ComApi.DivMixEvent( strEvent ); //イベントを分割
                                        foreach ( string istrEvent in strEvents )
                                        {
                                            switch ( istrEvent.Substring( 0, 1 ) )
                                            {
                                                //キーボード
                                                case "F":

                                                    //キーボードファイル
                                                    strKbdFile = GetEventValue( sfv, istrEvent );
                                                    // Recording the name before recursing stops cycles
                                                    // here too, since a keyboard already in the list is
                                                    // never walked again.
                                                    if ( !string.IsNullOrEmpty( strKbdFile ) && IsArrayContainsFile( ref m_arrayKbdFile, strKbdFile ) == false )
                                                    {
                                                        m_arrayKbdFile.Add( strKbdFile );
                                                        GetSubFileFromKbdFile( sfv, strOldSetDir, strKbdFile );
                                                    }

                                                    break;

                                                //サウンド
                                                case "W":

                                                    //サウンドファイル
                                                    string wavFile = GetEventValue( sfv, istrEvent );
                                                    if ( !string.IsNullOrEmpty( wavFile ) && IsArrayContainsFile( ref m_arraySoundFile, wavFile ) == false )
                                                    {
                                                        m_arraySoundFile.Add( wavFile );
                                                    }
                                                    break;

                                                default:
                                                    // This continue moves on to the next piece of the
                                                    // split event, not to the next key.
                                                    continue;
                                            }
                                        }
                                        break;

                                    //W,Y,Z命令時はイベントにアプリケーションしか登録存在しないが
                                    //Ope-PROにコンバートを想定しアプリケーション以外は取得
                                    case 17:
                                    case 18:
                                    case 19:
                                        // For codes 17, 18 and 19 the whole event string is taken
                                        // as one keyboard file name and walked like an F piece.
                                        strKbdFile = strEvent;
                                        if ( !string.IsNullOrEmpty( strKbdFile ) && IsArrayContainsFile( ref m_arrayKbdFile, strKbdFile ) == false )
                                        {
                                            m_arrayKbdFile.Add( strKbdFile );
                                            GetSubFileFromKbdFile( sfv, strOldSetDir, strKbdFile );
                                        }
                                        break;

                                    //アプリケーション
                                    case 6:
                                        // The application path is stored as written, with no
                                        // resolution against strOldSetDir.
                                        if ( !string.IsNullOrEmpty( strEvent ) && IsArrayContainsFile( ref m_arrayAppFile, strEvent ) == false )
                                        {
                                            m_arrayAppFile.Add( strEvent );
                                        }                                      
                                        break;
                                    default:
                                        // This continue skips to the next key cell for any code
                                        // not handled above.
                                        continue;
                                }
                            }
                        }

                        //取得設定値の作成(グループ)
                        iGroupCnt = (int)ComApi.GetPrivateProfileIntWrapper( "GROUP", "GroupCnt", 0, strOldKbdFile );

                        //サウンドファイル名をリストに追加
                        for ( int i = 0; i < iGroupCnt; i++ )
                        {
                            // Same group-sound pass as in PRO, with section and key names
                            // unchanged in FOUR.
                            string wavFile = ComApi.GetPrivateProfileStringWrapper( "GROUP", "Group" + i + ".Wav", "", 256, strOldKbdFile );
                            if ( !string.IsNullOrEmpty( wavFile ) && IsArrayContainsFile( ref m_arraySoundFile, wavFile ) == false )
                            {
                                m_arraySoundFile.Add( wavFile );
                            }
                        }

                        break;

                #endregion

                #region Ope-FIVE、Ope-SIX

                    // FIVE and SIX share one layout format. The loop order is swapped here: the
                    // outer loop runs over Y and the inner over X. With X=2 and Y=3 the keys read
                    // are 0-0, 0-1, 1-0, 1-1, 2-0, 2-1, so the first number ranges over Y, not X
                    // as in PRO and FOUR.
                    case _OpeVer.EX2_0:
                    case _OpeVer.EX2_1:

                        //取得設定値の作成(マトリクス)
                        iY = (int)ComApi.GetPrivateProfileIntWrapper( "MATRIX", "Y", 0, strOldKbdFile );
                        iX = (int)ComApi.GetPrivateProfileIntWrapper( "MATRIX", "X", 0, strOldKbdFile );

                        //全キーそれぞれのキートップ画像とサウンドとイベント対象キーボードとイベント対象アプリケーションを移行
                        for ( int i = 0; i < iY; i++ )
                        {
                            for ( int j = 0; j < iX; j++ )
                            {
                                //キートップ画像
                                // FIVE/SIX layouts keep key data in section "KEY", while PRO/FOUR
                                // use "通常".
                                strImgFile = ComApi.GetPrivateProfileStringWrapper( "KEY", i.ToString() + "-" + j.ToString() + ".KeytopBmp", "", 256, strOldKbdFile );
                                if ( !string.IsNullOrEmpty( strImgFile ) && IsArrayContainsFile( ref m_arrayImgFile, strImgFile ) == false )
                                {
                                    m_arrayImgFile.Add( strImgFile );
                                }

                                //キートップサウンド
                                strSndFile = ComApi.GetPrivateProfileStringWrapper( "KEY", i.ToString() + "-" + j.ToString() + ".KeytopWav", "", 256, strOldKbdFile );
                                if ( !string.IsNullOrEmpty( strSndFile ) && IsArrayContainsFile( ref m_arraySoundFile, strSndFile ) == false )
                                {
                                    m_arraySoundFile.Add( strSndFile );
                                }

                                //イベント内容(アプリケーション、キーボード)
                                iEventDiv = (int)ComApi.GetPrivateProfileIntWrapper( "KEY", i.ToString() + "-" + j.ToString() + ".EventDiv", 0, strOldKbdFile );
                                // In this format, code 1 is the split keyboard/sound event and
                                // code 6 is an application. strKbdFile is not cleared per key in
                                // this branch, but every use assigns it first.
                                strEvent = ComApi.GetPrivateProfileStringWrapper( "KEY", i.ToString() + "-" + j.ToString() + ".Event", "", 4096, strOldKbdFile );
                                switch ( iEventDiv )
                                {
                                    //キーボード
                                    case 1:
                                        string[] strEvents = ComApi.DivMixEvent( strEvent ); //イベントを分割
                                        foreach ( string istrEvent in strEvents )
                                        {
                                            switch ( istrEvent.Substring( 0, 1 ) )
                                            {
                                                //キーボード
                                                case "F":

                                                    //キーボードファイル
                                                    strKbdFile = GetEventValue( sfv, istrEvent );
                                                    if ( !string.IsNullOrEmpty( strKbdFile ) && IsArrayContainsFile( ref m_arrayKbdFile, strKbdFile ) == false )
                                                    {
                                                        m_arrayKbdFile.Add( strKbdFile );
                                                        // The child layout is read with the same sfv, so
                                                        // nested files are assumed to use this parent's
                                                        // format.
                                                        GetSubFileFromKbdFile( sfv, strOldSetDir, strKbdFile );
                                                    }

                                                    break;

                                                //サウンド
                                                case "W":

                                                    //サウンドファイル
                                                    string wavFile = GetEventValue( sfv, istrEvent );
                                                    if ( !string.IsNullOrEmpty( wavFile ) && IsArrayContainsFile( ref m_arraySoundFile, wavFile ) == false )
                                                    {
                                                        m_arraySoundFile.Add( wavFile );
                                                    }
                                                    break;

                                                default:
                                                    // Pieces other than F and W are skipped, and the
                                                    // loop moves on to the next piece.
                                                    continue;
                                            }
                                        }
                                        break;

                                    //アプリケーション
                                    case 6:
                                        if ( !string.IsNullOrEmpty( strEvent ) && IsArrayContainsFile( ref m_arrayAppFile, strEvent ) == false )
                                        {
                                            m_arrayAppFile.Add( strEvent );
                                        }
                                        break;

                                    default:
                                        // Keys with an unhandled code add nothing beyond their
                                        // keytop image and sound.
                                        continue;
                                }
                            }
                        }

                        //取得設定値の作成(グループ)
                        iGroupCnt = (int)ComApi.GetPrivateProfileIntWrapper( "GROUP", "GroupCnt", 0, strOldKbdFile );

                        //サウンドファイル名をリストに追加
                        for ( int i = 0; i < iGroupCnt; i++ )
                        {
                            // FIVE and SIX keep the same GROUP section layout as the older
                            // formats.
                            string wavFile = ComApi.GetPrivateProfileStringWrapper( "GROUP", "Group" + i + ".Wav", "", 256, strOldKbdFile );
                            if ( !string.IsNullOrEmpty( wavFile ) && IsArrayContainsFile( ref m_arraySoundFile, wavFile ) == false )
                            {
                                m_arraySoundFile.Add( wavFile );
                            }
                        }

                        break;

                #endregion

                }
            }
            catch ( System.Exception e )
            {
                // The error is only logged. The method returns normally, and the caller keeps
                // whatever was collected before the failure.
                ComApi.OutputEventLog( e );
            }
        }

        /// <summary>
        /// 重複確認
        /// </summary>
        private void CheckDuplication(_CheckType eCheckType,ref ArrayList arrayFile)
        {
            // Any exception here is swallowed with no log. Entries renamed before the failure keep
            // their new names.
            try
            {
                //重複確認
                bool bCheck = false;
                // Each entry is a string[] of at least four items: index 1 is the path shown in
                // the dialog, index 2 the destination path that a rename rewrites, and index 3 the
                // file name compared here, ignoring case. The search stops at the first matching
                // pair; "a.wav" and "A.WAV" are enough to stop it.
                for (int i = 0; i < arrayFile.Count; i++)
                {
                    for (int j = i + 1; j < arrayFile.Count; j++)
                    {
                        string[] arrayFileA = ((string[])arrayFile[i]);
                        string[] arrayFileB = ((string[])arrayFile[j]);

                        if (string.Compare(arrayFileA[3], arrayFileB[3], true) == 0)
                        {
                            bCheck = true;
                            break;
                        }
                    }
                    // The inner break only leaves the j loop, so this check also ends the outer
                    // loop once a match is found.
                    if (bCheck == true)
                    {
                        break;
                    }
                }

                //重複のため、名前変更をユーザーに確認
                if (bCheck == true)
                {
                    // The dialog gets the source paths in list order, and its m_strsSaveFileName
                    // is read back by the same index. The two arrays line up only if the list is
                    // not reordered while the dialog is open.
                    string[] strsSrcFilePath = new string[arrayFile.Count];
                    for (int i = 0; i < arrayFile.Count; i++)
                    {
                        string[] strs = (string[])arrayFile[i];
                        strsSrcFilePath[i] = strs[1];
                    }

                    // Invoke runs the delegate on the form's UI thread and waits for it to finish.
                    // Cancel stays disabled until the dialog closes, whether it closes with OK or
                    // not.
                    Invoke(dSetCancelButtonEnabled, new object[] { false });    //キャンセルボタン非活性化

                    using (FormDuplicationCheck formDuplicationCheck = new FormDuplicationCheck(eCheckType, strsSrcFilePath))
                    {
                        // Once any duplicate is found, every entry goes through the dialog, not
                        // only the colliding ones.
                        DialogResult dr = formDuplicationCheck.ShowDialog();
                        if (dr == DialogResult.OK)    //重複回避確定
                        {
                            for (int i = 0; i < arrayFile.Count; i++)
                            {
                                string[] strs = (string[])arrayFile[i];

                                string strsSaveFileName = formDuplicationCheck.m_strsSaveFileName[i];//ファイル名

                                //コピー先パスの更新
                                strs[2] = strs[2].Replace(strs[3], strsSaveFileName);

                                //ファイル名の更新
                                strs[3] = strsSaveFileName;

                                // strs is the same array object that is already in the list, so
                                // this store leaves the entry's contents unchanged.
                                arrayFile[i] = strs;
                            }
                        }
                        else                          //キャンセルボタンクリック
                        {
                            // No entry is renamed on this path; only m_bCancel is set.
                            m_bCancel = true;
                        }
                    }

                    // Cancel is turned back on only when a duplicate was found, because only that
                    // path turned it off.
                    Invoke(dSetCancelButtonEnabled, new object[] { true });    //キャンセルボタン活性化
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Arrayにファイルが既存するかを確認
        /// </summary>
        /// <param name="arrayFile"></param>
        /// <param name="strFile"></param>
        /// <returns></returns>
        private bool IsArrayContainsFile(ref ArrayList arrayFile, string strFile)
        {
            // This is a linear search that ignores case, and every element must be a string; the
            // string[] entries used by CheckDuplication would fail the cast. An empty list returns
            // false. Each added name scans the whole list, so building a list of n names does
            // about n²/2 comparisons.
            bool bRet = false;
            for (int i = 0; i < arrayFile.Count; i++)
            {
                if (string.Compare((string)arrayFile[i], strFile, true) == 0)
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }

        #endregion

        #region 書き出し系メソッド

        /// <summary>
        /// PC信号装置情報変換
        /// </summary>
        /// <param name="sfv">Ope-ver1系統一情報型</param>
        /// <param name="strOldSetDir">OLDフォルダパス</param>
        /// <param name="strOldSetFile">OLD情報パス</param>
        /// <param name="ii">装置情報設定先</param>
        private void TransInputInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref InputInfo ii)
        {
            // Exceptions from any branch are logged at the end, and ii is then passed to
            // InitInputInfo. No exception reaches the caller.
            try
            {
                string strTmpUseSys;
                // In every branch a SwitchAction of 1 maps to iSwExecType 0, and any other value,
                // including the default 0, maps to 1. When absent, the decision, input-switch and
                // validity times default to 800, 1500 and 2500. A version not listed leaves ii
                // untouched.
                switch ( sfv )
                {
                    // Ope-ver.1 → Ope-PRO
                    case _OpeVer.VER2_0:

                        //使用する機能(0101111)
                        strTmpUseSys = ComApi.GetPrivateProfileStringWrapper( "UseFunction", "UseFunction", "0101111", 256, strOldSetFile );
                        
                        //新規設定を開くとき、表示が変わらないように、旧情報スキャンスイッチ、テンキー、マウスのOFF状態を引き継ぐ。

                        //スキャンスイッチ
                        try
                        {
                            // UseFunction is a string of digits: the character at index 1 is the
                            // scan-switch flag and the one at index 2 the tenkey flag. With the
                            // default 0101111, index 1 is '1', so bUseSw becomes true. Only the
                            // digit 1 gives true. A non-digit makes int.Parse throw, and a string
                            // shorter than two characters makes Substring throw; both end in the
                            // OFF branch.
                            ii.bUseSw = ( int.Parse( strTmpUseSys.Substring( 1, 1 ) ) == 1 ) ? true : false;
                        }
                        catch ( System.Exception )
                        {
                            ii.bUseSw = false;  //値がおかしい場合はOFF扱い
                        }

                        //スイッチアクション
                        ii.iSwExecType = ( int )ComApi.GetPrivateProfileIntWrapper( "ScanSwitchAction", "SwitchAction", 0, strOldSetFile ) == 1 ? 0 : 1;

                        //判定時間
                        ii.iSwFuncFixTime = ( int )ComApi.GetPrivateProfileIntWrapper( "ScanSwitchAction", "DecisionTime", 800, strOldSetFile );

                        //情報入力確定時間
                        ii.iSwInputFixTime = ( int )ComApi.GetPrivateProfileIntWrapper( "ScanSwitchAction", "InputSwitchTime", 1500, strOldSetFile );

                        //情報入力有効判定時間
                        ii.iSwFuncValidTime = ( int )ComApi.GetPrivateProfileIntWrapper( "ScanSwitchAction", "ValidityTime", 2500, strOldSetFile );

                        //テンキー                     
                        try
                        {
                            // The tenkey flag uses index 2 of the same string. The default 0101111
                            // has '0' there and gives false, while 0111111 would give true. A
                            // string shorter than three characters throws and gives false.
                            ii.bUseTenkey = ( int.Parse( strTmpUseSys.Substring( 2, 1 ) ) == 1 ) ? true : false;
                        }
                        catch ( System.Exception )
                        {
                            ii.bUseTenkey = false;  //値がおかしい場合はOFF扱い
                        }

                        //キー入力方式
                        ii.iKeyInputFixTime = ( int )ComApi.GetPrivateProfileIntWrapper( "TenKeyCustomize", "InputKeyTime", 0, strOldSetFile );
                        
                        //マウス
                        ii.bUseMouse = ComApi.GetPrivateProfileBoolWrapper( "UseFunction", "MouseAction", 0, "" );

                        // The mouse flag just above gets an empty file argument instead of
                        // strOldSetFile, so in PRO it is not read from the old settings file.
                        break;

                    // Ope-ver.1 → Ope-FOUR
                    case _OpeVer.EX1_0:

                        //使用する機能(0101111)
                        strTmpUseSys = ComApi.GetPrivateProfileStringWrapper( "UseFunction", "UseFunction", "0101111", 256, strOldSetFile );

                        //新規設定を開くとき、表示が変わらないように、旧情報スキャンスイッチ、テンキー、マウスのOFF状態を引き継ぐ。

                        //スキャンスイッチ
                        try
                        {
                            // FOUR reads the same sections, keys and defaults as PRO. It parses
                            // the switch flag at index 1 the same way, so the same strings give
                            // the same results.
                            ii.bUseSw = ( int.Parse( strTmpUseSys.Substring( 1, 1 ) ) == 1 ) ? true : false;
                        }
                        catch ( System.Exception )
                        {
                            ii.bUseSw = false;  //値がおかしい場合はOFF扱い
                        }

                        //スイッチアクション
                        ii.iSwExecType = ( int )ComApi.GetPrivateProfileIntWrapper( "ScanSwitchAction", "SwitchAction", 0, strOldSetFile ) == 1 ? 0 : 1;

                        //判定時間
                        ii.iSwFuncFixTime = ( int )ComApi.GetPrivateProfileIntWrapper( "ScanSwitchAction", "DecisionTime", 800, strOldSetFile );

                        //情報入力確定時間
                        ii.iSwInputFixTime = ( int )ComApi.GetPrivateProfileIntWrapper( "ScanSwitchAction", "InputSwitchTime", 1500, strOldSetFile );

                        //情報入力有効判定時間
                        ii.iSwFuncValidTime = ( int )ComApi.GetPrivateProfileIntWrapper( "ScanSwitchAction", "ValidityTime", 2500, strOldSetFile );

                        //テンキー                     
                        try
                        {
                            ii.bUseTenkey = ( int.Parse( strTmpUseSys.Substring( 2, 1 ) ) == 1 ) ? true : false;
                        }
                        catch ( System.Exception )
                        {
                            // As in PRO, a bad or short UseFunction string means tenkey OFF, and
                            // the key input time is read from section TenKeyCustomize.
                            ii.bUseTenkey = false;  //値がおかしい場合はOFF扱い
                        }

                        //キー入力方式
                        ii.iKeyInputFixTime = ( int )ComApi.GetPrivateProfileIntWrapper( "TenKeyCustomize", "InputKeyTime", 0, strOldSetFile );

                        //マウス
                        ii.bUseMouse = ComApi.GetPrivateProfileBoolWrapper( "UseFunction", "MouseAction", 0, "" );

                        break;

                    // Ope-ver.1 → Ope-FIVE/Ope-SIX
                    case _OpeVer.EX2_0:
                    // FIVE and SIX store switch and tenkey use as separate boolean keys in
                    // UseFunction instead of the digit string. They read the key input time from
                    // section TenkeyAction, not TenKeyCustomize.
                    case _OpeVer.EX2_1:

                        //スキャンスイッチ
                        ii.bUseSw = ComApi.GetPrivateProfileBoolWrapper( "UseFunction", "SwitchAction", 0, strOldSetFile );
                        
                        //スイッチアクション
                        ii.iSwExecType = ( int )ComApi.GetPrivateProfileIntWrapper( "ScanSwitchAction", "SwitchAction", 0, strOldSetFile ) == 1 ? 0 : 1;

                        //判定時間
                        ii.iSwFuncFixTime = ( int )ComApi.GetPrivateProfileIntWrapper( "ScanSwitchAction", "DecisionTime", 800, strOldSetFile );

                        //情報入力確定時間
                        ii.iSwInputFixTime = ( int )ComApi.GetPrivateProfileIntWrapper( "ScanSwitchAction", "InputSwitchTime", 1500, strOldSetFile );

                        //情報入力有効判定時間
                        ii.iSwFuncValidTime = ( int )ComApi.GetPrivateProfileIntWrapper( "ScanSwitchAction", "ValidityTime", 2500, strOldSetFile );

                        //テンキー                     
                        ii.bUseTenkey = ComApi.GetPrivateProfileBoolWrapper( "UseFunction", "TenKeyAction", 0, strOldSetFile );

                        //キー入力方式
                        ii.iKeyInputFixTime = ( int )ComApi.GetPrivateProfileIntWrapper( "TenkeyAction", "InputKeyTime", 0, strOldSetFile );

                        //マウス
                        if ( sfv == _OpeVer.EX2_0 )
                        {
                            // As in PRO and FOUR, the file argument here is empty rather than
                            // strOldSetFile.
                            ii.bUseMouse = ComApi.GetPrivateProfileBoolWrapper( "UseFunction", "MouseAction", 0, "" );    //Ope1.0はなかったのでﾃﾞﾌｫﾙﾄ値で上書き
                        }
                        else
                        {
                            // SIX (EX2_1) is the only version whose mouse flag is read from the
                            // old settings file.
                            ii.bUseMouse = ComApi.GetPrivateProfileBoolWrapper( "UseFunction", "MouseAction", 0, strOldSetFile );
                        }

                        break;
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged before InitInputInfo is called on ii, so fields set
                // before the failure are handed over to that call.
                ComApi.OutputEventLog( ex );
                ComApi.InitInputInfo( ref ii, string.Empty );
            }
        }

        #endregion

    }
}
