/*
 * Builds the on-screen keyboard model from an OpeLib keyboard definition and lays it out in
 * pixels. The TKbd constructor loads the definition into mKbd, copies its sizes, then builds a
 * TGrp tree from group info 0; each TGrp constructor recurses into child groups and creates a TKey
 * for each defined cell. InitKbd must run after that tree exists. It creates brushes and the font,
 * appends the six-row advance group below the root's rows, derives the button size and the
 * ColX/RowY pixel origins, and fills KeyTbl so each grid cell points at the key covering it. TGrp
 * then serves painting, point hit-testing and exporting key rectangles in screen coordinates.
 */
using System.Drawing;
using System;
using System.Windows.Forms;
using HookSys;
using Microsoft.JScript;
using static System.Windows.Forms.PictureBox;
using System.Xml.Serialization;
using System.Collections.Generic;
using OpeLib;
using System.IO;
using static OSK.TKey;

using static OpeLib.ComApi;
using System.Linq;

namespace OSK
{
    [Serializable]
    public class TGrp:TCtr
	{
		/// <summary>
		/// Both attributes let XmlSerializer read and write the mixed TGrp and TKey children of
		/// this one list.
		/// </summary>
		[XmlArrayItem(typeof(TGrp))]
		[XmlArrayItem(typeof(TKey))]
		public List<TCtr>	ChildCtr;
		/// <summary>
		/// Largest row index reached by any cell in the subtree; it is derived at build time and
		/// not serialized.
		/// </summary>
		[XmlIgnore]
		public int				MaxRow;

		public TGrp():base()
		{
			ChildCtr  = new List<TCtr>();
		}

		public TGrp(TKbd kbd,TGrp up_grp):base()
		{
			ChildCtr  = new List<TCtr>();
			KbdCtr = kbd;
			UpGrp = up_grp;
			
		}
		/// <summary>
		/// Bounds start at int.MaxValue and int.MinValue so the Min/Max calls below shrink them to
		/// the subtree's real extent; a group with no children keeps these extremes, which leave a
		/// parent's Min/Max unchanged.
		/// </summary>
		public TGrp(TKbd kbd,OpeLib.GrpInfo info,TGrp up_grp)
		{
			KbdCtr = kbd;
			UpGrp = up_grp;
			RowCtr = int.MaxValue;
			ColCtr = int.MaxValue;
			MaxRow = int.MinValue;
			TKey	key;
			// The capacity is only a hint: the list still grows when both child groups and keys
			// are present.
			int z = Math.Max(info.iChildGrpNum,info.iChildKeyNum) ;
			if(up_grp == null) z += 1;		// アダプス用の領域を準備
			ChildCtr = new List<TCtr>(z);
			EnableCtr = false;
			int i;
			// EnableCtr ends true as soon as any child group or key is enabled.
			for(i=0; i < info.iChildGrpNum; ++i)
			{
				TGrp grp = new TGrp(kbd,kbd.mKbd.stsGrpInfo[info.isChildGrpId[i]],this);
				ChildCtr.Add(grp);
				EnableCtr |= grp.EnableCtr;
				RowCtr = Math.Min(RowCtr,grp.RowCtr);
				MaxRow = Math.Max(MaxRow,grp.MaxRow);
				ColCtr = Math.Min(ColCtr,grp.ColCtr);
			}
			for(i=0; i < info.iChildKeyNum; ++i)
			{
				int key_id = info.isChildKeyId[i];
				// Key ids are row-major: with iKeyNumX = 10, id 23 gives row 2, column 3.
				int y = key_id / kbd.mKbd.iKeyNumX;
				int x = key_id % kbd.mKbd.iKeyNumX;
				// Cells with event type 0 get no TKey, but the bounds updates after this block
				// still count their row and column.
				if(kbd.mKbd.stsKeyInfo[y,x].iEventType != 0)
				{
					key = new TKey(kbd,kbd.mKbd.stsKeyInfo[y,x],this,y,x);		// ctor of Key
					// A key with no action, or an operation action whose event type is NONE, is
					// kept for display but disabled.
					if(key.mActKey.mAct == EAct.eNoAct || (key.mActKey.mAct == EAct.eOpeAct && key.mActKey.mEventType == _OperationEventType.NONE))
					{
						key.EnableCtr = false;
					}
					ChildCtr.Add(key);
					EnableCtr |= key.EnableCtr;
				}
				RowCtr = Math.Min(RowCtr,y);
				MaxRow = Math.Max(MaxRow,y);
				ColCtr = Math.Min(ColCtr,x);
			}
		}


