/*
 * Draws a grid keyboard from a SetKbdInfo and lets a switch pick a key by scanning. PaintOSK draws
 * every key in normal colours; OnSwitchUp starts the timer, and each OnTimer call restores the
 * last highlighted key and highlights the next in row order, wrapping at the end. A second
 * OnSwitchUp stops the timer, passes the highlighted key's first character to THookSys.InsertChar
 * and redraws that key normally. KeyIdx and IXsv/IYsv carry the scan position between calls, and
 * all drawing shares four brushes built once in the constructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using OpeLib;

namespace HookCS
{
	/// <summary>
	/// OSKクラス
	/// </summary>
	public class TOSK2
	{
		private int DockW=0,DockH=0;

		private float BtnW,BtnH;
		private Form	m_Form;
		private Timer	m_Timer;

		private SetKbdInfo Info = new SetKbdInfo();

		private Font	fntText;
		private Brush	NormalBackBrs;
		private Brush	NormalTextBrs;
		private Brush	ScanBackBrs;
		private Brush	ScanTextBrs;
		
		/// <summary>
		/// Next key to highlight, counted row by row; it is not reset when a scan restarts, so a
		/// new scan resumes where the last one stopped.
		/// </summary>
		private int KeyIdx=0;
		/// <summary>
		/// Grid cell now drawn in scan colours; -1 in both means none.
		/// </summary>
		private int IXsv,IYsv;
		
		public TOSK2(int dock_w,int dock_h,Form frm1,Timer timer1,SetKbdInfo inf1)
		{
			this.DockW = dock_w;
			this.DockH = dock_h;

			this.m_Form = frm1;
			
			this.m_Timer = timer1;
			// SetKbdInfo is a struct, so this stores a copy; later changes to the caller's value
			// are not seen, and the brushes below keep the colours read here.
			this.Info = inf1;
			// Float division: with DockW 300 and iKeyNumY 4 the first ratio is 75, with iKbdSizeX
			// 300 and iKeyNumX 8 the second is 37.5, so BtnW is 37.5; a zero count gives infinity,
			// and Min then takes the other ratio.
			this.BtnW = Math.Min((float)this.DockW/(float)this.Info.iKeyNumY,(float)this.Info.iKbdSizeX/(float)this.Info.iKeyNumX);
			this.BtnH = Math.Min((float)this.DockH/(float)this.Info.iKeyNumX,(float)this.Info.iKbdSizeY/(float)this.Info.iKeyNumY);
			
			this.fntText = new Font("MS UI Gothic",12,FontStyle.Regular);
			this.NormalBackBrs = this.GetBackBrs(EBtnSts.eNormalBtn); 
			this.NormalTextBrs = this.GetTextBrs(EBtnSts.eNormalBtn);
			this.ScanBackBrs = this.GetBackBrs(EBtnSts.eScanBtn); 
			this.ScanTextBrs = this.GetTextBrs(EBtnSts.eScanBtn);
		}

		private Brush GetBackBrs(EBtnSts sts1)
		{
			switch (sts1)
			{
				case EBtnSts.eScanBtn:
					return new SolidBrush(ColorTranslator.FromWin32(this.Info.stKbdColorInfo.iScanBack));
				default:
					return new SolidBrush(ColorTranslator.FromWin32(this.Info.stKbdColorInfo.iNormalBack));
			}
		}
		
		private Brush GetTextBrs(EBtnSts sts1)
		{
			switch (sts1)
			{
				case EBtnSts.eScanBtn:
					return new SolidBrush(ColorTranslator.FromWin32(this.Info.stKbdColorInfo.iScanText));
				default:
					return new SolidBrush(ColorTranslator.FromWin32(this.Info.stKbdColorInfo.iNormalText));
			}
		}
		
		public void PaintOSK(PaintEventArgs e)
		{
			Graphics graph;
			graph = e.Graphics;
			graph.Clear(ColorTranslator.FromWin32(this.Info.stKbdColorInfo.iNormalBack));
			
			int ix,iy;
			for (iy=0 ; iy<this.Info.iKeyNumY ; iy++)
			{
				for (ix=0 ; ix<this.Info.iKeyNumX ; ix++)
				{
					this.DrawBtn(graph,this.NormalBackBrs,this.NormalTextBrs,ix,iy);
				}
			}
		}
		
		public void OnSwitchUp()
		{
			// The timer's state doubles as the scanning flag: stopped means this press starts a
			// scan.
			if (this.m_Timer.Enabled == false)
			{
				this.IXsv = -1;this.IYsv = -1;
				this.m_Timer.Enabled = true;
			}
			else
			{
				this.m_Timer.Enabled = false;
				if (this.IXsv != -1)
				{
					string strText;
					strText = this.Info.stsKeyInfo[this.IYsv,this.IXsv].strViewText;
					if(strText != null && strText != "")
					{
						HookSys.THookSys.InsertChar(strText[0]);
					}
					
					Graphics graph;
					graph = this.m_Form.CreateGraphics();
					this.DrawBtn(graph,this.NormalBackBrs,this.NormalTextBrs,this.IXsv,this.IYsv);
					graph.Dispose();

					this.IXsv=-1;this.IYsv=-1;
				}
			}
		}
		
		public void OnTimer()
		{
			Graphics graph;
			graph = this.m_Form.CreateGraphics();
			// Restores the previous key first, so only one key shows scan colours at a time;
			// skipped on the first tick after OnSwitchUp sets -1.
			if (this.IXsv != -1)
			{
				this.DrawBtn(graph,this.NormalBackBrs,this.NormalTextBrs,this.IXsv,this.IYsv);
			}
			
			int ix,iy;
			// Row-major split: with iKeyNumX 8, KeyIdx 10 gives row 1, column 2; a zero iKeyNumX
			// makes this integer division throw.
			iy = this.KeyIdx/this.Info.iKeyNumX;
			ix = this.KeyIdx%this.Info.iKeyNumX;
			
			this.DrawBtn(graph,this.ScanBackBrs,this.ScanTextBrs,ix,iy);
			this.IXsv = ix;this.IYsv = iy;
			graph.Dispose();
			this.KeyIdx++;
			// Wraps after the last key: a 4 by 8 grid returns KeyIdx to 0 once it reaches 32.
			if (this.Info.iKeyNumX*this.Info.iKeyNumY <= this.KeyIdx)
			{
				this.KeyIdx=0;
			}
		}
		
		private void DrawBtn(Graphics gr,Brush back_brs,Brush text_brs,int ix,int iy)
		{
			string strText;
			strText = this.Info.stsKeyInfo[iy,ix].strViewText;
			// Keys without view text are not drawn, so the cleared background shows and a scan
			// step landing on them shows no highlight.
			if(strText != null && strText != "")
			{
				float btn_pos_x = iy*this.BtnW, btn_pos_y = ix*this.BtnH;
				
				// The 1-pixel inset leaves a gap between keys, and the clip cuts long text at the
				// key's edge; it stays set on the Graphics after return, and the next DrawBtn
				// replaces it.
				gr.Clip = new Region(new RectangleF(btn_pos_x+1,btn_pos_y+1,this.BtnW-2,this.BtnH-2));
				gr.FillRectangle(back_brs,btn_pos_x+1,btn_pos_y+1,this.BtnW-2,this.BtnH-2);
				gr.DrawString(strText,this.fntText,text_brs,btn_pos_x+1,btn_pos_y+1);
			}			
		}
	}
}
