/*
 * Takes the bag code from the first argument and prints usage without one; otherwise it calls
 * User.MacLogin, makes that bag current and runs the SingleRecord form.
 */
using System;
using System.Windows.Forms;
using Catcher.Entity;

namespace Catcher
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("用法: Catcher.exe <bagCode>");
                return;
            }
            Functional.User.MacLogin();
            Config.Environment.CurrentBag = new Bag { bagCode = args[0] };
            Application.Run(new views.SingleRecord());
        }
    }
}
