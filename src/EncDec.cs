// Fil: EncDec.cs
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ELdirektUI
{
internal class EncDec
{
    /// <summary>
    /// Krypterar bytarray med hjälp av Key och IV
    /// </summary>
    public static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
    {
        MemoryStream ms = new MemoryStream(); // Stream där krypterad data ska lagras
        Rijndael alg = Rijndael.Create(); // Skapa krypteringsalgoritm
        alg.Key = Key;
        alg.IV = IV;
        CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
        cs.Write(clearData, 0, clearData.Length); // krypterar data
        cs.Close();
        byte[] encryptedData = ms.ToArray(); // Hämta ut krypterad data ur MemoryStream
        return encryptedData;
    }

    /// <summary>
    /// Krypterar strängen med angiven nyckel
    /// </summary>
    public static string Encrypt(string clearText, string Password)
    {
        byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
        PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
        byte[] encryptedData = Encrypt(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16));
        return Convert.ToBase64String(encryptedData);
    }

    /// <summary>
    /// Krypterar bytarray med angiven nyckel
    /// </summary>
    public static byte[] Encrypt(byte[] clearData, string Password)
    {
        //Skapa ett "salt"
        PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
        return Encrypt(clearData, pdb.GetBytes(32), pdb.GetBytes(16));
    }

    /// <summary>
    /// Kryperar en fil med hjälp av key
    /// </summary>
    public static void Encrypt(string fileIn, string fileOut, string Password)
    {
        using (FileStream fsIn = new FileStream(fileIn, FileMode.Open, FileAccess.Read))
        using (FileStream fsOut = new FileStream(fileOut, FileMode.Create, FileAccess.Write))
        {
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            Rijndael alg = Rijndael.Create();
            alg.Key = pdb.GetBytes(32);
            alg.IV = pdb.GetBytes(16);
            CryptoStream cs = new CryptoStream(fsOut, alg.CreateEncryptor(), CryptoStreamMode.Write);
            int bufferLen = 4096;
            byte[] buffer = new byte[bufferLen];
            int bytesRead;
            do
            {
                bytesRead = fsIn.Read(buffer, 0, bufferLen);
                cs.Write(buffer, 0, bytesRead);
            } while (bytesRead != 0);
            cs.Close(); // don't forget to flush buffers and close streams
        }
    }


    /// <summary>
    /// Avkrypterar bytarray med angiven key och initialiseringsvektor (IV)
    /// </summary>
    public static byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
    {
        MemoryStream ms = new MemoryStream();
        Rijndael alg = Rijndael.Create();

        alg.Key = Key;
        alg.IV = IV;
        CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
        cs.Write(cipherData, 0, cipherData.Length);
        cs.Close();
        byte[] decryptedData = ms.ToArray();
        return decryptedData;
    }

    /// <summary>
    /// Avkryptera en sträng med hjälp av Key
    /// </summary>
    public static string Decrypt(string cipherText, string Password)
    {
        byte[] cipherBytes = Convert.FromBase64String(cipherText);
        PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
        byte[] decryptedData = Decrypt(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));
        return Encoding.Unicode.GetString(decryptedData);
    }

    /// <summary>
    /// Avkrypterar bytarray med angiven nyckel
    /// </summary>
    public static byte[] Decrypt(byte[] cipherData, string Password)
    {
        PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
        return Decrypt(cipherData, pdb.GetBytes(32), pdb.GetBytes(16));
    }

    /// <summary>
    /// Dekryptera en fil
    /// </summary>
    public static void Decrypt(string fileIn, string fileOut, string Password)
    {
        using (FileStream fsIn = new FileStream(fileIn, FileMode.Open, FileAccess.Read))
        using (FileStream fsOut = new FileStream(fileOut, FileMode.Create, FileAccess.Write))
        {
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            Rijndael alg = Rijndael.Create();
            alg.Key = pdb.GetBytes(32);
            alg.IV = pdb.GetBytes(16);
            CryptoStream cs = new CryptoStream(fsOut, alg.CreateDecryptor(), CryptoStreamMode.Write);
            int bufferLen = 4096;
            byte[] buffer = new byte[bufferLen];
            int bytesRead;
            do
            {
                bytesRead = fsIn.Read(buffer, 0, bufferLen);
                cs.Write(buffer, 0, bytesRead);
            } while (bytesRead != 0);
            cs.Close(); // don't forget to flush buffers and close streams
        }
    }
}
}
