/// <summary>
/// Computes the reflected CRC-32 of a byte array, using a 256-entry lookup table that the static
/// constructor fills once.
/// </summary>
public static class ZCRC32
{
    private const uint kCrcPoly = 0xedb88320;
    private const uint kInitial = 0xffffffff;

    private static uint[] ms_aTable;

    static ZCRC32()
    {
        ms_aTable = new uint[ 256 ];
        for(uint i = 0; i < 256; i++)
        {
            uint Value = i;
            for(int c = 0; c < 8; c++)
            {
                // The mask is all ones only when the low bit is 1, so the polynomial is XORed
                // without a branch.
                Value = (Value >> 1) ^ (kCrcPoly & ~((Value & 1) - 1));
            }
            ms_aTable[ i ] = Value;
        }
    }

    public static int ComputeHash(byte[] aBuffer)
    {
        uint Value = kInitial;
        for(int i = 0; i < aBuffer.Length; i++)
        {
            Value = (Value >> 8) ^ ms_aTable[(byte)Value ^ aBuffer[ i ]];
        }
        // XOR with -1 inverts every bit as the final step, so some hashes come out negative.
        return (int)Value ^ -1;
    }
}
