using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.DomainServices.Hosting;
using System.Threading;
namespace SLBestPractices.Web {
	// The back end's start. It does the host's part that IIS did for the .svc files: it opens the
	// link service and the data service at the base address from App.config.
	public static class Program {
		public static void Main() {
			Uri baseAddress = new Uri(ConfigurationManager.AppSettings["BaseAddress"]);
			Start(baseAddress);
			Console.WriteLine("Link service: " + new Uri(baseAddress, "WCFExampleService.svc"));
			Console.WriteLine("Data service: " + new Uri(baseAddress, "SLBestPractices-Web-WCFRiaServiceDS.svc"));
			Console.WriteLine("Running until stopped (Ctrl+C).");
			Thread.Sleep(Timeout.Infinite);
		}

		// Opens both services; disposing what it returns closes them. The model is loaded and a
		// connection opened first, so a missing database shows at once, and before WCF: under the
		// test host on Mono, Entity Framework first loaded after WCF misses the connection string.
		public static IDisposable[] Start(Uri baseAddress) {
			using (SampleDatabaseEntities context = new SampleDatabaseEntities()) {
				context.Connection.Open();
			}
			ServiceHost links = new ServiceHost(typeof(WCFExampleService), baseAddress);
			// On Mono, the help page and a wildcard host name would take the port on every address;
			// without them both services share the listener of the base address.
			links.Description.Behaviors.Find<ServiceDebugBehavior>().HttpHelpPageEnabled = false;
			BasicHttpBinding binding = new BasicHttpBinding() { HostNameComparisonMode = HostNameComparisonMode.Exact };
			links.AddServiceEndpoint(typeof(WCFExampleService), binding, "WCFExampleService.svc");
			links.Open();
			DomainServiceHost data = new DomainServiceHost(typeof(WCFRiaServiceDS), baseAddress);
			data.Open();
			return new IDisposable[] { links, data };
		}
	}
}
