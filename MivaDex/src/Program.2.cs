/*
 * Entry point that configures Windows Forms and runs Form1 on an STA thread until that form
 * closes.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using System.Data.OleDb;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.Remoting.Messaging;
using DataCnv;
using DeviceExchange;
using MivaDex.Properties;
using SourceGrid2;
using SourceGrid2.Cells.Controllers;
using Thread = System.Threading.Thread;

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
            // This must run before any window is created, or Windows Forms throws
            // InvalidOperationException; CatchException sends UI-thread exceptions to
            // Application.ThreadException.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
