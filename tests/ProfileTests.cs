using System;
using UnityEngine;
using Xunit;

public class ProfileTests
{
    [Fact]
    public void ASetTimeIsReadBackFromItsHiddenKey()
    {
        var time = new DateTime(2026, 12, 13, 15, 6, 46, 500);
        new DateTimeProfileDataOld("last_gift", DateTime.MinValue).setValue(time);

        Assert.Equal(time.AddMilliseconds(-500), new DateTimeProfileDataOld("last_gift", DateTime.MinValue).Data);
        Assert.Equal("", PlayerPrefs.GetString("last_gift"));
        string stored = PlayerPrefs.GetString(ProfileManagerOld.DataEncryption.Encrypt("last_gift"));
        Assert.NotEqual("", stored);
        Assert.DoesNotContain(time.ToString(), stored);
    }

    [Fact]
    public void DataIsTheDefaultWithNothingOrPlainTextStored()
    {
        var fallback = new DateTime(2020, 1, 1);
        Assert.Equal(fallback, new DateTimeProfileDataOld("never_set", fallback).Data);

        PlayerPrefs.SetString(ProfileManagerOld.DataEncryption.Encrypt("edited"), DateTime.Now.ToString());
        Assert.Equal(fallback, new DateTimeProfileDataOld("edited", fallback).Data);
    }
}
