/*
 * Read-only COM view of one mail address. MailText and DisplayText are two formatted forms built
 * from the same address and display name.
 */
namespace ValraFen
{
	using System;
	using System.Net.Mail;
	using System.Runtime.InteropServices;

	[ComVisible(true)]
	[Guid("34B3212E-4FBF-4D13-BF2C-F1B2B3CE2DBB")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IMailAddress
	{
		[DispId(1)]
		string Address { get; }

		[DispId(2)]
		string DisplayName { get; }

		[DispId(3)]
		string MailText { get; }

		[DispId(4)]
		string DisplayText { get; }
	}
}
