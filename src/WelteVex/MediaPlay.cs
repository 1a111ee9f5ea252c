/*
 * Holds a public static delegate slot that any caller can assign. OpenMedia and OnSkipMedia return
 * at once.
 */
using System.IO.IsolatedStorage;

namespace WelteVex
{
    public class MediaPlay
    {
        public delegate void SkipMediaHandler();
        /// <summary>
        /// Static, so a single handler is shared by all callers, and assigning it replaces any
        /// earlier one.
        /// </summary>
        public static SkipMediaHandler skipHandler; 
        public static void OpenMedia(string url)
        {
        }
        //跳转视频播放的事件
        public static void OnSkipMedia()
        {
        }
    }
}
