using System;
using System.Globalization;

namespace BRATALIA.Utilities
{
	/// <summary>
	/// The usage version of a metadata object: major, minor and revision numbers, which the
	/// repository stores as one number in the UsageVersion attribute
	/// (major * 1000000 + minor * 10000 + revision, so 1000000 is 1.0.0).
	/// </summary>
	public struct UsageVersion
	{
		private const int MajorFactor = 1000000;
		private const int MinorFactor = 10000;

		private readonly int _major;
		private readonly int _minor;
		private readonly int _revision;

		public UsageVersion(int major, int minor, int revision)
		{
			_major = major;
			_minor = minor;
			_revision = revision;
		}

		/// <summary>Splits a stored UsageVersion attribute value into its parts.</summary>
		public static UsageVersion Decode(double value)
		{
			long encoded = (long)value;
			return new UsageVersion(
				(int)(encoded / MajorFactor),
				(int)(encoded % MajorFactor / MinorFactor),
				(int)(encoded % MinorFactor));
		}

		public static bool operator ==(UsageVersion left, UsageVersion right)
		{
			return left._major == right._major && left._minor == right._minor && left._revision == right._revision;
		}

		public static bool operator !=(UsageVersion left, UsageVersion right)
		{
			return !(left == right);
		}

		public override bool Equals(object obj)
		{
			return obj is UsageVersion && this == (UsageVersion)obj;
		}

		public override int GetHashCode()
		{
			return (_major * MajorFactor) + (_minor * MinorFactor) + _revision;
		}

		/// <summary>The version as major.minor.revision, e.g. 1.0.0.</summary>
		public override string ToString()
		{
			return String.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}", _major, _minor, _revision);
		}
	}
}
