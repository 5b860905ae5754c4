using Xunit;
public class IntroTests { [Fact] public void Placeholder() { Assert.True(true); } }
