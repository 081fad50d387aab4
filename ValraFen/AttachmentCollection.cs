/*
 * Holds an ordered list of attachment file paths for COM callers, storing each one as an absolute
 * path. The indexer and Remove both validate the index through CheckIndex, and enumeration hands
 * back the stored strings.
 */
namespace ValraFen
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Runtime.InteropServices;

	[ComVisible(true)]
	[Guid("1A490CB5-190F-440E-BD8D-0563F3397DB9")]
	[ProgId("ValraFen.AttachmentCollection")]
	[ClassInterface(ClassInterfaceType.None)]
	[DebuggerDisplay("Count = {Count}")]
	public class AttachmentCollection: IAttachmentCollection, IEnumerable
	{
		private readonly List<string> _list;

		public string this[int index]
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

		public AttachmentCollection()
		{
			_list = new List<string>();
		}

		public void Add(string fileName)
		{
			// GetFullPath resolves a relative name against the current directory at the moment of
			// Add, and throws on null or empty names.
			_list.Add(Path.GetFullPath(fileName));
		}

		public void Remove(int index)
		{
			CheckIndex(index);
			// Removes by value. Equal path strings cannot be told apart, so dropping the first
			// match leaves the same contents as dropping the entry at index.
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
