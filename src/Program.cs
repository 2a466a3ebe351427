namespace TorresDeHanoi {
  using System;
  using System.Windows.Forms;

  /// <summary>Represents the entry point for the TorresDeHanoi app.</summary>
  static class Program {
    /// <summary>Runs the app and brings the main window into view.</summary>
    [STAThread]
    static void Main() {
      // Visual styles and text rendering must be set before any window is created.
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new Form1());
    }
  }
}
