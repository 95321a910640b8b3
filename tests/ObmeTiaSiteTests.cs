/*
 * Checks handler and activation-page behaviour that needs no user: the test method, the reply to
 * an unknown or missing method, password masking in the request log, and both activation pages
 * without a code.
 */
using System;
using System.IO;
using Xunit;

public class ObmeTiaSiteTests
{
    [Fact]
    public void TestMethodEchoesTheServiceUrl()
    {
        // The test method answers this fixed text, which is not valid JSON.
        Assert.Equal("{test:http://127.0.0.1:8180/UBDService.asmx}", Sites.Get(Sites.Handler + "?method=test"));
    }

    [Fact]
    public void UnknownOrMissingMethodIsInvalid()
    {
        Assert.Equal("{\"succ\":0,\"message\":\"invalid method\"}", Sites.Get(Sites.Handler + "?method=noSuchMethod"));
        Assert.Equal("{\"succ\":0,\"message\":\"invalid method\"}", Sites.Get(Sites.Handler));
    }

    [Fact]
    public void RequestLogMasksPasswords()
    {
        string tag = Guid.NewGuid().ToString("N");
        Sites.Get(Sites.Handler + "?method=verifyLogin&username=u" + tag + "&password=p" + tag);
        // The log file lies four levels above the test binaries in a log folder and is named by
        // today's local date.
        string log = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "../../../../log", DateTime.Now.ToString("yyyyMMdd") + ".log"));
        Assert.Contains("method=verifyLogin&username=u" + tag + "&password=***", log);
        // The password value is unique to this run, so its absence shows the value was masked.
        Assert.DoesNotContain("p" + tag, log);
    }

    [Fact]
    public void ActivationPageWithoutCodeShowsFailure()
    {
        Assert.Contains("activation fails!", Sites.Get(Sites.ObmeTia + "ObmeTia.aspx"));
        Assert.Contains("Sorry action failed.", Sites.Get(Sites.ObmeTia + "ObmeTiaActivation.aspx"));
    }
}
