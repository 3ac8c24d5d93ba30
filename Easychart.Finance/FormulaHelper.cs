/*
 * Writes the text and a newline to a file beside the executable, appending or overwriting as
 * asked. Every exception is caught and dropped, so the caller never learns of a failure.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Easychart.Finance
{
    public class FormulaHelper
    {
        public static void writeToFile(string text, string fileName, bool append)
        {
            try
            {
                string path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), fileName);
                using (StreamWriter sw = new StreamWriter(path, append))
                {
                    sw.WriteLine(text);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
