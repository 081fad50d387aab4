/*
 * Ordered list of MailAddress objects for COM callers. It reads out as one "; "-joined string and
 * can be refilled from a comma- or semicolon-separated one. Add parses each entry at once, so the
 * list only ever holds addresses that parsed.
 */
namespace ValraFen
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Runtime.InteropServices;
	using System.Text;

	[ComVisible(true)]
	[Guid("3A9E8BF0-2475-4424-B778-C2C57D234D6D")]
	[ProgId("ValraFen.MailAddressCollection")]
	[ClassInterface(ClassInterfaceType.None)]
	[DebuggerDisplay("Count = {Count}")]
	public class MailAddressCollection : IMailAddressCollection, IEnumerable
	{
		private readonly List<IMailAddress> _list;

		public IMailAddress this[int index]
		{
			get
			{
				CheckIndex(index);
				return _list[index];
			}
		}

		public int Count
		{
			get { return _list.Count; }
		}

		public string AddressesString
		{
			get
			{
				var sb = new StringBuilder();
				var first = true;

				foreach (var m in _list)
				{
					if (!first)
						sb.Append("; ");

					sb.Append(m.MailText);
					first = false;
				}

				return sb.ToString();
			}
			set
			{
				// Clear runs first, so assigning replaces the list. If a later entry fails to
				// parse, the exception leaves only the entries before it.
				Clear();

				if (string.IsNullOrEmpty(value))
					return;

				// Both separators count, so "a; b, c" gives three pieces. Empty pieces from
				// doubled or trailing separators fail the whitespace test and are skipped.
				foreach (var address in value.Split(new[] { ',', ';' }))
				{
					if (!string.IsNullOrWhiteSpace(address))
						Add(address, null);
				}
			}
		}

		public string DisplayAddressesString
		{
			get
			{
				var sb = new StringBuilder();
				var first = true;

				foreach (var m in _list)
				{
					if (!first)
						sb.Append("; ");

					sb.Append(m.DisplayText);
					first = false;
				}

				return sb.ToString();
			}
		}

		public MailAddressCollection()
		{
			_list = new List<IMailAddress>();
		}

		public void Add(string address, string displayName)
		{
			_list.Add(new ValraFen.MailAddress(address, displayName));
		}

		public void Remove(int index)
		{
			CheckIndex(index);
			// Removes by value. MailAddress does not override Equals and each Add creates a new
			// object, so this removes exactly the object at index.
			_list.Remove(_list[index]);
		}

		public void Clear()
		{
			_list.Clear();
		}

		private void CheckIndex(int index)
		{
			if (index < 0 || index >= _list.Count)
				throw new ArgumentOutOfRangeException("index");
		}

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}
	}
}
