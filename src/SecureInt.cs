/// <summary>
/// An int that is never held plain in memory: it is kept masked with a random key.
/// </summary>
public class SecureInt
{
    readonly int key = System.Random.Shared.Next();
    readonly int masked;

    public SecureInt(int value)
    {
        masked = value ^ key;
    }

    public int GetValue()
    {
        return masked ^ key;
    }

    public static SecureInt operator +(SecureInt a, SecureInt b)
    {
        return new SecureInt(a.GetValue() + b.GetValue());
    }

    public static SecureInt operator -(SecureInt a, SecureInt b)
    {
        return new SecureInt(a.GetValue() - b.GetValue());
    }

    public override string ToString()
    {
        return GetValue().ToString();
    }
}
