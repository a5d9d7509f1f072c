using System;
using System.Globalization;
using Microsoft.Win32;

namespace WallpaperChanger
{
    /// <summary>
    /// The trial: 30 days from the first start, which is kept in the registry.
    /// </summary>
    public static class Registration
    {
        private const int TrialDays = 30;
        private const string TrialKeyPath = "Software\\Brightfield\\Wallpaper Changer";

        /// <summary>
        /// Tells whether this copy is registered. This program has no way to register a copy (the
        /// Registration button opens the web shop), so every copy runs as a trial.
        /// </summary>
        public static bool Check()
        {
            return false;
        }

        /// <summary>
        /// The days left of the trial; zero or fewer when it has expired.
        /// </summary>
        public static int LeftingDays
        {
            get
            {
                using (RegistryKey trialKey = Registry.CurrentUser.CreateSubKey(TrialKeyPath))
                {
                    string firstStart = trialKey.GetValue("FirstStart") as string;
                    if (firstStart == null)
                    {
                        firstStart = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                        trialKey.SetValue("FirstStart", firstStart);
                    }

                    DateTime firstStartDate = DateTime.ParseExact(firstStart, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    return TrialDays - (int)(DateTime.Today - firstStartDate).TotalDays;
                }
            }
        }
    }
}
