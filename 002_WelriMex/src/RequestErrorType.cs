/// <summary>
/// Why a request failed. The values above zero are the server's error codes; a code the client does not know
/// reads as ServerError.
/// </summary>
public enum RequestErrorType
{
    NetworkError = -1,
    None = 0,
    ServerError = 1,
    CheatUser = 2,
    TutorialState = 3,
}
