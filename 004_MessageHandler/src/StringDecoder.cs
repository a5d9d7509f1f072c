#region Using Directives

using System;
using System.Linq;

#endregion

#region MyRegion

public class StringDecoder
{
    /*Using this simple encryption routine to stop Resource File from
     *being able to be easily viewed with common tools.*/
    public static string Decode(string su)
    {
        int l = su.Length;
        char[] s = new char[l];
        for (int i = 0; i < l; ++i)
        {
            char c = su[i];

            byte l1 = (byte)(c ^ (l - i));
            byte l2 = (byte)((c >> 8) ^ i);

            s[i] = Convert.ToChar(l2 << 8 | l1);
        }
        return string.Intern(new string(s));
    }
}

#endregion
