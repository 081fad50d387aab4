/*
 * Calls BC.VatOnline.Get with a country and a number. It then copies the returned name, address,
 * zip code, city and validity into read-only properties for COM callers.
 */
namespace ValraFen
{
	using System;
	using System.Runtime.InteropServices;

	using BC = global::ValraFen.BC;

	[ComVisible(true)]
	[Guid("35564F31-0DB6-41EF-855E-94448AB303B0")]
	[ProgId("ValraFen.VatOnline")]
	[ClassInterface(ClassInterfaceType.None)]
	public class VatOnline : IVatOnline
	{
		public string Country { get; private set; }

		public string VatNumber { get; private set; }

		public string Name { get; private set; }

		public string Address { get; private set; }

		public string ZipCode { get; private set; }

		public string City { get; private set; }

		public bool IsValid { get; private set; }

		public bool Get(string country, string vatNumber)
		{
			var vat = BC.VatOnline.Get(country, vatNumber);
			this.Name = vat.Name;
			this.Address = vat.Address;
			this.ZipCode = vat.ZipCode;
			this.City = vat.City;
			this.IsValid = vat.IsValid;
			// Returns the same value as IsValid, so callers can test the call directly and then
			// read the other properties.
			return this.IsValid;
		}
	}
}
