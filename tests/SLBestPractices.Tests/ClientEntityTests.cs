/*
 * Checks the client-side entities and contexts without a server. Customer refuses invalid values
 * and keeps the old one, and it raises PropertyChanged only on a real change. Each client
 * assembly's WebContext becomes its Current when created.
 */
extern alias databinding;
extern alias styles;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SLBestPractices.Web;
using Xunit;

public class ClientEntityTests {

    [Fact]
    public void TooLongCityAndEmptyNameAreRefusedAndTheOldValueStays() {
        Customer customer = new Customer() { CustomerName = "Ada", CustomerCity = "London" };

        Assert.Throws<ValidationException>(() => customer.CustomerCity = new string('x', 51));
        Assert.Throws<ValidationException>(() => customer.CustomerName = "");

        Assert.Equal("London", customer.CustomerCity);
        Assert.Equal("Ada", customer.CustomerName);
        // Fifty characters is the longest city accepted, so this line throws if the limit is any
        // lower.
        customer.CustomerCity = new string('x', 50);
    }

    [Fact]
    public void EqualValueChangesNothing() {
        Customer customer = new Customer() { CustomerCity = "London" };
        List<string> changed = new List<string>();
        customer.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

        customer.CustomerCity = "London";
        customer.CustomerCity = "Paris";

        Assert.Equal(new[] { "CustomerCity" }, changed);
    }

    [Fact]
    public void WebContextCurrentIsTheContextCreated() {
        BasicVS2010.WebContext basic = new BasicVS2010.WebContext();
        Assert.Same(basic, BasicVS2010.WebContext.Current);

        databinding::DataBinding.WebContext dataBinding = new databinding::DataBinding.WebContext();
        Assert.Same(dataBinding, databinding::DataBinding.WebContext.Current);
        // Once a DataBinding context has been created, reading BasicVS2010's Current is expected
        // to fail with a cast error rather than return the older context.
        Assert.Throws<InvalidCastException>(() => BasicVS2010.WebContext.Current);

        styles::StylesAndResources.WebContext styles = new styles::StylesAndResources.WebContext();
        Assert.Same(styles, styles::StylesAndResources.WebContext.Current);
    }
}
