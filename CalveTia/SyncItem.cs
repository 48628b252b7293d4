/*
 * Holds one sync entry: its cache type, data category and downloadable file details. Each field is
 * exposed through a plain get/set property, and the three constructors that take arguments each
 * set more of the fields.
 */
namespace CalveTia
{
	public class SyncItem
	{
		private string cacheCode;
		private string cacheName;
		private string dataCode;
		private string dataName;
		private string fileName;
		private string fileTip;
		private string fileUrl;
		private int id;
		private string lastModified;

		public SyncItem()
		{
		}

		/// <summary>
		/// Cache-level entry: the data code and name become empty strings, while the file fields
		/// stay null.
		/// </summary>
		public SyncItem(int id, string cacheCode, string cacheName)
		{
			this.id = id;
			this.cacheCode = cacheCode;
			this.cacheName = cacheName;
			this.dataCode = "";
			this.dataName = "";
		}

		/// <summary>
		/// Category-level entry without file details; the file fields stay null.
		/// </summary>
		public SyncItem(int id, string cacheCode, string cacheName, string dataCode, string dataName)
		{
			this.id = id;
			this.cacheCode = cacheCode;
			this.cacheName = cacheName;
			this.dataCode = dataCode;
			this.dataName = dataName;
		}

		/// <summary>
		/// Full entry with file details; lastModified is stored as the given string with no
		/// parsing.
		/// </summary>
		public SyncItem(int id, string cacheCode, string cacheName, string dataCode, string dataName, string fileTip, string fileUrl, string fileName, string lastModified)
		{
			this.id = id;
			this.cacheCode = cacheCode;
			this.cacheName = cacheName;
			this.dataCode = dataCode;
			this.dataName = dataName;
			this.fileTip = fileTip;
			this.fileUrl = fileUrl;
			this.fileName = fileName;
			this.lastModified = lastModified;
		}

		public string CacheCode
		{
			get
			{
				return this.cacheCode;
			}
			set
			{
				this.cacheCode = value;
			}
		}

		public string CacheName
		{
			get
			{
				return this.cacheName;
			}
			set
			{
				this.cacheName = value;
			}
		}

		public string DataCode
		{
			get
			{
				return this.dataCode;
			}
			set
			{
				this.dataCode = value;
			}
		}

		public string DataName
		{
			get
			{
				return this.dataName;
			}
			set
			{
				this.dataName = value;
			}
		}

		public string FileName
		{
			get
			{
				return this.fileName;
			}
			set
			{
				this.fileName = value;
			}
		}

		public string FileTip
		{
			get
			{
				return this.fileTip;
			}
			set
			{
				this.fileTip = value;
			}
		}

		public string FileUrl
		{
			get
			{
				return this.fileUrl;
			}
			set
			{
				this.fileUrl = value;
			}
		}

		public int Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public string LastModified
		{
			get
			{
				return this.lastModified;
			}
			set
			{
				this.lastModified = value;
			}
		}
	}
}
