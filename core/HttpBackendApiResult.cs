namespace Cirrus.Core;
/// <summary>
/// The backend's JSON answer: whether the call succeeded, why it failed, and its payload.
/// </summary>
public class HttpBackendApiResult<T>
{
    public bool success { get; set; }
    public string message { get; set; }
    public T data { get; set; }
}
