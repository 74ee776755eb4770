/*
 * Exercises the server entity model against the test database directly: an insert gets a generated
 * id and reads back, an edit is saved, and the entity's setter refuses a null name.
 */
extern alias server;
using System.Data;
using System.Linq;
using server::SLBestPractices.Web;
using Xunit;

public class DataLayerTests {

    [Fact]
    public void AddedCustomerGetsADatabaseIdAndReadsBack() {
        Customer added = BackEnd.AddCustomer("Lisbon");

        // An id other than 0 shows that the value the database generated was written back into the
        // entity on save.
        Assert.NotEqual(0, added.id);
        Customer read = BackEnd.FindCustomer(added.id);
        Assert.Equal(added.CustomerName, read.CustomerName);
        Assert.Equal("Lisbon", read.CustomerCity);
        Assert.True(read.IsActive);
        Assert.Equal(added.JoinedDate, read.JoinedDate);
    }

    [Fact]
    public void ChangedCityIsSaved() {
        int id = BackEnd.AddCustomer("Oslo").id;
        using (SampleDatabaseEntities context = new SampleDatabaseEntities()) {
            Customer customer = Assert.Single(context.Customers.Where(c => c.id == id));
            customer.CustomerCity = "Bergen";
            context.SaveChanges();
        }

        Assert.Equal("Bergen", BackEnd.FindCustomer(id).CustomerCity);
    }

    [Fact]
    public void NullNameIsRefusedByTheEntity() {
        Customer customer = new Customer();

        Assert.Throws<ConstraintException>(() => customer.CustomerName = null);
    }
}
