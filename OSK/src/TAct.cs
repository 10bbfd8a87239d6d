/*
 * Represents one step of a scripted action as a tree node: mAct selects the kind, the other fields
 * carry its parameters, and UpAct and ChildAct link it into blocks and loops. Simple constructors
 * set one kind and its arguments; SetChildren turns a single action, a JScript array or a .NET
 * array into a child list, wrapping nested arrays in eBlock nodes. The key-event constructor
 * parses a MIX event string into a block whose children follow the string's order, and StartTimer
 * arms the keyboard form's action timer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.JScript;
using OpeLib;
using HookSys;

namespace OSK
{
	public class TAct
	{
		/// <summary>
		/// UpAct is set only by AddChildAct, so a node never added to a parent stays without one.
		/// </summary>
		internal TAct UpAct = null;
		internal EAct mAct=  EAct.eOpeAct;
		internal int mKey;
		internal int KeyUpDown;
		internal int mX;
		internal int mY;
		internal int mMode;
		internal List<TAct> ChildAct = null;
		internal int mCount;
		internal int mIdx;
		internal string mKbd= null;
		internal int mWaitTime = 0;
		public bool mWaitScanTime = false;
		internal int OnFail = TUserCS.NEXT;
		internal double RoundAct;
		internal double PeriodAct;
		internal int JumpPnt;

		public _OperationEventType mEventType = _OperationEventType.NONE;
		public _MixEventType mMixEventType = _MixEventType.NONE;
		public int mEventId;
		public string mEventStr;
		public int ModKey;
		public long lData1;
		public long lData2;
		public long lData3;
		public TKey mKeyAct = null;
		public DateTime ActStartTime;
		public bool UseTimer=false;
		public int ScanTime = 1000;
		public int PhaseAct;

		private void InitAct()
		{
			UpAct =  null;
			mAct = EAct.eOpeAct;
			mKey = 0;
			KeyUpDown = 0;
			mX = 0;
			mY = 0;
			mMode = 0;
			ChildAct.Clear();
			mCount = 0;
			mIdx = 0;
			mKbd = null;
			mWaitTime = 0;
			mWaitScanTime =false;
			OnFail = TUserCS.NEXT;
			RoundAct = 0;
			PeriodAct = 0;
			JumpPnt = 0;
			mEventType = _OperationEventType.NONE;
			mMixEventType = _MixEventType.NONE;
			mEventId = 0;
			mEventStr = null;
			ModKey = 0;
			lData1 = 0;
			lData2 = 0;
			lData3 = 0;
			mKeyAct = null;
			ActStartTime=default(System.DateTime);
			UseTimer = false;
			ScanTime = 1000;
			PhaseAct = 0;
		}

		internal TAct(EAct act1)
		{
			mAct = act1;
		}
		internal TAct(EAct act1,object v)
		{
			mAct =act1;
			SetChildren(v);
		}
		internal TAct(EAct act1,int key1,int up_down)
		{
			mAct = act1;
			mKey = key1;
			KeyUpDown = up_down;
		}
		internal TAct(EAct act1,int x1,int y1,int mode1)
		{
			mAct = act1;
			mX = x1;
			mY = y1;
			mMode = mode1;
		}
		public TAct(_OperationEventType ev_type,int ev_id,string ev_str,TKey key1)
		{
			this.mEventType = ev_type;
			this.mEventId = ev_id;
			this.mKeyAct = key1;
			// A MIX string becomes an eBlock; ptct is the node receiving new children, the block
			// itself until an R item opens a loop. Each item's case leaves i at the end of the
			// item, and the ++i at the bottom skips one separator.
			if(ev_type == _OperationEventType.MIX)
			{
				this.mAct = EAct.eBlock;
				this.ChildAct = new List<TAct>();
				int i = 0;
				TAct act;
				int pos;
				string[] arg;
				TAct ptct = this;
				for(;;){
					switch(ev_str[i]){
						// C skips its item and returns ptct to the top block, closing every open R
						// loop at once.
						case 'C':
						i += 3;
						ptct = this;
						break;
	
						// R(scan,count,wait): scan equal to 1 sets mWaitScanTime. Following items
						// go into this DoUntil, and another R nests inside it. A number that fails
						// to parse leaves it and the later ones at their defaults.
						case 'R':
						act = new TAct(EAct.eDoUntil);
						act.mKeyAct = key1;
						act.ChildAct = new List<TAct>();
						ptct.AddChildAct(act);
						ptct = act;

						i += 2;
						pos = ev_str.IndexOf(")",i);
						arg = ev_str.Substring(i,pos-i).Split(',');
						try
						{
							act.mWaitScanTime = int.Parse(arg[0]) == 1;
							act.mCount = int.Parse(arg[1]);
							act.mWaitTime = int.Parse(arg[2]);
						}
						catch(Exception e){}
						i = pos + 1;
						break;

						// Any other letter adds an eOpeAct child of MIX type; a letter not handled
						// below still adds one, which keeps MixEventType NONE.
						default:
						act = new TAct(EAct.eOpeAct);
						act.mEventType = _OperationEventType.MIX;
						act.mKeyAct = key1;
						ptct.AddChildAct(act);
						switch(ev_str[i]){
							case 'M':
							i +=2;
							pos = ev_str.IndexOf(")",i);
							arg = ev_str.Substring(i,pos-i).Split(',');
							act.mMixEventType = _MixEventType.MOUSE;
							try{
								act.lData1 = int.Parse(arg[0]);
								// MOVE_DOT reads only the first argument; other mouse types read
								// three.
								if(act.lData1 != (long)_MouseEventType.MOVE_DOT) 
								{
									act.lData2 = int.Parse(arg[1]);
									act.lData3 = int.Parse(arg[2]);
								}
							}
							catch(Exception e)
							{}
							i = pos + 1;
							break;

							// Reads quoted names joined by '+': each name followed by '+' is a
							// modifier added to ModKey, unknown names are ignored, and the last
							// name becomes mEventStr. Example: K("CTRL")+K("C") gives ModKey
							// F_CONTROL and mEventStr "C".
							case 'K':
							act.mMixEventType = _MixEventType.KEY;
							string str1;
							for(;;){
								i += 3;
								pos = ev_str.IndexOf("\")",i);
								str1 = ev_str.Substring(i,pos-i);
								pos += 2;
								if(pos >= ev_str.Length )break;
								if(ev_str[pos] != '+') break;
								switch(str1){
									case "SHIFT":
									act.ModKey +=TCns.F_SHIFT;
									break;
									case "CTRL":
									act.ModKey +=TCns.F_CONTROL;
									break;
									case "ALT":
									act.ModKey +=TCns.F_ALT;
									break;
									case "WIN":
									act.ModKey +=TCns.F_WIN;
									break;
								}
								i = pos +1;
							}
							act.mEventStr = str1;
							i = pos;
							break;

							case 'W':
							act.mMixEventType = _MixEventType.WAV;
							i +=3;
							pos = ev_str.IndexOf("\")",i);
							act.mEventStr = ev_str.Substring(i,pos-i);
							i = pos +2;							
							break;

							case 'F':
							act.mMixEventType = _MixEventType.KBD;
							i += 3;
							pos = ev_str.IndexOf("\")",i);
							act.mEventStr = ev_str.Substring(i,pos-i);
							i = pos + 2; 
							break;
							
							case 'S':
							i += 3;
							pos = ev_str.IndexOf("\")",i);
							act.mEventStr = ev_str.Substring(i,pos-i);
							// An S string starting with '@' becomes a script action, eScrAct,
							// instead of a STRING event.
							if(act.mEventStr[0] == '@')
							{
								act.mAct = EAct.eScrAct;
							}
							else
							{
								act.mMixEventType = _MixEventType.STRING;
							}
							i = pos +2; 
							break;

							case 'P':
							act.mMixEventType = _MixEventType.PAUSE;
							i += 2;
							pos = ev_str.IndexOf(")",i);
							try
							{
								// The pause value is the whole text inside the parentheses; if it
								// fails to parse, lData1 stays 0.
								act.lData1 = int.Parse(ev_str.Substring(i,pos-i));
							}
							catch(Exception e){}
							i = pos +1;
							break;
						}
							break;
					}
					if(ev_str.Length <= i) break;
					++i;
				}
			
			}
			else
			{
				// Non-MIX events keep the string unparsed; the listed types need nothing more, and
				// any other type is only logged.
				mAct = EAct.eOpeAct;
				this.mEventStr = ev_str;
				switch(ev_type){
					case _OperationEventType.NONE:
					break;

					case _OperationEventType.OPNV:
					break;

					case _OperationEventType.MOUSE:
					break;

					case _OperationEventType.ADV:
					break;

					case _OperationEventType.EXEC_AP:
					break;

					default:
						THookSys.Log(string.Format("不明な操作 {0} {1}",ev_type,ev_id));
					break;
				}
			}
		}
		internal void AddChildAct(TAct act1)
		{
			ChildAct.Add(act1);
			act1.UpAct = this;
		}
		/// <summary>
		/// Replaces any earlier children. Non-TAct elements are wrapped in a new eBlock whose
		/// constructor calls SetChildren again, so nested arrays become nested blocks; a JScript
		/// array is first copied element by element.
		/// </summary>
		internal void SetChildren(object acts)
		{
			ChildAct = new List<TAct>();
			if(acts is TAct)
			{
				AddChildAct(acts as TAct);
			}
			else
			{
				System.Collections.IList tgt;
				if(acts is Microsoft.JScript.ArrayObject)
				{
					ArrayObject ary = acts as ArrayObject;
					List<object> objs = new List <object>();
					Glb.N("Set Children");
					for(int i = 0; i < (int)ary.length; ++i)
					{
						objs.Add(ary[i]);
					}
					tgt = objs;
				}
				else
				{
					tgt = acts as System.Array;
				}
				foreach(object o in tgt)
				{
					if( o is TAct )
					{
						AddChildAct(o as TAct);
					}
					else
					{
						AddChildAct( new TAct(EAct.eBlock,o));
					}
				}
			}
		}
		/// <summary>
		/// Timer.Interval is in milliseconds and must be positive, so scan_time is the step period
		/// in ms.
		/// </summary>
		public void StartTimer(int scan_time)
		{
			UseTimer = true;
			ScanTime = scan_time;
			Glb.gFKbd.tim_Act.Interval = scan_time;
			Glb.gFKbd.tim_Act.Enabled = true;
			Glb.LastTick = DateTime.Now;

		}

	}
}
