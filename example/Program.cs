using System;
using Encore.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.Utilities;

namespace Example
{
    /// <summary>
    /// Uses the library as a presenter would. Arguments: Street1 Street2 City State PostalCode Country.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            EventManager.DisplayInfoMessage += (sender, e) =>
                Console.WriteLine("Message: {0} ({1} on {2})", e.InfoMessage.InfoText, e.InfoMessage.InfoForeColor.Name, e.InfoMessage.InfoBackColor.Name);

            Console.WriteLine(PresenterUtilities.ProductName);
            foreach (var item in PresenterUtilities.PopulateListFromEnum(typeof(DayOfWeek)))
                Console.WriteLine("{0} = {1}", item.Key, item.Value);

            var address = new AddressData { Street1 = args[0], Street2 = args[1], City = args[2], State = args[3], PostalCode = args[4], Country = args[5] };
            var message = PresenterUtilities.IsValidAddress(address)
                ? PresenterUtilities.CreateSuccessMessage("The address is valid.")
                : PresenterUtilities.CreateErrorMessage("The address may not contain \"|\".");
            EventManager.RaiseDisplayInfoMessage(null, new InfoMessageEventArgs(message));
        }
    }
}
