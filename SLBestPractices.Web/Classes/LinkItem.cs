namespace SLBestPractices.Web.Classes {
    /// <summary>
    /// Returned by the WCF service, so these property names are what clients see.
    /// </summary>
    public class LinkItem {
		// the web objects must have emmpty constructors
		public int id { get; set; }// allow automatic creation - set public to allow changes
		public string aName { get; set; }
		public string aDescription { get; set; }
		public string aLinkUri { get; set; }
	}
}
