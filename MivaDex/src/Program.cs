/*
 * Starts the application with visual styles, sends unhandled UI-thread exceptions to Application's
 * handler, and runs `MarsForm` as main window.
 */
using System;
using System.Windows.Forms;

namespace MivaDex
{
  static class Program
  {
    /// <summary>
    /// Главная точка входа для приложения.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new MarsForm());
    }
  }
}
