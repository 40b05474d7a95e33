using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace SweepAnal
{
  /// <summary>
  /// Gathers the files to analyze into the temp folder and runs the outside analyzer and pretty
  /// printer on that folder.
  /// </summary>
  public static class AnalPrep
  {
    static string tempPath;
    static string[] fileTypes;

    /// <summary>
    /// Keeps the temp folder and the extensions to collect; '.designer' stands for files named
    /// like Form1.Designer.cs.
    /// </summary>
    public static void setContext(string tempPath, string[] fileTypes)
    {
      AnalPrep.tempPath = tempPath;
      AnalPrep.fileTypes = fileTypes;
    }

    /// <summary>
    /// Makes sure the temp folder exists; the files already collected there stay.
    /// </summary>
    public static void setupRootPath()
    {
      Directory.CreateDirectory(tempPath);
    }

    /// <summary>
    /// Copies each file under path whose type is in the list into the temp folder under its own
    /// name; subfolders too when recurse.
    /// </summary>
    public static void getAnalFiles(string path, bool recurse)
    {
      SearchOption option = recurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
      foreach (string file in Directory.GetFiles(path, "*", option))
      {
        string type = Path.GetExtension(file);
        if (Path.GetExtension(Path.GetFileNameWithoutExtension(file)).Equals(".designer", StringComparison.OrdinalIgnoreCase))
        {
          type = ".designer";
        }
        if (fileTypes.Contains(type, StringComparer.OrdinalIgnoreCase))
        {
          File.Copy(file, Path.Combine(tempPath, Path.GetFileName(file)), true);
        }
      }
    }

    /// <summary>
    /// Runs Anal.exe from the folder pathToAnal on the temp folder and returns what it wrote.
    /// </summary>
    public static string runAnal(string pathToAnal)
    {
      string program = Path.Combine(pathToAnal, "Anal.exe");
      ProcessStartInfo info = new ProcessStartInfo(program, "\"" + tempPath + "\"");
      info.UseShellExecute = false;
      info.RedirectStandardOutput = true;
      try
      {
        using (Process process = Process.Start(info))
        {
          string output = process.StandardOutput.ReadToEnd();
          process.WaitForExit();
          return output;
        }
      }
      catch (Win32Exception)
      {
        return "can't start \"" + program + "\"";
      }
    }

    /// <summary>
    /// Runs PrettyPrint.exe from the folder pathToPrettyPrint on the temp folder and waits for it.
    /// </summary>
    public static void runPrettyPrint(string pathToPrettyPrint)
    {
      string program = Path.Combine(pathToPrettyPrint, "PrettyPrint.exe");
      ProcessStartInfo info = new ProcessStartInfo(program, "\"" + tempPath + "\"");
      info.UseShellExecute = false;
      try
      {
        using (Process process = Process.Start(info))
        {
          process.WaitForExit();
        }
      }
      catch (Win32Exception)
      {
        System.Windows.Forms.MessageBox.Show("can't start \"" + program + "\"");
      }
    }
  }
}
