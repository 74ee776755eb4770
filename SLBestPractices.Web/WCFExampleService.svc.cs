using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using SLBestPractices.Web.Classes;
namespace SLBestPractices.Web {
	// Need attribute on the class to provide access to the service.
	[ServiceContract (Namespace="")]
	[AspNetCompatibilityRequirements(RequirementsMode=AspNetCompatibilityRequirementsMode.Allowed)]

	public class WCFExampleService {
		// Add [OperationContract] attribute to make functions public and accessible
		// Without the [OperationContract] the function will not be accessible
		[OperationContract]
		public List<LinkItem> GetLinkItems(int itemCount)	{
			// A zero or negative itemCount skips the loop and returns an empty list, not null.
			List<LinkItem> itemList = new List<LinkItem>();
			// repeat pass to create items.
			for (int i=0;i<itemCount;i++){
				itemList.Add(MakeLinkItem(i));	
			}
			return(itemList);	
		}
		
		public LinkItem MakeLinkItem(int x) {
			LinkItem Thisitem = new LinkItem();
			Thisitem.id = x;
			Thisitem.aName = "Bing Search " + x.ToString();
			Thisitem.aDescription = "Windows Phone 7 Search " + x.ToString();
			// Item 0 links the first results page with no offset; the others step by ten, so x = 3
			// gives first=31.
			if (x == 0)
				Thisitem.aLinkUri = "http://www.bing.com/search?q=windows+phone+7&form=QBLH&qs=n&sk=&sc=8-14";
			else
				Thisitem.aLinkUri =
					"http://www.bing.com/search?q=windows+phone+7&qs=n&sk=&sc=8-14&first="
						+ Convert.ToString((x * 10) + 1) + "&FORM=PORE";
			
			return (Thisitem);
		}
	}
}
