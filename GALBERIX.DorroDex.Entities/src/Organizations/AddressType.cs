using System;

namespace GALBERIX.DorroDex.Entities.Organizations
{
    /// <summary>
    /// Fixed identifiers of address types. The Guids must match the identifiers stored in the
    /// database, so they must not be regenerated.
    /// </summary>
    public class AddressType
    {
        /// <summary>
		/// Почтовый адрес
		/// </summary>
		public static Guid Postal = new Guid( "80a207eb-fbc5-4777-a253-a85ae303598f" );

		/// <summary>
		/// Юридический адрес
		/// </summary>
		public static Guid Legal = new Guid( "33a7c92d-ccb4-47d9-aac0-e750ab0aa4b0" );

		/// <summary>
		/// Адрес местожительства
		/// </summary>
		public static Guid Registration = new Guid( "4f92c0c3-3e12-4a83-9029-6a4519d7edc3" );
    }
}
