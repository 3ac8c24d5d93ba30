/*
 * Runs a trial check before opening the main window. BcTrialVersion is set to expire in 30 days
 * under a current-user registry subkey. RecordExpirationInfo is called only when InfoFound returns
 * false. If IsExpired returns true, a stop message is shown and Main returns without calling
 * Application.Run.
 */
using System;
using System.Windows.Forms;
using Welriria;

namespace VelriNia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            BcTrialVersion trial = new BcTrialVersion();
            trial.TrialType = TRIAL_TYPE.ttEXPIRES_IN_DAYS;
            trial.ExpiresInDays = 30;
            trial.RegRootKey = REG_KEY_TYPE.ktHKEY_CURRENT_USER;
            trial.RegSubKey = "SOFTWARE\\WelriRia\\VelriNia\\1.0";
            if (!trial.InfoFound())
            {
                trial.RecordExpirationInfo();
            }
            if (trial.IsExpired())
            {
                MessageBox.Show("תקופת הניסיון של התוכנה הסתיימה", "VelriNia", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                return;
            }
            Application.EnableVisualStyles();
            Application.Run(new Form11());
        }
    }
}