		public TCtr AtGrp(int idx)
		{
			return ChildCtr[idx];
		}

		public override void Paint( Graphics gr,bool scan1)		// this grp is the group of Scaning.
		{
			// Once a group is scanned or is the current control, every descendant is painted with
			// the scan flag set.
			bool s = scan1 || this == Glb.CurCtr;
			foreach(TCtr c in ChildCtr)
			{
				c.Paint(gr,s);
			}
		}

		/// <summary>
		/// Depth-first: returns the first key in child order whose rectangle contains the point, or
		/// null. Disabled keys are hit as well, and any child that is not a TKey is searched as a
		/// TGrp.
		/// </summary>
		public TKey GetKeyByPoint(Point pt1)
		{
			TKey	key1;
			Rectangle rect = new Rectangle();
			int x,y,w,h;
			foreach(TCtr c in ChildCtr)
			{
				if(c is TKey)
				{
					key1 = c as TKey;
					key1.GetKeyRect(out x,out y,out w,out h);
					rect.X = x;
					rect.Y = y;
					rect.Width = w;
					rect.Height = h;
					if(!rect.Contains(pt1))
					{
						continue;
					}
					return key1;
				}
				key1 = (c as TGrp).GetKeyByPoint(pt1);
				if(key1 != null) return key1;
			}
			return null;
		}

		public void GetAllKeyRect(List<TAcc> vacc)
		{
			TAcc acc;
			int x,y,w,h;
			foreach(TCtr c in ChildCtr)
			{
				// Disabled children are skipped, so a disabled group such as the advance group
				// drops all its keys from the list.
				if(!c.EnableCtr) continue;
				if(c is TKey)
				{
					(c as TKey).GetKeyRect(out x,out y,out w,out h);
					acc = new TAcc();
					// Key rectangles become screen coordinates by adding the keyboard form's
					// position and the caption height.
					acc.X = Glb.gFKbd.Left + x;
					acc.Y = Glb.gFKbd.Top + SystemInformation.CaptionHeight + y;
					acc.W = w;
					acc.H = h;
					// IdxAcc is 1-based over vacc's length at that moment: starting from an empty
					// list, the keys get 1, 2, 3 and so on.
					acc.IdxAcc = vacc.Count+1;			// sheetAccの情報を、keyへのリンクに利用
					acc.TypeAcc = 1;
                    // Only during a screen-scan action is the index mapped back to its key;
                    // Dictionary.Add throws on a repeated index, so Glb.dicKey must be cleared
                    // before each export, as ScreenScan does.
                    if (Glb.CurAct != null && Glb.CurAct.mAct == EAct.eScreenScan)
                    {
                        Glb.dicKey.Add(acc.IdxAcc, c as TKey);
                    }
                    vacc.Add(acc);
				}
				else
				{
					(c as TGrp).GetAllKeyRect(vacc);
				}
			}
		}
	}
    [Serializable]
    public class TKbd
	{
		/// <summary>
		/// These six fields are the serialized copies of the definition's sizes, filled by the
		/// loading constructor.
		/// </summary>
		public int		iKbdSizeX;		// _StKeyboardInfo
		public int		iKbdSizeY;
		public int		iKeyNumX;
		public int		iKeyNumY;
		public int[] 	isColSpace;
		public int[]	isRowSpace;
	

		public TGrp	RootGrp;
		/// <summary>
		/// KeyTbl[row, col] holds the key covering that cell, with AdvRows extra rows for the
		/// advance group; cells no key covers stay null.
		/// </summary>
		public TKey[,]	KeyTbl;
		[XmlIgnore]
		public TUserCS	UserObj;
		[XmlIgnore]
		public string	KbdDir;
		[XmlIgnore]
		public string	NameKbd;
		[XmlIgnore]
		public int		mKbdW;		// パネル全体のサイズ
		[XmlIgnore]
		public int		mKbdH;
		/// <summary>
		/// mKbdH_Adv is the height including the advance rows; mKbdH_NoAdv stops at the top of the
		/// reading key.
		/// </summary>
		[XmlIgnore]
		public int		mKbdH_Adv;
		[XmlIgnore]
		public int		mKbdH_NoAdv;
		[XmlIgnore]
		public OpeLib.SetKbdInfo	mKbd;
		[XmlIgnore]
		public int		mBtnW;		// key サイズ
		[XmlIgnore]
		public int		mBtnH;
		[XmlIgnore]
		public Pen		mBdrPen;
		[XmlIgnore]
		public System.Drawing.Font			mBtnFnt;
		[XmlIgnore]
		public Brush		mBtnBGBrs;
		[XmlIgnore]
		public Brush		mBtnTxtBrs;
		[XmlIgnore]
		public Brush		mScanBackBrs;
		[XmlIgnore]
		public Brush		mScanTextBrs;
		[XmlIgnore]
		public Brush		mGrpBackBrs;
		[XmlIgnore]
		public Brush		mGrpTextBrs;
		[XmlIgnore]
		public Brush		mExecBackBrs;
		[XmlIgnore]
		public Brush		mExecTextBrs;

