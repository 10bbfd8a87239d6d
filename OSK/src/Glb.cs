/*
 * Runs a pointer-scanning action on each timer tick and paints its guide on the screen sheet. In
 * phase 0 of a Line, Spiral or SpiralSlow action, ActTickMouse turns the shared direction
 * MouseLineDir as Progress() grows and then calls ActPaint. ActPaintMouse draws a ray and a circle
 * around the cursor along the direction the tick last stored. In phases 1 and 2 the tick only sets
 * the pointer speed through SetMouseCursor. Both methods share static state: MouseLineDir,
 * dMouseAngle, CurLineStart, CurLineEnd and CurRect.
 */
using OpeLib;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace OSK {
	public partial class Glb:TCns {
		#region Mouse
		/// <summary>
		/// Branches on the event type in act1.lData1 and then on Glb.CurAct.PhaseAct. Click, scroll
		/// and batch variants only change speed in phases 1 and 2 and do not repaint.
		/// </summary>
		public static void ActTickMouse(TAct act1) {
			double dPhase;
			switch((_MouseEventType)act1.lData1) {
				case _MouseEventType.Line:
				dPhase=Progress();
					switch(Glb.CurAct.PhaseAct) {
						case 0:
							dMouseAngle=dPhase;
							// Each whole unit of progress is one full turn; for example, dPhase
							// 0.25 gives MouseDirStart plus π/2, a quarter turn.
							MouseLineDir=MouseDirStart+2*Math.PI*dPhase;
							// Once progress passes RoundAct the sweep ends: with RoundAct 3 and
							// dPhase 3.01, the sheet is cleared, the action times out and
							// dMouseAngle is set to -1.
							if(act1.RoundAct<dPhase) {
								ClearSheet();
								ActTimeOut();
								dMouseAngle=-1;
							}
						break;
						case 1:
						case 2:
							// For the first iSpeedChangeTime milliseconds after the action starts,
							// the pointer uses the low speed. After that it uses the high speed.
							if((DateTime.Now-act1.ActStartTime).TotalMilliseconds<s_siEdit.stPointerInfo.iSpeedChangeTime) {
								iMouseSpeed=s_siEdit.stPointerInfo.iSpeedLo;
							}
							else {
								// The origin and time of the fast movement are recorded only on
								// the tick where the speed first becomes high, not on later ticks.
								if(iMouseSpeed!=s_siEdit.stPointerInfo.iSpeedHigh) {
									MouseMoveOrg=Control.MousePosition;
									MouseMoveTime=DateTime.Now;
								}
								iMouseSpeed=s_siEdit.stPointerInfo.iSpeedHigh;
							}
							SetMouseCursor(iMouseSpeed);
						break;
					}
					ActPaint();
					break;
				case _MouseEventType.LineLDown:
				case _MouseEventType.LineLUp:
				case _MouseEventType.LineLClick:
				case _MouseEventType.LineLDblClick:
				case _MouseEventType.LineRDown:
				case _MouseEventType.LineRUp:
				case _MouseEventType.LineRClick:
				case _MouseEventType.LineRDblClick:
				case _MouseEventType.LineScroll:
				case _MouseEventType.Batch:
				// Same timed switch from low to high speed as in the Line case, applied only while
				// the action is in phase 1 or 2.
				if(Glb.CurAct.PhaseAct==1||Glb.CurAct.PhaseAct==2) {
						if((DateTime.Now-act1.ActStartTime).TotalMilliseconds<s_siEdit.stPointerInfo.iSpeedChangeTime) {
							iMouseSpeed=s_siEdit.stPointerInfo.iSpeedLo;
						}
						else {
							if(iMouseSpeed!=s_siEdit.stPointerInfo.iSpeedHigh) {
								MouseMoveOrg=Control.MousePosition;
								MouseMoveTime=DateTime.Now;
							}
							iMouseSpeed=s_siEdit.stPointerInfo.iSpeedHigh;
						}
						SetMouseCursor(iMouseSpeed);
					}
					break;
				case _MouseEventType.Spiral:
				dPhase=Progress();
					switch(Glb.CurAct.PhaseAct) {
						case 0:
							dMouseAngle=dPhase;
							MouseLineDir=MouseDirStart+2*Math.PI*dPhase;
							if(Glb.CurAct.RoundAct<dPhase) {
								ClearSheet();
								ActTimeOut();
								dMouseAngle=-1;
							}
						break;
						case 1:
						case 2:
							// Spiral uses the high speed from the start, with no slow period.
							SetMouseCursor(s_siEdit.stPointerInfo.iSpeedHigh);
						break;
					}
					ActPaint();
					break;
				case _MouseEventType.SpiralLDown:
				case _MouseEventType.SpiralLUp:
				case _MouseEventType.SpiralLClick:
				case _MouseEventType.SpiralLDblClick:
				case _MouseEventType.SpiralRDown:
				case _MouseEventType.SpiralRUp:
				case _MouseEventType.SpiralRClick:
				case _MouseEventType.SpiralRDblClick:
				case _MouseEventType.SpiralScroll:
					if(Glb.CurAct.PhaseAct==1||Glb.CurAct.PhaseAct==2) {
						SetMouseCursor(s_siEdit.stPointerInfo.iSpeedHigh);
					}
					break;
				case _MouseEventType.SpiralSlow:
				dPhase=Progress();
					switch(Glb.CurAct.PhaseAct) {
						case 0:
							dMouseAngle=dPhase;
							MouseLineDir=MouseDirStart+2*Math.PI*dPhase;
							if(Glb.CurAct.RoundAct<dPhase) {
								ClearSheet();
								ActTimeOut();
								dMouseAngle=-1;
							}
						break;
						case 1:
						case 2:
							// SpiralSlow keeps the low speed for the whole of phases 1 and 2.
							SetMouseCursor(s_siEdit.stPointerInfo.iSpeedLo);
						break;
					}
					ActPaint();
					break;
				case _MouseEventType.SpiralSlowLDown:
				case _MouseEventType.SpiralSlowLUp:
				case _MouseEventType.SpiralSlowLClick:
				case _MouseEventType.SpiralSlowLDblClick:
				case _MouseEventType.SpiralSlowRDown:
				case _MouseEventType.SpiralSlowRUp:
				case _MouseEventType.SpiralSlowRClick:
				case _MouseEventType.SpiralSlowRDblClick:
				case _MouseEventType.SpiralSlowScroll:
					if(Glb.CurAct.PhaseAct==1||Glb.CurAct.PhaseAct==2) {
						SetMouseCursor(s_siEdit.stPointerInfo.iSpeedLo);
					}
				break;
				default:
				break;
			}
		}
		public static void ActPaintMouse(TAct act1) {
			double c, s;
			Point p;
			Rectangle rect;
			// The three sweep types handle their own clearing. Line erases only its previous ray
			// and circle, and the spiral types call ClearUserPaint inside phase 0.
			if(_MouseEventType.Line==(_MouseEventType)act1.lData1||_MouseEventType.Spiral==(_MouseEventType)act1.lData1||_MouseEventType.SpiralSlow==(_MouseEventType)act1.lData1) {
				// don't ClearUserPaint()
			}
			else {
				ClearUserPaint();
			}
			switch((_MouseEventType)act1.lData1) {
				case _MouseEventType.Line:
				switch(act1.PhaseAct) {
						case 1:
						case 2:
							break;
						case 0:
							// An X of Int32.MaxValue means no ray has been drawn yet. Otherwise
							// the previous ray is painted over in white.
							if(CurLineStart.X !=Int32.MaxValue) {
								Sheet.theGr.DrawLine(Glb.WhiteEdgePen,CurLineStart,CurLineEnd);
							}
							p=Control.MousePosition;
							c=Math.Cos(MouseLineDir);
							s=Math.Sin(MouseLineDir);
							// The ray runs from 40 to 3000 pixels out from the cursor along
							// MouseLineDir. With the cursor at (100,200) and direction 0, it runs
							// from (140,200) to (3100,200). It is drawn with the edge pen first
							// and then with YPen on top.
							CurLineStart=new Point((Int32)(p.X+40*c),(Int32)(p.Y+40*s));
							CurLineEnd=new Point(p.X+(Int32)(3000*c),p.Y+(Int32)(3000*s));
							Sheet.theGr.DrawLine(Glb.EdgePen,CurLineStart,CurLineEnd);
							Sheet.theGr.DrawLine(Glb.YPen,CurLineStart,CurLineEnd);
							rect=new Rectangle(p.X-20,p.Y-20,40,40);
							// The old 40-pixel circle is whited out only if one exists and the
							// cursor has moved since the last frame.
							if(CurRect.X!=Int32.MaxValue&&rect!=CurRect) {
								Sheet.theGr.DrawEllipse(WhitePen,CurRect.X,CurRect.Y,CurRect.Width,CurRect.Height);
							}
							CurRect=rect;
							Sheet.theGr.DrawEllipse(Glb.GPen,CurRect.X,CurRect.Y,CurRect.Width,CurRect.Height);
							break;
						default:
							break;
					}
					break;
				case _MouseEventType.Spiral:
				switch(act1.PhaseAct) {
						case 1:
						case 2:
							break;
						case 0:
							ClearUserPaint();
							p=Control.MousePosition;
							c=Math.Cos(MouseLineDir);
							s=Math.Sin(MouseLineDir);
							// Spiral variants draw onto BGGr instead of theGr and set Dirty,
							// rather than erasing with white pens.
							Sheet.BGGr.DrawLine(YPen,(Int32)(p.X+40*c),(Int32)(p.Y+40*s),p.X+(Int32)(3000*c),p.Y+(Int32)(3000*s));
							Sheet.BGGr.DrawEllipse(Glb.GPen,p.X-20,p.Y-20,40,40);
							Dirty=true;
							break;
						default:
							break;
					}
					break;
				case _MouseEventType.SpiralSlow:
				switch(act1.PhaseAct) {
						case 1:
						case 2:
							break;
						case 0:
							ClearUserPaint();
							p=Control.MousePosition;
							c=Math.Cos(MouseLineDir);
							s=Math.Sin(MouseLineDir);
							Sheet.BGGr.DrawLine(YPen,(Int32)(p.X+40*c),(Int32)(p.Y+40*s),p.X+(Int32)(3000*c),p.Y+(Int32)(3000*s));
							Sheet.BGGr.DrawEllipse(Glb.GPen,p.X-20,p.Y-20,40,40);
							Dirty=true;
							break;
						default:
							break;
					}
					break;
				default:
					break;
			}
		}
		#endregion
	}
}
