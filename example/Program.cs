// Calls the back end as the Silverlight clients do: the link service through WCFExampleServiceClient,
// the data service through the WCFRiaServiceDS context. Usage: Example N [CUSTOMER_ID CITY]
using System;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.Threading;
using ServiceReference.SLBestPractices.Web.WCFExampleService;
using SLBestPractices.Web;

internal static class Program {

    private static int Main(string[] args) {
        // The exit codes are 2 for wrong usage, 1 for a failed call or an unknown customer, and 0
        // otherwise.
        if (args.Length != 1 && args.Length != 3) {
            Console.WriteLine("Usage: Example N [CUSTOMER_ID CITY]");
            return 2;
        }
        ManualResetEvent done = new ManualResetEvent(false);
        WCFExampleServiceClient client = new WCFExampleServiceClient();
        client.GetLinkItemsCompleted += (sender, e) => {
            if (e.Error != null) {
                Console.WriteLine("GetLinkItems failed: " + e.Error.GetBaseException().Message);
            } else {
                foreach (LinkItem item in e.Result) {
                    Console.WriteLine("Link {0}: {1} | {2} | {3}", item.id, item.aName, item.aDescription, item.aLinkUri);
                }
            }
            // The event is set on failure as well as on success, so the wait below ends either
            // way.
            done.Set();
        };
        // A non-numeric first argument makes int.Parse throw a FormatException before any call is
        // sent.
        client.GetLinkItemsAsync(int.Parse(args[0]));
        done.WaitOne();

        WCFRiaServiceDS context = new WCFRiaServiceDS();
        // The two loads run one after the other. Because || short-circuits, items are not loaded
        // once the customer load has failed.
        if (!Wait<LoadOperation<Customer>>(callback => context.Load(context.GetCustomersQuery(), callback, null), "Load customers")
            || !Wait<LoadOperation<Item>>(callback => context.Load(context.GetItemsQuery(), callback, null), "Load items")) {
            return 1;
        }
        foreach (Customer customer in context.Customers) {
            Console.WriteLine("Customer {0}: {1}, {2}, active {3}, joined {4:yyyy-MM-dd}", customer.id, customer.CustomerName, customer.CustomerCity, customer.IsActive, customer.JoinedDate);
        }
        foreach (Item item in context.Items) {
            Console.WriteLine("Item {0}: {1}, {2}, {3}", item.id, item.ItemName, item.ItemDescription, item.ItemColor);
        }
        if (args.Length == 3) {
            // The second argument is parsed again for each customer compared, so a non-numeric
            // value throws a FormatException here.
            Customer customer = context.Customers.FirstOrDefault(c => c.id == int.Parse(args[1]));
            if (customer == null) {
                Console.WriteLine("No customer " + args[1] + ".");
                return 1;
            }
            // Changing a loaded entity records it as changed, and that is what makes SubmitChanges
            // send it as an update.
            customer.CustomerCity = args[2];
            if (!Wait<SubmitOperation>(callback => context.SubmitChanges(callback, null), "SubmitChanges")) {
                return 1;
            }
            Console.WriteLine("Customer {0} now lives in {1}.", customer.id, customer.CustomerCity);
        }
        return 0;
    }

    // Starts an operation, waits for its callback and prints its error, if any.
    private static bool Wait<TOperation>(Action<Action<TOperation>> start, string what) where TOperation : OperationBase {
        ManualResetEvent done = new ManualResetEvent(false);
        // This stays null until the callback runs; WaitOne below guarantees it is set before it is
        // read.
        TOperation finished = null;
        start(operation => {
            finished = operation;
            done.Set();
        });
        // This blocks until the callback runs. It relies on having no SynchronizationContext, as
        // in this console program, so that the callback runs on a pool thread rather than being
        // posted back to this blocked thread.
        done.WaitOne();
        if (finished.Error != null) {
            Console.WriteLine(what + " failed: " + finished.Error.Message);
        }
        return finished.Error == null;
    }
}
