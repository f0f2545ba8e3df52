/// <summary>
/// Keeps a DateTime in the field data and mirrors it into PlayerPrefs under encryptedTag, encrypted
/// through ProfileManagerOld.DataEncryption. setValue writes only when the new value differs, and
/// save updates the field and the stored string together. load reads the stored string back and
/// falls back to the given default when reading, decrypting or parsing throws. The implicit
/// conversion lets the object stand wherever a DateTime is expected.
/// </summary>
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
        // An equal value skips the PlayerPrefs write entirely.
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

    protected override void initData(System.DateTime defaultValue) {
        // data holds the default before the base initialisation runs.
        data = defaultValue;

        base.initData(defaultValue);
    }

    protected override System.DateTime getFromPlayerPrefs(System.DateTime defaultValue) {
        System.DateTime result;
        try {
            string text = ProfileManagerOld.DataEncryption.Decrypt(UnityEngine.PlayerPrefs.GetString(encryptedTag));
            // Text saved before the culture-independent format is read in the current culture.
            if (!System.DateTime.TryParseExact(text, "s", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out result)) {
                // Parse can throw as well; that falls into the catch below.
                result = System.DateTime.Parse(text);
            }
        }
        catch {
            // Any exception from decryption or either parse yields defaultValue.
            result = defaultValue;
        }

        return result;
    }

    protected override void saveToPlayerPrefs(System.DateTime value) {
        // Stored in the sortable format of the invariant culture, to whole seconds, so it reads
        // back the same after the device's language or region changes.
        UnityEngine.PlayerPrefs.SetString(encryptedTag, ProfileManagerOld.DataEncryption.Encrypt(value.ToString("s", System.Globalization.CultureInfo.InvariantCulture)));
    }
}
