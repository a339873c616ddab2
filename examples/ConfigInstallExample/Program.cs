using System;
using System.Windows.Forms;
using ConfigInstall;

namespace ConfigInstallExample
{
    /// <summary>
    /// Does the setup program's part: shows the serial-number page and prints whether it was validated.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            using (ValidateForm form = new ValidateForm())
            {
                form.ShowDialog();
                Console.WriteLine("IsValidated: " + form.IsValidated);
            }
        }
    }
}
