using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using Encore.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;


namespace Obtedex.EncoreBasic.Infrastructure.Utilities
{
    /// <summary>
    /// Static helpers for presenters: building messages, reading resources, filling lists from
    /// enums, checking addresses and detecting the platform.
    /// </summary>
    public static class PresenterUtilities
    {
        #region Member Variables

        /// <summary>
        /// The storage location names are not referenced by any method here.
        /// </summary>
        private const string STORAGELOCATION_PROGRAMFOLDER = "PROGRAMFOLDER";
        private const string STORAGELOCATION_APPLICATIONDATA = "APPLICATIONDATA";
        private const string STORAGELOCATION_LOCALAPPLICATIONDATA = "LOCALAPPLICATIONDATA";
        private const string STORAGELOCATION_COMMONAPPLICATIONDATA = "COMMONAPPLICATIONDATA";
        #endregion

        #region public Properties

        /// <summary>
        /// Return the product name together with the Application Version
        /// </summary>
        public static string ProductName
        {
            // Builds a new ResourceManager on every read, so repeated calls pay the lookup cost
            // each time.
            get
            {
                string applicationVersion = string.Empty;

                // Get the version from the application resources (if it's present)
                try
                {
                    // Looks for the entry assembly's own Properties.Resources. This fails when
                    // there is no entry assembly or the resource is missing, and the empty catch
                    // lets the fallback below handle that.
                    var resources = new ResourceManager(string.Format("{0}.Properties.Resources", Assembly.GetEntryAssembly().GetName().Name), Assembly.GetEntryAssembly());
                    applicationVersion = resources.GetString("ProductVersion");
                }
                catch
                {
                }

                // If that didn't work, then fallback to the standard method
                if (string.IsNullOrEmpty(applicationVersion)) applicationVersion = System.Windows.Forms.Application.ProductVersion;
                // The ApplicationVersion resource is expected to hold placeholders {0} for the
                // product name and {1} for the version.
                return string.Format(Properties.Resources.ApplicationVersion, System.Windows.Forms.Application.ProductName, applicationVersion);
            }
        }
        #endregion

        #region public Methods

        /// <summary>
        /// Get the Resource value for a string Resource
        /// </summary>
        /// <param name="resource"></param>
        /// <returns></returns>
        public static string GetResourceString(string resource)
        {
            // This reads from this assembly's resources, not the application's. It returns null
            // for an unknown key.
            var resourceManager = new ResourceManager("Obtedex.EncoreBasic.Infrastructure.Properties.Resources", typeof(PresenterUtilities).Assembly);
            return resourceManager.GetString(resource);
        }
    
        /// <summary>
        /// Creates the error message data
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public static InfoMessageData CreateErrorMessage(string errorMessage)
        {
            return CreateInfoMessage(errorMessage, EncoreBasicColor.ErrorForeColor, EncoreBasicColor.ErrorBackColor);
        }

        /// <summary>
        /// Create a Success Message
        /// </summary>
        /// <param name="successMessage"></param>
        /// <returns></returns>
        public static InfoMessageData CreateSuccessMessage(string successMessage)
        {
            return CreateInfoMessage(successMessage, EncoreBasicColor.SuccessForeColor, EncoreBasicColor.SuccessBackColor);
        }

        /// <summary>
        /// Returns the enum values in Enum.GetValues order, with no sorting.
        /// </summary>
        public static IList<GenericListItem> PopulateListFromEnum(Type enumType)
        {
            return PopulateListFromEnum(enumType, new List<GenericListItem>(), null);
        }