		[XmlIgnore]
		public int[]		ColX;		// X座標の左端
		[XmlIgnore]
		public int[]		RowY;		// ユーザー座標で、Y座標の上端
		[XmlIgnore]
		public TGrp			mAdvGrp;		// アドバンスのグループを記録しておく。
		[XmlIgnore]
		public TKey			mAdvReadKey;	// アドバンスの読みを表示するキー
		[XmlIgnore]
		public TKey			mAdvNextKey;
		[XmlIgnore]
		public TKey			mAdvPrevKey;
		[XmlIgnore]
		public TDicKbd		DicKbd = new TDicKbd();
		[XmlIgnore]
		public TKey[]		mAdvKohoKey = new TKey[4];
		[XmlIgnore]
		public static int			AdvRows = 6;	// ４キーの候補用と２キーの
		[XmlIgnore]
		public static int			AdvPad  = 2;
		[XmlIgnore]
		public System.Collections.Generic.List<Point>	JumpPoint = new System.Collections.Generic.List<Point>();	// ジャンプポイント
		public TKbd()
		{
		}
		/// <summary>
		/// The path is plain concatenation, so kbd_dir needs its trailing separator. The root group
		/// must exist before InitKbd, because AddAdvGrp reads RootGrp.MaxRow.
		/// </summary>
		public TKbd(string kbd_dir,string kbd_file)
		{
			KbdDir = kbd_dir;
			NameKbd = Path.GetFileNameWithoutExtension(kbd_file);
			OpeLib.ComApi.AllocSetKbdInfo(ref mKbd);
			OpeLib.ComApi.InitSetKbdInfo(ref mKbd,kbd_dir + kbd_file);
			isColSpace = mKbd.isColSpase;
			isRowSpace = mKbd.isRowSpase;
			iKeyNumX = mKbd.iKeyNumX;
			iKeyNumY = mKbd.iKeyNumY;
			iKbdSizeX = mKbd.iKbdSizeX;
			iKbdSizeY = mKbd.iKbdSizeY;

			RootGrp = new TGrp(this,mKbd.stsGrpInfo[0],null);
			InitKbd();
		}

		

