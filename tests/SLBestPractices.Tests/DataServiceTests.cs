/*
 * Drives the generated WCFRiaServiceDS client against the shared running back end. It covers
 * loads, edits, raw insert and delete entries, reloads, a failing submit and the
 * StylesAndResources copy of the client. Each test adds its own customer row through BackEnd and
 * checks only that row in the database with FindCustomer, so rows left by other tests do not
 * matter.
 */
extern alias server;
extern alias styles;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.Threading;
using SLBestPractices.Web;
using Xunit;
using ServerData = server::SLBestPractices.Web;
using Styles = styles::SLBestPractices.Web;

[Collection("back end")]
public class DataServiceTests {

    private readonly BackEnd backEnd;

    public DataServiceTests(BackEnd backEnd) {
        this.backEnd = backEnd;
    }

    /// <summary>
    /// Loads every customer through the query, then picks the one with the given id out of the
    /// context's entity set. A failed load fails the test.
    /// </summary>
    private Customer LoadCustomer(WCFRiaServiceDS context, int id) {
        LoadOperation<Customer> load = BackEnd.Run<LoadOperation<Customer>>(callback => context.Load(context.GetCustomersQuery(), callback, null));
        Assert.Null(load.Error);
        return context.Customers.Single(customer => customer.id == id);
    }

    [Fact]
    public void LoadBringsInCustomersAndItems() {
        ServerData.Customer row = BackEnd.AddCustomer("Porto");
        int itemId;
        using (ServerData.SampleDatabaseEntities database = new ServerData.SampleDatabaseEntities()) {
            ServerData.Item item = ServerData.Item.CreateItem(0, "Lamp", "A reading lamp", "Green");
            database.AddToItems(item);
            database.SaveChanges();
            itemId = item.id;
        }
        WCFRiaServiceDS context = new WCFRiaServiceDS(this.backEnd.DataService);

        Customer customer = this.LoadCustomer(context, row.id);
        BackEnd.Run<LoadOperation<Item>>(callback => context.Load(context.GetItemsQuery(), callback, null));

        Assert.Equal(row.CustomerName, customer.CustomerName);
        Assert.Equal("Porto", customer.CustomerCity);
        Assert.Equal(row.JoinedDate, customer.JoinedDate);
        // The key of a loaded entity cannot be changed: the setter throws and the id stays as
        // loaded.
        Assert.Throws<InvalidOperationException>(() => customer.id = row.id + 1);
        Assert.Equal(row.id, customer.id);
        Item loaded = context.Items.Single(item => item.id == itemId);
        Assert.Equal("A reading lamp", loaded.ItemDescription);
        Assert.Equal("Green", loaded.ItemColor);
    }

    [Fact]
    public void EditedCitySubmittedReachesTheDatabase() {
        int id = BackEnd.AddCustomer("Rome").id;
        WCFRiaServiceDS context = new WCFRiaServiceDS(this.backEnd.DataService);
        Customer customer = this.LoadCustomer(context, id);
        bool completeInCallback = false;

        customer.CustomerCity = "Milan";
        // The callback is wrapped to record IsComplete at the moment the client calls it.
        SubmitOperation submit = BackEnd.Run<SubmitOperation>(callback => context.SubmitChanges(operation => {
            completeInCallback = operation.IsComplete;
            callback(operation);
        }, null));

        Assert.Null(submit.Error);
        Assert.True(completeInCallback);
        Assert.Equal("Milan", BackEnd.FindCustomer(id).CustomerCity);
    }

    [Fact]
    public void InsertAndDeleteAsChangeEntriesReachTheDatabase() {
        WebDomainClient<WCFRiaServiceDS.IWCFRiaServiceDSContract> client = new WebDomainClient<WCFRiaServiceDS.IWCFRiaServiceDSContract>(this.backEnd.DataService);
        Customer added = new Customer() { CustomerName = "Inserted", CustomerCity = "Vienna", IsActive = true, JoinedDate = new DateTime(2011, 2, 3) };

        // Posting a single insert entry through the domain client returns the entries as the
        // server stored them. The entity in the reply therefore carries the id the database
        // generated.
        ChangeSetEntry inserted = client.Submit(new[] { new ChangeSetEntry(0, added, null, EntityOperationType.Insert) }).Single();
        int id = ((Customer)inserted.Entity).id;
        Assert.Equal("Vienna", BackEnd.FindCustomer(id).CustomerCity);

        // The returned entity, with its generated id, is sent back as a delete entry, after which
        // FindCustomer returns null.
        client.Submit(new[] { new ChangeSetEntry(0, inserted.Entity, null, EntityOperationType.Delete) });
        Assert.Null(BackEnd.FindCustomer(id));
    }

    [Fact]
    public void ReloadKeepsOneEntityForEachIdentityAndItsEdits() {
        int id = BackEnd.AddCustomer("Madrid").id;
        WCFRiaServiceDS context = new WCFRiaServiceDS(this.backEnd.DataService);
        Customer customer = this.LoadCustomer(context, id);
        customer.CustomerCity = "Seville";

        // A second load of the same id hands back the instance already in the context. That
        // instance keeps its unsubmitted edit rather than taking the database value.
        Customer reloaded = this.LoadCustomer(context, id);

        Assert.Same(customer, reloaded);
        Assert.Equal("Seville", reloaded.CustomerCity);
    }

    [Fact]
    public void SubmitOfARowGoneFromTheDatabaseCompletesWithTheServiceError() {
        int id = BackEnd.AddCustomer("Athens").id;
        WCFRiaServiceDS context = new WCFRiaServiceDS(this.backEnd.DataService);
        Customer customer = this.LoadCustomer(context, id);
        using (ServerData.SampleDatabaseEntities database = new ServerData.SampleDatabaseEntities()) {
            // The row is deleted behind the client's back, so the update that the submit sends
            // matches no row.
            database.DeleteObject(database.Customers.Where(row => row.id == id).ToList().Single());
            database.SaveChanges();
        }
        customer.CustomerCity = "Sparta";

        SubmitOperation failed = BackEnd.Run<SubmitOperation>(callback => context.SubmitChanges(callback, null));

        Assert.True(failed.IsComplete);
        Assert.IsType<InvalidOperationException>(failed.Error);
        // The server's failure reaches the client as an InvalidOperationException carrying the
        // server's message about the unexpected row count. The operation still counts as complete.
        Assert.Contains("affected an unexpected number of rows", failed.Error.Message);
    }

    [Fact]
    public void StylesAndResourcesViewLoadsIntoItsBoundListAndSubmits() {
        int id = BackEnd.AddCustomer("Prague").id;
        Styles.WCFRiaServiceDS context = new Styles.WCFRiaServiceDS(this.backEnd.DataService);
        List<Styles.Customer> listed = new List<Styles.Customer>();
        ((INotifyCollectionChanged)context.Customers).CollectionChanged += (sender, e) => listed.AddRange(e.NewItems.Cast<Styles.Customer>());

        LoadOperation<Styles.Customer> load = context.Load(context.GetCustomersQuery());
        // This Load has no callback, so the test polls IsComplete for up to sixty seconds.
        Assert.True(SpinWait.SpinUntil(() => load.IsComplete, TimeSpan.FromSeconds(60)));
        Styles.Customer selected = listed.Single(customer => customer.id == id);
        selected.CustomerCity = "Brno";
        bool success = false;
        BackEnd.Run<SubmitOperation>(callback => context.SubmitChanges(s => {
            success = s.IsComplete && s.Error == null;
            callback(s);
        }, null));

        Assert.True(success);
        Assert.Equal("Brno", BackEnd.FindCustomer(id).CustomerCity);
    }
}
