/*
 * Opens, creating it if needed, the application's registry key under either HKEY_LOCAL_MACHINE or
 * HKEY_CURRENT_USER. Each property access calls CreateSubKey again and returns a new RegistryKey.
 */
using Microsoft.Win32;
using System.Windows.Forms;
using System.Security.Principal;

namespace GmlDownloader
{
    /// <summary>
    /// レジストリの読み書きを行います。
    /// </summary>
    public static class RegistryManager
    {

        /// <summary>
        /// すべてのユーザのアプリケーションデータへのレジストリ
        /// </summary>
        public static RegistryKey CommonAppDataRegistry
        {
            get { return GetRegistryPath(Registry.LocalMachine); }
        }

        /// <summary>
        /// ログインユーザのレジストリ
        /// </summary>
        public static RegistryKey UserAppDataRegistry
        {
            get { return GetRegistryPath(Registry.CurrentUser); }
        }


        private static RegistryKey GetRegistryPath(RegistryKey key)
        {
            string dirSoftWare;
            // Only the letter case of the top folder differs between the two hives.
            if (key == Registry.LocalMachine)
                dirSoftWare = "SOFTWARE";
            else
                dirSoftWare = "Software";

            //登録ができなくなったので恣意的に
            string path = string.Format(@"{0}\5dai\{2}", dirSoftWare, "quaromex", Application.ProductName);
            

            // CreateSubKey opens the key if it exists or creates it, returning it writable.
            return key.CreateSubKey(path);


        }
    }
}
