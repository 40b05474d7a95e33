/*
 * Lets the user pick a source folder, asks AnalPrep to collect matching files into a temp folder,
 * and lists that folder's file names for pruning. Then it runs the analyzer or the pretty printer
 * on a background thread. The extension list and temp path reach AnalPrep through setContext,
 * which is sent again whenever the extension checkboxes change. The chosen folder is restored from
 * user settings on load and saved on close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Threading;
using System.IO;

namespace SweepAnal
{
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
  public partial class MainWindow : Window
  {
    string startPath;
    string output;
    List<string> analFiles = new List<string>();
    /// <summary>
    /// Seed extensions; the Xaml and Designers checkboxes add or remove ".xaml" and ".designer"
    /// from analFileTypes.
    /// </summary>
    static string[] init = { ".cs", ".h", ".hpp", ".c", ".cpp" };
    /// <summary>
    /// List items are bare file names inside this folder, so removal deletes tempPath plus "\\"
    /// plus the name.
    /// </summary>
    string tempPath = @"c:\temp\$temp";
    List<string> analFileTypes = new List<string>(init);
    public MainWindow()
    {
      InitializeComponent();
      this.listBox1.BorderThickness = new Thickness(2.0);
      this.listBox1.BorderBrush = Brushes.DarkKhaki;
      this.listBox1.Padding = new Thickness(6.0);
      this.checkBox1.IsChecked = true;
      this.runAnal_Button.IsEnabled = false;
      this.removeSelected_Button.IsEnabled = false;
      this.prettyPrint_Button.IsEnabled = false;
      // ToArray passes a snapshot, so later changes to analFileTypes reach AnalPrep only through
      // another setContext call.
      AnalPrep.setContext(tempPath, analFileTypes.ToArray());
    }

    private void browse_button_Click(object sender, RoutedEventArgs e)
    {
      AnalPrep.setupRootPath();
      this.listBox1.Items.Clear();
      using (var fbd = new System.Windows.Forms.FolderBrowserDialog())
      {
        fbd.SelectedPath = startPath;

        if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          startPath = fbd.SelectedPath;
          // IsChecked is nullable; comparing with true turns an indeterminate state into false.
          AnalPrep.getAnalFiles(fbd.SelectedPath, checkBox1.IsChecked == true);
          // The list is filled from every file present in tempPath after the call, by name only.
          string[] files = Directory.GetFiles(tempPath);
          foreach (string file in files)
          {
            string filename = System.IO.Path.GetFileName(file);
            this.listBox1.Items.Add(filename);
          }
        }
      }
      // These buttons are enabled even when the dialog was cancelled.
      this.removeSelected_Button.IsEnabled = true;
      this.runAnal_Button.IsEnabled = true;
      this.prettyPrint_Button.IsEnabled = true;
    }

    void remove_Selected_Button_Click(object sender, RoutedEventArgs e)
    {
      // The count is read first because each pass removes the first selected item. With items 1
      // and 3 selected, the first pass removes index 1, so the second finds the old item 3 at
      // index 2.
      int numToRemove = this.listBox1.SelectedItems.Count;
      for (int i = 0; i < numToRemove; ++i)
      {
        int slot = listBox1.SelectedIndex;
        if (slot != -1)
        {
          string filename = listBox1.Items[slot].ToString();
          listBox1.Items.RemoveAt(slot);
          try
          {
            // The item is already gone from the list when a failed delete shows the message.
            File.Delete(tempPath + "\\" + filename);
          }
          catch
          {
            System.Windows.Forms.MessageBox.Show("can't delete file \"" + filename + "\"");
          }
        }
      }
    }

    void runAnal()
    {
      // Runs on a worker thread; the output field carries the result to showAnalWindow, which
      // Dispatcher.Invoke runs on the UI thread.
      output = AnalPrep.runAnal(Properties.Settings.Default.PathToAnal);
      this.Dispatcher.Invoke(new Action(showAnalWindow));
    }
    void showAnalWindow()
    {
      AnalWindow window = new AnalWindow();
      window.textBox1.Text = output;
      window.Show();
      this.prettyPrint_Button.IsEnabled = true;
    }
    void runPrettyPrint()
    {
      AnalPrep.runPrettyPrint(Properties.Settings.Default.PathToPrettyPrint);
    }
    void runAnal_Button_Click(object sender, RoutedEventArgs e)
    {
      Thread analThread = new Thread(runAnal);
      analThread.Start();
    }

    private void runPrettyPring_Button_Click(object sender, RoutedEventArgs e)
    {
      Thread thread = new Thread(runPrettyPrint);
      thread.Start();
    }

    private void checkBox_Xaml_Checked(object sender, RoutedEventArgs e)
    {
      // Reads the box's current state, so this works whether raised on check or uncheck.
      if (checkBox_Xaml.IsChecked == true)
      {
        analFileTypes.Add(".xaml");
      }
      else
      {
        if (analFileTypes.Contains(".xaml"))
        {
          analFileTypes.Remove(".xaml");
        }
      }
      AnalPrep.setContext(tempPath, analFileTypes.ToArray());
    }

    private void checkBox_Designers_Checked(object sender, RoutedEventArgs e)
    {
      if (checkBox_Designers.IsChecked == true)
      {
        analFileTypes.Add(".designer");
      }
      else
      {
        if (analFileTypes.Contains(".designer"))
          analFileTypes.Remove(".designer");
      }
      AnalPrep.setContext(tempPath, analFileTypes.ToArray());
    }

    private void Window_Closed(object sender, EventArgs e)
    {
      SweepAnal.Properties.Settings.Default.StartPath = startPath;
      SweepAnal.Properties.Settings.Default.Save();
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      startPath = SweepAnal.Properties.Settings.Default.StartPath;
    }
  }
}
