// Stand-in for WCF RIA Services (client): marks a member whose original value goes back to the
// service with a submitted change. This stand-in sends every original value, so it only marks.
namespace System.ComponentModel.DataAnnotations {

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, AllowMultiple = false)]
    public sealed class RoundtripOriginalAttribute : Attribute {
    }
}
