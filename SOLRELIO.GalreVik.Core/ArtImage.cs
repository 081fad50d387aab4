/*
 * Holds one image of an Article with its position, its default flag and its file type. The picture
 * is a System.Drawing.Image held by reference, and every setter goes through the inherited
 * SetProperty.
 */
using System;
using System.Drawing;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	/// An image of an article; Ordre sets its place in Article.Images.
	/// </summary>
	[Serializable]
	public class ArtImage : AuditableBitem
	{
		private Article _article;

		public virtual Article Article
		{
			get { return _article; }
			set { SetProperty(ref _article, value, nameof(Article)); }
		}

		private Int32 _ordre;

		public virtual Int32 Ordre
		{
			get { return _ordre; }
			set { SetProperty(ref _ordre, value, nameof(Ordre)); }
		}

		/// <summary>
		/// This class does not check that only one image of an article has IsDefault set.
		/// </summary>
		private Boolean _isDefault;

		public virtual Boolean IsDefault
		{
			get { return _isDefault; }
			set { SetProperty(ref _isDefault, value, nameof(IsDefault)); }
		}

		private String _fileType;

		public virtual String FileType
		{
			get { return _fileType; }
			set { SetProperty(ref _fileType, value, nameof(FileType)); }
		}

		private Image _image;

		public virtual Image Image
		{
			get { return _image; }
			set { SetProperty(ref _image, value, nameof(Image)); }
		}
	}
}
