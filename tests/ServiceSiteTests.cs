/*
 * Probes the running SOAP services from outside through the shared Sites helpers. Two tests fetch
 * a service's WSDL and require every listed operation name. The third calls a web method over
 * HttpGet and walks its XML reply in the Sites.Ns namespace.
 */
using System.Linq;
using Xunit;

public class ServiceSiteTests
{
    [Fact]
    public void UBDServiceWsdlListsItsOperations()
    {
        string wsdl = Sites.Get(Sites.Service + "UBDService.asmx?wsdl");
        // A plain substring match on the WSDL text, so each name must appear exactly as operation
        // name="..." with that spacing and quoting.
        foreach (var op in new[] { "UB_userLogin", "UB_checkUserActivation", "PushNotificationTest", "UB_addUserAsOwner" })
            Assert.Contains("operation name=\"" + op + "\"", wsdl);
    }

    [Fact]
    public void FWGlobalServiceWsdlListsItsFourOperations()
    {
        string wsdl = Sites.Get(Sites.Service + "FWGlobalService.asmx?wsdl");
        foreach (var op in new[] { "doFMUserRegister", "doFMUserVerification", "getFMServiceInfo", "getFMAdvertiseInfo" })
            Assert.Contains("operation name=\"" + op + "\"", wsdl);
    }

    [Fact]
    public void PushNotificationTestParsesTheSampleReply()
    {
        var reply = Sites.Call("UBDService.asmx", "PushNotificationTest",
            ("servicekey", "ST_UB"), ("democase", "0"), ("poslogid", ""), ("pushques", ""));
        var gcm = reply.Element(Sites.Ns + "gcmres");
        Assert.Equal("0", (string)gcm.Element(Sites.Ns + "success"));
        Assert.Equal("1", (string)gcm.Element(Sites.Ns + "failure"));
        var results = gcm.Element(Sites.Ns + "results").Elements(Sites.Ns + "GCMResult").ToList();
        Assert.Single(results);
        Assert.Equal("NotRegistered", (string)results[0].Element(Sites.Ns + "error"));
    }
}
