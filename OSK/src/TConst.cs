namespace OSK
{
    /// <summary>
    /// Win32 定数（SetWindowPos・キー）
    /// </summary>
    public class TConst
    {
        /// <summary>
        /// Combine with | so SetWindowPos keeps size and position without activating.
        /// </summary>
        public const int SWP_NOSIZE = 0x0001;
        public const int SWP_NOMOVE = 0x0002;
        public const int SWP_NOACTIVATE = 0x0010;
        public const int HWND_TOP = 0;
        public const int VK_RETURN = TCns.vkRETURN;
    }
}
