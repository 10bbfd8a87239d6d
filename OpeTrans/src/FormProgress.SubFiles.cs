/*
 * Collects the keytop image, sound, application and linked layout paths from an old keyboard
 * layout file, and from each layout it links to, into the form's four ArrayList fields, and
 * converts the input settings of an old settings file into an OpeLib.InputInfo.
 * GetSubFileFromKbdFile reads one layout file through the profile wrappers, chooses section names
 * and event type codes by the source version, and calls itself for each linked layout it has not
 * seen. IsArrayContainsFile keeps each list free of duplicates, comparing paths without regard to
 * case. The lists are shared by all recursive calls and are only appended to here. TransInputInfo
 * does not touch the lists and fills the structure passed by reference.
 */
namespace OpeTrans
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections;

	/// <summary>
	/// FormProgress の概要の説明です。
	/// </summary>
	public partial class FormProgress : System.Windows.Forms.Form
	{
        /// <summary>
        /// キートップファイルからキートップ画像とキートップ音声のパスを
        /// 取得する
        /// </summary>
        /// <param name="strOldSetDir">変換元の定義ファイルが格納されているフォルダ</param>
        /// <param name="strOldKbdFile">昔のキートップファイル</param>
        private void GetSubFileFromKbdFile( OpeLib._OpeVer sfv, string strOldSetDir, string strOldKbdFile )
        {
            // Any exception in this block is logged and ends the reading of this one file only;
            // paths already appended stay in the lists, and a failure inside a recursive call is
            // caught by that call, so the caller carries on with its next key.
            try
            {
                // フルパスを取得する
                if ( ! Path.IsPathRooted(strOldKbdFile) )
                {
                    // A relative path is joined to strOldSetDir with a backslash, e.g. dir
                    // "C:\old" and "sub.kbd" give "C:\old\sub.kbd"; the lists keep the path as
                    // written in the event, and it is resolved here on each visit.
                    strOldKbdFile = strOldSetDir + @"\" + strOldKbdFile;
                }

                // for Ope V10
                // ========== START V100 ==========
                int y;	// Y方向のキートップ数
                int x;	// X方向のキートップ数
                int i;	// Y方向のカウンタ
                int j;	// X方向のカウンタ
                string strTmpPath;	// 一時的なパスを保存する変数
                int type;		// バー押し時タイプ
                string strCnv;		// 整形済み文字列
                string strEvent;		// イベント
                string strTmp;		// テンポラリ文字列
                int groups;	// グループ数

                // The VER2_0 and EX1_0 branches read keys from the "通常" section, and their outer
                // loop runs over X; the EX2 branch reads from "KEY" and its outer loop runs over
                // Y. Missing MATRIX values default to 0, so the key loops do not run at all.
                if ( sfv == OpeLib._OpeVer.VER2_0 )
                {
                    // Y方向のキートップ数
                    y = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("MATRIX", "Y", 0, strOldKbdFile);
                    // X方向のキートップ数
                    x = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("MATRIX", "X", 0, strOldKbdFile);

                    // [KEY Y-X]以下の情報を取得する
                    for (i = 0; i < x; i++)
                    {
                        // Key names are built as outer index, hyphen, inner index, e.g. i=2, j=1
                        // reads "2-1.KeytopBmp"; with X=3 and Y=2 this branch visits 0-0, 0-1, 1-0
                        // … 2-1.
                        for (j = 0; j < y; j++)
                        {
                            // Bitmapファイルを取得する
                            strTmpPath = OpeLib.ComApi.GetPrivateProfileStringWrapper("通常", i + "-" + j + ".KeytopBmp", "", 256, strOldKbdFile);
                            // パスが設定されている且つ配列にその画像ファイルが
                            // 存在しない場合、配列に追加する
                            if (!String.IsNullOrEmpty(strTmpPath) && !IsArrayContainsFile(ref m_arrayImgFile, strTmpPath))
                            {
                                // Paths are stored as read, without resolving them against
                                // strOldSetDir.
                                m_arrayImgFile.Add(strTmpPath);
                            }

                            // Waveファイルを取得する
                            strTmpPath = OpeLib.ComApi.GetPrivateProfileStringWrapper("通常", i + "-" + j + ".KeytopWav", "", 256, strOldKbdFile);
                            // パスが設定されている且つ配列にその音声ファイルが
                            // 存在しない場合、配列に追加する
                            if (!String.IsNullOrEmpty(strTmpPath) && !IsArrayContainsFile(ref m_arraySoundFile, strTmpPath))
                            {
                                m_arraySoundFile.Add(strTmpPath);
                            }

                            // イベント方法を取得する
                            type = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("通常", i + "-" + j + ".EventDiv", 0, strOldKbdFile);

                            // イベントを取得する
                            strCnv = OpeLib.ComApi.GetPrivateProfileStringWrapper("通常", i + "-" + j + ".Event", "", 4096, strOldKbdFile);

                            // 保存先の初期化
                            strEvent = String.Empty;

                            // タイプ別で場合分け
                            switch (type)
                            {
                                // FILE
                                case 6:
                                    // パスが設定されていない又は既に§追加しているパスの場合、Bitmap
                                    // ファイルのIF文を終了する
                                    if (String.IsNullOrEmpty(strCnv) || IsArrayContainsFile(ref m_arrayAppFile, strCnv))
                                    {
                                        // Type 6 takes the whole event string as one application
                                        // path; an empty string or one already listed, compared
                                        // without case, leaves the list unchanged.
                                        break;
                                    }

                                    // 配列にそのファイルを格納する
                                    m_arrayAppFile.Add(strCnv);
                                    break;
                                // DIV_M
                                case 4:
                                    // 一番上の結合イベントに関する処理へ行く
                                    {
                                        // Type 4 holds a combined event, which DivMixEvent splits
                                        // into parts; each part is classified by its first
                                        // character.
                                        string[] strEventAll = OpeLib.ComApi.DivMixEvent(strCnv);

                                        foreach (string s in strEventAll)
                                        {
                                            // An empty part would make Substring throw, which ends
                                            // this file's reading through the outer catch.
                                            switch (s.Substring(0, 1))
                                            {
                                                // ファイルイベントだったら
                                                case "F":
                                                    // ファイルパスをイベントから取得
                                                    // する
                                                    strEvent = OpeLib.ComApi.GetEventFileString(s);

                                                    // パスが設定されていない
                                                    // または既に追加している
                                                    // パスの場合
                                                    // ( または空の場合 )
                                                    // カウンタを次へ進める
                                                    if (String.IsNullOrEmpty(strEvent) || IsArrayContainsFile(ref m_arrayKbdFile, strEvent))
                                                    {
                                                        // This break leaves only the inner switch, so the
                                                        // foreach goes on to the next part. Because a layout
                                                        // path is added to m_arrayKbdFile before the
                                                        // recursive call, a file met again, even through a
                                                        // chain that loops back, stops here, and that is
                                                        // what ends the recursion.
                                                        break;
                                                    }

                                                    // そのファイルを配列に格
                                                    // 納する
                                                    m_arrayKbdFile.Add(strEvent);

                                                    // 再帰処理へ
                                                    GetSubFileFromKbdFile(sfv, strOldSetDir, strEvent);
                                                    break;
                                                // WAVイベントだったら
                                                case "W":
                                                    // パスをイベントから取得
                                                    // する
                                                    strTmp = OpeLib.ComApi.GetEventFileString(s);

                                                    // パスが設定されていないま
                                                    // たは既に追加しているパス
                                                    // の場合 ( または空の場合 )
                                                    // カウンタを次へ進める
                                                    if (String.IsNullOrEmpty(strTmp) || IsArrayContainsFile(ref m_arraySoundFile, strTmp))
                                                    {
                                                        // Sound paths from events share m_arraySoundFile
                                                        // with keytop sounds and group sounds, so a file
                                                        // named in several places is listed once.
                                                        break;
                                                    }

                                                    // そのファイルを配列に格納
                                                    // する
                                                    m_arraySoundFile.Add(strTmp);
                                                    break;
                                                // Mouse, key, string, pause and repeat parts carry no
                                                // layout.
                                                case "M":
                                                case "K":
                                                case "S":
                                                case "P":
                                                case "R":
                                                    // These parts name no file and are skipped.
                                                    break;
                                                // それ以外の場合
                                                default:
                                                    // In V10 any other part is taken as a keyboard
                                                    // file path as it stands and followed recursively.
                                                    strEvent = s;

                                                    // The whole part, not a path extracted from it, is
                                                    // checked, stored and followed as a layout file,
                                                    // e.g. a part "sub.kbd" is recursed into as
                                                    // strOldSetDir plus "sub.kbd".
                                                    if (String.IsNullOrEmpty(strEvent) || IsArrayContainsFile(ref m_arrayKbdFile, strEvent))
                                                    {
                                                        break;
                                                    }

                                                    // 配列にそのファイルを格納する
                                                    m_arrayKbdFile.Add(strEvent);

                                                    // 再帰を呼び出す
                                                    GetSubFileFromKbdFile(sfv, strOldSetDir, strEvent);
                                                    break;
                                            }
                                        }

                                        // Ends case 4; event types other than 4 and 6 add nothing
                                        // in this branch.
                                        break;
                                    }
                            }
                        }
                    }

                    // グループを取得する
                    groups = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("GROUP", "GroupCnt", 0, strOldKbdFile);

                    // グループ名を取得するループ
                    // 0 - MaxGR-1 まで処理する
                    for (int counter = 0; counter < groups; counter++)
                    {
                        // Group keys are numbered from 0, e.g. GroupCnt=3 reads Group0.Wav,
                        // Group1.Wav and Group2.Wav; a missing GroupCnt gives 0 and the loop is
                        // skipped.
                        strTmpPath = OpeLib.ComApi.GetPrivateProfileStringWrapper("GROUP", "Group" + counter + ".Wav", "", 256, strOldKbdFile);

                        // パスが設定されていない又は既に§追加しているパスの場合、Bitmap
                        // ファイルのIF文を終了する
                        if (String.IsNullOrEmpty(strTmpPath) || IsArrayContainsFile(ref m_arraySoundFile, strTmpPath))
                        {
                            // Empty or already listed sounds are passed over, and the loop goes on
                            // with the next group.
                            continue;
                        }
                        m_arraySoundFile.Add(strTmpPath);
                    }
                }
                // ========== END V100 ==========

                // for Ope V20
                // ========== START V200 ==========
                else if (sfv == OpeLib._OpeVer.EX1_0)
                {
                    // Y方向のキートップ数
                    y = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("MATRIX", "Y", 0, strOldKbdFile);
                    // X方向のキートップ数
                    x = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("MATRIX", "X", 0, strOldKbdFile);

                    // [KEY Y-X]以下の情報を取得する
                    for (i = 0; i < x; i++)
                    {
                        // Same key naming and section as VER2_0: the outer index runs to X and the
                        // inner to Y.
                        for (j = 0; j < y; j++)
                        {
                            // Bitmapファイルを取得する
                            strTmpPath = OpeLib.ComApi.GetPrivateProfileStringWrapper("通常", i + "-" + j + ".KeytopBmp", "", 256, strOldKbdFile);
                            // パスが設定されている且つ配列にその画像ファイルが
                            // 存在しない場合、配列に追加する
                            if (!String.IsNullOrEmpty(strTmpPath) && !IsArrayContainsFile(ref m_arrayImgFile, strTmpPath))
                            {
                                // Image and sound handling matches the VER2_0 branch; only the
                                // event type codes differ below.
                                m_arrayImgFile.Add(strTmpPath);
                            }

                            // Waveファイルを取得する
                            strTmpPath = OpeLib.ComApi.GetPrivateProfileStringWrapper("通常", i + "-" + j + ".KeytopWav", "", 256, strOldKbdFile);
                            // パスが設定されている且つ配列にその音声ファイルが
                            // 存在しない場合、配列に追加する
                            if (!String.IsNullOrEmpty(strTmpPath) && !IsArrayContainsFile(ref m_arraySoundFile, strTmpPath))
                            {
                                m_arraySoundFile.Add(strTmpPath);
                            }

                            // イベント方法を取得する
                            type = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("通常", i + "-" + j + ".EventDiv", 0, strOldKbdFile);

                            // イベントを取得する
                            strCnv = OpeLib.ComApi.GetPrivateProfileStringWrapper("通常", i + "-" + j + ".Event", "", 4096, strOldKbdFile);

                            // 保存先の初期化
                            strEvent = String.Empty;

                            // タイプ別で場合分け
                            switch (type)
                            {
                                // FILE
                                case 6:
                                    // パスが設定されていない又は既に§追加しているパスの場合、Bitmap
                                    // ファイルのIF文を終了する
                                    if (String.IsNullOrEmpty(strCnv) || IsArrayContainsFile(ref m_arrayAppFile, strCnv))
                                    {
                                        // Type 6 is an application path here as well, skipped when
                                        // empty or already listed.
                                        break;
                                    }

                                    // 配列にそのファイルを格納する
                                    m_arrayAppFile.Add(strCnv);
                                    break;
                                // DIV_M
                                case 5:
                                    {
                                        // 一番上の結合イベントに関する処理へ行く
                                        string[] strEventAll = OpeLib.ComApi.DivMixEvent(strCnv);

                                        foreach (string s in strEventAll)
                                        {
                                            // In EX1_0 the combined type is 5 and its parts are
                                            // told apart by a three-character prefix, so any part
                                            // shorter than three characters throws and ends this
                                            // file through the outer catch. Parts whose prefix is
                                            // neither "FIL" nor "WAV" fall through the switch and
                                            // add nothing.
                                            switch (s.Substring(0, 3))
                                            {
                                                // ファイルイベントだったら
                                                case "FIL":
                                                    // ファイルパスをイベントから取得
                                                    // する
                                                    strEvent = OpeLib.ComApi.GetEventFileString(s);

                                                    // パスが設定されていない
                                                    // または既に追加している
                                                    // パスの場合
                                                    // ( または空の場合 )
                                                    // カウンタを次へ進める
                                                    if (String.IsNullOrEmpty(strEvent) || IsArrayContainsFile(ref m_arrayKbdFile, strEvent))
                                                    {
                                                        // Adding to m_arrayKbdFile before recursing stops
                                                        // repeated visits to the same layout, as in the
                                                        // VER2_0 branch.
                                                        break;
                                                    }

                                                    // そのファイルを配列に格
                                                    // 納する
                                                    m_arrayKbdFile.Add(strEvent);

                                                    // 再帰処理へ
                                                    GetSubFileFromKbdFile(sfv, strOldSetDir, strEvent);
                                                    break;
                                                // WAVイベントだったら
                                                case "WAV":
                                                    // パスをイベントから取得
                                                    // する
                                                    strTmp = OpeLib.ComApi.GetEventFileString(s);

                                                    // パスが設定されていないま
                                                    // たは既に追加しているパス
                                                    // の場合 ( または空の場合 )
                                                    // カウンタを次へ進める
                                                    if (String.IsNullOrEmpty(strTmp) || IsArrayContainsFile(ref m_arraySoundFile, strTmp))
                                                    {
                                                        break;
                                                    }

                                                    // そのファイルを配列に格納
                                                    // する
                                                    m_arraySoundFile.Add(strTmp);
                                                    // Any other prefix matches no case and adds nothing.
                                                    break;
                                            }
                                        }

                                        // Ends case 5 so control does not reach the layout cases.
                                        break;
                                    }
                                // キートップファイル
                                case 17:
                                    // Types 17, 18 and 19 are handled the same way: the raw event
                                    // string is the path of another layout file, recorded and then
                                    // read recursively.
                                    strEvent = strCnv;

                                    // パスが設定されていない又は既に§追加しているパスの場合、Bitmap
                                    // ファイルのIF文を終了する
                                    if (String.IsNullOrEmpty(strEvent) || IsArrayContainsFile(ref m_arrayKbdFile, strEvent))
                                    {
                                        break;
                                    }

                                    // 配列にそのファイルを格納する
                                    m_arrayKbdFile.Add(strEvent);

                                    // 再帰を呼び出す
                                    GetSubFileFromKbdFile(sfv, strOldSetDir, strEvent);
                                    break;
                                // キートップファイル
                                case 18:
                                    // Same handling as type 17.
                                    strEvent = strCnv;

                                    // パスが設定されていない又は既に§追加しているパスの場合、Bitmap
                                    // ファイルのIF文を終了する
                                    if (String.IsNullOrEmpty(strEvent) || IsArrayContainsFile(ref m_arrayKbdFile, strEvent))
                                    {
                                        break;
                                    }

                                    // 配列にそのファイルを格納する
                                    m_arrayKbdFile.Add(strEvent);

                                    // 再帰を呼び出す
                                    GetSubFileFromKbdFile(sfv, strOldSetDir, strEvent);
                                    break;
                                // キートップファイル
                                case 19:
                                    // Same handling as type 17.
                                    strEvent = strCnv;

                                    // パスが設定されていない又は既に§追加しているパスの場合、Bitmap
                                    // ファイルのIF文を終了する
                                    if (String.IsNullOrEmpty(strEvent) || IsArrayContainsFile(ref m_arrayKbdFile, strEvent))
                                    {
                                        break;
                                    }

                                    // 配列にそのファイルを格納する
                                    m_arrayKbdFile.Add(strEvent);

                                    // 再帰を呼び出す
                                    GetSubFileFromKbdFile(sfv, strOldSetDir, strEvent);
                                    break;
                            }
                        }
                    }

                    // グループを取得する
                    groups = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("GROUP", "GroupCnt", 0, strOldKbdFile);

                    // グループ名を取得するループ
                    // 0 - MaxGR-1 まで処理する
                    for (int counter = 0; counter < groups; counter++)
                    {
                        // Group sounds are read the same way as in VER2_0.
                        strTmpPath = OpeLib.ComApi.GetPrivateProfileStringWrapper("GROUP", "Group" + counter + ".Wav", "", 256, strOldKbdFile);

                        // パスが設定されていない又は既に§追加しているパスの場合、Bitmap
                        // ファイルのIF文を終了する
                        if (String.IsNullOrEmpty(strTmpPath) || IsArrayContainsFile(ref m_arraySoundFile, strTmpPath))
                        {
                            continue;
                        }
                        m_arraySoundFile.Add(strTmpPath);
                    }
                }
                // ========== END V200 ==========

                // for Ope V30/V40
                // ========== START V300/V400 ==========
                else if (sfv == OpeLib._OpeVer.EX2_0 || sfv == OpeLib._OpeVer.EX2_1)
                {
                    // Y方向のキートップ数
                    y = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("MATRIX", "Y", 0, strOldKbdFile);
                    // X方向のキートップ数
                    x = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("MATRIX", "X", 0, strOldKbdFile);

                    // [KEY Y-X]以下の情報を取得する
                    for (i = 0; i < y; i++)
                    {
                        // In EX2_0 and EX2_1 the outer index runs to Y and the inner to X, so with
                        // X=3 and Y=2 keys are 0-0, 0-1, 0-2, 1-0, 1-1, 1-2, read from the "KEY"
                        // section.
                        for (j = 0; j < x; j++)
                        {
                            // Bitmapファイルを取得する
                            strTmpPath = OpeLib.ComApi.GetPrivateProfileStringWrapper("KEY", i + "-" + j + ".KeytopBmp", "", 256, strOldKbdFile);
                            // パスが設定されている且つ配列にその画像ファイルが
                            // 存在しない場合、配列に追加する
                            if (!String.IsNullOrEmpty(strTmpPath) && !IsArrayContainsFile(ref m_arrayImgFile, strTmpPath))
                            {
                                m_arrayImgFile.Add(strTmpPath);
                            }

                            // Waveファイルを取得する
                            strTmpPath = OpeLib.ComApi.GetPrivateProfileStringWrapper("KEY", i + "-" + j + ".KeytopWav", "", 256, strOldKbdFile);
                            // パスが設定されている且つ配列にその音声ファイルが
                            // 存在しない場合、配列に追加する
                            if (!String.IsNullOrEmpty(strTmpPath) && !IsArrayContainsFile(ref m_arraySoundFile, strTmpPath))
                            {
                                m_arraySoundFile.Add(strTmpPath);
                            }

                            // イベント方法を取得する
                            type = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("KEY", i + "-" + j + ".EventDiv", 0, strOldKbdFile);

                            // イベントを取得する
                            strCnv = OpeLib.ComApi.GetPrivateProfileStringWrapper("KEY", i + "-" + j + ".Event", "", 4096, strOldKbdFile);

                            // タイプ別で場合分け
                            switch (type)
                            {
                                // File
                                case 6:
                                    // Type 6 is an application path, skipped when empty or already
                                    // listed.
                                    if (String.IsNullOrEmpty(strCnv) || IsArrayContainsFile(ref m_arrayAppFile, strCnv))
                                    {
                                        break;
                                    }
                                    m_arrayAppFile.Add(strCnv);
                                    break;
                                // 結合イベント
                                case 1:
                                    // 一番上の結合イベントに関する処理へ行く
                                    string[] strEventAll = OpeLib.ComApi.DivMixEvent(strCnv);

                                    // Here the combined type is 1, and parts are classified by
                                    // their first character as in VER2_0, but only "F" and "W"
                                    // parts are used; all other parts, including bare paths, are
                                    // ignored.
                                    foreach (string s in strEventAll)
                                    {
                                        switch (s.Substring(0, 1))
                                        {
                                            // ファイルイベントだったら
                                            case "F":
                                                strEvent = OpeLib.ComApi.GetEventFileString(s);

                                                // 得られた配列の添え字が存在しない
                                                // または既に追加しているパスの場合
                                                // ( または空の場合 )
                                                // カウンタを次へ進める
                                                if (String.IsNullOrEmpty(strEvent) || IsArrayContainsFile(ref m_arrayKbdFile, strEvent))
                                                {
                                                    // Adding before recursing keeps a layout from being
                                                    // read twice and ends recursion when layouts refer
                                                    // to each other.
                                                    break;
                                                }

                                                // そのファイルを配列に格
                                                // 納する
                                                m_arrayKbdFile.Add(strEvent);

                                                // 再帰処理へ
                                                GetSubFileFromKbdFile(sfv, strOldSetDir, strEvent);
                                                break;
                                            // Sound paths taken from combined events go into the
                                            // same list as keytop sounds.
                                            case "W":
                                                strTmp = OpeLib.ComApi.GetEventFileString(s);

                                                // 得られた配列の添え字が存在しない
                                                // または既に追加しているパスの場合
                                                // ( または空の場合 )
                                                // カウンタを次へ進める
                                                if (String.IsNullOrEmpty(strTmp) || IsArrayContainsFile(ref m_arraySoundFile, strTmp))
                                                {
                                                    break;
                                                }

                                                // そのファイルを配列に格納
                                                // する
                                                m_arraySoundFile.Add(strTmp);
                                                break;
                                        }
                                    }
                                    // Ends case 1; other types add nothing in this branch.
                                    break;
                            }
                        }
                    }

                    // グループを取得する
                    groups = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("GROUP", "GroupCnt", 0, strOldKbdFile);

                    // グループ名を取得するループ
                    // 0 - MaxGR-1 まで処理する
                    for (int counter = 0; counter < groups; counter++)
                    {
                        // Group sounds are read the same way as in the other branches.
                        strTmpPath = OpeLib.ComApi.GetPrivateProfileStringWrapper("GROUP", "Group" + counter + ".Wav", "", 256, strOldKbdFile);

                        // パスが設定されていない又は既に§追加しているパスの場合、Bitmap
                        // ファイルのIF文を終了する
                        if (String.IsNullOrEmpty(strTmpPath) || IsArrayContainsFile(ref m_arraySoundFile, strTmpPath))
                        {
                            continue;
                        }
                        m_arraySoundFile.Add(strTmpPath);
                    }
                }
                // ========== END V300/V400 ==========

            }
            catch(System.Exception e)
            {
                // Logged and dropped: the caller gets no error, and the lists keep whatever was
                // added before the failure.
                OpeLib.ComApi.OutputEventLog(e);
            }
        }

        /// <summary>
        /// イベントの情報を解析して、ファイルパスを返す
        /// </summary>
        /// <param name="strEvent">イベントの文字列</param>
        /// <returns></returns>
        private static string GetEventFileString( string strEvent )
        {
            // Returns the path held in an event string, or an empty string when the prefix matches
            // no case or parsing fails.
            string strPath = String.Empty;
            string strType = String.Empty;

            try
            {
                // イベント種類解析
                strType = strEvent.Substring(0, 3);

                // The type is the first three characters; a string shorter than three characters,
                // or null, throws and is caught below.
                switch (strType)
                {
                    // WAV(...)の場合
                    case "WAV":
                        // "WAV()"を元に戻す
                        // 1文字目 .. 0, "(" ... 4,...,")" ... 1-2で5つ目の次、最後の文字を抜く
                        strPath = strEvent.Substring(5, strEvent.Length - 7);
                        // Drops the first five characters and the last two, e.g. a 14-character
                        // event gives the 7 characters starting at index 5; an event shorter than
                        // seven characters throws and ends as an empty string.
                        break;
                    // FILE(...)の場合
                    case "FILE":
                        // "FILE()"を元に戻す
                        // 1文字目 .. 0,  "(" ... 4,...,")" ... 1-2で5つ目の次、最後の文字を抜く
                        strPath = strEvent.Substring(5, strEvent.Length - 7);
                        break;
                }
            }
            catch(System.Exception e)
            {
                // Logs the error and sets the result back to empty.
                OpeLib.ComApi.OutputEventLog(e);
                strPath = String.Empty;
            }

            return strPath;
        }


        /// <summary>
        /// 指定されたファイル名配列内のファイル名と等しいファイル名かどうか調べる。
        /// 大文字と小文字は区別しない。
        /// </summary>
        /// <param name="arrayFile">ファイル名配列</param>
        /// <param name="strFile">ファイル名</param>
        /// <returns>ファイル名配列内に指定されたファイルが含まれていたらtrue</returns>
        private bool IsArrayContainsFile(ref System.Collections.ArrayList arrayFile , string strFile)
        {
            // Stays false for an empty list, so the first path of any kind is always added by the
            // callers.
            bool bIsFound = false;

            // Linear scan that stops at the first match.
            for (int checkLoop = 0; checkLoop < arrayFile.Count; checkLoop++)
            {
                // String.Compare with ignoreCase true makes "A.BMP" and "a.bmp" equal, but a
                // relative and an absolute path to the same file still differ, because only the
                // text is compared.
                bIsFound = (0 == String.Compare((string)arrayFile[checkLoop],strFile,true)) ? true : false;
                if (bIsFound)
                {
                    break;
                }
            }

            return bIsFound;
        }

        /// <summary>
        /// 変換元の定義ファイルからInputInfo構造体への変換を行う
        /// </summary>
        /// <param name="sfv">変換元Ope.exeファイルのバージョン</param>
        /// <param name="strOldSetDir">変換元の定義ファイルが格納されているフォルダ</param>
        /// <param name="strOldSetFile">変換元の定義ファイル</param>
        /// <param name="ii">入力の定義格納構造体</param>
        private void TransInputInfo(OpeLib._OpeVer sfv, string strOldSetDir, string strOldSetFile, ref OpeLib.InputInfo ii)
        {
            // A failure anywhere in the block resets ii through InitInputInfo in the catch, so the
            // caller never gets a half-filled structure.
            try
            {
                string tmpStr = string.Empty;

                // Ope.exe ファイルのバージョンにより処理を分岐する
                // ========== START V100&V200 ==========
                switch (sfv)
                {
                    // VER2_0 and EX1_0 read their switch and tenkey flags as single digits of the
                    // UseFunction string: index 1 for the switch and index 2 for the tenkey, e.g.
                    // "011" gives both true and "010" gives only the switch. A string shorter than
                    // three characters or a non-digit there throws, ending in the reset below.
                    case OpeLib._OpeVer.VER2_0:
                        // 2文字目：スイッチ（0:未使用、1:使用）
                        tmpStr = OpeLib.ComApi.GetPrivateProfileStringWrapper("UseFunction", "UseFunction", string.Empty, 256, strOldSetFile);
                        // Only the digit 1 counts as in use; any other digit gives false.
                        ii.bUseSw = (int.Parse(tmpStr.Substring(1, 1)) == 1) ? true : false;

                        // テンキー有効時スイッチスキャン有効判断
                        if ( 1 == OpeLib.ComApi.GetPrivateProfileIntWrapper("ScanSwitchAction", "SwitchAction", 1, strOldSetFile) )
                        {
                            // SwitchAction defaults to 1, so a missing key gives iSwExecType 0;
                            // any other stored value gives 1.
                            ii.iSwExecType = 0;
                        }
                        else
                        {
                            ii.iSwExecType = 1;
                        }

                        // 通常入力 ( 入力：スキャンスイッチ入力 )
                        // 何も入力がない時間
                        ii.iSwFuncFixTime = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("ScanSwitchAction", "DecisionTime", 800, strOldSetFile);
                        // 入力切替時間
                        ii.iSwInputFixTime = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("ScanSwitchAction", "InputSwitchTime", 1500, strOldSetFile);
                        // 入力有効時間
                        ii.iSwFuncValidTime = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("ScanSwitchAction", "ValidityTime", 2500, strOldSetFile);

                        // 入力：ダイレクト、メニュー入力状態
                        ii.bUseTenkey = (int.Parse(tmpStr.Substring(2, 1)) == 1) ? true : false;

                        // 入力切替時間
                        ii.iKeyInputFixTime = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("TenKeyCustomize", "InputKeyTime", 0, strOldSetFile);

                        // 入力：マウス入力状態
                        ii.bUseMouse = OpeLib.ComApi.GetPrivateProfileBoolWrapper("UseFunction", "MouseAction", 1, "");

                        break;
                    case OpeLib._OpeVer.EX1_0:
                        // 2文字目：スイッチ（0:未使用、1:使用）
                        tmpStr = OpeLib.ComApi.GetPrivateProfileStringWrapper("UseFunction", "UseFunction", string.Empty, 256, strOldSetFile);
                        // Same digit positions as VER2_0: index 1 is the switch flag, index 2 the
                        // tenkey flag.
                        ii.bUseSw = (int.Parse(tmpStr.Substring(1, 1)) == 1) ? true : false;

                        if ( 1 == OpeLib.ComApi.GetPrivateProfileIntWrapper("ScanSwitchAction", "SwitchAction", 1, strOldSetFile) )
                        {
                            ii.iSwExecType = 0;
                        }
                        else
                        {
                            ii.iSwExecType = 1;
                        }

                        // Same keys and defaults as in VER2_0.
                        ii.iSwFuncFixTime = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("ScanSwitchAction", "DecisionTime", 800, strOldSetFile);
                        ii.iSwInputFixTime = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("ScanSwitchAction", "InputSwitchTime", 1500, strOldSetFile);
                        ii.iSwFuncValidTime = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("ScanSwitchAction", "ValidityTime", 2500, strOldSetFile);

                        // 入力：ダイレクト、メニュー入力状態
                        ii.bUseTenkey = (int.Parse(tmpStr.Substring(2, 1)) == 1) ? true : false;

                        // 入力切替時間
                        ii.iKeyInputFixTime = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("TenKeyCustomize", "InputKeyTime", 0, strOldSetFile);

                        // 入力：マウス入力状態
                        ii.bUseMouse = OpeLib.ComApi.GetPrivateProfileBoolWrapper("UseFunction", "MouseAction", 1, "");

                        break;
                    // ========== END V100&V200 ==========

                    // ========== START V300&V400 ==========
                    case OpeLib._OpeVer.EX2_0:
                    // EX2_0 and EX2_1 read each flag as its own key through
                    // GetPrivateProfileBoolWrapper with a default of 1, so no string is parsed and
                    // a missing key cannot throw here.
                    case OpeLib._OpeVer.EX2_1:
                        // スイッチ（0:未使用、1:使用）
                        ii.bUseSw =  OpeLib.ComApi.GetPrivateProfileBoolWrapper("UseFunction", "SwitchAction", 1, strOldSetFile);

                        if ( 1 == OpeLib.ComApi.GetPrivateProfileIntWrapper("ScanSwitchAction", "SwitchAction", 1, strOldSetFile) )
                        {
                            ii.iSwExecType = 0;
                        }
                        else
                        {
                            ii.iSwExecType = 1;
                        }

                        ii.iSwFuncFixTime = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("ScanSwitchAction", "DecisionTime", 800, strOldSetFile);
                        ii.iSwInputFixTime = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("ScanSwitchAction", "InputSwitchTime", 1500, strOldSetFile);
                        ii.iSwFuncValidTime = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("ScanSwitchAction", "ValidityTime", 2500, strOldSetFile);

                        // テンキー（0:未使用、1:使用）
                        ii.bUseTenkey =  OpeLib.ComApi.GetPrivateProfileBoolWrapper("UseFunction", "TenKeyAction", 1, strOldSetFile);

                        // 入力切替時間
                        ii.iKeyInputFixTime = (int)OpeLib.ComApi.GetPrivateProfileIntWrapper("TenkeyAction", "InputKeyTime", 0, strOldSetFile);

                        // マウス（0:未使用、1:使用）
                        if (sfv == OpeLib._OpeVer.EX2_0)
                        {
                            // For EX2_0 the mouse flag is read with an empty file name, as in
                            // VER2_0 and EX1_0; only EX2_1 reads it from strOldSetFile.
                            ii.bUseMouse = OpeLib.ComApi.GetPrivateProfileBoolWrapper("UseFunction", "MouseAction", 1, "");
                        }
                        else
                        {
                            ii.bUseMouse = OpeLib.ComApi.GetPrivateProfileBoolWrapper("UseFunction", "MouseAction", 1, strOldSetFile);
                        }

                        // A version not listed in this switch leaves ii exactly as the caller
                        // passed it.
                        break;
                        // ========== END V300&V400 ==========
                }
            }
            catch (System.Exception e)
            {
                OpeLib.ComApi.OutputEventLog(e);
                // Reinitialises every field through InitInputInfo, discarding values set before
                // the failure.
                OpeLib.ComApi.InitInputInfo(ref ii, string.Empty);	// 念のため、Open失敗でもInfoは準備しておくこと
            }
        }
	}
}
