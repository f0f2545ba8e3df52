public class DateTimeProfileDataOld : BaseProfileDataTypeOld<System.DateTime> {
    protected System.DateTime data;

    public DateTimeProfileDataOld(string tag, System.DateTime defaultValue) : base(tag, defaultValue) {
    }

    public System.DateTime Data {
        get {
            return data;
        }
    }

    public static implicit operator System.DateTime(DateTimeProfileDataOld dateTimeProfileData) {
        return dateTimeProfileData.Data;
    }

    public override void setValue(System.DateTime value) {
        // Writes only on change, so setting the same time does not rewrite PlayerPrefs.
        if (data != value) {
            save(value);
        }
    }

    public override string ToString() {
        return data.ToString();
    }

    protected override void load(System.DateTime defaultValue) {
        data = getFromPlayerPrefs(defaultValue);
    }

    protected override void save(System.DateTime value) {
        data = value;
        saveToPlayerPrefs(value);
    }

    /// <summary>
    /// data is filled with the default before the base runs, so it holds a value even before a
    /// load.
    /// </summary>
    protected override void initData(System.DateTime defaultValue) {
        data = defaultValue;

        base.initData(defaultValue);
    }

    protected override System.DateTime getFromPlayerPrefs(System.DateTime defaultValue) {
        System.DateTime result;
        try {
            // A missing key, failed decryption or unparsable text all fall back to the default
            // instead of throwing.
            result = System.DateTime.Parse(ProfileManagerOld.DataEncryption.Decrypt(UnityEngine.PlayerPrefs.GetString(encryptedTag)));
        }
        catch {
            result = defaultValue;
        }

        return result;
    }

    protected override void saveToPlayerPrefs(System.DateTime value) {
        // Stored as DateTime.ToString and read back with DateTime.Parse, both using the current
        // culture, so a value saved under one culture may fail to parse under another and fall
        // back to the default.
        UnityEngine.PlayerPrefs.SetString(encryptedTag, ProfileManagerOld.DataEncryption.Encrypt(value.ToString()));
    }
}
