/*
 * Calls the back end's WCFExampleService through the generated SOAP client and checks the link
 * items it returns for a count of three and of zero.
 */
using System;
using System.ServiceModel;
using System.Threading.Tasks;
using ServiceReference.SLBestPractices.Web.WCFExampleService;
using Xunit;

[Collection("back end")]
public class LinkServiceTests {

    private readonly BackEnd backEnd;

    public LinkServiceTests(BackEnd backEnd) {
        this.backEnd = backEnd;
    }

    private LinkItem[] GetLinkItems(int itemCount) {
        // The service sits beside the data service under the back end's base address and is
        // reached with a default BasicHttpBinding.
        WCFExampleServiceClient client = new WCFExampleServiceClient(new BasicHttpBinding(), new EndpointAddress(new Uri(this.backEnd.BaseAddress, "WCFExampleService.svc")));
        TaskCompletionSource<GetLinkItemsCompletedEventArgs> done = new TaskCompletionSource<GetLinkItemsCompletedEventArgs>();
        // The event-based async call is turned into a task, so the test can wait up to sixty
        // seconds and then read Error and Result.
        client.GetLinkItemsCompleted += (sender, e) => done.SetResult(e);
        client.GetLinkItemsAsync(itemCount);
        Assert.True(done.Task.Wait(TimeSpan.FromSeconds(60)));
        Assert.Null(done.Task.Result.Error);
        return done.Task.Result.Result;
    }

    [Fact]
    public void GetLinkItemsAnswersThroughTheGeneratedClient() {
        LinkItem[] items = this.GetLinkItems(3);

        // Ids run from 0 to the requested count less one, and the texts at index 1 end in that
        // index.
        Assert.Equal(new[] { 0, 1, 2 }, Array.ConvertAll(items, item => item.id));
        Assert.Equal("Bing Search 1", items[1].aName);
        Assert.Equal("Windows Phone 7 Search 1", items[1].aDescription);
        Assert.Equal("http://www.bing.com/search?q=windows+phone+7&form=QBLH&qs=n&sk=&sc=8-14", items[0].aLinkUri);
        Assert.EndsWith("first=21&FORM=PORE", items[2].aLinkUri);
    }

    [Fact]
    public void NoItemsGiveAnEmptyList() {
        Assert.Empty(this.GetLinkItems(0));
    }
}