		public void InitKbd()
		{
			mBdrPen = Glb.BlackPen;
			mBtnBGBrs = Glb.GetBrs(Glb.s_siEdit.stKbdColorInfo.iNormalBack);
			mBtnTxtBrs = Glb.GetBrs(Glb.s_siEdit.stKbdColorInfo.iNormalText);
			mScanBackBrs = Glb.GetBrs(Glb.s_siEdit.stKbdColorInfo.iScanBack);
			mScanTextBrs = Glb.GetBrs(Glb.s_siEdit.stKbdColorInfo.iScanText);
			mGrpBackBrs = Glb.GetBrs(Glb.s_siEdit.stKbdColorInfo.iGrpBack);
			mGrpTextBrs = Glb.GetBrs(Glb.s_siEdit.stKbdColorInfo.iGrpText);
			mExecBackBrs = Glb.GetBrs(Glb.s_siEdit.stKbdColorInfo.iExecBack);
			mExecTextBrs = Glb.GetBrs(Glb.s_siEdit.stKbdColorInfo.iExecText);
			mBtnFnt = Glb.GetFont("MS UI Gothic", 16, FontStyle.Regular, true);


			// This has to run before the layout below, since mKbdH_NoAdv is read from
			// mAdvReadKey's rectangle.
			AddAdvGrp();
			int i,sum;
			sum=0;
			// sum and sum_h add only the gaps between columns and rows; the rest is split evenly.
			// Example: width 500, 10 columns, gaps of 2 give sum 18 and mBtnW = round(482/10) =
			// 48.
			for(i=0;i < mKbd.iKeyNumX-1;++i)
			{
				sum += mKbd.isColSpase[i];
			}
			int sum_h = 0;
			for(i=0;i < mKbd.iKeyNumY-1;++i)
			{
				sum_h += mKbd.isRowSpase[i];
			}
			mBtnW = (int)Math.Round((float)(mKbd.iKbdSizeX-sum)/mKbd.iKeyNumX);
			mBtnH = (int)Math.Round((float)(mKbd.iKbdSizeY-sum_h)/mKbd.iKeyNumY);
			ColX = new int[mKbd.iKeyNumX];
			int pos = 0;
			// isColSpase is read at every index up to iKeyNumX-1, so it needs iKeyNumX entries
			// even though the last gap places nothing; the row loop has the same need.
			for(i=0;i < mKbd.iKeyNumX;++i)
			{
				ColX[i] = pos;
				pos += mBtnW + mKbd.isColSpase[i];
			}
			RowY = new int[mKbd.iKeyNumY+AdvRows];
			int ypos = 0;
			for(i=0;i < mKbd.iKeyNumY;++i)
			{
				RowY[i] = ypos;
				ypos += mBtnH + mKbd.isRowSpase[i];
			}
			// Advance rows below the keyboard are spaced by AdvPad instead of the definition's row
			// gaps.
			for(i=mKbd.iKeyNumY ; i < mKbd.iKeyNumY+AdvRows;++i)
			{
				RowY[i] = ypos;
				ypos += mBtnH + AdvPad;
			}
			// Because mBtnW is rounded, mKbdW can differ from iKbdSizeX: in the example above it
			// is 48*10+18 = 498, not 500.
			mKbdW = mBtnW * mKbd.iKeyNumX + sum;
			mKbdH_Adv = (RowY[RowY.Length-1] + AdvPad+mBtnH);
			int x,y,w,h;
			mAdvReadKey.GetKeyRect(out x,out y,out w,out h);
			mKbdH_NoAdv = y ;			// 高さのオリジナル
			// The keyboard starts with the advance rows hidden.
			mKbdH = mKbdH_NoAdv;
			KeyTbl = new TKey[mKbd.iKeyNumY+AdvRows,mKbd.iKeyNumX];	// 1999/6/12 BugFix(i+j)
			SetKeyTbl(RootGrp);
		}
		
		/// <summary>
		/// Each key fills SpanY by SpanX cells from its RowCtr/ColCtr; where keys overlap, the one
		/// visited later wins. The advance group is reached too, as a child of the root.
		/// </summary>
		private void SetKeyTbl(TGrp grp1)
		{
			TKey key;
			int i,j;
			foreach(TCtr c in grp1.ChildCtr)
			{
				if(c is TGrp)
				{
					SetKeyTbl( c as TGrp );
				}
				else
				{
					key = (TKey)c;
					for(i=0 ; i < key.SpanY; ++i)
					{
						for(j=0 ; j < key.SpanX;++j)
						{
							KeyTbl[key.RowCtr+i,key.ColCtr+j] = key;
						}
					}
				}
			}
		}

		//
		// OpeLibのコンフィグ編集よりの設定色をキーボードに反映
		//
		public void SetKbdColorInfo( KbdColorInfo kbdColor )
		{
			// 色設定の更新
			mKbd.stKbdColorInfo.iNormalBack = kbdColor.iNormalBack;
			// Only mKbd's color info changes here; the brushes and font InitKbd built from
			// Glb.s_siEdit are not rebuilt.
			mKbd.stKbdColorInfo.iNormalText = kbdColor.iNormalText;
			mKbd.stKbdColorInfo.iScanBack = kbdColor.iScanBack;
			mKbd.stKbdColorInfo.iScanText = kbdColor.iScanText;
			mKbd.stKbdColorInfo.iGrpBack = kbdColor.iGrpBack;
			mKbd.stKbdColorInfo.iGrpText = kbdColor.iGrpText;
			mKbd.stKbdColorInfo.iExecBack = kbdColor.iExecBack;
			mKbd.stKbdColorInfo.iExecText = kbdColor.iExecText;
			if(!mKbd.bFont)
			{	// ファイルにフォント指定が無かったら、ドライバのフォント指定を有効
				mKbd.stKbdColorInfo.strFontName = kbdColor.strFontName;	
				mKbd.stKbdColorInfo.iFontSize = kbdColor.iFontSize;	
				mKbd.stKbdColorInfo.bBold = kbdColor.bBold;	
				mKbd.stKbdColorInfo.iContinueMark = kbdColor.iContinueMark;	
			}
		}

