/*
 * Finds a top-level window by its exact title with FindWindow and sends it an application-defined
 * message with SendMessage. SendMessage blocks until that window's procedure has handled the
 * message.
 */
using System;
using System.Runtime.InteropServices;

namespace RaltaFen
{
    public class WndMsg
    {
        #region 发送信息
        //用户消息
        private const int WM_USER = 0x400;//1024
        public const int SYNC_EXIT = WM_USER + 9; //应用程序退出

        [DllImport("User32.dll")]
        private static extern IntPtr SendMessage(int hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [DllImport("User32.dll")]
        private static extern int FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// 发送系统消息到指定窗口
        /// </summary>
        /// <param name="title"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        public static void SendMsgToWindow(string title, int msg, int wParam = 0, int lParam = 0)
        {
            // Only values above WM_USER (1024) are sent, so system messages are refused; SYNC_EXIT
            // is 1033. A window that is not found gives 0, and nothing is sent.
            if (msg > WM_USER)
            {
                int hwnd = FindWindow(null, title);
                if (hwnd > 0)
                    SendMessage(hwnd, msg, new IntPtr(wParam), new IntPtr(lParam));
            }
        }
        #endregion
    }
}
