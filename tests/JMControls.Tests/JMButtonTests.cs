using Xunit;

namespace JMControls.Tests
{
    public class JMButtonTests
    {
        [Fact]
        public void Placeholder() { Assert.NotNull(new JMControls.JMButton()); }
    }
}
