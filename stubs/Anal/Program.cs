// Stand-in for the outside analyzer Anal.exe: for each file directly in the folder it is given,
// in name order, it writes the file's name and its number of lines to standard output.
using System;
using System.IO;

namespace Anal
{
  /// <summary>
  /// Usage: Anal.exe folder
  /// </summary>
  static class Program
  {
    static void Main(string[] args)
    {
      string[] files = Directory.GetFiles(args[0]);
      Array.Sort(files, StringComparer.Ordinal);
      foreach (string file in files)
      {
        Console.WriteLine(Path.GetFileName(file) + ": " + File.ReadAllLines(file).Length + " lines");
      }
    }
  }
}
