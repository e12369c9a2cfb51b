/*
 * Reads a whole file into a byte array and writes a byte array out to a file.
 */
using System.IO;

namespace csSuido
{
  public class MyFileIO
  {

    public MyFileIO()
    {
    }

    // バイト配列で返す
    public static byte[] ReadFile(string filename)
    {
      FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
      byte [] data = new byte[fs.Length];
      int start = 0;
      int rest = data.Length;
      // Read may return fewer bytes than asked for, so this loop keeps reading until the array,
      // sized from the length at open, is full.
      while (rest > 0)
      {
        int size = fs.Read(data, start, rest);
        rest -= size;
        start += size;
      }
      fs.Close();
      return data;
    }

     // バイト配列から書き出す
    public static void WriteFile(string filename,byte [] data)
    {
      // FileMode.Create replaces an existing file's contents.
      FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
      fs.Write(data,0,data.Length);
      fs.Flush();
      fs.Close();
    }
  }
}