		private void AddAdvGrp()
		{
			/***	mAdvGrp row
			 *	0  読み（幅が広がる）
			 *	1　候補１
			 *	2　候補２
			 *	3　候補３
			 *	4  候補４
			 *	5　前の候補、次の候補
			 */
			int row , col , spanX;
			KeyInfo key;
			TKey	key1;
			_AdvEventType[]	iEvent = 
				{	_AdvEventType.SELECT_1,_AdvEventType.SELECT_2,_AdvEventType.SELECT_3,
					_AdvEventType.SELECT_4,_AdvEventType.SELECT_PREV,_AdvEventType.SELECT_NEXT};
			// idx_max is 7 for an even column count and 8 for odd, where an extra one-column key
			// fills the last cell of the prev/next row. Example: 11 columns give prev at columns
			// 0–4, next at 5–9 and the filler at column 10.
			int idx_max = (mKbd.iKeyNumX%2) == 0 ? 7 : 8;
			mAdvGrp = new TGrp(this,RootGrp);
			mAdvGrp.KbdCtr = this;
			mAdvGrp.UpGrp = RootGrp;
			// The group starts one row below the root's lowest cell and spans six rows; the root's
			// MaxRow is raised to include them.
			mAdvGrp.RowCtr = RootGrp.MaxRow +1 ;
			mAdvGrp.ColCtr = 0;
			mAdvGrp.MaxRow = mAdvGrp.RowCtr + 5;
			mAdvGrp.ChildCtr = new List<TCtr>(idx_max);
			RootGrp.ChildCtr.Add(mAdvGrp);
			RootGrp.MaxRow = mAdvGrp.MaxRow;
			for(int i=0; i < idx_max; ++i)
			{
				key = new KeyInfo();
				key.strEvent = "";
				// Only the reading key and the filler get event type NONE, so iEvent is indexed
				// just for i from 1 to 6: 1–4 select candidates, 5 previous, 6 next.
				if(i==0 || i == 7)
				{
					key.iEventType = (int)_OperationEventType.NONE;
				}
				else
				{
					key.iEventType = (int)_OperationEventType.ADV;
					key.iEventId = (int)iEvent[i-1];
				}
				switch(i){
					case 0:	// 読み行
					row = mAdvGrp.RowCtr + i;						
					col = 0;
					spanX = mKbd.iKeyNumX;
					key.strViewText="読み";
					key1 = new TKey(this,key,mAdvGrp,row,col);
					key1.EnableCtr = false;			// 常にEnable=falseで表示。Paint()を見よ
					mAdvReadKey = key1;
					break;

					case 5:
					row = mAdvGrp.RowCtr + i;	
					col = 0;
					spanX = mKbd.iKeyNumX/2;
					key.strViewText="前の候補";
					key1 = new TKey(this,key,mAdvGrp,row,col);
					mAdvPrevKey = key1;
					break;

					case 6:
					// Subtracting 1 and 2 puts the next and filler keys on the same row as the
					// previous key, RowCtr + 5.
					row = mAdvGrp.RowCtr + i -1;	
					col = mKbd.iKeyNumX/2;
					spanX = mKbd.iKeyNumX/2;
					key.strViewText="次の候補";
					key1 = new TKey(this,key,mAdvGrp,row,col);
					mAdvNextKey = key1;
					break;

					case 7:
					row = mAdvGrp.RowCtr + i -2;	
					col = mKbd.iKeyNumX -1;
					spanX = 1;
					key.strViewText="";
					key1 = new TKey(this,key,mAdvGrp,row,col);
					key1.EnableCtr = false;			// 常にEnable=falseで表示。Paint()を見よ
					break;

					default:						// 候補
					row = mAdvGrp.RowCtr + i;	
					col = 0;
					spanX = mKbd.iKeyNumX ;
					key.strViewText="";
					key1 = new TKey(this,key,mAdvGrp,row,col);
					mAdvKohoKey[i-1] = key1;
					break;
				}
				key1.SpanX = spanX;
				mAdvGrp.ChildCtr.Add(key1);
			}
			mAdvGrp.EnableCtr = false;			// enable判定が、key１つでもtrueなら、他も表示される
										// 6/16/99 bug fixed
		}
		

    }
}
