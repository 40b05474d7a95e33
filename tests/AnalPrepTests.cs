using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SweepAnal.Tests
{
  /// <summary>
  /// Drives AnalPrep as MainWindow does, on a small tree made in a temp folder.
  /// </summary>
  public class AnalPrepTests : IDisposable
  {
    static string[] defaultTypes = { ".cs", ".h", ".hpp", ".c", ".cpp" };
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own root from a new Guid.
    /// </summary>
    string root = Path.Combine(Path.GetTempPath(), "SweepAnalTests-" + Guid.NewGuid());
    /// <summary>
    /// The stand-ins Anal.exe and PrettyPrint.exe are built beside the tests.
    /// </summary>
    static string stubs = AppDomain.CurrentDomain.BaseDirectory;

    public void Dispose()
    {
      // The recursive delete also removes the collected temp folders and any PrettyPrint output
      // inside them.
      Directory.Delete(root, true);
    }

    /// <summary>
    /// Writes each named file under the root, lines long.
    /// </summary>
    void makeFiles(int lines, params string[] names)
    {
      foreach (string name in names)
      {
        string file = Path.Combine(root, name);
        // Creates the parent folders, so nested names such as "src/sub/c.cpp" can be written.
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllLines(file, Enumerable.Repeat("int x;", lines));
      }
    }

    /// <summary>
    /// Pushes the context, then browses as the browse handler does and returns the listed names.
    /// </summary>
    string[] browse(string temp, string folder, bool recurse, params string[] types)
    {
      AnalPrep.setContext(Path.Combine(root, temp), types);
      AnalPrep.setupRootPath();
      AnalPrep.getAnalFiles(Path.Combine(root, folder), recurse);
      // The ordinal sort fixes the expected order; "Form1.Designer.cs" comes before "Form1.cs"
      // because 'D' sorts below 'c'.
      return Directory.GetFiles(Path.Combine(root, temp)).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
    }

    [Fact]
    public void Browse_CollectsDefaultTypes_FromSubfoldersOnlyWithRecurse()
    {
      makeFiles(1, "src/a.cs", "src/b.H", "src/notes.txt", "src/sub/c.cpp", "src/sub/d.txt");
      // Without recurse only src is searched; "b.H" matches ".h" because the type check ignores
      // case, and the .txt files are skipped.
      Assert.Equal(new[] { "a.cs", "b.H" }, browse("flat", "src", false, defaultTypes));
      Assert.Equal(new[] { "a.cs", "b.H", "c.cpp" }, browse("deep", "src", true, defaultTypes));
    }

    [Fact]
    public void Browse_TakesXamlAndDesigners_OnlyWhileTheirTypesAreListed()
    {
      makeFiles(1, "src/Form1.cs", "src/Form1.Designer.cs", "src/Main.xaml");
      Assert.Equal(new[] { "Form1.cs" }, browse("plain", "src", true, defaultTypes));
      Assert.Equal(new[] { "Form1.cs", "Main.xaml" }, browse("xaml", "src", true, defaultTypes.Concat(new[] { ".xaml" }).ToArray()));
      // Form1.Designer.cs is typed ".designer" rather than ".cs", so it is only collected once
      // ".designer" is in the list.
      Assert.Equal(new[] { "Form1.Designer.cs", "Form1.cs" }, browse("designer", "src", true, defaultTypes.Concat(new[] { ".designer" }).ToArray()));
    }

    [Fact]
    public void SecondBrowse_KeepsWhatTheFirstCollected()
    {
      makeFiles(1, "one/a.cs", "two/b.cs");
      browse("temp", "one", true, defaultTypes);
      // setupRootPath does not clear the folder, so a.cs from the first browse is still there.
      Assert.Equal(new[] { "a.cs", "b.cs" }, browse("temp", "two", true, defaultTypes));
    }

    [Fact]
    public void RunAnalysis_ReturnsTheAnalyzersOutputForTheCollectedFiles()
    {
      makeFiles(2, "src/a.cs");
      makeFiles(3, "src/b.cpp");
      browse("temp", "src", true, defaultTypes);
      string output = AnalPrep.runAnal(stubs);
      Assert.Contains("a.cs: 2 lines", output);
      Assert.Contains("b.cpp: 3 lines", output);
    }

    [Fact]
    public void RunAnalysis_WithNoAnalyzer_SaysItCantStart()
    {
      makeFiles(1, "src/a.cs");
      browse("temp", "src", true, defaultTypes);
      // src holds no Anal.exe, so starting it throws Win32Exception and runAnal returns its
      // message.
      string missing = Path.Combine(root, "src");
      Assert.Equal("can't start \"" + Path.Combine(missing, "Anal.exe") + "\"", AnalPrep.runAnal(missing));
    }

    [Fact]
    public void PrettyPrint_WritesNumberedCopies_BeforeItReturns()
    {
      makeFiles(2, "src/a.cs", "src/b.h");
      browse("temp", "src", true, defaultTypes);
      AnalPrep.runPrettyPrint(stubs);
      // runPrettyPrint waits for the process to exit, so the numbered copies already exist when
      // they are checked.
      Assert.True(File.Exists(Path.Combine(root, "temp", "PrettyPrint", "a.cs.txt")));
      Assert.True(File.Exists(Path.Combine(root, "temp", "PrettyPrint", "b.h.txt")));
    }
  }
}
