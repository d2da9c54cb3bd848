/*
 * Returns 32-byte SHA-256 digests of a whole buffer or of a slice given by offset and size,
 * sharing one hasher created on first use.
 */
using System.IO;
using System.Security.Cryptography;

public static class ZSHA256
{
    private static HashAlgorithm ms_oHasher = HashAlgorithm.Create("SHA-256");

    public static byte[] ComputeHash(byte[] aBuffer)
    {
        return ms_oHasher.ComputeHash(aBuffer);
    }

    

    public static byte[] ComputeHash(byte[] aBuffer, int nOffset, int nSize)
    {
        return ms_oHasher.ComputeHash(aBuffer, nOffset, nSize);
    }
}
