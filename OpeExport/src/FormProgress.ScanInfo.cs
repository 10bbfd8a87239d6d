/*
 * Converts settings stored by older program versions into the current scan, screen keyboard and
 * keyboard position structures. Each method switches on the source version and reads values
 * through ComApi's GetPrivateProfile wrappers from the old settings file, or from switch files
 * that file points to. The results are written into the structure passed by ref. If an exception
 * escapes, the method logs it through ComApi.OutputEventLog and resets the whole structure with
 * the matching ComApi.Init call, so a failed conversion never leaves partly filled data.
 * TransScrKbdInfo also appends every keyboard file name it reads to the form's m_arrayKbdFile
 * list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using OpeLib;

namespace OpeExport
{
	/// <summary>
	/// FormProgress の概要の説明です。
	/// </summary>
	public partial class FormProgress : System.Windows.Forms.Form
	{
		/////////////////////////////////////////////////////////////
		// スキャン情報
		private void TransScanInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref ScanInfo si)
		{
			// This outer try catches anything the per-field handlers below do not, such as an
			// index past the end of an si array. The catch at the end then discards every value
			// already converted and reinitialises si.
			try
			{
				// Two switch files are tracked: strSwFile holds the panel scan switch file and
				// strSwFile_touch the screen scan switch file. Their paths are read from the old
				// settings file.
				string strSwFile = string.Empty;
				string strSwFile_touch = string.Empty;

				int iSwNum = 0;
				int iSwNum_touch = 0;

				// The three branches differ in which section the keys sit in, how the scan on/off
				// flags are stored, and the format of the jump positions. A version not listed
				// here leaves si exactly as it came in.
				switch (sfv)
				{
					case _OpeVer.VER2_0:
					{
						// V2.3.30以前からの変換

						//----- パネルスキャン -----
						strSwFile = ComApi.GetPrivateProfileStringWrapper("PanelScan", "PanelSwitchFile", string.Empty, 256, strOldSetFile);
                        // A relative switch file name is resolved against the old settings
                        // directory. An empty value, meaning the key is missing, becomes the
                        // directory path followed by a backslash.
                        if (!Path.IsPathRooted(strSwFile))
						{
							strSwFile = strOldSetDir + "\\" + strSwFile;
						}
						// The default of 1 passed here is what iSwNum gets when the Switch key
						// cannot be read.
						iSwNum = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Switch", 1, strSwFile);						

						//----- 画面スキャン -----
						strSwFile_touch = ComApi.GetPrivateProfileStringWrapper("ScreenScan", "ScreenSwitchFile", string.Empty, 256, strOldSetFile);
                        if (!Path.IsPathRooted(strSwFile_touch))
						{
							strSwFile_touch = strOldSetDir + "\\" + strSwFile_touch;
						}
						iSwNum_touch = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Switch", 1, strSwFile_touch);

                        // si.iSwNum takes the larger of the two switch counts; for example, 2
                        // panel switches and 1 screen switch give 2. The else-if covers every
                        // remaining case, so one of the two branches always runs.
                        if (iSwNum >= iSwNum_touch)
                        {
                            si.iSwNum = iSwNum;
                        }
                        else if (iSwNum <= iSwNum_touch)
                        {
                            si.iSwNum = iSwNum_touch;
                        }

						// UseScan is a flag string where the first character enables panel
						// (keyboard) scan and the second enables screen scan. The default "10"
						// means panel scan on and screen scan off, while "01" would give the
						// reverse.
						string strUse = ComApi.GetPrivateProfileStringWrapper("ScanSwitchAction", "UseScan", "10", 256, strOldSetFile);

						try
						{
							// An empty string or a non-digit first character throws, and keyboard
							// scan then defaults to on.
							si.bUseKbdScan = (int.Parse(strUse.Substring(0, 1)) == 1)? true : false;
						}
						catch (Exception)
						{
							si.bUseKbdScan = true;
						}
                        
						//----- スキャンスキャン : 通常、固定 -----

						si.iScanType = 0;
						// Scan type is fixed at 0. The two intervals and the repeat count come
						// from the PanelScan section, with defaults of 1000, 400 and 2.
						si.iScanSpanLo = (int)ComApi.GetPrivateProfileIntWrapper("PanelScan", "Interval1", 1000, strOldSetFile);
						si.iScanSpanHigh = (int)ComApi.GetPrivateProfileIntWrapper("PanelScan", "Interval2", 400, strOldSetFile);
						si.iScanRepeatNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelScan", "Count", 2, strOldSetFile);

						// Switch actions are converted only when keyboard scan is enabled.
						// Otherwise the keyboard switch tables in si keep whatever they held on
						// entry.
						if (si.bUseKbdScan == true)
						{
							// --- スイッチ1 : 回数やきり / 飛ばす
							for (int isw = 0; isw < ComDefine.MAX_CNT_SW; isw++)
							{
								// Each switch n has Stop{n} and Move{n} keys in the switch file,
								// numbered from 1, each holding comma-separated function codes.
								// The default is five "-1" fields.
								string strStopAct = ComApi.GetPrivateProfileStringWrapper("Action", "Stop" + (isw + 1), "-1,-1,-1,-1,-1", 256, strSwFile);
								string strMoveAct = ComApi.GetPrivateProfileStringWrapper("Action", "Move" + (isw + 1), "-1,-1,-1,-1,-1", 256, strSwFile);

								string[] arrayStopEvent = strStopAct.Split(new char[1]{','});
								string[] arrayMoveEvent = strMoveAct.Split(new char[1]{','});

								// Action index 0 receives the Stop codes and index 1 the Move
								// codes. Any further action index up to MAX_CNT_SW_ACTION is not
								// written.
								for (int stpMV = 0; stpMV < ComDefine.MAX_CNT_SW_ACTION; stpMV++)
								{
									for (int ifunc = 0; ifunc < ComDefine.MAX_CNT_SW_FUNC; ifunc++)
									{
										if (stpMV == 0)
										{
											// stop
											string str = string.Empty;
											// If a key has fewer fields than MAX_CNT_SW_FUNC, the
											// missing positions become "-1". For example, "3,4"
											// fills functions 0 and 1 with "3" and "4", and the
											// rest with "-1".
											try
											{
												str = arrayStopEvent[ifunc];
											}
											catch (Exception)
											{
                                                str = "-1";
											}
											
											// The same stop code goes into both the auto table
											// (flag true) and the hand table (flag false) of
											// keyboard scan.
											SetKbdStopEventInfo(sfv, true, ref si.stAutoKbdScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
											SetKbdStopEventInfo(sfv, false, ref si.stHandKbdScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
										}
										else if (stpMV == 1)
										{
											// move
											string str = string.Empty;
											try
											{
												str = arrayMoveEvent[ifunc];
											}
											catch (Exception)
											{
                                                str = "-1";
											}

											// Move codes are written to both keyboard tables in
											// the same way as the stop codes above.
											SetKbdMoveEventInfo(sfv, true, ref si.stAutoKbdScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
											SetKbdMoveEventInfo(sfv, false, ref si.stHandKbdScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
										}
									}
								}
							}
						}

						try
						{
							// If the second character is missing (a one-character UseScan) or is
							// not a digit, screen scan defaults to off.
							si.bUseScrScan = (int.Parse(strUse.Substring(1, 1)) == 1)? true : false;
						}
						catch (Exception)
						{
							si.bUseScrScan = false;
						}

						if (si.bUseScrScan== true)
						{
							for (int isw = 0; isw < ComDefine.MAX_CNT_SW; isw++)
							{
								// Screen scan reads the same Action keys as the panel, but from
								// the screen switch file.
								string strStopAct = ComApi.GetPrivateProfileStringWrapper("Action", "Stop" + (isw + 1), "-1,-1,-1,-1,-1", 256, strSwFile_touch);
								string strMoveAct = ComApi.GetPrivateProfileStringWrapper("Action", "Move" + (isw + 1), "-1,-1,-1,-1,-1", 256, strSwFile_touch);

								string[] arrayStopEvent = strStopAct.Split(new char[1]{','});
								string[] arrayMoveEvent = strMoveAct.Split(new char[1]{','});

								for (int stpMV = 0; stpMV < ComDefine.MAX_CNT_SW_ACTION; stpMV++)
								{
									for (int ifunc = 0; ifunc < ComDefine.MAX_CNT_SW_FUNC; ifunc++)
									{
										if (stpMV == 0)
										{
											// stop
											string str = string.Empty;
											try
											{
												str = arrayStopEvent[ifunc];
											}
											catch (Exception)
											{
                                                str = "-1";
											}
											
											// Screen scan has a single table, so each code is
											// written once rather than twice.
											SetScrStopEventInfo(sfv, ref si.stScrScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
										}
										else if (stpMV == 1)
										{
											// move
											string str = string.Empty;
											try
											{
												str = arrayMoveEvent[ifunc];
											}
											catch (Exception)
											{
                                                str = "-1";
											}

											SetScrMoveEventInfo(sfv, ref si.stScrScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
										}
									}
								}
							}
						}

						//----- ジャンプ位置 -----
						for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SCR; i++)
						{
							try
							{
								// In this version a jump location is "x,y" with no base field, so
								// the base position type is forced to 0.
								string strJumpPos = ComApi.GetPrivateProfileStringWrapper("Jump", "Location" + (i + 1), "0,0", 256, strOldSetFile);
								string[] arrayPos = strJumpPos.Split(new char[1]{','});

								si.stsScrJumpPosInfo[i].iBasePosType = 0;
								si.stsScrJumpPosInfo[i].iX = int.Parse(arrayPos[0]);
								si.stsScrJumpPosInfo[i].iY = int.Parse(arrayPos[1]);
							}
							catch (Exception)
							{
                                // A missing field or unparsable number resets that location to
                                // base 0 at (0,0). The other locations are unaffected.
                                si.stsScrJumpPosInfo[i].iBasePosType = 0;
								si.stsScrJumpPosInfo[i].iX = 0;
								si.stsScrJumpPosInfo[i].iY = 0;
							}
						}
					}
					break;

					//----------------------------------------
					case _OpeVer.EX1_0:
					{
						// V2_3_31からの変換

						//----- パネルスキャン -----
						strSwFile = ComApi.GetPrivateProfileStringWrapper("PanelScan", "PanelSwitchFile", string.Empty, 256, strOldSetFile);
						// The paths are resolved the same way as in the VER2_0 branch. The
						// difference from that branch lies in the jump location format further
						// down.
						if (System.IO.Path.IsPathRooted(strSwFile) == false)
						{
							strSwFile = strOldSetDir + "\\" + strSwFile;
						}
						iSwNum = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Switch", 1, strSwFile);						

						//----- 画面スキャン -----
						strSwFile_touch = ComApi.GetPrivateProfileStringWrapper("ScreenScan", "ScreenSwitchFile", string.Empty, 256, strOldSetFile);
						if (System.IO.Path.IsPathRooted(strSwFile_touch) == false)
						{
							strSwFile_touch = strOldSetDir + "\\" + strSwFile_touch;
						}
						iSwNum_touch = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Switch", 1, strSwFile_touch);

						if (iSwNum >= iSwNum_touch)
						{
							si.iSwNum = iSwNum;
						}
						else if (iSwNum <= iSwNum_touch)
						{
							si.iSwNum = iSwNum_touch;
						}

						// This version still stores both scan flags in the two-character UseScan
						// string.
						string strUse = ComApi.GetPrivateProfileStringWrapper("ScanSwitchAction", "UseScan", "10", 256, strOldSetFile);

						try
						{
							si.bUseKbdScan = (int.Parse(strUse.Substring(0, 1)) == 1)? true : false;
						}
						catch (Exception)
						{
							si.bUseKbdScan = true;
						}

						//----- スキャンスキャン : 通常、固定 -----

						si.iScanType = 0;
						si.iScanSpanLo = (int)ComApi.GetPrivateProfileIntWrapper("PanelScan", "Interval1", 1000, strOldSetFile);
						si.iScanSpanHigh = (int)ComApi.GetPrivateProfileIntWrapper("PanelScan", "Interval2", 400, strOldSetFile);
						si.iScanRepeatNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelScan", "Count", 2, strOldSetFile);

						if (si.bUseKbdScan == true)
						{
							// --- スイッチ1 : 回数やきり / 飛ばす
							for (int isw = 0; isw < ComDefine.MAX_CNT_SW; isw++)
							{
								string strStopAct = ComApi.GetPrivateProfileStringWrapper("Action", "Stop" + (isw + 1), "-1,-1,-1,-1,-1", 256, strSwFile);
								string strMoveAct = ComApi.GetPrivateProfileStringWrapper("Action", "Move" + (isw + 1), "-1,-1,-1,-1,-1", 256, strSwFile);

								string[] arrayStopEvent = strStopAct.Split(new char[1]{','});
								string[] arrayMoveEvent = strMoveAct.Split(new char[1]{','});

								for (int stpMV = 0; stpMV < ComDefine.MAX_CNT_SW_ACTION; stpMV++)
								{
									for (int ifunc = 0; ifunc < ComDefine.MAX_CNT_SW_FUNC; ifunc++)
									{
										if (stpMV == 0)
										{
											// stop
											string str = string.Empty;
											try
											{
												str = arrayStopEvent[ifunc];
											}
											catch (Exception)
											{
                                                str = "-1";
											}
											
											SetKbdStopEventInfo(sfv, true, ref si.stAutoKbdScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
											SetKbdStopEventInfo(sfv, false, ref si.stHandKbdScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
										}
										else if (stpMV == 1)
										{
											// move
											string str = string.Empty;
											try
											{
												str = arrayMoveEvent[ifunc];
											}
											catch (Exception)
											{
                                                str = "-1";
											}

											SetKbdMoveEventInfo(sfv, true, ref si.stAutoKbdScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
											SetKbdMoveEventInfo(sfv, false, ref si.stHandKbdScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
										}
									}
								}
							}
						}

						try
						{
							si.bUseScrScan = (int.Parse(strUse.Substring(1, 1)) == 1)? true : false;
						}
						catch (Exception)
						{
							si.bUseScrScan = false;
						}

						if (si.bUseScrScan== true)
						{
							for (int isw = 0; isw < ComDefine.MAX_CNT_SW; isw++)
							{
								string strStopAct = ComApi.GetPrivateProfileStringWrapper("Action", "Stop" + (isw + 1), "-1,-1,-1,-1,-1", 256, strSwFile_touch);
								string strMoveAct = ComApi.GetPrivateProfileStringWrapper("Action", "Move" + (isw + 1), "-1,-1,-1,-1,-1", 256, strSwFile_touch);

								string[] arrayStopEvent = strStopAct.Split(new char[1]{','});
								string[] arrayMoveEvent = strMoveAct.Split(new char[1]{','});

								for (int stpMV = 0; stpMV < ComDefine.MAX_CNT_SW_ACTION; stpMV++)
								{
									for (int ifunc = 0; ifunc < ComDefine.MAX_CNT_SW_FUNC; ifunc++)
									{
										if (stpMV == 0)
										{
											// stop
											string str = string.Empty;
											try
											{
												str = arrayStopEvent[ifunc];
											}
											catch (Exception)
											{
                                                str = "-1";
											}
											
											SetScrStopEventInfo(sfv, ref si.stScrScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
										}
										else if (stpMV == 1)
										{
											// move
											string str = string.Empty;
											try
											{
												str = arrayMoveEvent[ifunc];
											}
											catch (Exception)
											{
                                                str = "-1";
											}

											SetScrMoveEventInfo(sfv, ref si.stScrScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
										}
									}
								}
							}
						}

						//----- ジャンプ位置 -----
						for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SCR; i++)
						{
							try
							{
								// Jump locations here carry three fields, "base,x,y", so the
								// default is "0,0,0".
								string strJumpPos = ComApi.GetPrivateProfileStringWrapper("Jump", "Location" + (i + 1), "0,0,0", 256, strOldSetFile);
								string[] arrayPos = strJumpPos.Split(new char[1]{','});

								int iBasePos = int.Parse(arrayPos[0]);
								// An old base value of 1 is renumbered to 5, and 0 stays 0. Any
								// other value passes through unchanged; for example, 3 stays 3.
								switch (iBasePos)
								{
									case 0:
										iBasePos = 0;
										break;
									case 1:
										iBasePos = 5;
										break;
								}

								si.stsScrJumpPosInfo[i].iBasePosType = iBasePos;
								si.stsScrJumpPosInfo[i].iX = int.Parse(arrayPos[1]);
								si.stsScrJumpPosInfo[i].iY = int.Parse(arrayPos[2]);
							}
							catch (Exception)
							{
                                si.stsScrJumpPosInfo[i].iBasePosType = 0;
								si.stsScrJumpPosInfo[i].iX = 0;
								si.stsScrJumpPosInfo[i].iY = 0;
							}
						}
					}
					break;

					//----------------------------------------
					case _OpeVer.EX2_0:			// V2_3_31からUnmoveの定数が変更されただけなのでコードは２つを共通化してOK。
					case _OpeVer.EX2_1:            // 4.5.0で画面スキャンと別ファイルを参照するように変更された
					{
						// V2_3_40からの変換

						//----- パネルスキャン -----
						strSwFile = ComApi.GetPrivateProfileStringWrapper("ScanInfo", "PanelSwitchFile", string.Empty, 256, strOldSetFile);
						if (System.IO.Path.IsPathRooted(strSwFile) == false)
						{
							strSwFile = strOldSetDir + "\\" + strSwFile;
						}
						iSwNum = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Switch", 1, strSwFile);						

						//----- 画面スキャン -----
						strSwFile_touch = ComApi.GetPrivateProfileStringWrapper("ScanInfo", "ScreenSwitchFile", string.Empty, 256, strOldSetFile);
						if (System.IO.Path.IsPathRooted(strSwFile_touch) == false)
						{
							strSwFile_touch = strOldSetDir + "\\" + strSwFile_touch;
						}
						iSwNum_touch = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Switch", 1, strSwFile_touch);

						if (iSwNum >= iSwNum_touch)
						{
							si.iSwNum = iSwNum;
						}
						else if (iSwNum <= iSwNum_touch)
						{
							si.iSwNum = iSwNum_touch;
						}

						// The flags are separate boolean keys here. Their defaults (panel 1,
						// screen 0) match the "10" default of the older UseScan string.
						si.bUseKbdScan = ComApi.GetPrivateProfileBoolWrapper("ScanInfo", "PanelScan", 1, strOldSetFile);
						
						//----- スキャンスキャン : 通常、固定 -----

						si.iScanType = 0;
						// Same fields and defaults as the older branches, but read from ScanInfo.
						si.iScanSpanLo = (int)ComApi.GetPrivateProfileIntWrapper("ScanInfo", "Interval1", 1000, strOldSetFile);
						si.iScanSpanHigh = (int)ComApi.GetPrivateProfileIntWrapper("ScanInfo", "Interval2", 400, strOldSetFile);
						si.iScanRepeatNum = (int)ComApi.GetPrivateProfileIntWrapper("ScanInfo", "Count", 2, strOldSetFile);

						if (si.bUseKbdScan == true)
						{
							// --- スイッチ1 : 回数やきり / 飛ばす
							for (int isw = 0; isw < ComDefine.MAX_CNT_SW; isw++)
							{
								string strStopAct = ComApi.GetPrivateProfileStringWrapper("Action", "Stop" + (isw + 1), "-1,-1,-1,-1,-1", 256, strSwFile);
								string strMoveAct = ComApi.GetPrivateProfileStringWrapper("Action", "Move" + (isw + 1), "-1,-1,-1,-1,-1", 256, strSwFile);

								string[] arrayStopEvent = strStopAct.Split(new char[1]{','});
								string[] arrayMoveEvent = strMoveAct.Split(new char[1]{','});

								for (int stpMV = 0; stpMV < ComDefine.MAX_CNT_SW_ACTION; stpMV++)
								{
									for (int ifunc = 0; ifunc < ComDefine.MAX_CNT_SW_FUNC; ifunc++)
									{
										if (stpMV == 0)
										{
											// stop
											string str = string.Empty;
											try
											{
												str = arrayStopEvent[ifunc];
											}
											catch (Exception)
											{
                                                str = "-1";
											}
											
											SetKbdStopEventInfo(sfv, true, ref si.stAutoKbdScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
											SetKbdStopEventInfo(sfv, false, ref si.stHandKbdScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
										}
										else if (stpMV == 1)
										{
											// move
											string str = string.Empty;
											try
											{
												str = arrayMoveEvent[ifunc];
											}
											catch (Exception)
											{
                                                str = "-1";
											}

											SetKbdMoveEventInfo(sfv, true, ref si.stAutoKbdScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
											SetKbdMoveEventInfo(sfv, false, ref si.stHandKbdScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
										}
									}
								}
							}
						}

						// Screen scan defaults to off when the ScreenScan key is absent.
						si.bUseScrScan= ComApi.GetPrivateProfileBoolWrapper("ScanInfo", "ScreenScan", 0, strOldSetFile);

						if (si.bUseScrScan== true)
						{
							for (int isw = 0; isw < ComDefine.MAX_CNT_SW; isw++)
							{
								string strStopAct = ComApi.GetPrivateProfileStringWrapper("Action", "Stop" + (isw + 1), "-1,-1,-1,-1,-1", 256, strSwFile_touch);
								string strMoveAct = ComApi.GetPrivateProfileStringWrapper("Action", "Move" + (isw + 1), "-1,-1,-1,-1,-1", 256, strSwFile_touch);

								string[] arrayStopEvent = strStopAct.Split(new char[1]{','});
								string[] arrayMoveEvent = strMoveAct.Split(new char[1]{','});

								for (int stpMV = 0; stpMV < ComDefine.MAX_CNT_SW_ACTION; stpMV++)
								{
									for (int ifunc = 0; ifunc < ComDefine.MAX_CNT_SW_FUNC; ifunc++)
									{
										if (stpMV == 0)
										{
											// stop
											string str = string.Empty;
											try
											{
												str = arrayStopEvent[ifunc];
											}
											catch (Exception)
											{
                                                str = "-1";
											}
											
											SetScrStopEventInfo(sfv, ref si.stScrScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
										}
										else if (stpMV == 1)
										{
											// move
											string str = string.Empty;
											try
											{
												str = arrayMoveEvent[ifunc];
											}
											catch (Exception)
											{
                                                str = "-1";
											}

											SetScrMoveEventInfo(sfv, ref si.stScrScanSwInfo.stsSwInfo[isw].stsActionInfo[stpMV].stsFuncInfo[ifunc], str);
										}
									}
								}
							}
						}

						//----- ジャンプ位置 (旧関数ログなし)-----
						for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SCR; i++)
						{
							try
							{
								string strJumpPos = ComApi.GetPrivateProfileStringWrapper("Jump", "Location" + (i + 1), "0,0,0", 256, strOldSetFile);
								string[] arrayPos = strJumpPos.Split(new char[1]{','});

								// The four old base values are renumbered 0→0, 1→2, 2→5 and 3→7.
								// Any other value is stored unchanged.
								int iBasePos = int.Parse(arrayPos[0]);
									
								switch (iBasePos)
								{
									case 0:
										iBasePos = 0;
										break;

									case 1:
										iBasePos = 2;
										break;

									case 2:
										iBasePos = 5;
										break;

									case 3:
										iBasePos = 7;
										break;
								}

								si.stsScrJumpPosInfo[i].iBasePosType = iBasePos;
								si.stsScrJumpPosInfo[i].iX = int.Parse(arrayPos[1]);
								si.stsScrJumpPosInfo[i].iY = int.Parse(arrayPos[2]);
							}
							catch (Exception)
							{
                                si.stsScrJumpPosInfo[i].iBasePosType = 0;
								si.stsScrJumpPosInfo[i].iX = 0;
								si.stsScrJumpPosInfo[i].iY = 0;
							}
						}
					}
					break;

					//----------------------------------------
				}
			}
			catch (Exception ex)
			{
                // Resetting si after logging replaces every field, including ones converted
                // successfully before the failure.
                OpeLib.ComApi.OutputEventLog(ex);
                ComApi.InitScanInfo(ref si, string.Empty);
			}
		}

		/////////////////////////////////////////////////////////////
		// 画面キーボードの設定情報
		private void TransScrKbdInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref ScrKbdInfo ski, ref SetupInfo si)
		{
			try
			{
				switch (sfv)
				{
						//----------------------------------------
					case _OpeVer.VER2_0:
					{
						// The count of entry keyboards is clamped to MAX_CNT_ENTRY_KBD. A zero or
						// negative count runs no loop iterations, and entries past the count are
						// never touched.
						ski.bUseScrKbd = true;			// $R フラグが無かったので true にしておく。
						ski.iEntryKbdNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "KeyboardFileCount", 0, strOldSetFile);

						if (ski.iEntryKbdNum > ComDefine.MAX_CNT_ENTRY_KBD)
						{
							ski.iEntryKbdNum = ComDefine.MAX_CNT_ENTRY_KBD;
						}
						
						// Keyboard file keys are numbered from 0 (KeyboardFile0, KeyboardFile1,
						// ...), unlike the 1-based switch keys.
						for (int ik = 0; ik < ski.iEntryKbdNum; ik++)
						{
							// bStart、bViewはエントリ側の制御をする
							string strKbd = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "KeyboardFile" + ik, string.Empty, 256, strOldSetFile);
							// Names are appended, including empty ones, to the shared
							// m_arrayKbdFile list. Calling the method again adds them a second
							// time.
							m_arrayKbdFile.Add(strKbd);
							ski.stsEntryKbdInfo[ik].strName = strKbd;
							// VER2_0 has no default-keyboard key, so no entry is marked to start.
							ski.stsEntryKbdInfo[ik].bStart = false;
							ski.stsEntryKbdInfo[ik].bView = true;
						}

						// In this version the auto-hide flag and the wait time both come from the
						// same AutoHideTime key, with different defaults.
						ski.bAutoHideKbd = ComApi.GetPrivateProfileBoolWrapper("MainPanel", "AutoHideTime", 0, strOldSetFile);
						ski.iWaitTime = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "AutoHideTime", 500, strOldSetFile);
					}
					break;
					
					//----------------------------------------
					case _OpeVer.EX1_0:
					{
						ski.bUseScrKbd = true;			// $R フラグが無かったので true にしておく。
						ski.iEntryKbdNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "KeyboardFileCount", 0, strOldSetFile);

						if (ski.iEntryKbdNum > ComDefine.MAX_CNT_ENTRY_KBD)
						{
							ski.iEntryKbdNum = ComDefine.MAX_CNT_ENTRY_KBD;
						}

						for (int ik = 0; ik < ski.iEntryKbdNum; ik++)
						{
							string strKbd = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "KeyboardFile" + ik, string.Empty, 256, strOldSetFile);
							m_arrayKbdFile.Add(strKbd);
							ski.stsEntryKbdInfo[ik].strName = strKbd;

							// DefaultFile is read again on every iteration. Only the entry whose
							// index equals it gets bStart; with the default of -1, no entry does.
							int iDefFile = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "DefaultFile", -1, strOldSetFile);
							ski.stsEntryKbdInfo[ik].bStart = (iDefFile == ik)? true : false;
							ski.stsEntryKbdInfo[ik].bView = true;
						}

						ski.bAutoHideKbd = ComApi.GetPrivateProfileBoolWrapper("MainPanel", "AutoHideTime", 0, strOldSetFile);
						ski.iWaitTime = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "AutoHideTime", 500, strOldSetFile);
					}
					break;

					//----------------------------------------
					case _OpeVer.EX2_0:			// V2_3_31 from キーが変っただけ
					case _OpeVer.EX2_1:			// V2_3_31 from キーが変っただけ
					{
						ski.bUseScrKbd = true;			// $R フラグが無かったので true にしておく。
						// This branch reads the count key spelled with a lowercase k,
						// keyboardFileCount. The file-name keys keep the capitalised KeyboardFile
						// form.
						ski.iEntryKbdNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "keyboardFileCount", 0, strOldSetFile);

						if (ski.iEntryKbdNum > ComDefine.MAX_CNT_ENTRY_KBD)
						{
							ski.iEntryKbdNum = ComDefine.MAX_CNT_ENTRY_KBD;
						}

						for (int ik = 0; ik < ski.iEntryKbdNum; ik++)
						{
							string strKbd = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "KeyboardFile" + ik, string.Empty, 256, strOldSetFile);
							m_arrayKbdFile.Add(strKbd);
							ski.stsEntryKbdInfo[ik].strName = strKbd;

							int iDefFile = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "DefaultFile", -1, strOldSetFile);
							ski.stsEntryKbdInfo[ik].bStart = (iDefFile == ik)? true : false;
							ski.stsEntryKbdInfo[ik].bView = true;
						}

						// Unlike the older branches, the auto-hide flag has its own AutoHide key.
						ski.bAutoHideKbd = ComApi.GetPrivateProfileBoolWrapper("MainPanel", "AutoHide", 0, strOldSetFile);
						ski.iWaitTime = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "AutoHideTime", 500, strOldSetFile);
					}
					break;
				}
			}
			catch (Exception ex)
			{
                // On failure the whole ski is reinitialised. Names already appended to
                // m_arrayKbdFile stay in the list.
                OpeLib.ComApi.OutputEventLog(ex);
                ComApi.InitKbdInfo(ref ski, string.Empty);
			}
		}

		/////////////////////////////////////////////////////////////
		// キーボード位置情報
		private void TransKbdPosInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref KbdPosInfo kpi)
		{
			try
			{
				switch (sfv)
				{
						//----------------------------------------
					case _OpeVer.VER2_0:
					case _OpeVer.EX1_0:
					{
						// Every one of the MAX_CNT_KBD_POS slots is filled, but older versions
						// have no count key, so only the first two slots are marked in use.
						for (int im = 0; im < ComDefine.MAX_CNT_KBD_POS; im++)
						{
							kpi.bsUse[im] = (im < 2)? true : false;
							int iLoc = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "Location" + (im + 1), 0, strOldSetFile);
							
							// enumの定数の順序が入れ替わった為変換が必要
							switch (iLoc)
							{
								case 0: iLoc = 1; break;
								case 1: iLoc = 3; break;
								case 2: iLoc = 0; break;
								case 3: iLoc = 2; break;
							}
							
							kpi.stsViewPosInfo[im].iBasePosType = iLoc;
							// X and Y keys are numbered from 1, matching the Location keys. A
							// missing key gives 0.
							kpi.stsViewPosInfo[im].iX = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "X" + (im + 1), 0, strOldSetFile);
							kpi.stsViewPosInfo[im].iY = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "Y" + (im + 1), 0, strOldSetFile);
						}
					}
						break;
						
						//----------------------------------------
					case _OpeVer.EX2_0:			// V2_3_31 from
					case _OpeVer.EX2_1:			// V2_3_40 from
					{
						// Count sets how many leading slots are in use. For example, a Count of 1
						// marks only slot 0.
						int iPosCnt = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "Count", 0, strOldSetFile);

						for (int im = 0; im < ComDefine.MAX_CNT_KBD_POS; im++)
						{
							kpi.bsUse[im] = (im < iPosCnt)? true : false;

							int iLoc = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "Location" + (im + 1), 0, strOldSetFile);
							
							// These versions swap codes 1 and 2, while 0 and 3 keep their values.
							// Other values pass through unchanged.
							switch (iLoc)
							{
								case 0: iLoc = 0; break;
								case 1: iLoc = 2; break;
								case 2: iLoc = 1; break;
								case 3: iLoc = 3; break;
							}

							kpi.stsViewPosInfo[im].iBasePosType = iLoc;
							kpi.stsViewPosInfo[im].iX = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "X" + (im + 1), 0, strOldSetFile);
							kpi.stsViewPosInfo[im].iY = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "Y" + (im + 1), 0, strOldSetFile);
						}

						// When Count is zero, negative or missing, the first two slots are forced
						// on with fixed positions: slot 0 gets base 1 at (2,2) and slot 1 gets
						// base 0 at (2,2). This overwrites what the loop read for those two slots.
						if (iPosCnt <= 0)
						{
							kpi.bsUse[0] = true;
							kpi.bsUse[1] = true;

							kpi.stsViewPosInfo[0].iBasePosType = 1;
							kpi.stsViewPosInfo[0].iX = 2;
							kpi.stsViewPosInfo[0].iY = 2;

							kpi.stsViewPosInfo[1].iBasePosType = 0;
							kpi.stsViewPosInfo[1].iX = 2;
							kpi.stsViewPosInfo[1].iY = 2;
						}
					}
						break;
				}
			}
			catch (Exception ex)
			{
                // Any exception discards all positions read so far and reinitialises kpi.
                OpeLib.ComApi.OutputEventLog(ex);
                ComApi.InitKbdPosInfo(ref kpi, string.Empty);
			}
		}
	}
}
