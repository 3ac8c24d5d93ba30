/*
 * Exercises BcTrialVersion's three trial kinds (days from first start, a fixed end date, a number
 * of tries) against the current user's registry. Trial points the shared instance at a sub key
 * named after the calling test and clears it, so each test starts with no record. Some tests write
 * stored values directly, using the component's own EncryptString, to simulate a start long ago.
 * The last test runs Program.Main on the program's real key and restores whatever record was
 * there.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using VelriNia;
using Welriria;
using Xunit;

namespace Tests
{
    // The trial component (Welriria), each test on a sub key of its own, removed at the end;
    // and the program's start behind it.
    public class TrialTests : IDisposable
    {
        /// <summary>
        /// One instance per test class instance; Trial reconfigures it and Dispose clears whatever
        /// key it last pointed at.
        /// </summary>
        readonly BcTrialVersion trial = new BcTrialVersion();

        BcTrialVersion Trial(TRIAL_TYPE type, [CallerMemberName] string name = "")
        {
            trial.TrialType = type;
            trial.RegRootKey = REG_KEY_TYPE.ktHKEY_CURRENT_USER;
            trial.RegSubKey = "SOFTWARE\\WelriRia\\Tests\\" + name;
            trial.ClearRegistryInfo();
            return trial;
        }

        public void Dispose()
        {
            trial.ClearRegistryInfo();
        }

        static string Day(int fromToday)
        {
            // The component stores and compares dates as MM/dd/yyyy text, so the invariant culture
            // keeps the format independent of the machine's locale.
            return DateTime.Now.AddDays(fromToday).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        [Fact]
        public void RecordThenNotExpiredThenClear()
        {
            BcTrialVersion t = Trial(TRIAL_TYPE.ttEXPIRES_IN_DAYS);
            t.ExpiresInDays = 30;
            Assert.False(t.InfoFound());
            t.RecordExpirationInfo();
            Assert.True(t.InfoFound());
            // Recording stores today as the start date, so all 30 days are still left.
            Assert.Equal(DateTime.Today, t.GetStartDate());
            Assert.False(t.IsExpired());
            Assert.Equal(30, t.GetDaysLeft());
            // Asking a days-based trial for tries throws an exception whose message names
            // TriesLeft.
            Assert.Contains("TriesLeft", Assert.Throws<Exception>(() => t.GetTriesLeft()).Message);
            t.ClearRegistryInfo();
            Assert.False(t.InfoFound());
        }

        /// <summary>
        /// A date 10 days ahead gives 9 days left while 10 days back gives −10 and expired, as the
        /// component counts them.
        /// </summary>
        [Theory]
        [InlineData(-10, true, -10)]
        [InlineData(10, false, 9)]
        public void ExpiresOnDate(int days, bool expired, int daysLeft)
        {
            BcTrialVersion t = Trial(TRIAL_TYPE.ttEXPIRES_ON_DATE);
            t.ExpiresOnDate = Day(days);
            t.RecordExpirationInfo();
            Assert.Equal(expired, t.IsExpired());
            Assert.Equal(daysLeft, t.GetDaysLeft());
        }

        [Fact]
        public void ExpiresInDaysAfterALongAgoStartAndStaysExpired()
        {
            BcTrialVersion t = Trial(TRIAL_TYPE.ttEXPIRES_IN_DAYS);
            t.ExpiresInDays = 30;
            t.RecordExpirationInfo();
            // Overwriting the stored start with 40 days ago gives 30 − 40 = −10 days left.
            RegistryKey key = t.GetRegistryKey().OpenSubKey(t.RegSubKey, true);
            key.SetValue(t.ExpirationInfoVarKeyName, t.EncryptString(Day(-40)));
            Assert.Equal(-10, t.GetDaysLeft());
            Assert.True(t.IsExpired());
            // Moving the start back to today does not undo expiry, so the expired state is kept
            // apart from the date.
            key.SetValue(t.ExpirationInfoVarKeyName, t.EncryptString(Day(0)));
            Assert.True(t.IsExpired());
        }

        [Fact]
        public void EachTryUsesOneThenExpiredForGood()
        {
            BcTrialVersion t = Trial(TRIAL_TYPE.ttNUMBER_OF_TRIES);
            t.NumberOfTries = 3;
            t.RecordExpirationInfo();
            // Each pass of one GetTriesLeft and one IsExpired lowers the count by one: 3, 2, 1,
            // then 0 and expired.
            for (int left = 3; left > 0; left--)
            {
                Assert.Equal(left, t.GetTriesLeft());
                Assert.False(t.IsExpired());
            }
            Assert.Equal(0, t.GetTriesLeft());
            Assert.True(t.IsExpired());
            // Asked twice to show expiry holds once the tries are used up.
            Assert.True(t.IsExpired());
            Assert.Contains("DaysLeft", Assert.Throws<Exception>(() => t.GetDaysLeft()).Message);
        }

        [Fact]
        public void ReadWriteEventsReplaceTheDefaultEncryption()
        {
            BcTrialVersion t = Trial(TRIAL_TYPE.ttEXPIRES_IN_DAYS);
            t.ExpiresInDays = 30;
            // With both events set, values are written wrapped in angle brackets instead of
            // encrypted, and trimmed back when read, so the raw registry holds "<Valid>" and
            // "<MM/dd/yyyy>".
            t.OnBeforeWriteValue += delegate(object s, ref string v) { v = "<" + v + ">"; };
            t.OnAfterReadValue += delegate(object s, ref string v) { v = v.Trim('<', '>'); };
            t.RecordExpirationInfo();
            RegistryKey key = t.GetRegistryKey().OpenSubKey(t.RegSubKey);
            Assert.Equal("<Valid>", key.GetValue(t.AlreadyExpiredFlagKeyName));
            Assert.Equal("<" + Day(0) + ">", key.GetValue(t.ExpirationInfoVarKeyName));
            Assert.Equal(DateTime.Today, t.GetStartDate());
            Assert.False(t.IsExpired());
        }

        // Program.Main on the program's own sub key (its record is put back afterwards): a first
        // start records the trial and runs the main window; an expired record shows the message.
        [Fact]
        public void StartRecordsTheTrialOrStopsWhenExpired()
        {
            // Init is needed for the data files Main's window loads and for the timer that answers
            // Form11 and the message box.
            TestEnv.Init();
            BcTrialVersion t = new BcTrialVersion();
            t.RegRootKey = REG_KEY_TYPE.ktHKEY_CURRENT_USER;
            t.RegSubKey = "SOFTWARE\\WelriRia\\VelriNia\\1.0";
            // The program's existing record is read first so the finally block can put it back.
            RegistryKey old = t.GetRegistryKey().OpenSubKey(t.RegSubKey);
            object date = old == null ? null : old.GetValue(t.ExpirationInfoVarKeyName);
            object flag = old == null ? null : old.GetValue(t.AlreadyExpiredFlagKeyName);
            // Main is not public, so it is found and invoked by reflection.
            MethodInfo main = typeof(Form11).Assembly.GetType("VelriNia.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                t.ClearRegistryInfo();
                bool opened = false;
                // Closing Form11 as soon as it shows lets Main return, so opened proves that a
                // first start reached the main window.
                TestEnv.OnDialog("Form11", f => { opened = true; f.Close(); });
                main.Invoke(null, null);
                Assert.True(opened);
                Assert.Equal(DateTime.Today, t.GetStartDate());
                Assert.False(t.IsExpired());

                // A start 31 days ago makes the next Main show the expiry message and set the
                // stored flag to "Expired".
                t.GetRegistryKey().OpenSubKey(t.RegSubKey, true).SetValue(t.ExpirationInfoVarKeyName, t.EncryptString(Day(-31)));
                lock (TestEnv.Messages) TestEnv.Messages.Clear();
                main.Invoke(null, null);
                lock (TestEnv.Messages) Assert.Contains("תקופת הניסיון של התוכנה הסתיימה", TestEnv.Messages);
                Assert.Equal("Expired", t.DecryptString((string)t.GetRegistryKey().OpenSubKey(t.RegSubKey).GetValue(t.AlreadyExpiredFlagKeyName)));
            }
            finally
            {
                t.ClearRegistryInfo();
                // Restored only if a record existed; otherwise the cleared key is left empty.
                if (old != null)
                {
                    RegistryKey key = t.GetRegistryKey().CreateSubKey(t.RegSubKey);
                    key.SetValue(t.ExpirationInfoVarKeyName, date);
                    key.SetValue(t.AlreadyExpiredFlagKeyName, flag);
                }
            }
        }
    }
}
