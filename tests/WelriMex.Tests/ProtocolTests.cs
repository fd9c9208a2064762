using Xunit;

namespace WelriMex.Tests
{
    public class ProtocolTests
    {
    }
}
