using System;

using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace OpeSetup
{
    /********************************************************************/
    #region Enum

    /// <summary>DPI対応管理用のEnum</summary>
    public enum PROCESS_DPI_AWARENESS
    {
        ///<summary>DPIに対応しない（デフォルト）</summary>
        Process_DPI_Unaware = 0,
        ///<summary>システムDPIに設定するが認識しない</summary>
        Process_System_DPI_Aware = 1,
        ///<summary>システムDPIに設定して認識する</summary>
        Process_Per_Monitor_DPI_Aware = 2
    }

    #endregion
}
