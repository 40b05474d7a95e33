// Stand-in for the outside pretty printer PrettyPrint.exe: for each file directly in the folder it
// is given, it writes a copy with its lines numbered to folder/PrettyPrint/name.txt.
using System.IO;

namespace PrettyPrint
{
  /// <summary>
  /// Usage: PrettyPrint.exe folder
  /// </summary>
  static class Program
  {
    static void Main(string[] args)
    {
      string outPath = Path.Combine(args[0], "PrettyPrint");
      Directory.CreateDirectory(outPath);
      foreach (string file in Directory.GetFiles(args[0]))
      {
        string[] lines = File.ReadAllLines(file);
        for (int i = 0; i < lines.Length; ++i)
        {
          lines[i] = string.Format("{0,5}  {1}", i + 1, lines[i]);
        }
        File.WriteAllLines(Path.Combine(outPath, Path.GetFileName(file) + ".txt"), lines);
      }
    }
  }
}
