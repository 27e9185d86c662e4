// Stand-in for Mono.Android: Android.Content.Context and Android.OS.Bundle.
namespace Android.Content
{
    public class Context
    {
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}
