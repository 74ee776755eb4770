/*
 * Exposes the Entity Framework model's customers and items to clients. Each Get method returns a
 * query over the context's set that is not yet run. During a submit, the base class calls the
 * Insert, Update or Delete method that matches each change, and then saves the changes it has
 * collected all together.
 */
namespace SLBestPractices.Web {
    using System.Linq;
    using System.ServiceModel.DomainServices.EntityFramework;
    using System.ServiceModel.DomainServices.Hosting;

    // The data service that the clients' WCFRiaServiceDS context calls: customers and items from
    // SampleDatabaseEntities, with the Insert, Update and Delete methods that a submit applies.
    [EnableClientAccess()]
    public class WCFRiaServiceDS : LinqToEntitiesDomainService<SampleDatabaseEntities> {

        public IQueryable<Customer> GetCustomers() {
            return this.ObjectContext.Customers;
        }

        public void InsertCustomer(Customer customer) {
            this.ObjectContext.Customers.AddObject(customer);
        }

        public void UpdateCustomer(Customer currentCustomer) {
            // The client sends the original values along with the current ones, so only properties
            // that differ from the original are marked modified and written back.
            this.ObjectContext.Customers.AttachAsModified(currentCustomer, this.ChangeSet.GetOriginal(currentCustomer));
        }

        public void DeleteCustomer(Customer customer) {
            // The entity arrives detached from the client, so it must be attached to the context
            // before DeleteObject can mark it for removal.
            this.ObjectContext.Customers.Attach(customer);
            this.ObjectContext.Customers.DeleteObject(customer);
        }

        public IQueryable<Item> GetItems() {
            return this.ObjectContext.Items;
        }

        public void InsertItem(Item item) {
            this.ObjectContext.Items.AddObject(item);
        }

        public void UpdateItem(Item currentItem) {
            // This works like UpdateCustomer: GetOriginal finds the entry's original values in the
            // change set of the current submit.
            this.ObjectContext.Items.AttachAsModified(currentItem, this.ChangeSet.GetOriginal(currentItem));
        }

        public void DeleteItem(Item item) {
            this.ObjectContext.Items.Attach(item);
            this.ObjectContext.Items.DeleteObject(item);
        }
    }
}
