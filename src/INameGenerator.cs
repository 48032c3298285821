/// <summary>
/// Hands out random horse names.
/// </summary>
public interface INameGenerator
{
    string ReturnRandomName();

    void SetMaxRetries(int retries);
}
