/*
 * Encrypts and decrypts strings with Rijndael in ECB mode and PKCS7 padding. The UTF-8 bytes of
 * the key string are used as the raw key, and the ciphertext is carried as Base64 text. Decrypt
 * reverses Encrypt only when it is given the same key.
 */
using UnityEngine;

public static class  LoadingWindows {

	public static string Encrypt(string toEncrypt, string key)
	{
	    byte[] keyArray = null;
	    byte[] toEncryptArray = null;
	    keyArray = System.Text.UTF8Encoding.UTF8.GetBytes(key);
	    toEncryptArray = System.Text.UTF8Encoding.UTF8.GetBytes(toEncrypt);
	    System.Security.Cryptography.RijndaelManaged rDel = new System.Security.Cryptography.RijndaelManaged();
	    // The key's UTF-8 byte count must be a valid Rijndael key size, such as 16 or 32, or this
	    // assignment throws.
	    rDel.Key = keyArray;
	    rDel.Mode = System.Security.Cryptography.CipherMode.ECB;
	    rDel.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
	    System.Security.Cryptography.ICryptoTransform cTransform = rDel.CreateEncryptor();
	    // Padding rounds up to whole 16-byte blocks: a 5-byte input gives 16 bytes, or 24 Base64
	    // characters.
	    byte[]  resultArray =  cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
	    return System.Convert.ToBase64String(resultArray,0,resultArray.Length);

	}

	public static string Decrypt(string toDecrypt,string key)
	{
	    byte[] keyArray = null;
	    byte[] toDecryptArray = null;
	    keyArray = System.Text.UTF8Encoding.UTF8.GetBytes(key);
	    toDecryptArray = System.Convert.FromBase64String(toDecrypt);
	    System.Security.Cryptography.RijndaelManaged rDel = new System.Security.Cryptography.RijndaelManaged();
	    rDel.Key = keyArray;
	    rDel.Mode = System.Security.Cryptography.CipherMode.ECB;
	    rDel.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
	    System.Security.Cryptography.ICryptoTransform cTransform = rDel.CreateDecryptor();
	    byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
	    return System.Text.Encoding.UTF8.GetString(resultArray);

	}
}
