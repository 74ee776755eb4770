/*
 * Starts the server program once on a free loopback port for the test classes in the "back end"
 * collection, and disposes each service it returned when the collection is done. Static helpers
 * put and read customer rows straight through the entity model. Run turns a callback-driven client
 * operation into a blocking call that fails the test if no callback arrives within sixty seconds.
 */
extern alias server;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel.DomainServices.Client;
using System.Threading.Tasks;
using Xunit;
using ServerData = server::SLBestPractices.Web;

// The back end as its start opens it, on a free loopback port, over the test database.
public sealed class BackEnd : IDisposable {

    private readonly IDisposable[] services;

    public BackEnd() {
        // Port 0 makes the system pick a free port. The probe is stopped again so the server can
        // bind that same port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        this.BaseAddress = new Uri("http://127.0.0.1:" + port + "/");
        this.services = ServerData.Program.Start(this.BaseAddress);
    }

    public Uri BaseAddress { get; private set; }

    public Uri DataService {
        get {
            return new Uri(this.BaseAddress, "SLBestPractices-Web-WCFRiaServiceDS.svc");
        }
    }

    public void Dispose() {
        foreach (IDisposable service in this.services) {
            service.Dispose();
        }
    }

    // A customer row of its own for one test, put in through the model.
    public static ServerData.Customer AddCustomer(string city) {
        using (ServerData.SampleDatabaseEntities context = new ServerData.SampleDatabaseEntities()) {
            // The GUID gives each call a name that no other test uses. The id of 0 is replaced by
            // the one the database generates on save, which is why callers read customer.id after
            // this returns.
            ServerData.Customer customer = ServerData.Customer.CreateCustomer(0, "T" + Guid.NewGuid().ToString("N"), city, true, new DateTime(2010, 5, 1, 10, 30, 0));
            context.AddToCustomers(customer);
            context.SaveChanges();
            return customer;
        }
    }

    public static ServerData.Customer FindCustomer(int id) {
        using (ServerData.SampleDatabaseEntities context = new ServerData.SampleDatabaseEntities()) {
            // The row is fetched with a plain filtered query and picked in memory. SingleOrDefault
            // gives null when no row has the id, as after a delete.
            return context.Customers.Where(customer => customer.id == id).ToList().SingleOrDefault();
        }
    }

    // Starts an operation and returns it as its callback received it.
    public static TOperation Run<TOperation>(Action<Action<TOperation>> start) where TOperation : OperationBase {
        // The test thread blocks until the callback has fired, at most sixty seconds, and then
        // gets back the operation exactly as the callback received it.
        TaskCompletionSource<TOperation> done = new TaskCompletionSource<TOperation>();
        start(operation => done.SetResult(operation));
        Assert.True(done.Task.Wait(TimeSpan.FromSeconds(60)), "no callback");
        return done.Task.Result;
    }
}

/// <summary>
/// xUnit creates one BackEnd for every class marked [Collection("back end")], hands it to their
/// constructors and disposes it after all of them.
/// </summary>
[CollectionDefinition("back end")]
public sealed class BackEndCollection : ICollectionFixture<BackEnd> {
}
