/// <summary>
/// A value of the player's profile kept in PlayerPrefs, encrypted, under its encrypted tag.
/// </summary>
public abstract class BaseProfileDataTypeOld<T>
{
    /// <summary>
    /// The PlayerPrefs key: the tag encrypted, so keys are hidden like values.
    /// </summary>
    protected string encryptedTag;

    public BaseProfileDataTypeOld(string tag, T defaultValue)
    {
        encryptedTag = ProfileManagerOld.DataEncryption.Encrypt(tag);
        initData(defaultValue);
    }

    protected virtual void initData(T defaultValue)
    {
        load(defaultValue);
    }

    public abstract void setValue(T value);

    protected abstract void load(T defaultValue);

    protected abstract void save(T value);

    protected abstract T getFromPlayerPrefs(T defaultValue);

    protected abstract void saveToPlayerPrefs(T value);
}
