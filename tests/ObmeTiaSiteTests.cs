using Xunit;

public class ObmeTiaSiteTests
{
    [Fact]
    public void TestMethodEchoesTheServiceUrl()
    {
        Assert.Equal("{test:http://127.0.0.1:8180/UBDService.asmx}", Sites.Get(Sites.Handler + "?method=test"));
    }

    [Fact]
    public void UnknownOrMissingMethodIsInvalid()
    {
        Assert.Equal("{\"succ\":0,\"message\":\"invalid method\"}", Sites.Get(Sites.Handler + "?method=noSuchMethod"));
        Assert.Equal("{\"succ\":0,\"message\":\"invalid method\"}", Sites.Get(Sites.Handler));
    }

    [Fact]
    public void ActivationPageWithoutCodeShowsFailure()
    {
        Assert.Contains("activation fails!", Sites.Get(Sites.ObmeTia + "003_part/src/ObmeTia.aspx"));
        Assert.Contains("Sorry action failed.", Sites.Get(Sites.ObmeTia + "002_part/src/ObmeTiaActivation.aspx"));
    }
}
