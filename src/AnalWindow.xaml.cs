using System.Windows;
using System.Windows.Controls;

namespace SweepAnal
{
  /// <summary>
  /// Interaction logic for AnalWindow.xaml
  /// </summary>
  public partial class AnalWindow : Window
  {
    /// <summary>
    /// Shows analyzer output; the caller fills textBox1 before Show.
    /// </summary>
    public AnalWindow()
    {
      InitializeComponent();
    }
  }
}
