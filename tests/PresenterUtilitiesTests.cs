using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Encore.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Xunit;

namespace Obtedex.EncoreBasic.Infrastructure.Tests
{
    public class PresenterUtilitiesTests
    {
        [TypeConverter(typeof(PriorityConverter))]
        public enum Priority { High = 3, Low = 1, Medium = 2 }

        private class PriorityConverter : EnumConverter
        {
            public PriorityConverter() : base(typeof(Priority)) { }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                return "Priority " + base.ConvertTo(context, culture, value, destinationType);
            }
        }

        [Fact]
        public void MessagesCarryTheTextInTheirOwnColours()
        {
            var error = PresenterUtilities.CreateErrorMessage("Card not read");
            Assert.Equal("Card not read", error.InfoText);
            Assert.Equal(EncoreBasicColor.ErrorForeColor, error.InfoForeColor);
            Assert.Equal(EncoreBasicColor.ErrorBackColor, error.InfoBackColor);

            var success = PresenterUtilities.CreateSuccessMessage("Card read");
            Assert.Equal("Card read", success.InfoText);
            Assert.Equal(EncoreBasicColor.SuccessForeColor, success.InfoForeColor);
            Assert.Equal(EncoreBasicColor.SuccessBackColor, success.InfoBackColor);
        }

        [Fact]
        public void EnumListComesInValueOrderWithTheConvertersCaptions()
        {
            var list = PresenterUtilities.PopulateListFromEnum(typeof(Priority));
            Assert.Equal(new[] { 1, 2, 3 }, list.Select(item => item.Key));
            Assert.Equal(new[] { "Priority Low", "Priority Medium", "Priority High" }, list.Select(item => item.Value));
        }

        [Fact]
        public void AddressIsInvalidWithAPipeInAnyField()
        {
            var fields = new[] { "City", "Country", "PostalCode", "State", "Street1", "Street2" };
            Func<AddressData> clean = () => new AddressData { City = "Leeds", Country = "UK", PostalCode = "LS1", State = "", Street1 = "1 Main St", Street2 = "" };
            Assert.True(PresenterUtilities.IsValidAddress(clean()));
            foreach (var field in fields)
            {
                var address = clean();
                typeof(AddressData).GetProperty(field).SetValue(address, "A|B");
                Assert.False(PresenterUtilities.IsValidAddress(address), field);
            }
            Assert.Throws<ArgumentNullException>(() => PresenterUtilities.IsValidAddress(null));
        }

        [Fact]
        public void ResourceStringsComeFromTheLibrary()
        {
            Assert.Equal("{0} Version {1}", PresenterUtilities.GetResourceString("ApplicationVersion"));
            Assert.Null(PresenterUtilities.GetResourceString("NoSuchResource"));
        }

        [Fact]
        public void ProductNameFillsTheApplicationVersionFormat()
        {
            // Which assembly names the product depends on the host; the format must be filled.
            Assert.Matches(@"^\S+ Version \d+\.\d+\S*$", PresenterUtilities.ProductName);
        }

        [Fact]
        public void A64BitProcessMeansA64BitOperatingSystem()
        {
            Assert.True(Environment.Is64BitProcess);
            Assert.True(PresenterUtilities.Is64BitOperatingSystem());
        }
    }
}
