/*
 * Holds one installable entry: a name, an index, a set of paths with a parallel Sources array, two
 * display strings PathA and PathB, and flags. Four constructors cover one path, two paths, a
 * caller-supplied array, or no paths at all for subclasses that fill them later through SetPaths.
 * RegisterFiles appends the paths to a caller's collection and returns a parallel array of values.
 * Subclasses override it to register only a subset.
 */
using System;
using System.Collections.Specialized;

namespace App.Setup
{
	public class FileEntry
	{
		public static int SharedCounter;
		public string Name;
		private bool isActive;
		public bool IsHidden;
		public bool IsSingleTarget;
		public bool IsRequired;
		public string PathB;
		public string PathA;
		public string[] Paths;
		public int DefaultValue;
		public DocumentWriter[] Sources;
		// Set by 004's add/remove dialog (XW) when the entry's tick was changed; 004 clears it after adding or removing.
		public bool C;
		private int index;
		private float weight;

		/// <summary>
		/// Only this overload sets IsSingleTarget. Paths and Sources both get length 1.
		/// </summary>
		public FileEntry(int index, string name, string path, string pathA, string pathB, bool isRequired)
		{
			this.index = index;
			this.Name = name;
			this.IsSingleTarget = true;
			this.isActive = false;
			this.IsHidden = false;
			this.PathB = pathB;
			this.PathA = pathA;
			this.IsRequired = isRequired;
			this.Paths = new string[1];
			this.Paths[0] = path;
			this.Sources = new DocumentWriter[1];
			this.DefaultValue = -1;
			this.weight = 0;
		}
		public FileEntry(int index, string name, string firstPath, string secondPath, string pathA, string pathB, bool isRequired)
		{
			this.index = index;
			this.Name = name;
			this.Paths = new string[2];
			this.Sources = new DocumentWriter[2];
			this.Paths[0] = firstPath;
			this.Paths[1] = secondPath;
			this.IsSingleTarget = false;
			this.isActive = false;
			this.IsHidden = false;
			this.PathB = pathB;
			this.PathA = pathA;
			this.IsRequired = isRequired;
			this.DefaultValue = -1;
			this.weight = 0;
		}
		/// <summary>
		/// Keeps the given array itself, not a copy, and sizes Sources to match. A null array
		/// throws here when Length is read.
		/// </summary>
		public FileEntry(int index, string name, int defaultValue, string[] paths, string pathA, string pathB, bool isRequired)
		{
			this.index = index;
			this.Name = name;
			this.Paths = paths;
			this.Sources = new DocumentWriter[paths.Length];
			this.IsSingleTarget = false;
			this.isActive = false;
			this.IsHidden = false;
			this.PathB = pathB;
			this.PathA = pathA;
			this.IsRequired = isRequired;
			this.DefaultValue = defaultValue;
			this.weight = 0;
		}
		/// <summary>
		/// Leaves Paths and Sources null, so the subclass must assign them through SetPaths before
		/// PathList or RegisterFiles are used.
		/// </summary>
		public FileEntry(int index, string name, int defaultValue, string pathA, string pathB, bool isRequired)
		{
			this.index = index;
			this.Name = name;
			this.IsSingleTarget = false;
			this.isActive = false;
			this.IsHidden = false;
			this.PathB = pathB;
			this.PathA = pathA;
			this.IsRequired = isRequired;
			this.DefaultValue = defaultValue;
			this.weight = 0;
		}
		/// <summary>
		/// Replaces the Paths reference and always reallocates Sources to the new length, dropping
		/// any earlier writers.
		/// </summary>
		protected string[] SetPaths
		{
			set
			{
				this.Paths = value;
				this.Sources = new DocumentWriter[this.Paths.Length];
			}
		}
		/// <summary>
		/// Reallocates both arrays only when the length changes. With equal length it copies into
		/// the existing Paths array in place, so an array handed to the constructor changes too,
		/// and Sources is kept.
		/// </summary>
		public string[] PathList
		{
			get
			{
				return this.Paths;
			}
			set
			{
				if (this.Paths.Length != value.Length)
				{
					this.Paths = new string[value.Length];
					this.Sources = new DocumentWriter[value.Length];
				}
				for (int i = 0; i < value.Length; i++)
				{
					this.Paths[i] = value[i];
				}
			}
		}
		public int Index
		{
			get
			{
				return this.index;
			}
			set
			{
				this.index = value;
			}
		}
		public bool IsActive
		{
			get
			{
				return this.isActive;
			}
			// Deactivating also resets Weight to zero. Activating leaves Weight as it was.
			set
			{
				this.isActive = value;
				if (!this.isActive)
				{
					this.weight = 0;
				}
			}
		}
		/// <summary>
		/// Picks PathA in Standard mode and PathB otherwise. Without the separator, the whole
		/// string is returned. Otherwise it returns the text after the first separator, skipping
		/// one character and any leading spaces. With a one-character separator S, "abS  cd" gives
		/// "cd", and DirectoryPath gives "ab".
		/// </summary>
		public string PrimaryPath
		{
			get
			{
				string path;
				if (AppSession.Mode == ExportMode.Standard)
				{
					path = this.PathA;
				}
				else
				{
					path = this.PathB;
				}
				if (path.IndexOf(StringLookup.ReadString(4787)) == -1)
				{
					return path;
				}
				return path.Substring(path.IndexOf(StringLookup.ReadString(4787)) + 1).TrimStart(new char[]{' '});
			}
		}
		public string DirectoryPath
		{
			get
			{
				string path;
				if (AppSession.Mode == ExportMode.Standard)
				{
					path = this.PathA;
				}
				else
				{
					path = this.PathB;
				}
				if (path.IndexOf(StringLookup.ReadString(4787)) == -1)
				{
					return path;
				}
				return path.Substring(0, path.IndexOf(StringLookup.ReadString(4787)));
			}
		}
		public float Weight
		{
			get
			{
				return this.weight;
			}
			set
			{
				this.weight = value;
			}
		}
		/// <summary>
		/// The result has one DefaultValue per path, in the same order as the paths appended to
		/// files.
		/// </summary>
		public virtual int[] RegisterFiles(StringCollection files)
		{
			int[] result = new int[this.Paths.GetLength(0)];
			int count = 0;
			string[] paths = this.Paths;
			for (int i = 0; i < paths.Length; i++)
			{
				string path = paths[i];
				files.Add(path);
				result[count++] = this.DefaultValue;
			}
			return result;
		}
	}
}
