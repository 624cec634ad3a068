/*
 * Stand-in for System.Security.Cryptography.ProtectedData (the Windows data-protection API), for
 * builds that are not on Windows only; Windows builds use the real package. Data is encrypted with
 * AES-GCM under a key derived from this machine's identity (and, for CurrentUser, the user name)
 * mixed with the optional entropy, so only the same machine with the same entropy can read it back;
 * anything else fails with a CryptographicException.
 */
using System.Text;

namespace System.Security.Cryptography;

public enum DataProtectionScope
{
    CurrentUser,
    LocalMachine
}

public static class ProtectedData
{
    private const int NonceSize = 12;
    private const int TagSize = 16;

    public static byte[] Protect(byte[] userData, byte[]? optionalEntropy, DataProtectionScope scope)
    {
        ArgumentNullException.ThrowIfNull(userData);
        byte[] output = new byte[NonceSize + TagSize + userData.Length];
        Span<byte> nonce = output.AsSpan(0, NonceSize);
        RandomNumberGenerator.Fill(nonce);
        using var aes = new AesGcm(DeriveKey(optionalEntropy, scope), TagSize);
        aes.Encrypt(nonce, userData, output.AsSpan(NonceSize + TagSize), output.AsSpan(NonceSize, TagSize));
        return output;
    }

    public static byte[] Unprotect(byte[] encryptedData, byte[]? optionalEntropy, DataProtectionScope scope)
    {
        ArgumentNullException.ThrowIfNull(encryptedData);
        if (encryptedData.Length < NonceSize + TagSize)
        {
            throw new CryptographicException("The data is not protected data.");
        }

        byte[] output = new byte[encryptedData.Length - NonceSize - TagSize];
        using var aes = new AesGcm(DeriveKey(optionalEntropy, scope), TagSize);
        aes.Decrypt(encryptedData.AsSpan(0, NonceSize), encryptedData.AsSpan(NonceSize + TagSize), encryptedData.AsSpan(NonceSize, TagSize), output);
        return output;
    }

    private static byte[] DeriveKey(byte[]? entropy, DataProtectionScope scope)
    {
        string machine = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
        string owner = scope == DataProtectionScope.CurrentUser ? Environment.UserName : "";
        return HKDF.DeriveKey(HashAlgorithmName.SHA256, Encoding.UTF8.GetBytes(machine + "\n" + owner), 32, entropy ?? [], Encoding.UTF8.GetBytes("ProtectedData"));
    }
}
