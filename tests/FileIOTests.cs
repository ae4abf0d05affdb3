using Xunit;

namespace Tests
{
	public class FileIOTests
	{
		[Fact]
		public void Placeholder() { }
	}
}
