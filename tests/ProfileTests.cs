/*
 * Checks DateTimeProfileDataOld: a time set under a tag is read back by a new object with the same
 * tag, it is stored under the encrypted tag in text that hides it, it survives a culture change,
 * and the default comes back when nothing or unencrypted text is stored. PlayerPrefs is shared for
 * the run, so each test uses its own tag.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;

public class ProfileTests
{
    [Fact]
    public void ASetTimeIsReadBackFromItsHiddenKey()
    {
        var time = new DateTime(2026, 12, 13, 15, 6, 46, 500);
        new DateTimeProfileDataOld("last_gift", DateTime.MinValue).setValue(time);

        // The half second is lost, so the stored value keeps whole seconds only.
        Assert.Equal(time.AddMilliseconds(-500), new DateTimeProfileDataOld("last_gift", DateTime.MinValue).Data);
        Assert.Equal("", PlayerPrefs.GetString("last_gift"));
        // Encrypt uses a fixed key and IV, so it gives the same key that the profile value used.
        string stored = PlayerPrefs.GetString(ProfileManagerOld.DataEncryption.Encrypt("last_gift"));
        Assert.NotEqual("", stored);
        Assert.DoesNotContain(time.ToString(), stored);
    }

    [Fact]
    public void ASetTimeIsReadBackAfterTheCultureChanges()
    {
        var time = new DateTime(2026, 12, 13, 15, 6, 46);
        CultureInfo culture = CultureInfo.CurrentCulture;
        try
        {
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            new DateTimeProfileDataOld("moved_gift", DateTime.MinValue).setValue(time);
            // Saved under en-US and read under de-DE, where date text differs, so the stored text
            // must not depend on the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            Assert.Equal(time, new DateTimeProfileDataOld("moved_gift", DateTime.MinValue).Data);

            // A time saved in the culture's own text before is still read in that culture.
            PlayerPrefs.SetString(ProfileManagerOld.DataEncryption.Encrypt("old_gift"), ProfileManagerOld.DataEncryption.Encrypt(time.ToString()));
            // A time stored the old way, as culture text, must still read back.
            Assert.Equal(time, new DateTimeProfileDataOld("old_gift", DateTime.MinValue).Data);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void DataIsTheDefaultWithNothingOrPlainTextStored()
    {
        var fallback = new DateTime(2020, 1, 1);
        Assert.Equal(fallback, new DateTimeProfileDataOld("never_set", fallback).Data);

        PlayerPrefs.SetString(ProfileManagerOld.DataEncryption.Encrypt("edited"), DateTime.Now.ToString());
        // Plain text under the right key is not Encrypt's output, and Data must fall back to the
        // default instead of failing.
        Assert.Equal(fallback, new DateTimeProfileDataOld("edited", fallback).Data);
    }
}
