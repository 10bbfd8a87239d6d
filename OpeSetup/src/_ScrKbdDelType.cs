/*
 * Declares a four-member enum in the OpeSetup namespace.
 */
using System.Windows.Forms;


using OpeLib;
using OpeSetup;

namespace OpeSetup
{
	public enum _ScrKbdDelType {
		LISTONLY   ,
		KBDCHECK   ,
		KBDNOCHECK ,
		/// <summary>
		/// Valued 3, equal to the count of members before it.
		/// </summary>
		MAX_VALUE  ,
	}
}
