/*
 * Packs a file name and its bytes into one text line as name, then '?', then Base64, and splits
 * such a line back apart.
 */
using System;

namespace csSuido
{
    public class ProtocolEncoder
    {
        const char Separator = '?';

        public static string GetFileNameFromStreamText(string data)
        {
            // '?' never occurs in Base64 output, so the first piece is the name. For example,
            // ("a.txt", {1,2,3}) encodes as "a.txt?AQID".
            return data.Split(Separator)[0];
        }

        public static byte[] GetDataFromStreamText(string data)
        {
            return Convert.FromBase64String(data.Split(Separator)[1]);
        }

        public static string ToBase64EncodedData(string filename, byte[] data)
        {
            return filename + Separator + Convert.ToBase64String(data);
        }
    }
}
