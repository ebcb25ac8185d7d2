/*
 * Holds the proxy configuration in static fields and copies it to and from values under the
 * current user's application key from RegistryManager. Writing stores the two flags as DWords, the
 * setting type and port as integers, and the password as raw bytes. Reading maps each missing
 * value to a default, so a first run yields no proxy, the IE setting, empty host and user name,
 * port 0 and no password.
 */
using System;

using Microsoft.Win32;
using System.Windows.Forms;

namespace GmlDownloader
{
    /// <summary>
    /// Value names shared by WriteToRegistry and ReadFromRegistry; a value round-trips only if both
    /// use the same name.
    /// </summary>
    public static class RegName
    {
        public static string Proxy_HasUseProxy = "Proxy_HasUseProxy";
        public static string Proxy_SettingType = "Proxy_SettingType";
        public static string Proxy_UserName = "Proxy_UserName";
        public static string Proxy_Password = "Proxy_Password";
        public static string Proxy_Host = "Proxy_Host";
        public static string Proxy_Port = "Proxy_Port";
        public static string Proxy_HasUserAuth = "Proxy_HasUserAuth";

    }

    /// <summary>
    /// プロキシの設定について
    /// </summary>
    public static class ProxySetting
    {

        static public bool HasUseProxy = false;
        static public ProxySettingType SettingType;
        static public string Host;
        static public int Port;

        static public string UserName;
        /// <summary>
        /// Holds the encrypted bytes produced by ProxySettingForm, not the plain password; null
        /// means none was saved.
        /// </summary>
        static public byte[] Password = null;
        static public bool HasUserAuth = false;


        /// <summary>
        /// レジストリに書き込む
        /// </summary>
        public static void WriteToRegistry()
        {
            // Host, UserName and Password must be non-null here, since RegistryKey.SetValue throws
            // on a null value.
            RegistryKey appData = RegistryManager.UserAppDataRegistry;

            appData.SetValue(RegName.Proxy_HasUseProxy, HasUseProxy, RegistryValueKind.DWord);
            // Stored as its integer value so ReadFromRegistry can unbox the DWord straight back to
            // the enum.
            appData.SetValue(RegName.Proxy_SettingType, (int)SettingType);
            appData.SetValue(RegName.Proxy_Host, Host);
            appData.SetValue(RegName.Proxy_Port, Port);
            appData.SetValue(RegName.Proxy_HasUserAuth, HasUserAuth, RegistryValueKind.DWord);
            appData.SetValue(RegName.Proxy_UserName, UserName);
            appData.SetValue(RegName.Proxy_Password, Password);
        }

        /// <summary>
        /// レジストリから読み込む
        /// </summary>
        public static void ReadFromRegistry()
        {
            RegistryKey appData = RegistryManager.UserAppDataRegistry;

            object regHasUseProxy = appData.GetValue(RegName.Proxy_HasUseProxy);
            object regSettingType = appData.GetValue(RegName.Proxy_SettingType);
            object regUserName = appData.GetValue(RegName.Proxy_UserName);
            object regPassword = appData.GetValue(RegName.Proxy_Password);
            object regHost = appData.GetValue(RegName.Proxy_Host);
            object regPort = appData.GetValue(RegName.Proxy_Port);
            object regHasUserAuth = appData.GetValue(RegName.Proxy_HasUserAuth);


            // Convert.ToBoolean turns any nonzero DWord into true.
            if ( regHasUseProxy != null )
                HasUseProxy = Convert.ToBoolean(regHasUseProxy);
            else
                HasUseProxy = false;


            // The cast unboxes the stored int; a value of another registry type would make it
            // throw.
            if (regSettingType != null)
                SettingType = (ProxySettingType)regSettingType;
            else
                SettingType = ProxySettingType.UseIeSetting;

            //ユーザー名
            if (regUserName != null)
                UserName = (string)regUserName;
            else
                UserName = "";

            //パスワード            
            if (regPassword != null)
                Password = ((byte[])regPassword);
            else
                Password = null;

            //ホスト
            if (regHost != null)
                Host = (string)regHost;
            else
                Host = "";


            //ポート
            if (regPort != null)
                Port = (int)regPort;
            else
                Port = 0;


            //ユーザー認証かいる
            if (regHasUserAuth != null)
                HasUserAuth = Convert.ToBoolean(regHasUserAuth);
            else
                HasUserAuth = false;
        }
    }
}
