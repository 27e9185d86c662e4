namespace Studio.Core
{
    /// <summary>
    /// The API version that the server and its clients agree on, sent as a request header.
    /// </summary>
    public static class Versioning
    {
        public const string HeaderName = "X-Api-Version";
        public const int CurrentValue = 1;
    }
}
