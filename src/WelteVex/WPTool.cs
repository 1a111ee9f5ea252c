/*
 * Groups static entry points for browser access, initialisation, clipboard, WeChat sharing and
 * photo upload, plus public static fields for access credentials and file details. Each method
 * returns at once, and ShareWChatBack always returns null. All state sits in static fields, so it
 * is shared by every caller and kept between calls.
 */
using System;
using System.IO.IsolatedStorage;

namespace WelteVex
{
    public class WPTool
    {
        /// <summary>
        /// These stay empty or zero until a caller assigns them, and ChoosePhoto receives its own
        /// sign, appId and bucket as parameters instead of reading these.
        /// </summary>
        public static string AccessKeySign = "";
        public static string AccessBucket = "";
        public static int AccessAppId = 0;

        /// <summary>
        /// Shared static values, so the most recent assignment is what every caller sees.
        /// </summary>
        public static string fileName = "";
        public static string fileType = "";

        #region 访问浏览器

        public WPTool()
        {

        }

        public static void JumpToIE(String url)
        {
        }

        #endregion

        #region 初始化接口

        // 初始化操作
        public static void init(string appkey, string channel)
        {

        }

        // 增加账户
        public static void setAccount(string accountId)
        {

        }

        #endregion

        #region 剪切板

        // 拷贝到剪切板
        public static void copyToClipboard(string copystring)
        {

        }

        #endregion

        #region 微信API
        //分享到微信
        public static void ShareWChat(String appId, String content, String title, String siteurl, String pngurl)
        {

        }

        public static System.Uri ShareWChatBack(String incommingFileType,String fileId)
        {
            // Returns null for any input, so callers must handle a null Uri.
            return null;            
        }

        public static void session_CreateSessionCompleted(bool Succ)
        {
        }

        //微信分享成功后跳转Callback
        public static void OnWChatBackSucc()
        {

        }

        /// <summary>
        /// Starts false; nothing in the game sets it to true.
        /// </summary>
        public static bool isWchatShareSucc = false;

        #endregion

        #region 文件上传

        /// <summary>
        /// The photoQ and width arguments are not range-checked here.
        /// </summary>
        public static void ChoosePhoto(String sign, int appId, String bucket, String fileId, int photoQ, int width)
        {
            
        }

        //照片上传成功后的Callback
        public static ChoosePhotoBack choostPhotoBack = null;

        //上传图片的回调
        public static void uploadImageBack()
        {
        }

        /// <summary>
        /// Type of choostPhotoBack, which starts null, so check for null before invoking it.
        /// </summary>
        public delegate void ChoosePhotoBack(String code);
        #endregion

        
    }
}
