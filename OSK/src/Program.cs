/*
 * Entry point that creates the shared Glb object first and then runs the FKbd form's message loop
 * on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace OSK
{
    static class Program
    {
        /// <summary>
        /// OpeKB.exe [セットファイル.ope [EInvokerの番号]]
        /// </summary>
        [STAThread]
        static void Main()
        {
            Glb.gGlb = new Glb();
            Application.Run(new FKbd());
        }
    }
}
