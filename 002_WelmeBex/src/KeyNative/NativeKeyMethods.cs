/*
 * Declares entry points into a native helper library that decode keys into date, subscription
 * length, version, customer, product and option fields through out parameters. The validator
 * treats a return value of 1 as a successful decode.
 */
using System.Runtime.InteropServices;

namespace KeyNative
{
	class NativeKeyMethods
	{
		/// <summary>
		/// isBase10 receives the KeyType value, so 0 selects the Base32 format and 1 the Base10
		/// format.
		/// </summary>
		[DllImport ("kverc.dll", EntryPoint = "BuildSubscriptionDetails")]
		public static extern int BuildSubscriptionDetails (string InstallKey, out int length, out int year, out int month, out int day, out int version, out int option1, out int customerNumber, out int productType, int isBase10);
		
		[DllImport ("kverc.dll", EntryPoint = "BuildAddOnKeyDetails")]
		public static extern int BuildAddOnKeyDetails (string InstallKey, string addOnKey, out int version, out int customerNumber, out int productType, out int addOnId);
		
		[DllImport ("kverc.dll", EntryPoint = "BuildLongAddOnKeyDetails")]
		public static extern int BuildLongAddOnKeyDetails (string addOnKey, out int length, out int year, out int month, out int day, out int version, out int customerNumber, out int productType, out int options, out int addOnId);
	}
}