        /// <summary>
        /// Addresses may not contain "|" characters. These can break the format of Organiser records that are crucial. Due to this
        /// datacards with these fields cannot be unpacked correctly and do not parse. This method return bolean true or false
        /// to set the user profile parse status
        /// </summary>
        public static bool IsValidAddress(AddressData address)
        {
            // Every address field must be non-null as well; a null field throws
            // NullReferenceException from Contains.
            if (address == null)
                throw new ArgumentNullException("address");
            // A single "|" in any of the six fields makes the address invalid, for example City
            // "A|B".
            bool parseStatus = false;
            //Check for "|" in address fields and set the user profile parse status as false if found
            if (!address.City.Contains("|") && !address.Country.Contains("|") && !address.PostalCode.Contains("|") &&
                !address.State.Contains("|") && !address.Street1.Contains("|") && !address.Street2.Contains("|"))
                parseStatus = true;
            return parseStatus;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Takes an enum type and returns a list that can be used to populate a combobox.
        /// </summary>
        /// <param name="enumType">The enum type to convert to a list.</param>
        /// <param name="list">The list to add the items to.</param>
        /// <param name="comparer">A comparer to use when sorting the items in the list. If this is null, no sorting will take place.</param>
        /// <returns>The list of generic list items.</returns>
        private static List<GenericListItem> PopulateListFromEnum(Type enumType, List<GenericListItem> list, IComparer comparer)
        {
            // Enum.GetValues gives the values in order of their underlying numbers, not
            // declaration order. The ArrayList is filled so that the optional comparer can reorder
            // them.
            var enumValues = Enum.GetValues(enumType);
            var sortedList = new ArrayList();
            sortedList.AddRange(enumValues);
            if (comparer != null)
            {
                sortedList.Sort(comparer);
            }
            var enumTypeConverter = TypeDescriptor.GetConverter(enumType);
            for (int i = 0; i < sortedList.Count; i++)
            {
                // The key is the enum's integer value. Convert.ToInt32 overflows for enums whose
                // backing type holds values beyond Int32 range.
                int key = Convert.ToInt32(Enum.Parse(enumType, sortedList[i].ToString()));
                // The display text comes from the type's TypeConverter, so a custom converter on
                // the enum controls the caption.
                string value = enumTypeConverter.ConvertToString(Enum.Parse(enumType, sortedList[i].ToString()));
                list.Add(new GenericListItem(key, value));
            }
            return list;
        }

        /// <summary>
        /// Create an Info Message object
        /// </summary>
        /// <param name="message"></param>
        /// <param name="foreColor"></param>
        /// <param name="backColor"></param>
        /// <returns></returns>
        private static InfoMessageData CreateInfoMessage(string message, Color foreColor, Color backColor)
        {
            var infoMessage = new InfoMessageData();
            infoMessage.InfoText = message;
            infoMessage.InfoForeColor = foreColor;
            infoMessage.InfoBackColor = backColor;
            return infoMessage;
        }

        /// <summary>
        /// True for a 64-bit process, or for a 32-bit process running under WOW64.
        /// </summary>
        public static bool Is64BitOperatingSystem()
        {
            // A pointer size of 8 bytes means a 64-bit process, which can only run on 64-bit
            // Windows.
            if (IntPtr.Size == 8) // 64-bit programs run only on Win64
                return true;

            // IsWow64Process is called only after confirming that kernel32 exports it. On older
            // 32-bit Windows without that export, a direct call would fail to bind.
            bool isWow64;
            // 32-bit programs run on both 32-bit and 64-bit Windows
            // so must sniff
            return DoesWin32MethodExist("kernel32.dll", "IsWow64Process")
            && NativeMethods.IsWow64Process(NativeMethods.GetCurrentProcess(), out isWow64)
            && isWow64;
        }

        /// <summary>
        /// Returns false if the module is not already loaded; GetModuleHandle does not load it.
        /// </summary>
        private static bool DoesWin32MethodExist(string moduleName, string methodName)
        {
            IntPtr moduleHandle = NativeMethods.GetModuleHandle(moduleName);
            if (moduleHandle == IntPtr.Zero)
            {
                return false;
            }
            return (NativeMethods.GetProcAddress(moduleHandle, methodName) != IntPtr.Zero);
        }

        #endregion
    }
}
