/// <summary>
/// XORs each character's low byte with length minus index and its high byte with the index, then
/// returns the interned string.
/// </summary>
public class StringDecoder
{
    public static string Decode(string inputString)
    {
        int len = inputString.Length;
        char[] obf = new char[len];
        for (int i = 0; i < obf.Length; i++)
        {
            char character = inputString[i];

            // Subtraction binds before XOR, so with length 3, index 0 uses key 3.
            byte lowByte = (byte)(character ^ len - i);
            byte highByte = (byte)((character >> 8) ^ i);

            obf[i] = (char)(highByte << 8 | lowByte); // some invalid signs may appear
        }

        return string.Intern(new string(obf));
    }
}
