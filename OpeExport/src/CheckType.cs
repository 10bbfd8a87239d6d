/*
 * Declares an enum with three members: KBD, IMG and SOUND.
 */
using System.Windows.Forms;

using Api = OpeLib.ComApi;
using Ope = OpeLib;

namespace OpeExport
{ 
	public enum _CheckType
	{
		KBD,
		IMG,
		SOUND,
	}
}
