/*
 * Encrypts and decrypts strings with Rijndael, using a key and IV derived from a password by
 * PBKDF2 (Rfc2898DeriveBytes) with a fixed salt and 1000 iterations. Because the derivation is
 * deterministic, the same password always yields the same key and IV, so DecryptString reverses
 * EncryptString. Ciphertext travels as Base64 text and plaintext as UTF-8.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace GmlDownloader
{
    /// <summary>
    /// 文字列暗号化クラス
    /// </summary>
    public class Encrypt
    {
        /// <summary>
        /// 文字列を暗号化
        /// </summary>
        /// <param name="sourceString">文字列</param>
        /// <param name="password">パスワード</param>
        /// <returns>暗号化された文字列</returns>
        public static string EncryptString(string sourceString, string password)
        {

            // With RijndaelManaged defaults, KeySize 256 and BlockSize 128, the derived key is 32
            // bytes and the IV is 16 bytes.
            RijndaelManaged rijndael = new RijndaelManaged();
            //パスワードから共有鍵を作成
            byte[] key, iv;
            // Key and IV come from one derivation stream in that order; the IV is the next 16
            // bytes after the key, not a separate derivation.
            GenerateKeyFromPassword(password,
                rijndael.KeySize, out key,
                rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            byte[] strBytes = Encoding.UTF8.GetBytes(sourceString);
            //対称暗号化オブジェクトの作成
            ICryptoTransform encryptor = rijndael.CreateEncryptor();
            //バイト型配列を暗号化する
            byte[] encBytes = encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            //閉放
            encryptor.Dispose();

            //バイナリデータを、Base64エンコードして、文字列に変換して返す
            return Convert.ToBase64String(encBytes);
        }

        /// <summary>
        /// 文字列を復号化
        /// </summary>
        /// <param name="sourceString">暗号化された文字列</param>
        /// <param name="password">パスワード</param>
        /// <returns>文字列</returns>
        public static string DecryptString(string sourceString, string password)
        {
            //RijndaelManagedオブジェクトを作成
            RijndaelManaged rijndael = new RijndaelManaged();

            //パスワードから共有鍵と初期ベクタを作成
            byte[] key, iv;
            // Must derive with the same sizes and order as EncryptString, or decryption fails or
            // gives other bytes.
            GenerateKeyFromPassword(password,
                rijndael.KeySize, out key,
                rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            //文字列をBase64でデコードしてバイト配列に戻す
            byte[] strBytes = Convert.FromBase64String(sourceString);

            //対称暗号化オブジェクトの作成
            ICryptoTransform decryptor = rijndael.CreateDecryptor();
            //バイト型配列を復号化する
            byte[] decBytes = decryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            //閉放
            decryptor.Dispose();

            // A wrong password or damaged input usually throws a CryptographicException from
            // TransformFinalBlock before this line runs.
            return Encoding.UTF8.GetString(decBytes);
        }

        /// <summary>
        /// パスワードから共有鍵と初期ベクタを生成する
        /// </summary>
        /// <param name="password">基になるパスワード</param>
        /// <param name="keySize">共有鍵のサイズ（ビット）</param>
        /// <param name="key">作成された共有鍵</param>
        /// <param name="blockSize">初期ベクタのサイズ（ビット）</param>
        /// <param name="iv">作成された初期ベクタ</param>
        private static void GenerateKeyFromPassword(string password, int keySize, out byte[] key, int blockSize, out byte[] iv)
        {
            //パスワードから共有鍵と初期ベクタを作成する
            //saltを決める
            byte[] salt = Encoding.UTF8.GetBytes("saltは必ず8バイト以上");
            //Rfc2898DeriveBytesオブジェクトを作成する
            Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(password, salt);
            //反復処理回数を指定する デフォルトで1000回
            deriveBytes.IterationCount = 1000;

            //共有鍵を作成する
            key = deriveBytes.GetBytes(keySize / 8);
            //初期ベクタを作成する
            iv = deriveBytes.GetBytes(blockSize / 8);
        }
    }
}
